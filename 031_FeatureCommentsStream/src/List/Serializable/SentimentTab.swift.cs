namespace Feature.CommentsStream.List.Serializable
{
    /// <summary>
    /// Sentiment tab values
    /// </summary>
    public enum SentimentTab
    {
        /// <summary>
        /// All has no matching Sentiment value; Negative and Positive are numbered in reverse order
        /// from Sentiment.
        /// </summary>
        All = 0,
        Negative,
        Neutral,
        Positive
    }
}
