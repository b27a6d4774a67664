/*
 * Clamps int and float values into [min, max]. min is checked first, so when min > max, values
 * below min return min.
 */
namespace PlatformSDK.Core.Extensions;

public static class ScalarExtensions
{
	public static int Clamp(this int value, int min, int max)
	{
		if (value < min)
		{
			return min;
		}
		if (value > max)
		{
			return max;
		}
		return value;
	}

	/// <summary>
	/// NaN fails both comparisons and is returned unchanged.
	/// </summary>
	public static float Clamp(this float value, float min, float max)
	{
		if (value < min)
		{
			return min;
		}
		if (value > max)
		{
			return max;
		}
		return value;
	}
}
