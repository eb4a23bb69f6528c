/*
 * Helpers: a millisecond clock, a network availability check, and the bridge that calls a Lua
 * function by module and name through the facade's LuaManager.
 */
using System;
using System.Net.NetworkInformation;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>
        /// 当前时间，毫秒
        /// </summary>
        public static long GetTime()
        {
            // Counts from DateTime's zero point, not the Unix epoch, so only differences between
            // calls mean anything.
            return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// 是否有网络接口可用
        /// </summary>
        public static bool NetAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        /// <summary>
        /// 执行Lua方法 module.func(args)，没有该方法时返回null
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = Facade.Instance.GetManager<LuaManager>();
            if (luaMgr == null) return null;
            // Joins to a dotted path such as "Network.OnSocket"; also null while no LuaManager was
            // added.
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
