/*
 * Owns the socket client used from Lua, turns queued network events into framework messages each
 * frame, and polls connection health. Producers enqueue (event id, buffer) pairs through the
 * static AddEvent under a lock. Update drains the queue and sends each pair through facade as a
 * "DispatchMessage" command, then periodically calls the Lua "OnNetworkTick" when the network or
 * socket is down. The other methods forward to SocketClient, run KSG_DecodeEncode transforms on
 * role data and credentials, and relay pause events to Lua.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace LuaFramework {
    public class NetworkManager : Manager {
        SocketClient socket;
        long uNetworkTick;

        /// <summary>
        /// Created lazily on first access, so Init, OnDestroy and every forwarding method share one
        /// instance.
        /// </summary>
        SocketClient SocketClient
        {
            get
            {
                if (socket == null)
                {
                    socket = new SocketClient();
                }
                return socket;
            }
        }

        void Awake() {
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init() {
            SocketClient.OnRegister();
            // Starts the health-check timer, so the first check in Update comes one interval after
            // Awake rather than on the first frame.
            uNetworkTick = Util.GetTime();
        }

        public void OnInit()
        {
            CallMethod("Start");
        }

        public void Unload()
        {
            CallMethod("Unload");
        }

        /// <summary>
        /// 执行Lua方法
        /// </summary>
        public object[] CallMethod(string func, params object[] args) {
            // Every call targets the Lua module "Network"; OnInit and Unload call its "Start" and
            // "Unload" functions.
            return Util.CallMethod("Network", func, args);
        }

        static readonly object m_lockObject = new object();
        /// <summary>
        /// Static, so events queued before any instance exists are drained by whichever instance's
        /// Update runs.
        /// </summary>
        static Queue<KeyValuePair<int, ByteBuffer>> mEvents = new Queue<KeyValuePair<int, ByteBuffer>>();

        /// <summary>
        /// 交给Command，这里不想关心发给谁。
        /// </summary>
        public static void AddEvent(int _event, ByteBuffer data) {
            // Producers enqueue under the same lock that Update takes for each dequeue.
            lock (m_lockObject) {
                mEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
            }
        }
        /// <summary>
        /// 游戏帧听函数
        /// </summary>
        void Update() {
            if (mEvents.Count > 0) {
                while (mEvents.Count > 0) {
                    KeyValuePair<int, ByteBuffer> _event;
                    lock (m_lockObject) {
                        _event = mEvents.Dequeue();
                    }
                    facade.SendMessageCommand("DispatchMessage", _event);
                }
            }
            //数据接收完， 检测网路状态
            long nNowTick = Util.GetTime();
            bool bAva = Util.NetAvailable;
            long nDiffTick = nNowTick - uNetworkTick;
            // The gap is measured in Util.GetTime units. The timer resets after every check,
            // whether or not Lua is called, so checks run at most once per interval.
            if (nDiffTick > 10*1000)
            {
                bool bOnline = SocketClient.IsOnline();
                if (!bAva || !bOnline)
                {
                    CallMethod("OnNetworkTick", bAva, bOnline);
                }
                uNetworkTick = nNowTick;
            }
        }

        public void SendConnect()
        {
            SocketClient.SendConnect();
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMessage(ByteBuffer buffer) {
            SocketClient.SendMessage(buffer);
        }

        /// <summary>
        /// 打印消息
        /// </summary>
        public void PrintMessage(ByteBuffer buffer)
        {
            SocketClient.PrintBytes(buffer.ToBytes());
        }
        /// <summary>
        /// 设置加密传输参数
        /// </summary>
        public void setDecodeEncodeParam(byte mode, uint clientkey, uint serverkey)
        {
            SocketClient.setDecodeEncodeParam(mode, clientkey, serverkey);
        }

        /// <summary>
        /// 角色数据，解密，方案2 角色信息
        /// </summary>
        public ByteBuffer RoleDataDecode(uint usize, ByteBuffer buffer)
        {
            byte[] szSrc = buffer.ToBytes();
            SocketClient.PrintBytes(szSrc);
            // usize is passed as both size arguments, and szSrc is passed by ref. The bytes are
            // printed before and after, and the new ByteBuffer wraps whatever array the transform
            // leaves in szSrc.
            KSG_DecodeEncode.KSG_DecodeRever(usize, ref szSrc, usize);
            ByteBuffer pak = new ByteBuffer(szSrc);
            SocketClient.PrintBytes(szSrc);
            return pak;
        }
        /// <summary>
        /// 角色数据。加密，方案2 角色信息
        /// </summary>
        public ByteBuffer RoleDataEncode(uint usize, ByteBuffer buffer)
        {
            byte[] szSrc = buffer.ToBytes();
            SocketClient.PrintBytes(szSrc);
            KSG_DecodeEncode.KSG_EncodeRever(usize, ref szSrc, usize);
            ByteBuffer pak = new ByteBuffer(szSrc);
            SocketClient.PrintBytes(szSrc);

            return pak;
        }

        /// <summary>
        /// 只是针对角色帐号密码加密
        /// </summary>
        public ByteBuffer SendRoleDataEncode(string strNickName, string strPassword)
        {
            string szInitBuffer = "KEY_PLACEHOLDER!";
            byte[] szKey = Encoding.ASCII.GetBytes(szInitBuffer);
            byte[] pBuffer = Encoding.ASCII.GetBytes(strPassword);
            int nLen = pBuffer.Length;
            for (int i = nLen - 1; i >= 0; --i)
            {
                // Folds the complement of each password byte into the 16-byte seed, with (-i) &
                // 0xF wrapping the index: byte 0 goes to slot 0, byte 1 to slot 15, byte 2 to slot
                // 14, and so on. Passwords over 16 bytes OR further bytes into slots already used.
                // For example, byte 0x61 ORs 0x9E into slot 0.
                szKey[(-i) & 0xF] |= (byte)(~pBuffer[i]);
            }
            uint[] nKey = new uint[] { 0, 0, 0, 0 };
            int pIndex = 0;
            for (int i = 0; i < 4; ++i)
            {
                pIndex = i * 4;
                // Reads the seed as four 32-bit words at offsets 0, 4, 8 and 12 in machine byte
                // order, so the seed must be at least 16 bytes long.
                nKey[i] = BitConverter.ToUInt32(szKey, pIndex);
            }
            string szText = ByteBuffer.utf8_gb2312(strNickName);
            Encoding myEncodingType = Encoding.GetEncoding(936);
            // The nickname is converted by utf8_gb2312 and then encoded with code page 936 before
            // encryption.
            byte[] szSrc = myEncodingType.GetBytes(szText);
            int nSrcLen = szSrc.Length;
            // EncryptString reports the number of bytes written in nDescLen[0]. Only that many are
            // copied and then passed through KSG_EncodeRever.
            byte[] szDesc = new byte[260];
            uint[] nDescLen = new uint[] { 0 }; 
            KSG_DecodeEncode.EncryptString(ref szSrc, nSrcLen, ref nKey, ref szDesc, ref nDescLen);
            uint uDescLen = nDescLen[0];
            byte[] szBuffer = new byte[uDescLen];
            Array.Copy(szDesc, szBuffer, uDescLen);
            KSG_DecodeEncode.KSG_EncodeRever(uDescLen, ref szBuffer, uDescLen);
            ByteBuffer pak = new ByteBuffer();
            pak.WriteBytes(szBuffer);
            byte[] buffer = pak.ToBytes();
            SocketClient.PrintBytes(buffer);
            ByteBuffer _pak = new ByteBuffer(buffer);
            return _pak;
        }

        /// <summary>
        /// 只是针对角色帐号密码解密
        /// </summary>
        public ByteBuffer SendRoleDatadecode(byte[] szSrc, int nSrcLen, string strPassword)
        {
            // Undoes the KSG_EncodeRever step in place first. It then rebuilds the same
            // password-derived key as SendRoleDataEncode, so DecryptString can reverse
            // EncryptString.
            KSG_DecodeEncode.KSG_DecodeRever((uint)nSrcLen, ref szSrc, (uint)nSrcLen);
            SocketClient.PrintBytes(szSrc);
            string szInitBuffer = "KEY_PLACEHOLDER!";
            byte[] szKey = Encoding.ASCII.GetBytes(szInitBuffer);
            byte[] pBuffer = Encoding.ASCII.GetBytes(strPassword);
            int nLen = pBuffer.Length;
            for (int i = nLen - 1; i >= 0; --i)
            {
                szKey[(-i) & 0xF] |= (byte)(~pBuffer[i]);
            }
            uint[] nKey = new uint[] { 0, 0, 0, 0 };
            int pIndex = 0;
            for (int i = 0; i < 4; ++i)
            {
                pIndex = i * 4;
                nKey[i] = BitConverter.ToUInt32(szKey, pIndex);
            }
            byte[] szDesc = new byte[260];
            // Here nDescLen starts at 260, the capacity of szDesc. A negative DecryptString result
            // returns null instead of a buffer.
            uint[] nDescLen = new uint[] { 260 };
            int nRet = KSG_DecodeEncode.DecryptString(ref szSrc, nSrcLen, ref nKey, ref szDesc, ref nDescLen);
            if (nRet < 0)
            {
                return null;
            }
            byte[] szBuffer = new byte[nDescLen[0]];
            Array.Copy(szDesc, szBuffer, nDescLen[0]);
            ByteBuffer pak = new ByteBuffer(szBuffer);
            return pak;
        }

        /// <summary>
        /// 转化为无符数
        /// </summary>
        public uint IpToUInt(string strIP)
        {
            uint nIP = BitConverter.ToUInt32(System.Net.IPAddress.Parse(strIP).GetAddressBytes(), 0);
            return nIP;
        }

        /// <summary>
        /// 转化为IP地址
        /// </summary>
        public string UIntToIp(uint nIP)
        {
            System.Net.IPAddress ip = new System.Net.IPAddress(nIP);//输入int IP
            return ip.ToString();//输出string Ip
        }

        /// <summary>
        /// 关闭链接
        /// </summary>
        public void CloseConnect(int isNeedCallFun = 0)
        {
            SocketClient.Close(isNeedCallFun);
        }

        /// <summary>
        /// 当程序退出
        /// </summary>
        public void OnApplicationQuit()
        {
            // Quitting is reported to Lua as a pause, with isPause set to true.
            OnApplicationPause(true);
        }

        /// <summary>
        /// 游戏暂停
        /// </summary>
        public void OnApplicationPause(bool isPause)
        {
            // The online state is read once and passed to Lua together with isPause.
            bool bNet = SocketClient.IsOnline();
            if (isPause)
            {
                Debuger.Log("game pause!");
            }
            else
            {
                Debuger.Log("game start!");
                if (bNet)
                {
                    Debuger.Log("net work!");
                }
                else
                {
                    Debuger.Log("net stop!");
                }
            }
            this.CallMethod("OnApplicationPause", isPause, bNet);
        }

        /// <summary>
        /// 游戏焦点
        /// </summary>
        public void OnApplicationFocus(bool isFocus)
        {
            if (isFocus)
            {
                Debuger.Log("game get focus!");
            }
            else
            {
                Debuger.Log("game lost focus!");
            }
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        void OnDestroy() {
            // Unregisters the shared socket client that Init registered.
            SocketClient.OnRemove();
            Debuger.Log("~NetworkManager was destroy");
        }
    }
}
