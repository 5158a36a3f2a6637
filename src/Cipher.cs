using System;
using System.Security.Cryptography;
using System.Text;

// 暗号化・復号
internal sealed class Cipher
{
	// XorStreamCipher の鍵 (先頭 3 バイトを使う)
	private byte[] stream_key;

	// 符号化の鍵を用意する
	internal void Initialize()
	{
		stream_key = Encoding.ASCII.GetBytes("pstsmsp");
	}

	// 符号化 (XorStreamCipher を掛けて Base64 に)
	internal string Encode(string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		return Convert.ToBase64String(XorStreamCipher.ApplyKeystream(stream_key, bytes));
	}

	// 復号 (Encode の逆。Base64 でなければ FormatException)
	internal string Decode(string text)
	{
		byte[] bytes = Convert.FromBase64String(text);
		// ApplyKeystream は平文のバイトを次の鍵にするので、戻した値をつなぐ
		byte key1 = stream_key[1];
		byte key2 = (byte)((bytes.Length + 11) ^ (key1 + 7));
		uint seed = (uint)(stream_key[0] | (stream_key[2] << 8)) + (uint)(key2 << 3);
		ushort rnd = 0;
		for (int n = 0; n < bytes.Length; n++)
		{
			if (0 == (n & 0x01))
			{
				seed = (seed * 214013) + 2531011;
				rnd = (ushort)(seed >> 16);
			}
			byte add = (byte)(rnd);
			rnd >>= 8;
			bytes[n] = (byte)(bytes[n] ^ key1 ^ (byte)(key2 + 3) ^ add);
			key2 = bytes[n];
		}
		return Encoding.UTF8.GetString(bytes);
	}

	// ライセンスファイルの復号 (Base64 の AES-CBC、鍵と IV は UTF-8 の文字列)
	// 鍵・IV・データが合わなければ例外。extra は使わない (空)
	internal string Decrypt(string data, string key, string iv, out string extra)
	{
		extra = string.Empty;
		byte[] bytes = Convert.FromBase64String(data);
		using (Aes aes = Aes.Create())
		using (ICryptoTransform decryptor = aes.CreateDecryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(iv)))
		{
			return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
		}
	}
}
