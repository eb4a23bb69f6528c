/*
 * SocketClient queues Message once per received frame and the other three when a connection opens
 * or ends.
 */
namespace LuaFramework
{
    /// <summary>
    /// 网络事件的编号，交给Lua Network.OnSocket
    /// </summary>
    public class Protocal
    {
        public const int Connect = 101;
        public const int Exception = 102;
        public const int Disconnect = 103;
        public const int Message = 104;
    }
}
