/*
 * Decides whether the application is fully licensed, in a working trial, or blocked, using values
 * under one HKCU registry key whose path key() builds from pieces set by key_set. A full license
 * is a value named check_name that decodes to check_value; SaveLicense writes it. Activate calls
 * SaveLicense only after IsLicenseFileValid decrypts a file in the install folder and finds it
 * equal to the salt. Without that value, ValidateLicense reads and updates a first-use date and a
 * run counter in the same key to enforce a day limit and a count limit. The constructor runs
 * key_set, so every name and path is ready before other members are used.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using System.Text;

// ライセンス状態の管理
internal sealed class LicenseManager
{
	#region フィールド

	/// <summary>
	/// The three subkeys and the salt feed the registry path built by key(). subkey_2 and subkey_3
	/// also give the license value's name and its expected content.
	/// </summary>
	private String subkey_1;
	private String subkey_2;
	private String subkey_3;
	private String salt;
	private String check_name;
	private String check_value;
	private String date_name;
	private String count_name;
	private String custom_one;
	private String custom_two;
	private String custom_three;
	private String custom_four;

	/// <summary>
	/// These stay empty until key_install_folder_decoding runs, which IsLicenseFileValid does
	/// before decrypting.
	/// </summary>
	private String decrypt_key = String.Empty;
	private String decrypt_iv = String.Empty;
	/// <summary>
	/// Code page 65001 is UTF-8; it is used to read the license file.
	/// </summary>
	private int encode_text_number = 65001;

	#endregion

	#region コンストラクタ

	internal LicenseManager()
	{
		key_set();
	}

	#endregion

	#region ロック

	//-------
	// ロック
	//-------

	// key_set
	private void key_set()
	{
		// サブキー組み立て
		Cipher vs;

		subkey_1 = KeyParts.Part01() + KeyParts.Part02() + KeyParts.Part03() + KeyParts.Part04() + KeyParts.Part05() + KeyParts.Part06() + KeyParts.Part07() + KeyParts.Part08();
		subkey_2 = KeyParts.Part09() + KeyParts.Part10() + KeyParts.Part11() + KeyParts.Part12() + KeyParts.Part01() + KeyParts.Part02() + KeyParts.Part03() + KeyParts.Part04();
		subkey_3 = KeyParts.Part10() + KeyParts.Part13() + KeyParts.Part13() + KeyParts.Part14() + KeyParts.Part15() + KeyParts.Part16() + KeyParts.Part06() + KeyParts.Part04() + KeyParts.Part15() + KeyParts.Part02() + KeyParts.Part17();
		salt = ErrorReporter.GetSalt();

		vs = new Cipher();
		vs.Initialize();
		// Value names and the expected license content are stored as digit strings of character
		// codes, not as raw text. Substring(0, 5) requires subkey_3 to have at least five
		// characters.
		check_name = ToNumericString(subkey_2);
		check_value = ToNumericString(subkey_3.Substring(0, 5));
		date_name = ToNumericString(AppConstants.ResourceText52);
		count_name = ToNumericString(AppConstants.ResourceText58);
	}

	// 文字コードの数字列に変換
	internal String ToNumericString(String str)
	{
		String return_string = String.Empty;

		char[] array = str.ToCharArray();					// 文字列を配列に

		StringBuilder sb = new StringBuilder();
		int ascii_code;
		foreach (char c in array)							// 文字ごとに
		{
			// Each character's code is formatted with the resolved format and appended. "AB" gives
			// the formatted 65 followed by the formatted 66, and an empty input gives an empty
			// result.
			ascii_code = Convert.ToInt32(c);
			sb.Append(ascii_code.ToString(StringResolver.ResolveString(-925000506)));
		}
		return_string = sb.ToString();

		return return_string;
	}

	// サブキー取得
	private String key()
	{
		String returns = StringResolver.ResolveString(-925004161);

		// The format string receives four arguments: the three subkeys and the salt.
		string return_string = string.Format(returns, subkey_1, subkey_2, subkey_3, salt);
		return return_string;
	}

	// 起動時以外のロック状態の解析
	internal bool TryCheckLicense(out bool licensed)
	{
		bool key_found;
		bool invalid;

		// Returns true for a full license or a valid trial, with licensed true only for the first.
		// check_first_run makes a missing key invalid, and write_record false means nothing is
		// written.
		return CheckLicenseState(false, true, out licensed, out key_found, out invalid);
	}

	// ロック状態の解析
	internal bool CheckLicenseState(bool write_record, bool check_first_run, out bool licensed, out bool key_found, out bool invalid)
	{
		licensed = false;
		key_found = false;
		invalid = false;

		// デフォルトでは無効
		bool is_licensed = false;

		Cipher vs = new Cipher();

		String sub_key = key();
		RegistryKey up_subkey;
		RegistryImageLoader registry = new RegistryImageLoader();
		bool return_value = registry.TryOpenKey(RegistryHive.CurrentUser, sub_key, out up_subkey);
		// key_found notes that the key exists even when the license value is missing or wrong; it
		// decides whether the first-run rule below applies.
		if (return_value && (up_subkey != null))
		{
			key_found = true;
			vs.Initialize();

			object obj1 = registry.ReadValueFromKey(up_subkey, check_name);
			if (obj1 != null)
			{
				String values1 = obj1.ToString();
				String return_string1 = vs.Decode(values1);

				String check_string1 = check_value;
				if (check_string1.Equals(return_string1))
				{
					is_licensed = true;
				}
			}
		}

		if (is_licensed)
		{
			licensed = is_licensed;
			return true;
		}

		// The key is created only by SaveLicense or by a recording ValidateLicense call. With
		// check_first_run, its absence ends as invalid instead of reaching the trial check.
		if (check_first_run && (!key_found))
		{
			invalid = true;
			return false;
		}

		LicenseStatus mode_information = ValidateLicense(write_record);
		// Valid returns true with licensed still false. Invalid and Error set invalid. Expired and
		// CountExceeded return false with invalid left false, so callers can tell a finished trial
		// from a malformed or unreadable record.
		switch (mode_information)
		{
			case LicenseStatus.Valid:
				return true;
			case LicenseStatus.Invalid:
				invalid = true;
				break;
			case LicenseStatus.Error:
				invalid = true;
				break;
		}

		return false;
	}

	// ライセンスされているか
	internal bool IsLicensed()
	{
		bool licensed;
		// Only the licensed flag is used, so a valid trial counts as not licensed here.
		TryCheckLicense(out licensed);
		return licensed;
	}

	//------------------
	// ライセンスの書き込み
	//------------------

	// ライセンスファイルが正しいときだけライセンスを書き込む
	internal bool Activate(String name)
	{
		// The && short-circuits, so nothing is written unless the license file checks out.
		return IsLicenseFileValid() && SaveLicense();
	}

	// ライセンスを書き込む
	internal bool SaveLicense()
	{
		Cipher vs = new Cipher();
		String sub_key = key();
		RegistryKey up_subkey;

		RegistryImageLoader registry = new RegistryImageLoader();
		vs.Initialize();
		up_subkey = registry.CreateKey(RegistryHive.CurrentUser, sub_key);
		if (up_subkey == null)
		{
			return false;
		}

		// The value is written under the key() path and check_name that CheckLicenseState reads,
		// encoded with the same Cipher, so a later check decodes it back to check_value.
		String values = vs.Encode(check_value);
		bool return_value = registry.WriteValueToKey(up_subkey, check_name, values);
		if (return_value)
		{
			return true;
		}
		return false;
	}

	//---------
	// 値の取得
	//---------

	internal String GetCustomOne()
	{
		return custom_one;
	}

	// 書き戻し
	internal void SetCustomOne(String str)
	{
		custom_one = str;
	}

	internal String GetCustomTwo()
	{
		return custom_two;
	}

	// 書き戻し
	internal void SetCustomTwo(String str)
	{
		custom_two = str;
	}

	internal String GetCustomThree()
	{
		return custom_three;
	}

	// 書き戻し
	internal void SetCustomThree(String str)
	{
		custom_three = str;
	}

	internal String GetCustomFour()
	{
		return custom_four;
	}

	// 書き戻し
	internal void SetCustomFour(String str)
	{
		custom_four = str;
	}

	// 試用期間と起動回数の判定
	internal LicenseStatus ValidateLicense(bool write_record)
	{
		try
		{
			RegistryImageLoader registry = new RegistryImageLoader();

			bool is_exist_time = false;
			bool is_exist_counter = false;

			// Both names hold the same path, so the date and the counter are values in one
			// registry key.
			String time_key = key();
			String counter_key = key();

			Cipher vs = new Cipher();

			// 日付管理
			DateTime under_limit;
			DateTime compare;
			under_limit = ErrorReporter.GetToday();
			compare = ErrorReporter.GetToday();
			int count = -1;

			String date_string = under_limit.ToString(AppConstants.ResourceText25);

			vs.Initialize();

			RegistryKey up_subkey = null;
			bool return_value = registry.TryOpenKey(RegistryHive.CurrentUser, time_key, out up_subkey);
			if (return_value)
			{
				is_exist_time = true;
				try
				{
					object obj1 = registry.ReadValueFromKey(up_subkey, date_name);
					String return_string1 = vs.Decode(obj1.ToString());

					// The decoded date must start with eight digits: year, then month, then day.
					// They are joined with the resolved separator before parsing, and any failure
					// makes the record invalid.
					string[] param_string = { return_string1.Substring(0, 4), StringResolver.ResolveString(-925004219), return_string1.Substring(4, 2), StringResolver.ResolveString(-925004219), return_string1.Substring(6, 2) };
					under_limit = Convert.ToDateTime(string.Concat(param_string));
				}
				catch
				{
					return LicenseStatus.Invalid;
				}
			}

			RegistryKey counter_subkey = null;
			return_value = registry.TryOpenKey(RegistryHive.CurrentUser, counter_key, out counter_subkey);
			if (return_value)
			{
				is_exist_counter = true;
				try
				{
					object obj2 = registry.ReadValueFromKey(counter_subkey, count_name);
					String return_string2 = vs.Decode(obj2.ToString());
					count = Convert.ToInt32(return_string2, CultureInfo.CurrentCulture);
					// A stored count outside 1 to PageBatchSize + 1 is invalid. PageBatchSize + 1
					// is the value reached after the last allowed run, as traced below.
					if ((count < 1) || (AppConstants.PageBatchSize + 1 < count))
					{
						return LicenseStatus.Invalid;
					}
				}
				catch
				{
					return LicenseStatus.Invalid;
				}
			}
			else if (is_exist_time)
			{
				// A date without a counter is a partial record and is treated as invalid.
				return LicenseStatus.Invalid;
			}

			if (write_record)
			{
				// The first-use date is written only when none exists, so later runs measure from
				// the first recorded day.
				if (is_exist_time == false)
				{
					// 初回使用日(現在の日付)を記録する
					RegistryKey time_subkey = registry.CreateKey(RegistryHive.CurrentUser, time_key);
					string param_objected0 = vs.Encode(date_string);
					registry.WriteValueToKey(time_subkey, date_name, param_objected0);
				}
				if (is_exist_counter == false)
				{
					// A missing counter starts at 0 and is raised to 1 below on this first
					// recording run.
					count = 0;
				}
				if (count < 0)
				{
					return LicenseStatus.Invalid;
				}

				// 起動カウンタ
				if (AppConstants.PageBatchSize >= count)
				{
					// Take N = PageBatchSize. A stored N is raised to N + 1 and written, which
					// then fails the count check below. Later runs read N + 1, which passes the
					// range check, is not raised, and still gives CountExceeded.
					count++;
					RegistryKey count_subkey = registry.CreateKey(RegistryHive.CurrentUser, counter_key);
					string param_objected1 = vs.Encode(count.ToString(CultureInfo.CurrentCulture));
					registry.WriteValueToKey(count_subkey, count_name, param_objected1);
				}
			}
			else if (count < 1)
			{
				// Without recording, a missing counter leaves count at -1, so a record that was
				// never started is invalid.
				return LicenseStatus.Invalid;
			}

			// 初回使用日からの経過日数
			TimeSpan span = compare - under_limit;
			// With no stored date, both dates are today and the span is 0. TimeSpan.Days
			// truncates, so partial days do not count.
			int span_day = span.Days;

			// Expiry is checked before the count, so a record past both limits reports Expired.
			if (AppConstants.TrialPeriodDays < span_day)
			{
				// 期限切れ
				return LicenseStatus.Expired;
			}
			if (AppConstants.PageBatchSize < count)
			{
				// 起動回数の上限
				return LicenseStatus.CountExceeded;
			}
			return LicenseStatus.Valid;
		}
		catch
		{
			// Any other exception, such as a registry access failure, gives Error.
			return LicenseStatus.Error;
		}
	}

	#endregion

	#region ライセンスファイル

	//---------------------------
	// ライセンスファイルの確認
	//---------------------------

	// 復号用の値を設定する
	private void key_install_folder_decoding()
	{
		decrypt_key = StringResolver.ResolveString(-925004195);
		decrypt_iv = StringResolver.ResolveString(-925004384);
	}

	// ライセンスファイルの内容を確認する
	internal bool IsLicenseFileValid()
	{
		// デコードする。
		key_install_folder_decoding();

		String filePath = ErrorReporter.GetInstallFolder();
		// The constant is appended directly to the install folder path.
		filePath += AppConstants.TitleWithSuffix;

		if (File.Exists(filePath))
		{
			Encoding encode = Encoding.GetEncoding(encode_text_number);
			string rs = File.ReadAllText(filePath, encode);

			// Trimming keeps surrounding whitespace and line ends out of decryption.
			rs = rs.Trim();

			Cipher cipher = new Cipher();
			String strstr = String.Empty;
			cipher.Initialize();

			String return_string = rs;

			try
			{
				// The text is decrypted with the key and IV set above, then decoded; a failure in
				// either step makes the file invalid.
				return_string = cipher.Decrypt(return_string, decrypt_key, decrypt_iv, out strstr);
				return_string = cipher.Decode(return_string);
			}
			catch
			{
				return false;
			}

			String rs_salt = ErrorReporter.GetSalt();
			// The file counts as valid only when its decrypted content equals the salt; a missing
			// file also gives false.
			if (rs_salt == return_string)
			{
				return true;
			}
		}

		return false;
	}

	#endregion
}
