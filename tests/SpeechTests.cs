/*
 * Exercises the speech bridge. KGSpeechApi calls reach the KGXFAPI plug-in, whose calls appear in
 * the log. Its answers come back as JSON through UnityPlayer.UnitySendMessage to
 * KGSpeechCallBack.SpeechCallback, which hands each proto to the Lua function registered for it.
 * Registrations live in the static pLuaFuncList, so they carry over between tests. Recordings also
 * pile up, so the tests compare call counts before and after each step.
 */
using System;
using System.Reflection;
using com.braririx.KGSpeakerEx;
using com.unity3d.player;
using LuaFramework;
using LuaInterface;
using Xunit;

public class SpeechTests
{
    static readonly string[] Protos = { "MODULE_XF_GET_TEXT", "MODULE_RECORD_AUDIO_START", "MODULE_XF_ON_ERROR",
        "MODULE_RECORD_AUDIO_END", "MODULE_END_PLAY_AUDIO", "MODULE_ON_RECORD_CHANGED_VOLUME",
        "MODULE_ON_PLAY_CHANGED_VOLUME", "MODULE_RECORD_AUDIO_ERROR" };

    public SpeechTests()
    {
        // Reading Game.Network runs Game's static constructor, so the Lua state exists before any
        // recorder function is made from it.
        Assert.NotNull(Game.Network);
        KGSpeechApi.Init("key", new string[0], false, 4);
        foreach (string proto in Protos)
        {
            // Registrations outlive each test instance, so only protos not yet in the list are
            // added.
            if (!KGSpeechCallBack.pLuaFuncList.ContainsKey(proto))
            {
                KGSpeechCallBack.RegisterLuaFunc(proto, (LuaFunction)Game.Run("return record(...)", proto)[0]);
            }
        }
    }

    static void Send(string json)
    {
        UnityPlayer.UnitySendMessage("KGSpeechCallBack", "SpeechCallback", json);
    }

    [Fact]
    public void InitSendsLexiconCompressionAndCallbackObjectOnce()
    {
        FieldInfo init = typeof(KGSpeechApi).GetField("m_bInit", BindingFlags.NonPublic | BindingFlags.Static);
        // Clearing the private m_bInit flag makes the next Init act as the first. The second Init,
        // with the flag set, must send nothing to the plug-in.
        init.SetValue(null, false);
        string first = Game.Log(() => KGSpeechApi.Init("key", new[] { "a", "b" }, false, 6));
        string again = Game.Log(() => KGSpeechApi.Init("key", new string[0], true, 8));
        init.SetValue(null, false);
        string none = Game.Log(() => KGSpeechApi.Init("key", new string[0], false, 5));

        Assert.Contains("KGXFAPI.setSpeexCompression(6)", first);
        // The lexicon goes out as userword JSON under the name default, along with the callback
        // object, its method and the bool argument.
        Assert.Contains("KGSpeechCallBack, SpeechCallback, {\"userword\":[{ \"name\":\"default\", \"words\": [\"a\",\"b\"]}]}, False", first);
        Assert.DoesNotContain("KGXFAPI", again);
        Assert.Contains("KGXFAPI.setSpeexCompression(4)", none);
        // An empty lexicon still sends the userword JSON, with an empty words list.
        Assert.Contains("\"words\": []", none);
    }

    [Fact]
    public void SpeechToTextReachesLua()
    {
        // The Microphone text is what the plug-in hears, and with recognition on it returns to Lua
        // as MODULE_XF_GET_TEXT.
        KGXFAPI.Microphone = "ni hao";
        KGSpeechApi.SetRecognize(true);
        long started = Game.Count("MODULE_RECORD_AUDIO_START");
        KGSpeechApi.SpeechRecognize();
        KGSpeechApi.SpeechFinish();

        Assert.Equal(started + 1, Game.Count("MODULE_RECORD_AUDIO_START"));
        Assert.Equal(new object[] { "ni hao" }, Game.Last("MODULE_XF_GET_TEXT"));

        // An empty microphone ends in MODULE_XF_ON_ERROR with 'nothing heard' instead of text.
        KGXFAPI.Microphone = "";
        KGSpeechApi.SpeechRecognize();
        KGSpeechApi.SpeechFinish();
        Assert.Equal(new object[] { "nothing heard" }, Game.Last("MODULE_XF_ON_ERROR"));

        // A null microphone fails at start with MODULE_RECORD_AUDIO_ERROR, and the bridge then
        // calls SpeechFinish on the plug-in itself.
        KGXFAPI.Microphone = null;
        string log = Game.Log(KGSpeechApi.SpeechRecognize);
        Assert.Equal(new object[] { "no microphone" }, Game.Last("MODULE_RECORD_AUDIO_ERROR"));
        Assert.Contains("KGXFAPI.SpeechFinish()", log);
    }

    [Fact]
    public void VoiceMessageGoesToLuaAsHexAndPlaysBack()
    {
        KGSpeechApi.SetRecognize(false);
        long texts = Game.Count("MODULE_XF_GET_TEXT");
        KGXFAPI.Microphone = "hi";
        KGSpeechApi.SpeechRecognize();
        KGSpeechApi.SpeechFinish();
        // With recognition off, the recording reaches Lua as hex: 'hi' is the bytes 0x68 0x69, so
        // Lua gets '6869'.
        Assert.Equal(new object[] { "6869" }, Game.Last("MODULE_RECORD_AUDIO_END"));
        Assert.NotEqual(IntPtr.Zero, KGSpeechCallBack.mData);

        KGXFAPI.Microphone = "";
        KGSpeechApi.SpeechRecognize();
        string log = Game.Log(KGSpeechApi.SpeechFinish);
        // An empty recording frees the encoded data, sends an empty string, and produces no text
        // event.
        Assert.Contains("FreeEncodeData end", log);
        Assert.Equal(new object[] { "" }, Game.Last("MODULE_RECORD_AUDIO_END"));
        Assert.Equal(texts, Game.Count("MODULE_XF_GET_TEXT"));

        long played = Game.Count("MODULE_END_PLAY_AUDIO");
        // '686921' decodes to three bytes that are played, and the end of play reaches Lua once.
        Assert.Contains("KGXFAPI plays 3 bytes", Game.Log(() => KGSpeechCallBack.PlayAudioBuffer("686921")));
        Assert.Equal(played + 1, Game.Count("MODULE_END_PLAY_AUDIO"));
        // The two-byte '6869' never reaches playAudioBuffer and adds no end-of-play event.
        Assert.DoesNotContain("playAudioBuffer", Game.Log(() => KGSpeechCallBack.PlayAudioBuffer("6869")));
        Assert.Equal(played + 1, Game.Count("MODULE_END_PLAY_AUDIO"));
    }

    [Fact]
    public void TextToSpeechReachesThePlugInAndEndOfPlayReachesLua()
    {
        long played = Game.Count("MODULE_END_PLAY_AUDIO");
        string log = Game.Log(() =>
        {
            KGSpeechApi.Say("hello");
            KGSpeechApi.SayPause();
            KGSpeechApi.SayResume();
            KGSpeechApi.SayStop();
        });

        Assert.Contains("KGXFAPI.Play(hello)", log);
        Assert.Contains("KGXFAPI.pause()", log);
        Assert.Contains("KGXFAPI.resume()", log);
        Assert.Contains("KGXFAPI.Cancel()", log);
        // Say, pause, resume and stop go to the plug-in's Play, pause, resume and Cancel, and the
        // whole sequence gives Lua exactly one end-of-play call.
        Assert.Equal(played + 1, Game.Count("MODULE_END_PLAY_AUDIO"));
    }

    [Fact]
    public void SettingsReachThePlugIn()
    {
        Assert.True(KGSpeechApi.SetSpeechLanguage(1));
        // Language 1 is accepted and 7 is refused.
        Assert.False(KGSpeechApi.SetSpeechLanguage(7));
        Assert.Equal(Environment.ProcessId, KGSpeechApi.GetPID());
        int engine = KGSpeechApi.GetSpeechEngineID();
        KGSpeechApi.SetGoogleSpeechAPIKey("google");
        // Setting a Google key changes the engine id that GetSpeechEngineID reports.
        Assert.NotEqual(engine, KGSpeechApi.GetSpeechEngineID());

        string log = Game.Log(() =>
        {
            KGSpeechApi.SetRecognizeTimeout(3000);
            KGSpeechApi.setSpeexCompression(8);
            KGSpeechApi.StopPlayAudioBuffer();
        });
        Assert.Contains("KGXFAPI.SetRecognizeTimeout(3000)", log);
        Assert.Contains("KGXFAPI.setSpeexCompression(8)", log);
        Assert.Contains("KGXFAPI.StopPlayAudioBuffer()", log);
    }

    [Fact]
    public void EachProtoIsRoutedToItsLuaFunction()
    {
        Send("{\"proto\": \"MODULE_ON_RECORD_CHANGED_VOLUME\", \"data\": \"7\"}");
        Send("{\"proto\": \"MODULE_ON_PLAY_CHANGED_VOLUME\", \"data\": \"8\"}");
        Assert.Equal(new object[] { "7" }, Game.Last("MODULE_ON_RECORD_CHANGED_VOLUME"));
        // A play-volume message reaches no Lua function, although one is registered, while the
        // record-volume message does.
        Assert.Equal(0L, Game.Count("MODULE_ON_PLAY_CHANGED_VOLUME"));

        long volume = Game.Count("MODULE_ON_RECORD_CHANGED_VOLUME");
        KGSpeechCallBack.UnRegisterLuaFunc("MODULE_ON_RECORD_CHANGED_VOLUME");
        Send("{\"proto\": \"MODULE_ON_RECORD_CHANGED_VOLUME\", \"data\": \"9\"}");
        // After UnRegisterLuaFunc, a message for that proto is dropped without calling Lua.
        Assert.Equal(volume, Game.Count("MODULE_ON_RECORD_CHANGED_VOLUME"));

        // Registering null for a proto that is already present throws ArgumentException.
        Assert.Throws<ArgumentException>(() => KGSpeechCallBack.RegisterLuaFunc("MODULE_XF_GET_TEXT", null));
        // A message without a proto throws KeyNotFoundException inside the callback. SendMessage
        // logs the exception, and the next message is still routed.
        Assert.Contains("KeyNotFoundException", Game.Log(() => Send("{\"data\": \"1\"}")));
        Send("{\"proto\": \"MODULE_XF_GET_TEXT\", \"data\": \"after\"}");
        Assert.Equal(new object[] { "after" }, Game.Last("MODULE_XF_GET_TEXT"));
    }
}
