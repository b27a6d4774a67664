/*
 * Holds resource keys for filter titles and relative-date wording, and reads resource text by key
 * from Strings.ResourceManager, falling back to a visible placeholder when a lookup fails.
 */
namespace Jalvenex.Shared;

public class StringProvider
{
    public const string FilterNameTitle = "filter_name_title";
    public const string RelativeDateMinute = "relative_date_minute";
    public const string RelativeDateMinutes = "relative_date_minutes";
    public const string RelativeDateHour = "relative_date_hour";
    public const string RelativeDateHours = "relative_date_hours";
    public const string RelativeDateYesterday = "relative_date_yesterday";
    public const string RelativeDateDays = "relative_date_days";
    public const string RelativeDateWeek = "relative_date_week";
    public const string RelativeDateWeeks = "relative_date_weeks";
    public const string RelativeDateMonth = "relative_date_month";
    public const string RelativeDateMonths = "relative_date_months";
    public const string RelativeDateYear = "relative_date_year";
    public const string RelativeDateYears = "relative_date_years";

    public static string GetString(string key)
    {
        // ResourceManager returns null for a key it lacks, so a missing entry yields "STRING
        // ERROR" instead, and callers never receive null.
        var resource = Strings.ResourceManager.GetString(key);
        return resource ?? "STRING ERROR";
    }
}
