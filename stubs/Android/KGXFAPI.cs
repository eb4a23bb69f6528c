// Stand-in for the Android speech plug-in (a device and a speech service): the static methods the
// game calls, answering with {"proto": ..., "data": ...} sent to the object and method given to
// InitXFForUnity. Microphone stands in for the device's microphone: a run sets it to the text being
// "spoken", null for no microphone. The recording's "encoded" audio is that text's UTF-8 bytes, kept
// in the KGAudio stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using com.unity3d.player;
using UnityEngine;

namespace com.braririx.KGSpeakerEx
{
    public class KGXFAPI
    {
        public const int DEFAULT_ENGINE_ID = 1;
        public const int GOOGLE_ENGINE_ID = 2;

        public static string Microphone;

        static string callbackObject;
        static string callbackMethod;
        static bool recognize;
        static string googleKey;
        static Stopwatch recording;

        [DllImport("KGAudio")]
        static extern void SetEncodeData(byte[] buffer, int size);

        [DllImport("KGAudio")]
        static extern int GetPlayBuffer(out IntPtr data);

        static void Send(string proto, string data = "")
        {
            string json = JsonSerializer.Serialize(new Dictionary<string, string> { { "proto", proto }, { "data", data } });
            UnityPlayer.UnitySendMessage(callbackObject, callbackMethod, json);
        }

        public static void InitXFForUnity(AndroidJavaObject activity, int sampleConfig, string appId, string gameObjectName, string methodName, string userwordJson, bool use8K)
        {
            callbackObject = gameObjectName;
            callbackMethod = methodName;
        }

        public static void setSpeexCompression(int quality)
        {
        }

        public static void SetRecognize(bool value)
        {
            recognize = value;
        }

        public static void SetGoogleSpeechAPIKey(string key)
        {
            googleKey = key;
        }

        public static int GetSpeechEngineID()
        {
            return googleKey != null ? GOOGLE_ENGINE_ID : DEFAULT_ENGINE_ID;
        }

        public static void SetRecognizeTimeout(int mseconds)
        {
        }

        public static bool SetSpeechLanguage(int lang)
        {
            return lang == 0 || lang == 1;
        }

        public static void DoSpeechRecognize()
        {
            if (Microphone == null)
            {
                Send("MODULE_RECORD_AUDIO_ERROR", "no microphone");
                return;
            }
            recording = Stopwatch.StartNew();
            Send("MODULE_RECORD_AUDIO_START");
        }

        public static void SpeechFinish()
        {
            if (recording == null)
            {
                return;
            }
            long ms = recording.ElapsedMilliseconds;
            recording = null;
            string heard = Microphone ?? "";
            byte[] audio = Encoding.UTF8.GetBytes(heard);
            SetEncodeData(audio, audio.Length);
            Send("MODULE_RECORD_AUDIO_END", ms.ToString());
            if (recognize)
            {
                if (heard.Length > 0)
                {
                    Send("MODULE_XF_GET_TEXT", heard);
                }
                else
                {
                    Send("MODULE_XF_ON_ERROR", "nothing heard");
                }
            }
        }

        public static void StopPlayAudioBuffer()
        {
        }

        public static void Play(string text)
        {
            Send("MODULE_START_PLAY_AUDIO");
            Send("MODULE_END_PLAY_AUDIO");
        }

        public static void Cancel()
        {
        }

        public static void pause()
        {
        }

        public static void resume()
        {
        }

        public static int getPID()
        {
            return Environment.ProcessId;
        }

        public static void playAudioBuffer()
        {
            int length = GetPlayBuffer(out _);
            UnityEngine.Debug.Log(string.Format("KGXFAPI plays {0} bytes", length));
            Send("MODULE_END_PLAY_AUDIO");
        }
    }
}
