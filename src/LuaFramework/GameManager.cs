/*
 * Awake adds the Lua, version and network managers to this object and to the facade, registers
 * DispatchMessage, then calls the network manager's OnInit.
 */
using System.Collections.Generic;
using System.Text;

namespace LuaFramework
{
    /// <summary>
    /// The start: the scene's GameObject "GameManager" holds it.
    /// </summary>
    public class GameManager : Manager
    {
        void Awake()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // Added first: Unity runs LuaManager's Awake inside AddComponent, so lua/Main.lua runs
            // before DispatchMessage is registered or NetworkManager exists.
            facade.AddManager(gameObject.AddComponent<LuaManager>());
            facade.RegisterCommand("DispatchMessage", DispatchMessage);
            facade.AddManager(gameObject.AddComponent<KVersionManager>());
            NetworkManager network = facade.AddManager(gameObject.AddComponent<NetworkManager>());
            KGSpeechCallBack.CreateSDKManager();
            network.OnInit();
        }

        /// <summary>
        /// 把网络事件交给Lua Network.OnSocket(id, buffer)
        /// </summary>
        static void DispatchMessage(IMessage message)
        {
            // Any other body type makes this cast throw.
            KeyValuePair<int, ByteBuffer> _event = (KeyValuePair<int, ByteBuffer>)message.Body;
            Util.CallMethod("Network", "OnSocket", _event.Key, _event.Value);
        }
    }
}
