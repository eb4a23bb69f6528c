/*
 * Receives JSON messages from the Java speech layer on a persistent GameObject and forwards them
 * to Lua functions registered per protocol name. SpeechCallback reads the "proto" field and, for
 * most protocols, passes the "data" string to the matching Lua function through CallLuaFunction,
 * which does nothing when none is registered. When recording ends, it fetches the encoded audio
 * from KGSpeechApi, keeps the unmanaged buffer in mData until the next recording frees and
 * replaces it, and sends the bytes to Lua as an uppercase hex string. PlayAudioBuffer reverses
 * that path by decoding hex back to bytes for native playback.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
using System;
using LuaInterface;
namespace LuaFramework {
	/*
	 * unity的回调脚本类，需要添加到场景中脚本中才能有效。但是不需要看到
	 * 参考其它SDK的方式重构为不需要拖拽到场景中
	 */
	public class KGSpeechCallBack : MonoBehaviour {
		public static IntPtr mData = IntPtr.Zero;
		public static int mDataLen = 0;
		/// <summary>
		/// Keyed by protocol name, with at most one Lua function per key.
		/// </summary>
		public static Dictionary<string,LuaFunction> pLuaFuncList = new Dictionary<string, LuaFunction>();
		/*
		 * 初始化回调文件
		 */
		void Init() {
		}
		/*
		 * 用于创建KGSpeechCallBack脚本的GameObject，不需要手动拖拽进来
		 */
		public static void CreateSDKManager() {
			// The name must be "KGSpeechCallBack" because Init passes it to the Java side as the
			// message target. DontDestroyOnLoad keeps callbacks arriving across scene loads.
			GameObject go = new GameObject ("KGSpeechCallBack");
			go.AddComponent<KGSpeechCallBack> ();
			DontDestroyOnLoad (go);
		
		}
		public static void PlayAudioBuffer(string strData) {
			byte[] pData = StrToByte(strData);
			Debuger.Log(string.Format("语音数据播放byte长度 = {0}", pData.Length));
			// Twice the byte count is allocated, but only pData.Length bytes are copied and passed
			// on. An empty string gives length 0, which KGSpeechApi.PlayAudioBuffer ignores.
			IntPtr unmanagedByteArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(pData.Length * 2);
			System.Runtime.InteropServices.Marshal.Copy(pData, 0, unmanagedByteArray, pData.Length);

			KGSpeechApi.PlayAudioBuffer(unmanagedByteArray, pData.Length);
			unmanagedByteArray = IntPtr.Zero;
		}


		/// <summary>
		/// 十六进制字符串转字节数组
		/// </summary>
		private static byte[] StrToByte(string hexString)
		{
			// Each pair of hex digits becomes one byte, and an odd trailing digit is dropped:
			// "0A1" gives {0x0A}. A non-hex pair makes Convert.ToByte throw a FormatException.
			byte[] returnBytes = new byte[hexString.Length / 2];
			for (int i = 0; i < returnBytes.Length; i++)
			{
				returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2),16);
			}
			return returnBytes;
		}
		/*
		 * C#调用lua脚本
		 */
		public static void CallLuaFunction(string strProtocol, params object[] args)
		{
			// Protocols with no registered function are dropped silently.
			if (pLuaFuncList.ContainsKey(strProtocol))
			{ 
				Debuger.Log(string.Format ("KGSSpeechCallBack CallLuaFunction '{0}' ", strProtocol));
				LuaFunction thisFunc = pLuaFuncList [strProtocol];   
				thisFunc.Call (args);           
			}		
		}
		/*
		 * 注册LuaFunction
		 */
		public static void RegisterLuaFunc(string strProtocol, LuaFunction luafunc)
		{
			Debuger.Log (string.Format ("KGSSpeechCallBack RegisterLuaFunc '{0}' ",  strProtocol));
			// Dictionary.Add throws an ArgumentException if the protocol is already registered, so
			// unregister it first to replace the function.
			pLuaFuncList.Add(strProtocol, luafunc);
		}
		
		/*
		 * 注销LuaFunction
		 */
		public static void UnRegisterLuaFunc(string strProtocol)
		{
			Debuger.Log (string.Format ("KGSSpeechCallBack UnRegisterLuaFunc '{0}' ",  strProtocol));
			// Removing a protocol that was never registered has no effect.
			pLuaFuncList.Remove(strProtocol);
		}
		/*  Speech SDK 回调函数 
			说明：KGSpeechApi.java中会调用 KGSpeechCallBack中的SpeechCallback函数进行回调。
				 JSon是回调的所有参数的JSON格式。
				 protocol 是标记回调的接口类型
		*/
		void SpeechCallback(string jsonMsg)
		{
			// If the message is not a JSON object, obj1 is null and the next line throws. A
			// missing "proto" key throws a KeyNotFoundException.
			Dictionary<string, object> obj1 = Json.Deserialize(jsonMsg) as Dictionary<string, object>; 
			string protocol = obj1["proto"] as string;
			switch(protocol) {
				case "MODULE_ON_LEXICON_UPDATE_RESULT": //词库更新完成
					break;
				case "MODULE_XF_GET_TEXT":  //返回语言转文字结果
					string strText = obj1["data"] as string;
					Debuger.Log("听写结果： " + strText);
					CallLuaFunction("MODULE_XF_GET_TEXT",strText);
					break;
				case "MODULE_RECORD_AUDIO_START":  //收到已开始录音 
					Debuger.Log("audio start.." + Application.platform);
					CallLuaFunction("MODULE_RECORD_AUDIO_START");
					break;
				case "MODULE_XF_ON_ERROR": //收到语音识别服务发送的出错消息
					string error = obj1["data"] as string;
					Debuger.Log(string.Format("MODULE_XF_ON_ERROR:{0}", error));
					CallLuaFunction("MODULE_XF_ON_ERROR",error);
					break;
				case "MODULE_RECORD_AUDIO_END": //收到语音录制结束
					Debuger.Log("语音录制结束： MODULE_RECORD_AUDIO_END");
					// The previous recording's buffer is freed before fetching the new one, so at
					// most one buffer held here is alive.
					if(mData != IntPtr.Zero) {
						KGSpeechApi.FreeEncodeData(mData);
						mData = IntPtr.Zero;
					}
					mData = KGSpeechApi.GetEncodeData();
					if(IntPtr.Zero == mData) {
						Debuger.Log("ntPtr.Zero == mData");
					}
					mDataLen = KGSpeechApi.GetEncodeDataLen();
					string strRecordLen = obj1["data"] as string;    //获取语音时长，单位（ms）
					Debuger.Log("语音数据长度(ALL) : " + mDataLen +"\n语音时长(ms) : "+strRecordLen);
					// When no data was fetched, the copy is empty and Lua receives "".
					var copyOfBuffer = new byte[mData != IntPtr.Zero ? mDataLen : 0];
					if(mData != IntPtr.Zero) {
						System.Runtime.InteropServices.Marshal.Copy(mData, copyOfBuffer, 0, mDataLen);
					}
					// BitConverter yields "0A-FF", and removing the dashes gives "0AFF", the
					// format that StrToByte decodes.
					string strData = BitConverter.ToString(copyOfBuffer).Replace("-",string.Empty);
					CallLuaFunction("MODULE_RECORD_AUDIO_END",strData);

					break;
				case "MODULE_START_PLAY_AUDIO": //开始合成音频
					Debuger.Log("play audio begin");
					break;
				case "MODULE_END_PLAY_AUDIO":  //音频合成结束
					CallLuaFunction("MODULE_END_PLAY_AUDIO");
					break;
				case "MODULE_ON_RECORD_CHANGED_VOLUME":
					string s= obj1["data"] as string;
					CallLuaFunction("MODULE_ON_RECORD_CHANGED_VOLUME",s);
					break;
				case "MODULE_ON_PLAY_CHANGED_VOLUME":
					string strVoice = obj1["data"] as string;
					break;
				case "MODULE_RECORD_AUDIO_ERROR":
                    string strRecordInfo = obj1["data"] as string;
                    Debuger.Log("record fail:" + strRecordInfo);
					CallLuaFunction("MODULE_RECORD_AUDIO_ERROR",strRecordInfo);
				    // After the failure is reported to Lua, recognition is stopped on the Java
				    // side.
				    KGSpeechApi.SpeechFinish();
					break;
				default:
					break;
			}		
		}		
	}
}
