// Strings / VbStrConv: stand-in for Microsoft.VisualBasic.Strings.StrConv (Microsoft.VisualBasic.dll), which Mono
// does not ship. Only what the project calls (PhoneticTextBox): VbStrConv.Wide and VbStrConv.Hiragana, done here in
// plain code instead of the Windows LCMapString call the real one makes.
using System.Text;

namespace Microsoft.VisualBasic
{
	/// <summary>
	/// StrConv の変換の種類(組み合わせ可)
	/// </summary>
	[System.Flags]
	public enum VbStrConv
	{
		Wide = 4,
		Hiragana = 32,
	}

	/// <summary>
	/// 文字列関数
	/// </summary>
	public static class Strings
	{
		//半角カナ U+FF61..U+FF9F に対応する全角文字.
		//
		private const string WideKana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";

		/// <summary>
		/// 文字列を変換する。Wide: 半角→全角(半角カナの濁点・半濁点は結合)、Hiragana: カタカナ→ひらがな。
		/// ロケールは使わない(日本語として変換する)。
		/// </summary>
		public static string StrConv(string str, VbStrConv Conversion, int LocaleID = 0)
		{
			if (null == str)
			{
				return string.Empty;
			}
			string dest = str;
			if (0 != (Conversion & VbStrConv.Wide))
			{
				dest = Strings.ToWide(dest);
			}
			if (0 != (Conversion & VbStrConv.Hiragana))
			{
				dest = Strings.ToHiragana(dest);
			}
			return dest;
		}

		//半角→全角.
		//
		private static string ToWide(string source)
		{
			StringBuilder dest = new StringBuilder(source.Length);
			for (int loop = 0; loop < source.Length; loop++)
			{
				char c = source[loop];
				if (' ' == c)
				{
					dest.Append('\u3000');
				}
				else if (('!' <= c) && (c <= '~'))
				{
					dest.Append((char)(c + 0xFEE0));
				}
				else if (('\uFF61' <= c) && (c <= '\uFF9F'))
				{
					char wide = WideKana[c - 0xFF61];
					char next = (loop + 1 < source.Length) ? source[loop + 1] : '\0';
					bool kasatana = ('\uFF76' <= c) && (c <= '\uFF84');
					bool hahifuheho = ('\uFF8A' <= c) && (c <= '\uFF8E');
					if (('\uFF9E' == next) && (kasatana || hahifuheho))
					{
						wide = (char)(wide + 1);
						loop++;
					}
					else if (('\uFF9E' == next) && ('\uFF73' == c))
					{
						wide = '\u30F4';
						loop++;
					}
					else if (('\uFF9F' == next) && hahifuheho)
					{
						wide = (char)(wide + 2);
						loop++;
					}
					dest.Append(wide);
				}
				else
				{
					dest.Append(c);
				}
			}
			return dest.ToString();
		}

		//カタカナ→ひらがな.
		//
		private static string ToHiragana(string source)
		{
			StringBuilder dest = new StringBuilder(source.Length);
			foreach (char c in source)
			{
				if ((('\u30A1' <= c) && (c <= '\u30F6')) || ('\u30FD' == c) || ('\u30FE' == c))
				{
					dest.Append((char)(c - 0x60));
				}
				else
				{
					dest.Append(c);
				}
			}
			return dest.ToString();
		}
	}
}
