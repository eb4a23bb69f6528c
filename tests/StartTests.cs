/*
 * Asserts what startup leaves behind (a network object, a KVersionManager, a KGSpeechCallBack
 * scene object, mainRan set in Lua, one counted Start) and that calling a missing Lua function or
 * module returns null.
 */
using LuaFramework;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartCreatesTheManagersAndRunsMainAndNetworkStart()
    {
        Assert.NotNull(Game.Network);
        Assert.NotNull(Facade.Instance.GetManager<KVersionManager>());
        Assert.NotNull(GameObject.Find("KGSpeechCallBack"));
        Assert.Equal(true, Game.Run("return mainRan")[0]);
        Assert.Equal(1L, Game.Count("Start"));
    }

    [Fact]
    public void CallMethodOfAFunctionOrModuleThatIsNotThereGivesNull()
    {
        Assert.Null(Util.CallMethod("Network", "OnMissing"));
        Assert.Null(Util.CallMethod("NoSuchModule", "Start"));
    }
}
