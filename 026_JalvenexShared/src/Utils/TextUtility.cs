/*
 * Turns numbers into short display strings: abbreviated counts, one-decimal scores, signed deltas
 * and culture-grouped integers.
 */
using System;
using System.Globalization;

namespace Jalvenex.Shared.Utils
{
    public static class TextUtility
    {
        private const double billion = 1000000000;
        private const double million = 1000000;
        private const double thousand = 1000;

        /// <summary>
        /// 1,500 gives 1.5 and "1.5K", and 2,000 gives "2K" because "0.#" drops a zero decimal.
        /// Negative numbers skip every branch and print in full.
        /// </summary>
        public static string NumberString(long number)
        {
            if (number >= billion)
            {
                return Math.Round((number / billion), 1, MidpointRounding.AwayFromZero).ToString("0.#") + "B";
            }
            else if (number >= million)
            {
                return Math.Round((number / million), 1, MidpointRounding.AwayFromZero).ToString("0.#") + "M";
            }
            else if (number >= thousand)
            {
                return Math.Round((number / thousand), 1, MidpointRounding.AwayFromZero).ToString("0.#") + "K";
            }

            return number.ToString("0.#");
        }

        public static string SatisfactionString(double? satisfaction)
        {
            if(satisfaction != null)
            {
                // Default Math.Round rounds midpoints to even. "0.#" drops a trailing zero, so 4.0
                // gives "4".
                return Math.Round((double)satisfaction, 1).ToString("0.#");
            }
            else
            {
                return "--";
            }
            
        }

        public static string DeltaString(double? satisfaction)
        {
            if (satisfaction != null)
            {
                string value = Math.Round((double)satisfaction, 1).ToString("F1");
                // "F1" always keeps one decimal. The plus sign appears only when the rounded value
                // is positive, so 1.26 gives "+1.3" and 0.04 gives "0.0".
                return Math.Round((double)satisfaction, 1) > 0 ? "+" + value : value;
            }
            else
            {
                return "--";
            }

        }

        private const string NO_DECIMAL_FORMAT = "{0:N0}";

        /// <summary>
        /// N0 uses the current culture's group separator, so 1234567 gives "1,234,567" in en-US.
        /// </summary>
        public static string NumberWithLocaleSpecificDelimiter(int number)
        {
            return string.Format(
                CultureInfo.CurrentCulture,
                NO_DECIMAL_FORMAT,
                number);
        }
    }
}
