/*
 * Adds comparison helpers for DateTime and formats dates as short dates in the current culture.
 */
using System;
using System.Globalization;

namespace PlatformSDK.Core.Extensions;

public static class DateTimeExtensions
{
	/// <summary>
	/// These are thin wrappers over CompareTo, which compares only ticks and ignores Kind.
	/// </summary>
	public static bool IsAfter(this DateTime thisDate, DateTime thatDate) => thisDate.CompareTo(thatDate) > 0;
	public static bool IsBefore(this DateTime thisDate, DateTime thatDate) => thisDate.CompareTo(thatDate) < 0;
	public static bool IsAfterOrTheSameAs(this DateTime thisDate, DateTime thatDate) => thisDate.CompareTo(thatDate) >= 0;
	public static bool IsBeforeOrTheSameAs(this DateTime thisDate, DateTime thatDate) => thisDate.CompareTo(thatDate) <= 0;

	public static string ShortDate(this string date)
	{
		// A null string falls back to the current local date. Parsing uses the current culture and
		// throws FormatException on text it cannot read.
		var shortDate = date != null ? DateTime.Parse(date) : DateTime.Now;
		return shortDate.ToString("d", CultureInfo.CurrentCulture);
	}

	public static string ToCurrentCultureFormat(this DateTime dateTime)
	{
		var dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		return dateTime.ToString(dateFormat);
	}

	public static DateTime ToUnspecified(this DateTime date)
	{
		// Keeps the calendar date, drops the time of day and applies no time zone conversion, so a
		// UTC value keeps its UTC date.
		return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Unspecified);
	}
}
