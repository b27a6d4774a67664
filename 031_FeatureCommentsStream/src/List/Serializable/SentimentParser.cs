/*
 * Maps sentiment text to the Sentiment enum, ignoring case.
 */
using System;
using System.Collections.Generic;
using Feature.CommentsStream.Resources;
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public static class SentimentParser
    {
        public const string Negative = "negative";
        public const string Neutral = "neutral";
        public const string Positive = "positive";

        /// <summary>
        /// Unknown text falls back to Neutral, so "POSITIVE" gives Positive but "mixed" gives
        /// Neutral; a null value throws when it is lowered.
        /// </summary>
        public static Sentiment From(string value)
        {
            switch (value.ToLowerInvariant())
            {
                case Negative: return Sentiment.Negative;
                case Neutral: return Sentiment.Neutral;
                case Positive: return Sentiment.Positive;
                default: return Sentiment.Neutral;
            }
        }
    }
}
