/*
 * Formats dates either as fixed month-day patterns or as relative phrases such as minutes or weeks
 * ago. The relative conversion tests windows from smallest to largest and returns at the first one
 * the date falls in, so the order of the checks decides the wording. Counts come from the gap to a
 * comparison date, which defaults to the current time from the extensions.
 */
using System;

using Jalvenex.Shared.Extensions;

namespace Jalvenex.Shared.Utils;

public static class DateUtil
{
    public static string ToCustomDateFormat(DateTime date, DateFormat newDateFormat)
    {
        // An unrecognised DateFormat gives a null format string, which DateTime.ToString treats as
        // the general format.
        return date.ToString(GetDateFormatString(newDateFormat));
    }

    public static string ToCustomDateFormat(string dateString, DateFormat newDateFormat)
    {
        // Parses with the current culture; an unparseable string throws FormatException.
        var date = DateTime.Parse(dateString);
        return ToCustomDateFormat(date, newDateFormat);
    }

    static string GetDateFormatString(DateFormat dateFormat)
    {
        switch (dateFormat)
        {
            case DateFormat.WithYear:
                return "MMM d, yyyy";

            case DateFormat.WithoutYear:
                return "MMM d";

            case DateFormat.MonthDayTime:
                return "MMMM d, H:mm";

            case DateFormat.MonthDayTimeAmPm:
                return "MMMM d, h:mm tt";

            default:
                return null;
        }
    }

    /// <summary>
    /// Converts a date to a relative representation based on how long ago it occurred
    /// e.g. Minutes ago, hours ago, months ago, etc.
    /// </summary>
    /// <returns>The relative date string.</returns>
    /// <param name="dateTime">Date time.</param>
    public static string ToRelativeString(DateTime dateTime)
    {
        return ToRelativeString(dateTime, DateTimeExtensions.Now);
    }

    public static string ToRelativeString(DateTime dateTime, DateTime compareDate)
    {
        // Positive when dateTime is in the past; a future date passes the first test at once and
        // gives the just-now text.
        TimeSpan diff = new TimeSpan(compareDate.Ticks - dateTime.Ticks);

        // Less than 1 minute
        if (compareDate.AddMinutes(-1) < dateTime)
        {
            return Strings.JustNow;
        }

        // Less than 2 minutes
        if (compareDate.AddMinutes(-2) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateMinute);
        }

        // Less than 1 hour
        if (compareDate.AddHours(-1) < dateTime)
        {
            // Minutes is the minutes component, between 2 and 59 here, e.g. a 45-minute gap yields
            // 45.
            return string.Format(StringProvider.GetString(StringProvider.RelativeDateMinutes), diff.Minutes);
        }

        // Less than 2 hours
        if (compareDate.AddHours(-2) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateHour);
        }

        // Today
        DateTime today = DateTime.Today;
        // The today and yesterday windows are measured from the system's midnight, not from
        // compareDate.
        if (today < dateTime)
        {
            // Reached only for gaps of two hours or more within today, so Hours equals the whole
            // hours, e.g. 5 for 5h40m.
            return string.Format(StringProvider.GetString(StringProvider.RelativeDateHours), diff.Hours);
        }

        // Yesterday
        if (today.AddDays(-1) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateYesterday);
        }

        // Less than 7 days (a week)
        if (compareDate.AddDays(-7) < dateTime)
        {
            // Clamped to at least 2 because a gap just over a day can cross two midnights, e.g. 30
            // hours gives Days 1, shown as 2.
            int numDays = Math.Max(diff.Days, 2);
            return string.Format(StringProvider.GetString(StringProvider.RelativeDateDays), numDays);
        }

        // Less than 14 days (2 weeks)
        if (compareDate.AddDays(-14) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateWeek);
        }

        // Less that 1 month
        if (compareDate.AddMonths(-1) < dateTime)
        {
            // Whole weeks from total days, e.g. 20 days gives floor(2.86) = 2.
            int numWeeks = (int)Math.Floor(diff.TotalDays / 7);
            return string.Format(StringProvider.GetString(StringProvider.RelativeDateWeeks), numWeeks);
        }

        // Less than 2 months
        if (compareDate.AddMonths(-2) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateMonth);
        }

        // Less than 1 year
        if (compareDate.AddYears(-1) < dateTime)
        {
            // 30.436875 is the mean Gregorian month length (365.2425 / 12); e.g. 200 days gives
            // floor(6.57) = 6.
            int numMonths = Convert.ToInt32(Math.Floor(diff.Days / 30.436875));
            return string.Format(StringProvider.GetString(StringProvider.RelativeDateMonths), numMonths);
        }

        // Less than 2 years
        if (compareDate.AddYears(-2) < dateTime)
        {
            return StringProvider.GetString(StringProvider.RelativeDateYear);
        }

        // More than 2 years ago
        int numYears = Convert.ToInt32(Math.Floor((double)diff.Days / 365));
        // Years ignore leap days, e.g. 1000 days gives floor(2.74) = 2.
        return string.Format(StringProvider.GetString(StringProvider.RelativeDateYears), numYears);
    }
}
