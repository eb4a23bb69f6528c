/*
 * Drives the network manager against a local GameServer and checks what Lua's Network table hears.
 * The constructor points AppConst at that server's port. Dispose closes without a Lua event, turns
 * scrambling off and stops the server, so no connection outlives a test. Events reach Lua only
 * while frames run: Await notes the OnSocket count, pumps Update frames until it grows, then
 * checks the protocol id and bytes of the newest call.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using LuaFramework;
using Xunit;

public class NetworkTests : IDisposable
{
    readonly NetworkManager network = Game.Network;
    readonly GameServer server = new GameServer();

    public NetworkTests()
    {
        AppConst.SocketAddress = "127.0.0.1";
        AppConst.SocketPort = server.Port;
    }

    public void Dispose()
    {
        // Closing with 0 sends Lua no Disconnect event, as CloseTellsLuaOnlyWhenAsked shows, so
        // teardown records nothing.
        network.CloseConnect(0);
        // The zero parameters undo the scrambling that EncryptedModeScramblesWhatIsSent turns on.
        network.setDecodeEncodeParam(0, 0, 0);
        server.Dispose();
    }

    /// <summary>Runs frames until Lua's Network.OnSocket has got the event; gives its buffer.</summary>
    static byte[] Await(int id)
    {
        // The count is taken before waiting, so an OnSocket call left by an earlier test is not
        // mistaken for the new one.
        long before = Game.Count("OnSocket");
        Assert.True(Game.Frames(() => Game.Count("OnSocket") > before));
        object[] socket = Game.Last("OnSocket");
        Assert.Equal((long)id, socket[0]);
        return ((ByteBuffer)socket[1]).ToBytes();
    }

    bool Online()
    {
        network.OnApplicationPause(false);
        // The second argument Lua receives from OnApplicationPause is the connected state, which
        // is read back here as the online flag.
        return (bool)Game.Last("OnApplicationPause")[1];
    }

    void Connect()
    {
        network.SendConnect();
        Await(Protocal.Connect);
    }

    [Fact]
    public void ConnectSendAndReceiveReachLua()
    {
        Connect();
        Assert.True(Online());

        network.SendMessage(new ByteBuffer(new byte[] { 1, 2, 3 }));
        // The bytes sent come back from the server as a Message event carrying the same three
        // bytes.
        Assert.Equal(new byte[] { 1, 2, 3 }, Await(Protocal.Message));

        long before = Game.Count("OnSocket");
        network.SendMessage(new ByteBuffer(new byte[] { 4 }));
        network.SendMessage(new ByteBuffer(new byte[] { 5, 6 }));
        // Two messages sent back to back must arrive as two separate events, the later one
        // carrying 5, 6.
        Assert.True(Game.Frames(() => Game.Count("OnSocket") == before + 2));
        Assert.Equal(new byte[] { 5, 6 }, ((ByteBuffer)Game.Last("OnSocket")[1]).ToBytes());
    }

    [Fact]
    public void ALuaErrorInOnSocketIsLoggedAndALaterFrameDispatchesTheNextEvent()
    {
        // The replacement restores the recorder and sets failed before raising, so only the first
        // event fails and later ones are recorded again.
        Game.Run(@"local recorded = Network.OnSocket
            function Network.OnSocket() Network.OnSocket, failed = recorded, true error('bad event') end");
        string log = Game.Log(() =>
        {
            network.SendConnect();
            // failed is polled through Lua because the error happens inside a frame's dispatch,
            // not in this call.
            Assert.True(Game.Frames(() => Game.Run("return failed")[0] is true));
        });
        Assert.Contains("bad event", log);

        network.SendMessage(new ByteBuffer(new byte[] { 7 }));
        // The next event reaches the restored handler, which shows that the error did not stop
        // dispatching.
        Assert.Equal(new byte[] { 7 }, Await(Protocal.Message));
    }

    [Fact]
    public void EncryptedModeScramblesWhatIsSent()
    {
        // Mode 1 with the values 77, 77 turns scrambling on. The reply still reaches Lua as the
        // plain payload, so incoming data is unscrambled.
        network.setDecodeEncodeParam(1, 77, 77);
        Connect();
        byte[] payload = { 10, 20, 30, 40 };
        network.SendMessage(new ByteBuffer(payload));

        Assert.Equal(payload, Await(Protocal.Message));
        // After its first four bytes, what the server received must differ from the payload.
        Assert.NotEqual(payload, server.Received.Skip(4));
    }

    [Fact]
    public void CloseTellsLuaOnlyWhenAsked()
    {
        Connect();
        // Passing 1 asks for a Disconnect event in Lua. The close with 0 further down is checked
        // by waiting 500 ms for an event that must not come.
        network.CloseConnect(1);
        Await(Protocal.Disconnect);
        Assert.False(Online());

        Connect();
        long before = Game.Count("OnSocket");
        network.CloseConnect(0);
        Assert.False(Game.Frames(() => Game.Count("OnSocket") > before, 500));
    }

    [Fact]
    public void NoServerIsAnExceptionEvent()
    {
        // Port 0 makes the OS pick a free port, and stopping the listener leaves that port with
        // nobody listening, so the connect is refused.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        AppConst.SocketPort = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();

        network.SendConnect();
        Await(Protocal.Exception);
        Assert.False(Online());
    }

    [Fact]
    public void NetworkTickComesOnlyAfterTenSecondsWhileOffline()
    {
        FieldInfo tick = typeof(NetworkManager).GetField("uNetworkTick", BindingFlags.NonPublic | BindingFlags.Instance);
        long before = Game.Count("OnNetworkTick");
        // The last tick is set by reflection to 9000 ms ago, which is under the 10-second limit,
        // so Update must not tick.
        tick.SetValue(network, Util.GetTime() - 9000);
        Game.Object.SendMessage("Update");
        Assert.Equal(before, Game.Count("OnNetworkTick"));

        // At 10001 ms the first Update ticks, and the second Update right after it finds the timer
        // restarted, so the count rises by exactly one.
        tick.SetValue(network, Util.GetTime() - 10001);
        Game.Object.SendMessage("Update");
        Game.Object.SendMessage("Update");
        Assert.Equal(before + 1, Game.Count("OnNetworkTick"));
        Assert.Equal(false, Game.Last("OnNetworkTick")[1]);
    }

    [Fact]
    public void PauseQuitFocusAndUnload()
    {
        Connect();
        network.OnApplicationPause(true);
        // The pause while connected gives Lua true and true. The quit after a close gives true and
        // false.
        Assert.Equal(new object[] { true, true }, Game.Last("OnApplicationPause"));
        network.CloseConnect(0);
        network.OnApplicationQuit();
        Assert.Equal(new object[] { true, false }, Game.Last("OnApplicationPause"));

        // Losing focus only writes to the log.
        Assert.Contains("game lost focus!", Game.Log(() => network.OnApplicationFocus(false)));

        long unloads = Game.Count("Unload");
        network.Unload();
        Assert.Equal(unloads + 1, Game.Count("Unload"));
    }
}
