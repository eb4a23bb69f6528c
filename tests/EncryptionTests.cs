/*
 * Checks the network manager's codecs. Role data decodes back with the same number, and account
 * data decodes only under its own password. The block decryptor refuses part blocks and
 * destinations that are too small, and IP text converts to an integer and back.
 */
using System.Linq;
using System.Text;
using LuaFramework;
using Xunit;

public class EncryptionTests
{
    /// <summary>
    /// Game.Network starts the game once, so every test here shares one manager.
    /// </summary>
    readonly NetworkManager network = Game.Network;

    [Fact]
    public void RoleDataRoundTrips()
    {
        byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        ByteBuffer encoded = network.RoleDataEncode(9, new ByteBuffer(data));

        Assert.NotEqual(data, encoded.ToBytes());
        Assert.Equal(data, network.RoleDataDecode(9, encoded).ToBytes());
    }

    [Fact]
    public void AccountDataRoundTripsWithThePasswordOnly()
    {
        byte[] name = Encoding.GetEncoding(936).GetBytes("玩家一");
        byte[] cipher = network.SendRoleDataEncode("玩家一", "pw").ToBytes();

        // The three-character name is 6 bytes in code page 936, and the cipher pads it with zeros
        // to one 8-byte block.
        Assert.Equal(8, cipher.Length);
        // Each decode gets its own clone, so both decodes start from the untouched cipher even if
        // decoding writes into its array.
        byte[] plain = network.SendRoleDatadecode((byte[])cipher.Clone(), cipher.Length, "pw").ToBytes();
        Assert.Equal(name, plain.Take(name.Length));
        Assert.All(plain.Skip(name.Length), b => Assert.Equal(0, b));
        byte[] wrong = network.SendRoleDatadecode((byte[])cipher.Clone(), cipher.Length, "other").ToBytes();
        Assert.NotEqual(name, wrong.Take(name.Length));
    }

    [Fact]
    public void DecryptRefusesPartBlocksAndSmallDestinations()
    {
        byte[] src = new byte[12];
        byte[] dest = new byte[16];
        uint[] key = { 1, 2, 3, 4 };
        uint[] destLen = { 16 };
        // 12 bytes is a part block, and then 8 bytes are refused because destLen allows only 4.
        Assert.True(KSG_DecodeEncode.DecryptString(ref src, 12, ref key, ref dest, ref destLen) < 0);
        destLen[0] = 4;
        Assert.True(KSG_DecodeEncode.DecryptString(ref src, 8, ref key, ref dest, ref destLen) < 0);
    }

    [Fact]
    public void IpConversionRoundTripsAndPrintMessageLogsHex()
    {
        Assert.Equal("127.0.0.1", network.UIntToIp(network.IpToUInt("127.0.0.1")));
        // PrintMessage writes two-digit upper-case hex separated by spaces, so 1, 0xAB, 0xFF logs
        // as 01 AB FF.
        Assert.Contains("01 AB FF", Game.Log(() => network.PrintMessage(new ByteBuffer(new byte[] { 1, 0xAB, 0xFF }))));
    }
}
