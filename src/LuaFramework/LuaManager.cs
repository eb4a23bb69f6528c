using System.IO;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Owns the game's LuaState: binds the C# classes, puts lua/ on the search path and runs lua/Main.lua.
    /// </summary>
    public class LuaManager : Manager
    {
        public LuaState lua;

        void Awake()
        {
            lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.AddSearchPath(Path.GetFullPath("lua"));
            if (File.Exists("lua/Main.lua"))
            {
                lua.DoFile("lua/Main.lua");
                CallFunction("Main");
            }
            Debuger.Log("LuaManager was Inited");
        }

        public object[] CallFunction(string funcName, params object[] args)
        {
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) return null;
            return func.Call(args);
        }
    }
}
