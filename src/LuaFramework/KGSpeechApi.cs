/*
 * Wraps a static Java bridge class and a native audio library so game code can start and stop
 * speech recognition, speak text, and move encoded voice data between native memory and managed
 * callers. Init must run first: it stores the Java class handle in m_ObjJava, which every other
 * Java-calling method uses, and sets m_bInit so later Init calls return early. GetEncodeData pulls
 * recorded audio from the native library into an unmanaged buffer and caches its length for
 * GetEncodeDataLen; the caller owns that buffer and releases it with FreeEncodeData.
 * PlayAudioBuffer goes the other way, handing a buffer to the native side and then telling the
 * Java side to play it.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
/**
 * SDK的java接口部分，用于调起KG Speaker平台的语音识别服务
 */

namespace LuaFramework {
	public class KGSpeechApi {

		/*    
		 * Get Encode Data length
		 */
		[System.Runtime.InteropServices.DllImport("KGAudio")]
		 private static extern int GetEncodeDataLength();
		/*
		 * Get Encode Data buffer to file
		*/
		[System.Runtime.InteropServices.DllImport("KGAudio")]
		private static extern int ReadEncodeData(System.IntPtr buffer, int size);

		/*
		 * Play Buffer
		*/
		[System.Runtime.InteropServices.DllImport("KGAudio")]
		private static extern void SetPlayBuffer(System.IntPtr buffer, int size);


		// SDK是否已经初始化
		private static bool m_bInit = false;
		private static AndroidJavaClass m_ObjJava = null;
		/// <summary>
		/// Holds the length from the latest GetEncodeData call, even when that length was zero or
		/// negative and no buffer was returned, so read it right after that call.
		/// </summary>
		private static int m_nEncodeBufferLen = 0;

		private static string GetXFUserwordJsonString(string[] userword) {
			
			// Builds {"userword":[{ "name":"default", "words": [...]}]} by concatenation. Words
			// are quoted as given, with commas only between them: ["a","b"] yields "a","b". An
			// empty array yields an empty words list.
			string strjson = "{\"userword\":[{ \"name\":\"default\", \"words\": [";
			for(int i=0; i<userword.Length; i++) {
				if(i==0) {
					strjson += "\"" + userword[i] + "\"";
				}
				else {
					strjson += ",\"" + userword[i] + "\"";
				}
			}
			strjson += "]}]}";
				
			Debuger.Log(string.Format("MODULE_ON_LEXICON_UPDATE_RESULT:{0}", strjson));
			return strjson;
		}
		/**
		 * SDK初始化函数
		 * 说明：会调用jar包中的KGXFAPI类中的静态方法进行SDK初始化。
		 */
		public static void Init(string XfAppKey, string[] userword, bool bUse8K, int nAudioQuality) {
			XfAppKey = "YOUR_XF_APP_ID";
			// Compression defaults to 4. Only nAudioQuality values of 4, 6 or 8 replace it, so 5
			// or 10 falls back to 4.
			int nComp = 4;
			if (m_bInit) return;
			switch (nAudioQuality) {
				case 4:
				case 6:
				case 8:
					nComp = nAudioQuality;
					break;
				default: 
					break;
			}
			m_ObjJava = new AndroidJavaClass ("com.braririx.KGSpeakerEx.KGXFAPI");
			AndroidJavaClass jcUnityActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jActivity = jcUnityActivity.GetStatic<AndroidJavaObject>("currentActivity");

			// Compression is pushed before initialization. The init call names the Unity
			// GameObject and method that receive callbacks, and these must match the object
			// created by KGSpeechCallBack.CreateSDKManager and its SpeechCallback method.
			m_ObjJava.CallStatic("setSpeexCompression", new object[] {nComp});

			// nAudioSampleConfig=2 使用16K采样
			m_ObjJava.CallStatic("InitXFForUnity", new object[] {jActivity, 2, XfAppKey, "KGSpeechCallBack", "SpeechCallback", 
				GetXFUserwordJsonString(userword), bUse8K});
			// The flag is set only after both Java calls return, so an exception in them leaves
			// Init callable again.
			m_bInit = true;
		}
		/// <summary>
		/// Before Init, m_ObjJava is null, and this method and every other Java-calling method
		/// throws a NullReferenceException.
		/// </summary>
		public static void SetRecognize(bool bRecognize) {
			m_ObjJava.CallStatic("SetRecognize", new object[] {bRecognize});
		}

		/**
		 * 设置Google Speech API Key 
		 */
		public static void SetGoogleSpeechAPIKey(string googleKey) {
			m_ObjJava.CallStatic("SetGoogleSpeechAPIKey", new object[] {googleKey});
		}
		public static void setSpeexCompression(int nQuality) {
			m_ObjJava.CallStatic("setSpeexCompression", new object[] {nQuality});
		}
		/**
		 * 开始语音识别
		 * 说明：会调用jar包中的KGXFAPI类中的静态方法进行语音识别。
		 */
		public static void SpeechRecognize() {
			m_ObjJava.CallStatic("DoSpeechRecognize");
		}

		/**
		 * 语音识别结束
		 * 说明：停止语音识别服务，处理handle时间
		 */
		public static void SpeechFinish() { 
			m_ObjJava.CallStatic("SpeechFinish");
		}

		/**
		 * 停止播放语音
		 * 说明：停止当前正在播放的音频合成数据
		 */
		public static void StopPlayAudioBuffer() { 
			m_ObjJava.CallStatic("StopPlayAudioBuffer");
		}
		public static void SetRecognizeTimeout(int mseconds) {
			m_ObjJava.CallStatic("SetRecognizeTimeout", mseconds);
		}
		/**
		 * 设置播放语言，当前支持中文和英文
		 */
		public static bool SetSpeechLanguage(int nLang) {
			return m_ObjJava.CallStatic<bool>("SetSpeechLanguage", nLang);
		}


		/**
		 * 开始播放文本,文字转语音
		 * 说明：传入文本，会调用jar包中的KGXFAPI类中的静态方法进行语音播报。
		 * 
		 * @param String strText是需要播放的字符串
		 */
		public static void Say(string strText) { 
			m_ObjJava.CallStatic("Play", strText);
		}

		/**
		 * 播放取消
		 */
		public static void SayStop() { 
			m_ObjJava.CallStatic("Cancel");
		}

		/**
		 * 播放暂停
		 */
		public static void SayPause() { 
			m_ObjJava.CallStatic("pause");
		}

		/**
		 * 播放恢复
		 */
		public static void SayResume() { 
			m_ObjJava.CallStatic("resume");
		}
		public static int GetPID() {
			return m_ObjJava.CallStatic<int>("getPID");
		}

		/*
		 * 返回当前的语音识别引擎ID
		 */
		public static int GetSpeechEngineID() {
			return m_ObjJava.CallStatic<int>("GetSpeechEngineID");
		}
		/**
		 * 获取壳语音编码后的数据指针
		 */
		public static System.IntPtr GetEncodeData() {
            
            Debuger.Log("GetEncodeData, begin");
			// The native side reports the size first so that a buffer of exactly that size can be
			// allocated for the read.
			m_nEncodeBufferLen = GetEncodeDataLength();

            // A length of zero or less allocates nothing and returns IntPtr.Zero.
            if (m_nEncodeBufferLen > 0) {

                Debuger.Log(string.Format("GetEncodeData nLen = {0}",m_nEncodeBufferLen));
                System.IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(m_nEncodeBufferLen);

                Debuger.Log("GetEncodeData, ReadEncodeData");
                // nRead is only logged. The caller still receives the full allocated length
                // through GetEncodeDataLen.
                int nRead = ReadEncodeData(unmanagedPointer, m_nEncodeBufferLen);
                Debuger.Log(string.Format("GetEncodeData nRead = {0}",nRead));

                // Ownership passes to the caller, which must release the buffer with
                // FreeEncodeData.
                return unmanagedPointer;
            }
            return System.IntPtr.Zero;
		}

		/**
		 * 获取壳语音编码后的数据长度
		 */

		public static int GetEncodeDataLen() {
			return m_nEncodeBufferLen;
		}

		/**
		 * 释放编码后的语音数据
		 */

		public static void FreeEncodeData(System.IntPtr buffer) {

            Debuger.Log("FreeEncodeData begin : " + buffer);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);

            Debuger.Log("FreeEncodeData end");
		}

		/// <summary>
		/// 播放语音数据
		/// </summary>
		public static void PlayAudioBuffer(System.IntPtr buffer, int size) {
			// Null buffers and sizes of 2 bytes or less are ignored. The data is handed to the
			// native library before the Java side is told to play it.
			if (buffer != System.IntPtr.Zero && size > 2) {
                Debuger.Log("PlayAudioBuffer in size=" + size);
				SetPlayBuffer(buffer, size);
                Debuger.Log("PlayAudioBuffer out");
				m_ObjJava.CallStatic("playAudioBuffer");
			}
		}
	}
}
