using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

// The code keeps static state (the speech bridge's, the event queue), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game, started once as the example starts it, in a folder whose lua/Main.lua records every
/// call Lua gets: last(name) gives the arguments of the last one, count(name) how many came.
/// </summary>
static class Game
{
    const string MainLua = @"
calls = {}
function record(name) return function(...) calls[#calls + 1] = table.pack(name, ...) end end
function count(name)
    local n = 0
    for _, c in ipairs(calls) do if c[1] == name then n = n + 1 end end
    return n
end
function last(name)
    for i = #calls, 1, -1 do
        if calls[i][1] == name then return table.unpack(calls[i], 2, calls[i].n) end
    end
end
Network = {}
for _, name in ipairs({'Start', 'OnSocket', 'OnNetworkTick', 'OnApplicationPause', 'Unload'}) do
    Network[name] = record(name)
end
function Main() mainRan = true end
";

    public static readonly GameObject Object;

    static Game()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(folder, "lua"));
        File.WriteAllText(Path.Combine(folder, "lua", "Main.lua"), MainLua);
        Directory.SetCurrentDirectory(folder);
        Object = new GameObject("GameManager");
        Object.AddComponent<GameManager>();
    }

    public static LuaState Lua { get { return Facade.Instance.GetManager<LuaManager>().lua; } }

    public static NetworkManager Network { get { return Facade.Instance.GetManager<NetworkManager>(); } }

    /// <summary>Runs the Lua body as a function of the given arguments and gives its results.</summary>
    public static object[] Run(string body, params object[] args)
    {
        return ((LuaFunction)Lua.DoString("return function(...) " + body + " end")[0]).Call(args);
    }

    public static long Count(string name)
    {
        return (long)Run("return count(...)", name)[0];
    }

    public static object[] Last(string name)
    {
        return Run("return last(...)", name);
    }

    /// <summary>Runs frames until done() holds or the time (five seconds) has passed.</summary>
    public static bool Frames(Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            Object.SendMessage("Update");
            Thread.Sleep(10);
        }
        return done();
    }

    /// <summary>What the game logs while the action runs.</summary>
    public static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
