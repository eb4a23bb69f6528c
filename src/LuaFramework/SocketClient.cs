/*
 * SendConnect starts a background thread per connection that connects, reads and splits the byte
 * stream into frames; SendMessage writes frames from the caller's thread. The client field marks
 * the current connection: Close clears it before closing, and a finishing thread reports only if
 * its connection is still current. Mode and keys set by setDecodeEncodeParam switch both
 * directions to KSG_DecodeEncode's scrambling.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace LuaFramework
{
    /// <summary>
    /// TCP客户端：每条消息一帧，4字节长度（小端）加内容。收到的事件交给NetworkManager.AddEvent。
    /// </summary>
    public class SocketClient
    {
        private TcpClient client = null;
        private MemoryStream memStream;
        private byte m_nMode = 0;
        /// <summary>
        /// The client key scrambles outgoing bodies and the server key unscrambles incoming ones.
        /// </summary>
        private uint m_uClientKey = 0;
        private uint m_uServerKey = 0;
        private const int MAX_READ = 8192;

        public void OnRegister()
        {
            // Must run before SendConnect; Receive and OnReceive use memStream.
            memStream = new MemoryStream();
        }

        public void OnRemove()
        {
            Close(0);
        }

        /// <summary>
        /// 连接AppConst设置的服务器，连上后开始接收
        /// </summary>
        public void SendConnect()
        {
            // Close(0) drops an earlier connection without a Disconnect event; its thread then
            // sees it is no longer current and stays silent.
            Close(0);
            TcpClient c = client = new TcpClient();
            new Thread(() => Receive(c)) { IsBackground = true }.Start();
        }

        void Receive(TcpClient c)
        {
            int nEvent = Protocal.Disconnect;
            try
            {
                // Connect blocks only this background thread; a refused connection lands in the
                // catch and is reported as Exception.
                c.Connect(AppConst.SocketAddress, AppConst.SocketPort);
                NetworkManager.AddEvent(Protocal.Connect, new ByteBuffer());
                NetworkStream stream = c.GetStream();
                // Drops bytes left over from an earlier connection.
                memStream.SetLength(0);
                byte[] buffer = new byte[MAX_READ];
                int nRead;
                // Read returns 0 when the server closes, ending the loop with the Disconnect event
                // chosen above.
                while ((nRead = stream.Read(buffer, 0, MAX_READ)) > 0)
                {
                    memStream.Write(buffer, 0, nRead);
                    OnReceive();
                }
            }
            catch (Exception e)
            {
                Debuger.Log("SocketClient: " + e.Message);
                nEvent = Protocal.Exception;
            }
            // 只有自己断开时才通知，Close已经处理了主动关闭
            if (c == client)
            {
                Close(0);
                // Close(0) rather than Close(1), since the event to send, Disconnect or Exception,
                // is queued right after.
                NetworkManager.AddEvent(nEvent, new ByteBuffer());
            }
        }

        /// <summary>
        /// 切出完整的帧
        /// </summary>
        void OnReceive()
        {
            byte[] data = memStream.ToArray();
            int pos = 0;
            while (data.Length - pos >= 4)
            {
                // Example: 10 buffered bytes, a prefix of 3, three body bytes and three more; the
                // frame is taken, pos becomes 7, and the 3 left, under 4, wait for the next read.
                int nLen = BitConverter.ToInt32(data, pos);
                // A negative prefix passes this test and makes new byte[nLen] throw, ending the
                // connection through Receive's catch.
                if (data.Length - pos - 4 < nLen) break;
                byte[] message = new byte[nLen];
                Array.Copy(data, pos + 4, message, 0, nLen);
                pos += 4 + nLen;
                if (m_nMode != 0)
                {
                    // Only the body is unscrambled, and each frame restarts from m_uServerKey.
                    KSG_DecodeEncode.KSG_DecodeRever((uint)nLen, ref message, m_uServerKey);
                }
                NetworkManager.AddEvent(Protocal.Message, new ByteBuffer(message));
            }
            // Keeps only the unconsumed tail so the next read appends to a partial frame.
            memStream.SetLength(0);
            memStream.Write(data, pos, data.Length - pos);
        }

        /// <summary>
        /// 发送一帧
        /// </summary>
        public void SendMessage(ByteBuffer buffer)
        {
            byte[] message = buffer.ToBytes();
            if (m_nMode != 0)
            {
                // Scrambling keeps the length, so the prefix counts the same bytes.
                KSG_DecodeEncode.KSG_EncodeRever((uint)message.Length, ref message, m_uClientKey);
            }
            byte[] frame = new byte[4 + message.Length];
            BitConverter.GetBytes(message.Length).CopyTo(frame, 0);
            message.CopyTo(frame, 4);
            // client is set before the thread connects, so sending before the Connect event makes
            // GetStream throw; after Close, client is null.
            client.GetStream().Write(frame, 0, frame.Length);
        }

        public bool IsOnline()
        {
            // Reads the field once so a concurrent Close cannot clear it between the check and
            // Connected.
            TcpClient c = client;
            return c != null && c.Connected;
        }

        /// <summary>
        /// 关闭连接，isNeedCallFun不为0时通知Lua断开
        /// </summary>
        public void Close(int isNeedCallFun)
        {
            TcpClient c = client;
            // Cleared before closing, so the receiving thread, whose Read then fails, finds c !=
            // client and queues nothing.
            client = null;
            if (c != null)
            {
                c.Close();
            }
            if (isNeedCallFun != 0)
            {
                NetworkManager.AddEvent(Protocal.Disconnect, new ByteBuffer());
            }
        }

        /// <summary>
        /// 设置加密传输参数，mode为0时不加密
        /// </summary>
        public void setDecodeEncodeParam(byte mode, uint clientkey, uint serverkey)
        {
            m_nMode = mode;
            m_uClientKey = clientkey;
            m_uServerKey = serverkey;
        }

        /// <summary>
        /// 以十六进制打印字节
        /// </summary>
        public void PrintBytes(byte[] bytes)
        {
            // Example: {0x01, 0xAB} logs "01 AB".
            Debuger.Log(BitConverter.ToString(bytes).Replace("-", " "));
        }
    }
}
