/*
 * Feeds local and then server key=value version texts into the shared KVersionManager, then checks
 * the version string, the app and resource update checks and the opened link.
 */
using LuaFramework;
using Xunit;

public class VersionTests
{
    readonly KVersionManager versions;

    public VersionTests()
    {
        Assert.NotNull(Game.Network);
        versions = Facade.Instance.GetManager<KVersionManager>();
        // The manager outlives each test, so earlier parsed values are cleared.
        versions.Clear();
    }

    void Parse(string local, string server)
    {
        versions.ParseVersionFile(local, true);
        versions.ParseVersionFile(server, false);
    }

    [Fact]
    public void NewerResourcesOnTheServerAreAnUpdate()
    {
        // The server text has spaces around "=" and CRLF endings, so keys and values must be
        // trimmed.
        Parse("AppVersion=1\nUpdateVersion=2\nUpdateWebUrl=http://localhost/a",
            "AppVersion = 1\r\nUpdateVersion = 5\r\nUpdateWebUrl = http://localhost/b");

        // Local is 1.2 and server 1.5, and the newer pair is shown; below, 3.4 beats 2.3 and 1.1
        // beats 0.7.
        Assert.Equal("1.5", versions.GetCurVersionString());
        Assert.True(versions.CheckResourceUpdate());
        Assert.False(versions.CheckAppUpdate());
        // The link comes from the server text.
        Assert.Contains("OpenURL http://localhost/b", Game.Log(versions.GotoWebSite));
    }

    [Fact]
    public void AppUpdateAndOlderServer()
    {
        Parse("AppVersion=1\nUpdateVersion=2", "AppVersion=2\nUpdateVersion=0");
        Assert.True(versions.CheckAppUpdate());

        versions.Clear();
        Parse("AppVersion=3\nUpdateVersion=4", "AppVersion=2\nUpdateVersion=3");
        Assert.Equal("3.4", versions.GetCurVersionString());
        Assert.False(versions.CheckAppUpdate());
        Assert.False(versions.CheckResourceUpdate());
    }

    [Fact]
    public void EmptyLinesAndLinesWithoutEqualsAreSkippedAndBadNumbersReadAsZero()
    {
        Parse("\n# comment\nAppVersion=x\nUpdateVersion=7\n\n", "AppVersion=1\nUpdateVersion=1");

        Assert.Equal("1.1", versions.GetCurVersionString());
        // "x" reads as 0, so server app 1 is newer, but server update 1 is not above 7.
        Assert.True(versions.CheckAppUpdate());
        Assert.False(versions.CheckResourceUpdate());
    }
}
