/// <summary>
/// Formats dates as text, adding a weekday name from a seven-entry table indexed by DayOfWeek. The
/// full form also adds an era-year text, built with a culture whose calendar is JapaneseCalendar,
/// and one of six rokuyo names chosen from the lunisolar month and day. Literal pieces and
/// separators come from StringResolver. If any lunisolar or culture step throws, a shorter form
/// without era text or rokuyo is returned.
/// </summary>
internal sealed class JapaneseDateFormatter {
    internal JapaneseDateFormatter() {
    }
    /// <summary>
    /// Indexed by (lunar month + lunar day) % 6, so the order of the entries decides the result.
    /// </summary>
    private static readonly string[] RokuyoNames = new string[]{StringResolver.ResolveString(-925003927), StringResolver.ResolveString(-925003934), StringResolver.ResolveString(-925003913), StringResolver.ResolveString(-925003960), StringResolver.ResolveString(-925003939), StringResolver.ResolveString(-925003946)};
    /// <summary>
    /// Indexed by (int)DayOfWeek, which runs from 0 for Sunday to 6 for Saturday.
    /// </summary>
    private static readonly string[] WeekdayNames = new string[]{StringResolver.ResolveString(-925004117), StringResolver.ResolveString(-925004126), StringResolver.ResolveString(-925004107), StringResolver.ResolveString(-924999957), StringResolver.ResolveString(-925004148), StringResolver.ResolveString(-925004153), StringResolver.ResolveString(-925004130)};
    internal static string FormatWithWeekday(System.DateTime date) {
        return FormatWithWeekday(date, AppConstants.WeekdayDateFormat);
    }
    internal static string FormatWithWeekday(System.DateTime date, string format) {
        // No format provider is passed, so the current culture shapes this part.
        string formatted = date.ToString(format);
        string weekday = WeekdayNames[(int)date.DayOfWeek];
        return formatted + StringResolver.ResolveString(-925004143) + weekday + StringResolver.ResolveString(-925004056);
    }
    internal static string FormatJapaneseDate(System.DateTime date) {
        string yearText = date.ToString(StringResolver.ResolveString(-925004064));
        string monthText = date.ToString(StringResolver.ResolveString(-925004045));
        string dayText = date.ToString(StringResolver.ResolveString(-925004090));
        string weekday = WeekdayNames[(int)date.DayOfWeek];
        string eraText = string.Empty;
        string rokuyo = string.Empty;
        bool failed = false;
        try {
            System.Globalization.JapaneseLunisolarCalendar lunisolar = new System.Globalization.JapaneseLunisolarCalendar();
            int lunarMonth = lunisolar.GetMonth(date);
            int lunarDay = lunisolar.GetDayOfMonth(date);
            // Steps back GetDayOfYear - 1 days to the first day of the lunar year, so the
            // leap-month lookup uses the year that contains date; day 40 gives AddDays(date, -39).
            System.DateTime firstDayOfYear = lunisolar.AddDays(date, 1 - lunisolar.GetDayOfYear(date));
            int leapMonth = lunisolar.GetLeapMonth(lunisolar.GetYear(firstDayOfYear), lunisolar.GetEra(firstDayOfYear));
            // GetMonth counts a leap month as a month of its own, so months from it on shift down
            // one; with leap month 5, month 6 becomes 5.
            if (leapMonth > 0 && lunarMonth >= leapMonth) {
                lunarMonth--;
            }
            // Lunar month 3, day 10 gives 13 % 6 = 1, the second name.
            rokuyo = RokuyoNames[(lunarMonth + lunarDay) % 6];
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(StringResolver.ResolveString(-925004075));
            culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
            eraText = date.ToString(StringResolver.ResolveString(-925004247), culture);
        } catch {
            // Any exception here selects the shorter fallback format below.
            failed = true;
        }
        if (failed) {
            return string.Concat(new string[]{
                yearText,
                StringResolver.ResolveString(-924992417),
                monthText,
                StringResolver.ResolveString(-924992417),
                dayText,
                StringResolver.ResolveString(-925004143),
                weekday,
                StringResolver.ResolveString(-925004232)});
        }
        return string.Concat(new string[]{
            yearText,
            StringResolver.ResolveString(-925004143),
            eraText,
            StringResolver.ResolveString(-925004232),
            monthText,
            StringResolver.ResolveString(-924992417),
            dayText,
            StringResolver.ResolveString(-925004143),
            weekday,
            StringResolver.ResolveString(-925004232),
            rokuyo});
    }
}
