/*
 * Two unrelated layers: the Rever pair scrambles a buffer in place and is SocketClient's per-frame
 * transport encoding, while EncryptString and DecryptString pass 8-byte blocks through Block with
 * a four-word key. Each pair undoes the other only with matching arguments: the same size and key
 * for the Rever pair, the same key array for the block pair.
 */
using System;

namespace LuaFramework
{
    /// <summary>
    /// 数据加密解密：按键值可逆的字节混淆，和128位密钥的XTEA分组加密（8字节一组）
    /// </summary>
    public static class KSG_DecodeEncode
    {
        const uint Delta = 0x9E3779B9;
        const int Rounds = 32;

        /// <summary>
        /// 混淆data的前size个字节：与按key生成的字节流及前一个结果异或，再倒序
        /// </summary>
        public static void KSG_EncodeRever(uint size, ref byte[] data, uint key)
        {
            byte prev = 0;
            for (int i = 0; i < size; ++i)
            {
                // A linear congruential step that wraps mod 2^32; after the byte cast, bits 16 to
                // 23 of the new key are this position's keystream byte, so encoder and decoder
                // must start from the same key.
                key = key * 1103515245 + 12345;
                // prev is the previous output byte. Example, size 2 with keystream bytes k0, k1:
                // out0 = d0^k0, out1 = d1^k1^out0, then the reverse swaps them.
                data[i] = prev = (byte)(data[i] ^ (key >> 16) ^ prev);
            }
            // size must not exceed data.Length, or the loop or Array.Reverse throws.
            Array.Reverse(data, 0, (int)size);
        }

        /// <summary>
        /// 还原KSG_EncodeRever以同样的size和key混淆的数据
        /// </summary>
        public static void KSG_DecodeRever(uint size, ref byte[] data, uint key)
        {
            // Undoes the final reverse first; prev then holds the previous scrambled byte, the
            // same value the encoder chained on, so the XOR restores each byte.
            Array.Reverse(data, 0, (int)size);
            byte prev = 0;
            for (int i = 0; i < size; ++i)
            {
                key = key * 1103515245 + 12345;
                byte cipher = data[i];
                data[i] = (byte)(cipher ^ (key >> 16) ^ prev);
                prev = cipher;
            }
        }

        /// <summary>
        /// 加密src的前srcLen个字节，补0到8字节的整数倍；destLen[0]得到密文长度
        /// </summary>
        public static void EncryptString(ref byte[] src, int srcLen, ref uint[] key, ref byte[] dest, ref uint[] destLen)
        {
            // Rounds up to whole blocks: srcLen 13 gives (13+7)/8*8 = 16, 16 stays 16, 0 gives 0
            // and nothing is written; dest must hold at least nLen bytes.
            int nLen = (srcLen + 7) / 8 * 8;
            // The padding is the new array's zeros; src itself is not changed.
            byte[] plain = new byte[nLen];
            Array.Copy(src, plain, srcLen);
            for (int i = 0; i < nLen; i += 8)
            {
                Block(plain, i, key, dest, true);
            }
            destLen[0] = (uint)nLen;
        }

        /// <summary>
        /// 解密，destLen[0]进入时是dest的容量；返回明文长度，src不是整组或dest太小时返回负数
        /// </summary>
        public static int DecryptString(ref byte[] src, int srcLen, ref uint[] key, ref byte[] dest, ref uint[] destLen)
        {
            if (srcLen % 8 != 0)
            {
                return -1;
            }
            // On success destLen[0] becomes srcLen.
            if (destLen[0] < srcLen)
            {
                return -2;
            }
            for (int i = 0; i < srcLen; i += 8)
            {
                Block(src, i, key, dest, false);
            }
            // The length includes any zero padding EncryptString added; nothing here strips it.
            destLen[0] = (uint)srcLen;
            return srcLen;
        }

        static void Block(byte[] input, int offset, uint[] key, byte[] output, bool encrypt)
        {
            // BitConverter uses the machine's byte order, so both sides must share it for blocks
            // to match.
            uint v0 = BitConverter.ToUInt32(input, offset);
            uint v1 = BitConverter.ToUInt32(input, offset + 4);
            if (encrypt)
            {
                uint sum = 0;
                for (int i = 0; i < Rounds; ++i)
                {
                    // sum & 3 and (sum >> 11) & 3 pick words 0 to 3, so key needs at least four
                    // entries.
                    v0 += (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + key[sum & 3]);
                    sum += Delta;
                    v1 += (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + key[(sum >> 11) & 3]);
                }
            }
            else
            {
                // unchecked because Delta * 32 overflows uint; the wrapped value equals the sum
                // encryption reaches after 32 additions.
                uint sum = unchecked(Delta * Rounds);
                for (int i = 0; i < Rounds; ++i)
                {
                    v1 -= (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + key[(sum >> 11) & 3]);
                    sum -= Delta;
                    v0 -= (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + key[sum & 3]);
                }
            }
            // Both words were read before these writes, so input and output may be the same array;
            // the Span constructor throws if output is shorter than offset + 8.
            BitConverter.TryWriteBytes(new Span<byte>(output, offset, 4), v0);
            BitConverter.TryWriteBytes(new Span<byte>(output, offset + 4, 4), v1);
        }
    }
}
