/*
 * Extension method that turns a SentimentTab into its localized label from the Strings resources.
 */
using System;
using Feature.CommentsStream.Resources;

namespace Feature.CommentsStream.List.Serializable
{
    public static class SentimentTabEx
    {
        /// <summary>
        /// Returns the localized title shown on the tab.
        /// </summary>
        public static string GetTitle(this SentimentTab sentiment)
        {
            switch (sentiment)
            {
                case SentimentTab.Negative: return Strings.Negative;
                case SentimentTab.Neutral: return Strings.Neutral;
                case SentimentTab.Positive: return Strings.Positive;
                case SentimentTab.All: return Strings.All;
                // Reached only for values outside the four named members, such as an integer cast
                // to SentimentTab, so any new member needs its own case here to avoid this
                // exception.
                default: throw new ArgumentException($"There is no title provided for the {sentiment}");
            }
        }
    }
}
