using System;

// 暗号化・復号
internal sealed class Cipher
{
	internal void Initialize() { }
	internal string Encode(string text) { return text; }
	internal string Decode(string text) { return text; }
	internal string Decrypt(string data, string key, string iv, out string extra) { throw new NotImplementedException(); }
}
