/*
 * Holds application-wide values: text looked up once by integer key through
 * StringResolver.ResolveString, fixed sizes, print settings, colours and a few helpers that
 * assemble text from further keys. Static fields are set in textual order the first time
 * AppConstants is touched, so fields built from other fields (DocumentFileFilter, TitleWithSuffix)
 * depend on AppTitle and DocumentExtension being declared above them. Each nested class is
 * initialized separately, on its own first use. Some fields are readonly and others are plain
 * statics that can be reassigned at run time; PageBrowserControl reads DefaultSpacing and
 * PrintMargin each time it prepares a print preview.
 */
using System.Collections;
using System.Drawing;

internal sealed class AppConstants
{
	//Text Constants
	internal readonly static string AppTitle = StringResolver.ResolveString(-925002054);
	internal readonly static string ResourceText02 = StringResolver.ResolveString(-925002015);
	/// <summary>
	/// SettingsPathSeparator and RecentListPathSeparator are resolved from the same key.
	/// </summary>
	internal readonly static string SettingsPathSeparator = StringResolver.ResolveString(-925002048);
	internal readonly static string RecentListPathSeparator = StringResolver.ResolveString(-925002048);
	internal readonly static string DocumentExtension = StringResolver.ResolveString(-925002026);
	internal readonly static string SettingsFileName = StringResolver.ResolveString(-925002203);
	internal readonly static string RecentListFileName = StringResolver.ResolveString(-925002178);
	internal readonly static string ResourceText08 = StringResolver.ResolveString(-925002189);
	internal readonly static string ResourceText09 = StringResolver.ResolveString(-925002236);
	internal readonly static string ResourceText10 = StringResolver.ResolveString(-925002215);
	internal readonly static string ResourceText11 = StringResolver.ResolveString(-925002393);
	internal readonly static string ResourceText12 = StringResolver.ResolveString(-925002547);
	internal readonly static string TsvFileFilter = StringResolver.ResolveString(-925002630);
	internal readonly static string ResourceText14 = StringResolver.ResolveString(-925002755);
	internal readonly static string AllFilesFilter = StringResolver.ResolveString(-925002968);
	/// <summary>
	/// Joined in order: AppTitle, a resolved piece, DocumentExtension, another resolved piece,
	/// DocumentExtension again. This works only because both fields are declared above; a field
	/// declared below would still be null here, and + would quietly treat it as empty text.
	/// </summary>
	internal readonly static string DocumentFileFilter = AppTitle + StringResolver.ResolveString(-925002979) + DocumentExtension + StringResolver.ResolveString(-925002910) + DocumentExtension;
	internal readonly static string PathSeparator = StringResolver.ResolveString(-924994870);
	internal readonly static string WindowTableName = StringResolver.ResolveString(-925002892);
	internal readonly static string RecentFilesTableName = StringResolver.ResolveString(-925002933);
	internal readonly static string OptionsTableName = StringResolver.ResolveString(-925002914);
	internal readonly static string EntriesTableName = StringResolver.ResolveString(-925003091);
	internal readonly static string ScheduleTableName = StringResolver.ResolveString(-925003101);
	internal readonly static string TotalsTableName = StringResolver.ResolveString(-925003124);
	internal readonly static string HeaderTableName = StringResolver.ResolveString(-925003135);
	internal readonly static string ResourceText25 = StringResolver.ResolveString(-925003113);
	internal readonly static string ResourceText26 = StringResolver.ResolveString(-925003036);
	internal readonly static string ResourceText27 = StringResolver.ResolveString(-925003015);
	internal readonly static string ResourceText28 = StringResolver.ResolveString(-924996367);
	internal readonly static string ResourceText29 = StringResolver.ResolveString(-924995995);
	internal readonly static string ResourceText30 = StringResolver.ResolveString(-924996798);
	/// <summary>
	/// DateFormat and AltDateFormat come from the same key.
	/// </summary>
	internal readonly static string DateFormat = StringResolver.ResolveString(-924996786);
	internal readonly static string WeekdayDateFormat = StringResolver.ResolveString(-925003060);
	internal readonly static string ResourceText33 = StringResolver.ResolveString(-925003053);
	internal readonly static string ResourceText34 = StringResolver.ResolveString(-925003232);
	internal readonly static string AltDateFormat = StringResolver.ResolveString(-924996786);
	internal readonly static string ResourceText36 = StringResolver.ResolveString(-924996781);
	internal readonly static string ResourceText37 = StringResolver.ResolveString(-925003255);
	internal readonly static string ResourceText38 = StringResolver.ResolveString(-925003235);
	internal readonly static string OpenDialogTitle = StringResolver.ResolveString(-925003247);
	internal readonly static string SaveAsDialogTitle = StringResolver.ResolveString(-925003140);

	//Sizes
	internal readonly static Size IconSize = new Size(48, 48);
	internal readonly static int ListItemWidth = 70;
	internal readonly static int HeaderHeight = 17;
	internal readonly static int RowHeight = 18;

	internal readonly static string ResourceText45 = StringResolver.ResolveString(-925003195);
	internal readonly static string ResourceText46 = StringResolver.ResolveString(-925003180);
	internal readonly static string VerticalBar = StringResolver.ResolveString(-925003358);

	internal readonly static int MaxLength = 1024;

	//Print settings.
	internal static float DefaultSpacing = 30.0f;
	internal static int PrintMargin = 60;

	/// <summary>
	/// These text fields, unlike the readonly ones above, can be replaced at run time after their
	/// first lookup.
	/// </summary>
	internal static string ResourceText51 = StringResolver.ResolveString(-925003334);
	internal static string ResourceText52 = StringResolver.ResolveString(-925003383);
	internal static string ResourceText53 = StringResolver.ResolveString(-925003364);
	internal static string ResourceText54 = StringResolver.ResolveString(-925003373);
	internal static string ResourceText55 = StringResolver.ResolveString(-925003292);
	internal static string ResourceText56 = StringResolver.ResolveString(-925003272);
	internal static string ResourceText57 = StringResolver.ResolveString(-925003316);
	internal static string ResourceText58 = StringResolver.ResolveString(-925003325);
	internal static string ResourceText59 = StringResolver.ResolveString(-925003306);
	internal static string StepText = StringResolver.ResolveString(-925003483);
	internal static string ResourceText61 = StringResolver.ResolveString(-925003463);
	internal static string ResourceText62 = StringResolver.ResolveString(-925003469);
	/// <summary>
	/// Plain static ints, so both values can be reassigned while the program runs.
	/// </summary>
	internal static int TrialPeriodDays = 30;
	internal static int PageBatchSize = 100;
	/// <summary>
	/// AppTitle followed by one resolved piece; valid because AppTitle is set earlier in textual
	/// order.
	/// </summary>
	internal static string TitleWithSuffix = AppTitle + StringResolver.ResolveString(-925003519);

	internal readonly static string HomePageUrl = StringResolver.ResolveString(-925003494);
	internal readonly static string HomePageFallbackUrl = StringResolver.ResolveString(-925003420);
	internal readonly static string ResourceText68 = StringResolver.ResolveString(-925003401);
	internal readonly static string ResourceText69 = StringResolver.ResolveString(-925003452);
	internal readonly static string ResourceText70 = StringResolver.ResolveString(-925003430);
	internal readonly static string BrowserCommand = StringResolver.ResolveString(-925003602);
	internal readonly static string MailCommand = StringResolver.ResolveString(-925003589);
	/// <summary>
	/// new decimal(1024) gives the exact decimal value 1024m.
	/// </summary>
	internal static decimal BlockSize = new decimal(1024);
	internal static string ResourceText74 = StringResolver.ResolveString(-925003644);
	internal static string ResourceText75 = StringResolver.ResolveString(-925003625);
	internal static string ResourceText76 = StringResolver.ResolveString(-924996185);
	internal static string ResourceText77 = StringResolver.ResolveString(-925003522);
	internal static string ResourceText78 = StringResolver.ResolveString(-925003751);

	internal static string FormatDeleteConfirmation(string value)
	{
		// The result is a resolved prefix, then value, then a resolved suffix, then a third
		// resolved piece. A null value adds nothing, because string concatenation treats null as
		// empty. The keys are looked up again on every call.
		string result = string.Empty;
		result = result + StringResolver.ResolveString(-925003664) + value + StringResolver.ResolveString(-925003704);
		result += StringResolver.ResolveString(-924999767);
		return result;
	}

	internal static string BuildHeaderText()
	{
		string result = string.Empty;
		// Four resolved pieces with the same separator key placed between them three times, giving
		// the pattern A, S, B, S, C, S, D.
		result += StringResolver.ResolveString(-924999792);
		result += StringResolver.ResolveString(-924999693);
		result += StringResolver.ResolveString(-924999734);
		result += StringResolver.ResolveString(-924999693);
		result += StringResolver.ResolveString(-924999931);
		result += StringResolver.ResolveString(-924999693);
		result += StringResolver.ResolveString(-924999834);
		return result;
	}

	internal static string[] GetDefaultNames()
	{
		// Thirteen names are added in a fixed order. A new array is built on each call, so
		// changing one result does not affect the next.
		ArrayList names = new ArrayList();
		names.Add(StringResolver.ResolveString(-925000029));
		names.Add(StringResolver.ResolveString(-925000006));
		names.Add(StringResolver.ResolveString(-925000051));
		names.Add(StringResolver.ResolveString(-925000060));
		names.Add(StringResolver.ResolveString(-925000033));
		names.Add(StringResolver.ResolveString(-925000048));
		names.Add(StringResolver.ResolveString(-924999957));
		names.Add(StringResolver.ResolveString(-924999966));
		names.Add(StringResolver.ResolveString(-924999947));
		names.Add(StringResolver.ResolveString(-924999988));
		names.Add(StringResolver.ResolveString(-924999993));
		names.Add(StringResolver.ResolveString(-924999970));
		names.Add(StringResolver.ResolveString(-924999983));
		// ArrayList.ToArray(Type) returns Array, so the cast is needed to get a typed string[].
		string[] result = (string[])names.ToArray(typeof(string));
		return result;
	}

	internal sealed class IconKeys
	{
		/// <summary>
		/// Twelve keys, resolved when IconKeys is first used rather than with the outer class.
		/// </summary>
		internal readonly static string ConfigKeyOne = StringResolver.ResolveString(-924997132);
		internal readonly static string ConfigKeyTwo = StringResolver.ResolveString(-924997333);
		internal readonly static string ConfigKeyThree = StringResolver.ResolveString(-924997346);
		internal readonly static string ConfigKeyFour = StringResolver.ResolveString(-924997299);
		internal readonly static string ConfigKeyFive = StringResolver.ResolveString(-924997472);
		internal readonly static string ConfigKeySix = StringResolver.ResolveString(-924997481);
		internal readonly static string FolderLineNormal = StringResolver.ResolveString(-924997430);
		internal readonly static string FolderLineRight = StringResolver.ResolveString(-924997575);
		internal readonly static string FolderLineLeft = StringResolver.ResolveString(-924997524);
		internal readonly static string PstClosed = StringResolver.ResolveString(-924997565);
		internal readonly static string PstClosedAlt = StringResolver.ResolveString(-925001802);
		internal readonly static string ConfigKeyTwelve = StringResolver.ResolveString(-925001755);
	}

	internal sealed class PaletteColors
	{
		/// <summary>
		/// Color.FromArgb with three arguments sets alpha to 255, so all three colours are fully
		/// opaque.
		/// </summary>
		internal readonly static Color PaleCyan = Color.FromArgb(239, 255, 255);
		internal readonly static Color Ivory = Color.FromArgb(255, 255, 239);
		internal readonly static Color PinkAccent = Color.FromArgb(255, 128, 192);
	}

	internal sealed class ChoiceLabels
	{
		/// <summary>
		/// The static fields declared below finish initializing before any instance constructor
		/// runs, so Choices receives the resolved texts rather than nulls. readonly only stops the
		/// field from being reassigned; the array elements can still be changed, and each instance
		/// has its own array.
		/// </summary>
		internal readonly string[] Choices = new string[] { ChoiceOne, ChoiceTwo, ChoiceThree, ChoiceFour, ChoiceFive };

		internal ChoiceLabels()
		{
		}

		internal readonly static string ChoiceOne = StringResolver.ResolveString(-924994486);
		internal readonly static string ChoiceTwo = StringResolver.ResolveString(-925001768);
		internal readonly static string ChoiceThree = StringResolver.ResolveString(-925001941);
		internal readonly static string ChoiceFour = StringResolver.ResolveString(-925001923);
		internal readonly static string ChoiceFive = StringResolver.ResolveString(-925001936);
	}

	internal sealed class UnusedScopeOne
	{
	}

	internal sealed class UnusedScopeTwo
	{
	}

	internal sealed class FormatTexts
	{
		/// <summary>
		/// Seven resolved texts plus a fixed DefaultPadding of 16.
		/// </summary>
		internal readonly static string FormatTextOne = StringResolver.ResolveString(-925001983);
		internal readonly static string FormatTextTwo = StringResolver.ResolveString(-925001964);
		internal readonly static string FormatTextThree = StringResolver.ResolveString(-925001887);
		internal readonly static string FormatTextFour = StringResolver.ResolveString(-925001870);
		internal readonly static string FormatTextFive = StringResolver.ResolveString(-925001891);
		internal readonly static string FormatTextSix = StringResolver.ResolveString(-925001904);
		internal readonly static string FormatTextSeven = StringResolver.ResolveString(-925002079);
		internal readonly static int DefaultPadding = 16;
	}
}
