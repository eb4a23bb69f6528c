/*
 * Runs Lua through Game.Run against the wrapped SDK class and the View component, and checks how
 * calls cross into C#. It covers dot-syntax calls, argument conversion, results coming back as Lua
 * values, and wrong calls becoming catchable Lua errors. It also covers the static field, the New
 * constructor, and a View forwarding OnMessage to the Lua table named after its GameObject.
 */
using LuaFramework;
using UnityEngine;
using XGSDKEntity;
using Xunit;

public class LuaBindingTests
{
    [Fact]
    public void ScriptsCallTheSdkWithDotSyntax()
    {
        object[] results = null;
        // Game.Log captures the console while the script runs, which is where the SDK calls are
        // logged.
        string log = Game.Log(() => results = Game.Run(@"
            local role, pay = ...
            XGSDK2.instance.login('x')
            XGSDK2.instance.onMissionBegin(role, 'a', 'b', 3.9, -2.7, 'c')
            XGSDK2.instance.pay(pay)
            XGSDK2.instance.logout(nil)
            XGSDK2.instance.onCreateRole(nil)
            return XGSDK2.instance.getToken(), XGSDK2.instance.isMethodSupport('pay'), XGSDK2.instance.getUserState()",
            new RoleInfo(), new PayInfo()));

        Assert.Contains("XGSDK2.instance.login(x)", log);
        // 3.9 and -2.7 reach the int parameters as 3 and -2, so the conversion truncates toward
        // zero instead of rounding.
        Assert.Contains("XGSDK2.instance.onMissionBegin(XGSDKEntity.RoleInfo, a, b, 3, -2, c)", log);
        Assert.Contains("XGSDK2.instance.pay(XGSDKEntity.PayInfo)", log);
        Assert.Contains("unpaid", log);
        // nil arrives as null, which string.Join prints as nothing, hence the empty parentheses.
        Assert.Contains("XGSDK2.instance.logout()", log);
        Assert.Contains("XGSDK2.instance.onCreateRole()", log);
        // Lua integers come back through Run as long, so the int 0 from getUserState is compared
        // as 0L.
        Assert.Equal(new object[] { "", false, 0L }, results);
    }

    [Fact]
    public void WrongArgumentsAreLuaErrorsThatPcallCatches()
    {
        object[] results = Game.Run(@"
            local a, countError = pcall(XGSDK2.instance.login)
            local b, typeError = pcall(XGSDK2.instance.pay, {})
            local c, colonError = pcall(function() return XGSDK2.instance:getToken() end)
            return a, countError, b, typeError, c, colonError, XGSDK2.instance.toRoleJson(...)",
            new RoleInfo());

        Assert.Equal(false, results[0]);
        // The message counts the arguments the call passed: none to login here, and at the colon
        // call the instance table itself as one argument to getToken.
        Assert.Contains("takes '0' arguments", (string)results[1]);
        Assert.Equal(false, results[2]);
        Assert.Contains("XGSDKEntity.PayInfo expected, got table", (string)results[3]);
        Assert.Equal(false, results[4]);
        Assert.Contains("takes '1' arguments", (string)results[5]);
        // RoleInfo has no public members, so serializing it gives an empty JSON object.
        Assert.Equal("{}", results[6]);
    }

    [Fact]
    public void ApiVersionReadsAndWritesAndNewGivesAnObject()
    {
        object[] results = Game.Run(@"
            XGSDK2.instance.API_VERSION = '9.1'
            local ok = pcall(function() XGSDK2.instance.API_VERSION = {} end)
            return ok, XGSDK2.instance.API_VERSION, tostring(XGSDK2.instance.New()), pcall(XGSDK2.instance.New, 1)");

        // The Lua assignment sets the C# static field itself, and the failed table assignment
        // leaves '9.1' in place.
        Assert.Equal("9.1", XGSDK2.instance.API_VERSION);
        // tostring of the new instance falls back to the type's full name, and New with an
        // argument fails because only the parameterless constructor exists.
        Assert.Equal(new object[] { false, "9.1", "XGSDK2.instance", false, "invalid arguments to ctor method: XGSDK2.instance.New" }, results);
    }

    [Fact]
    public void ViewOnMessageReachesTheLuaTableNamedAfterItsGameObject()
    {
        View view = new GameObject("TestView").AddComponent<View>();
        View other = new GameObject("OtherView").AddComponent<View>();
        // Only TestView gets a Lua table, so a call reaching OtherView's name would not be
        // recorded.
        Game.Run("TestView = {OnMessage = record('TestView.OnMessage')}");

        object[] results = Game.Run(@"
            local view, other, message = ...
            view:OnMessage(message)
            return view == view, view == other, tostring(view)",
            view, other, new Message("hello", "body"));

        // The Lua handler receives the message's name and body as two plain values.
        Assert.Equal(new object[] { "hello", "body" }, Game.Last("TestView.OnMessage"));
        // The same view compares equal to itself and unequal to another view, and tostring gives
        // the C# ToString.
        Assert.Equal(new object[] { true, false, view.ToString() }, results);
    }
}
