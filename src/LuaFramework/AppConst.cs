/*
 * Static, writable settings that SocketClient reads each time it connects, so changes apply from
 * the next SendConnect.
 */
namespace LuaFramework
{
    public class AppConst
    {
        /// <summary>
        /// 游戏服务器地址和端口
        /// </summary>
        public static string SocketAddress = "127.0.0.1";
        public static int SocketPort = 8888;
    }
}
