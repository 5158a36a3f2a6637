using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// アイコン・レジストリ・ライセンスのクラス (PathPicker, RegistryImageLoader, LicenseManager ほか)
public class IconLicenceTests
{
	// テスト用のキー (HKEY_CURRENT_USER の下)。終わったら消す
	private const string TestRoot = @"Software\pstsmsp.Tests";

	// 試用の記録をテスト用のキーに置く LicenseManager (キーの先頭を TestRoot に替える)
	private static void WithTrialKey(Action<LicenseManager, string> test)
	{
		LicenseManager manager = new LicenseManager();
		typeof(LicenseManager).GetField("subkey_1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, "pstsmsp.Tests");
		string key = (string)typeof(LicenseManager).GetMethod("key", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
		Assert.StartsWith(TestRoot + @"\", key);
		try {
			test(manager, key);
		} finally {
			new RegistryImageLoader().DeleteKeyTree(RegistryHive.CurrentUser, TestRoot);
		}
	}

	// HKEY_CURRENT_USER のテスト用キーに書いた値が読み戻せる
	[Fact]
	public void RegistryValueRoundTrip()
	{
		RegistryImageLoader registry = new RegistryImageLoader();
		string key = TestRoot + @"\" + Guid.NewGuid().ToString("N");
		try {
			RegistryKey opened;
			Assert.False(registry.TryOpenKey(RegistryHive.CurrentUser, key, out opened));
			Assert.True(registry.WriteValueToKey(registry.CreateKey(RegistryHive.CurrentUser, key), "name", "value"));
			Assert.True(registry.TryOpenKey(RegistryHive.CurrentUser, key, out opened));
			Assert.Equal("value", registry.ReadValueFromKey(opened, "name"));
			opened.Close();
			Assert.True(registry.WriteDefaultValue(RegistryHive.CurrentUser, key, "default"));
			Assert.Equal("default", registry.ReadValue(RegistryHive.CurrentUser, key));
		} finally {
			registry.DeleteKeyTree(RegistryHive.CurrentUser, TestRoot);
		}
	}

	// HKEY_CLASSES_ROOT\CLSID がなければ関連付けのアイコンは空
	[Fact]
	public void ImageListIsEmptyWithoutTheClassRegistrations()
	{
		Assert.False(new RegistryImageLoader().KeyExists(RegistryHive.ClassesRoot, "CLSID"));
		Assert.Empty(new RegistryImageLoader().GetImageList().Images);
	}

	// 特殊フォルダの名前はフォルダのパスに、知らない名前は例外に
	[Fact]
	public void SpecialFolderResolves()
	{
		Assert.True(Directory.Exists(SpecialFolderResolver.ResolveSpecialFolder("MyDocuments")));
		Assert.Throws<ApplicationException>(() => SpecialFolderResolver.ResolveSpecialFolder("NoSuchFolder"));
	}

	// Program Files 配下、System フォルダ (Mono では /usr/bin)、知らない名前
	[Theory]
	[InlineData("Browser", "/usr/bin/sensible-browser")]
	[InlineData("TaskManager", "/usr/bin/top")]
	[InlineData("NoSuchTool", "/")]
	public void ResolveSystemPath(string tool, string path)
	{
		Assert.Equal(path, PowerControl.ResolveSystemPath(tool));
	}

	// 印もライセンスファイルもなければライセンスなし
	[Fact]
	public void UnlicensedWithoutMarkerOrFile()
	{
		LicenseManager manager = new LicenseManager();
		bool licensed;
		manager.TryCheckLicense(out licensed);
		Assert.False(licensed);
		Assert.False(File.Exists(ErrorReporter.GetInstallFolder() + AppConstants.TitleWithSuffix));
		Assert.False(manager.IsLicenseFileValid());
	}

	// 初回に日付と回数を記録し、起動ごとに数える。試用中でもライセンスにはならない
	[Fact]
	public void TrialFirstRunAndCount()
	{
		WithTrialKey((manager, key) => {
			Assert.Equal(LicenseStatus.Invalid, manager.ValidateLicense(false));
			Assert.Equal(LicenseStatus.Valid, manager.ValidateLicense(true));
			Assert.Equal(LicenseStatus.Valid, manager.ValidateLicense(true));
			RegistryImageLoader registry = new RegistryImageLoader();
			RegistryKey opened;
			Assert.True(registry.TryOpenKey(RegistryHive.CurrentUser, key, out opened));
			Cipher cipher = new Cipher();
			cipher.Initialize();
			Assert.Equal("2", cipher.Decode((string)registry.ReadValueFromKey(opened, manager.ToNumericString(AppConstants.ResourceText58))));
			opened.Close();
			bool licensed;
			Assert.True(manager.TryCheckLicense(out licensed));
			Assert.False(licensed);
		});
	}

	// 試用期間 30 日、起動 100 回まで。書き換えた値は Invalid
	[Theory]
	[InlineData("date", -30, "Valid")]
	[InlineData("date", -31, "Expired")]
	[InlineData("count", 101, "CountExceeded")]
	[InlineData("count", 0, "Invalid")]
	[InlineData("garbage", 0, "Invalid")]
	public void TrialRecordRules(string value, int number, string expected)
	{
		WithTrialKey((manager, key) => {
			manager.ValidateLicense(true);
			Cipher cipher = new Cipher();
			cipher.Initialize();
			string stored = value == "date" ? cipher.Encode(DateTime.Today.AddDays(number).ToString("yyyyMMdd"))
				: value == "count" ? cipher.Encode(number.ToString()) : "####";
			string name = manager.ToNumericString(value == "count" ? AppConstants.ResourceText58 : AppConstants.ResourceText52);
			Assert.True(new RegistryImageLoader().WriteValue(RegistryHive.CurrentUser, key, name, stored));
			Assert.Equal(expected, manager.ValidateLicense(true).ToString());
		});
	}

	// グループ・ユーザー・パスワードが合えば接続し、違えば断る
	[Theory]
	[InlineData("secret", true)]
	[InlineData("wrong", false)]
	public void SignInDialogChecksThePassword(string password, bool accepted)
	{
		TestHelpers.OnSta(() => {
			LicenseManager manager = new LicenseManager();
			manager.SetCustomOne("group");
			manager.SetCustomTwo("user");
			manager.SetCustomThree("secret");
			using (ItemSelectionDialog dialog = new ItemSelectionDialog()) {
				dialog.SetItemInfo(manager);
				dialog.Show();
				dialog.Controls.Find(StringResolver.ResolveString(-925004367), true)[0].Text = "group";
				dialog.Controls.Find(StringResolver.ResolveString(-925004306), true)[0].Text = "user";
				dialog.Controls.Find(StringResolver.ResolveString(-925004296), true)[0].Text = password;
				List<string> messages = TestHelpers.Press(dialog, "btnConnect");
				Assert.Equal(accepted ? new string[0] : new[] { "The group, user name or password is incorrect." }, messages);
				Assert.Equal(accepted, dialog.DialogResult == DialogResult.OK);
				Assert.Equal(accepted ? "user" : string.Empty, dialog.GetUserName());
			}
		});
	}

	// 名前が空なら OK で閉じない
	[Fact]
	public void ItemSelectionFormRefusesAnEmptyName()
	{
		TestHelpers.OnSta(() => {
			using (ItemSelectionForm form = new ItemSelectionForm()) {
				form.Show();
				Assert.Equal(new[] { "Please enter a name." }, TestHelpers.Press(form, StringResolver.ResolveString(-925000109)));
				Assert.NotEqual(DialogResult.OK, form.DialogResult);
			}
		});
	}
}
