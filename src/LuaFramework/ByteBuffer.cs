/*
 * Collects the bytes of one network message in a growable MemoryStream. SocketClient builds one
 * from each received frame body and turns a buffer it sends back into an array with ToBytes.
 */
using System.IO;
using System.Text;

namespace LuaFramework
{
    public class ByteBuffer
    {
        MemoryStream stream;

        public ByteBuffer()
        {
            stream = new MemoryStream();
        }

        public ByteBuffer(byte[] data)
        {
            stream = new MemoryStream();
            // The position stays at the end after each write, so later WriteBytes calls append;
            // ToArray copies the whole stream whatever the position.
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// 追加字节
        /// </summary>
        public void WriteBytes(byte[] v)
        {
            stream.Write(v, 0, v.Length);
        }

        public byte[] ToBytes()
        {
            return stream.ToArray();
        }

        /// <summary>
        /// 文本按GB2312(代码页936)能表示的样子
        /// </summary>
        public static string utf8_gb2312(string text)
        {
            // On .NET Core code page 936 exists only after CodePagesEncodingProvider is
            // registered, as GameManager.Awake does; characters GB2312 cannot hold are replaced by
            // the encoding's fallback in the round trip.
            Encoding gb2312 = Encoding.GetEncoding(936);
            return gb2312.GetString(gb2312.GetBytes(text));
        }
    }
}
