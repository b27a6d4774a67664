/*
 * Converts integers to enum values by their position, and enum values to strings, using
 * EnumMemberAttribute names where one is present.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace PlatformSDK.Core.Extensions;

public static class EnumExtensions
{
	public static T ConvertToEnum<T>(this int intValue)
	{
		try
		{
			var enumValues = Enum.GetValues(typeof(T));
			// intValue is a position in GetValues, which is sorted by underlying value, not the
			// value itself. For enum {A = 10, B = 20}, 1 gives B and 10 throws.
			return (T)enumValues.GetValue(intValue);
		}
		catch (Exception)
		{
			throw new InvalidOperationException(typeof(T) + " does not have a value for index " + intValue);
		}
	}

	public static string ToValueString<T>(this T instance) where T : struct {
		if (!typeof(T).IsEnum)
			throw new ArgumentException("instance", "Must be enum type");

		var enumString = instance.ToString();

		// A combined flags string such as "A, B" matches no field and is returned unchanged.
		var fi = typeof(T).GetField(enumString);
		if (fi != null)
			if (fi.GetCustomAttributes(typeof(EnumMemberAttribute), false).SingleOrDefault() is EnumMemberAttribute attribute)
				enumString = attribute.Value;

		return enumString;
	}
}
