/*
 * Converts UTC times to Detroit wall-clock time and compares dates against a replaceable clock.
 * Now, Today, IsToday, IsYesterday, IsEarlierThanToday and ToRelativeString all read NowFactory,
 * which uses DateTime.Now unless a custom factory has been set.
 */
using System;
using Jalvenex.Shared.Utils;
using NodaTime;

namespace Jalvenex.Shared.Extensions;

public static class DateTimeExtensions
{
    public const string DetroitTz = "America/Detroit";

    public static DateTime ConvertUTCtoEST(this DateTime dateTime)
    {
        var utcTime = dateTime;
        // Local times are rejected rather than converted, because their UTC offset is not known to
        // be the one intended.
        if (utcTime.Kind == DateTimeKind.Local)
        {
            throw new ArgumentException("Passed in DateTime must be in UTC: " + utcTime);
        }

        // An Unspecified kind is taken to be UTC, since Instant.FromDateTimeUtc accepts only UTC
        // values.
        if (utcTime.Kind == DateTimeKind.Unspecified)
        {
            utcTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
        }

        var tz = DateTimeZoneProviders.Tzdb[DetroitTz];
        var instant = Instant.FromDateTimeUtc(utcTime);
        // Gives Detroit wall-clock time with kind Unspecified; for example, 12:00 UTC becomes
        // 08:00 under daylight saving (UTC-4) and 07:00 otherwise.
        return instant.InZone(tz).ToDateTimeUnspecified();
    }

    public static bool IsEarlierThanToday(this DateTimeOffset date)
    {
        return DateTime.Compare(Today, date.ToLocalTime().Date) > 0;
    }

    public static bool IsYesterday(this DateTime date)
    {
        // Adds one day to the local date and checks it equals Today, so a value from any time
        // yesterday matches.
        return DateTime.Compare(Today, date.ToLocalTime().Date.AddDays(1)) == 0;
    }

    public static bool IsToday(this DateTime date)
    {
        return DateTime.Compare(Today, date.ToLocalTime().Date) == 0;
    }

    public static string ToRelativeString(this DateTime dateTime)
    {
        return DateUtil.ToRelativeString(dateTime.ToLocalTime(), Now);
    }

    public static DateTime Now => NowFactory();

    public static DateTime Today => NowFactory().Date;

    private static Func<DateTime> CustomNowFactory;

    private static DateTime DefaultNowFactory()
    {
        return DateTime.Now;
    }

    public static Func<DateTime> NowFactory
    {
        // Assigning null makes the getter fall back to DateTime.Now.
        get => CustomNowFactory ?? DefaultNowFactory;
        set => CustomNowFactory = value;
    }
}
