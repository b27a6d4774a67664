namespace Feature.CommentsStream.List.Serializable
{
    /// <summary>
    /// Sentiment enum
    /// </summary>
    public enum Sentiment
    {
        /// <summary>
        /// Separate from SentimentTab, whose numbering differs, so never cast one to the other.
        /// </summary>
        Positive = 0,
        Neutral,
        Negative
    }
}
