/*
 * Names the date display styles: with or without year, time, and AM/PM.
 */
using PlatformSDK.Core.Extensions;

namespace Jalvenex.Shared.Utils
{
    public enum DateFormat
    {
        WithYear,
        WithoutYear,
        MonthDayTime,
        MonthDayTimeAmPm
    }
}
