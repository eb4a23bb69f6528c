/*
 * Sends the framework's log lines on to UnityEngine's Debug.Log unchanged.
 */
namespace LuaFramework
{
    public static class Debuger
    {
        public static void Log(string message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
