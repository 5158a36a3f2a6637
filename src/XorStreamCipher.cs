/*
 * XORs each byte of ki in place and returns that same array. The key combines value[1], a running
 * byte first derived from ki's length and then replaced by each previous original byte, and output
 * of a linear congruential generator seeded from value[0], value[2] and that first running byte.
 * value needs at least 3 bytes.
 */
using System.Windows.Forms;

/// <summary>
/// バイト列に XOR の鍵ストリームを適用します。
/// </summary>
static internal class XorStreamCipher
{
    /// <summary>
    /// 暗号化。
    /// </summary>
    /// <param name="value"></param>
    /// <param name="ki"></param>
    /// <returns></returns>
    public static byte[] ApplyKeystream(byte[] value, byte[] ki)
    {
		// ＸＯＲ
        byte key1 = value[1];
        int message_length = ki.Length;
        byte key2 = (byte)((message_length + 11) ^ (key1 + 7));
        uint seed = (uint)(value[0] | (value[2] << 8)) + (uint)(key2 << 3);
        ushort rnd = 0;
        for (int n = 0; n < message_length; n++)
        {
            // The generator steps once per two bytes: even n uses the low byte of its upper 16
            // bits, odd n the high byte.
            if (0 == (n & 0x01))
            {
                seed = (seed * 214013) + 2531011;
                rnd = (ushort)(seed >> 16);
            }
            byte add = (byte)(rnd);
            rnd >>= 8;
			// encode
            byte temp = ki[n];
            ki[n] = (byte)(temp ^ key1 ^ (byte)(key2 + 3) ^ add);
            key2 = temp;
        }
        return ki;
    }

}
