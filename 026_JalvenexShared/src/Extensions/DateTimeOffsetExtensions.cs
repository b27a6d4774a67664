/*
 * Parses strings into DateTimeOffset with the invariant culture, treating strings without an
 * offset as UTC, and formats offsets as local time.
 */
using System;
using System.Globalization;

namespace Jalvenex.Shared.Extensions;

public static class DateTimeOffsetExtensions
{
    public static DateTimeOffset ToDateTimeOffset(this string dateTimeOffsetString)
    {
        // The TryParse result is ignored, so an unparsable string yields default(DateTimeOffset),
        // which is MinValue.
        DateTimeOffset.TryParse(
            dateTimeOffsetString,
            DateTimeFormatInfo.InvariantInfo,
            DateTimeStyles.AssumeUniversal,
            out DateTimeOffset dateTimeOffset
        );

        return dateTimeOffset;
    }

    public static DateTimeOffset ToLocalDateTimeOffset(this string dateTimeOffsetString)
    {
        DateTimeOffset.TryParse(
            dateTimeOffsetString,
            DateTimeFormatInfo.InvariantInfo,
            DateTimeStyles.AssumeUniversal,
            out DateTimeOffset dateTimeOffset
        );

        return dateTimeOffset.ToLocalTime();
    }

    public static string ToLocalTimeFormatted(this DateTimeOffset date)
    {
        // The format gives a 12-hour clock with no leading zero, e.g. 2:05 PM; the AM/PM text
        // follows the current culture.
        return date.ToLocalTime().ToString("h:mm tt");
    }
}
