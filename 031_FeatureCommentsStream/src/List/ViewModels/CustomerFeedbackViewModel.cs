/*
 * Display model for a single feedback response, adding formatted text for its id and essay.
 */
using Feature.CommentsStream.List.Serializable;

using PlatformSDK.Core.Interfaces;

namespace Feature.CommentsStream.List.ViewModels;

public class CustomerFeedbackViewModel : ScreenTrackable
{
    public string TrackingName => "CustomerFeedback";

    public long ResponseId { get; set; }

    public int Score { get; set; }

    public Sentiment Sentiment { get; set; }

    public DataType DataType { get; set; }

    public string Timestamp { get; set; }

    public string MeasureAbbreviation { get; set; }

    public string Essay { get; set; }

    public string ProjectName { get; set; }

    /// <summary>
    /// A ResponseId of 42 displays as "#42".
    /// </summary>
    public string ResponseIdFormatted => $"#{ResponseId}";
    /// <summary>
    /// Null, empty or whitespace-only essays give an empty string, so no bare pair of quotes is
    /// shown.
    /// </summary>
    public string QuoteEssay => string.IsNullOrEmpty(Essay) || string.IsNullOrWhiteSpace(Essay)
        ? string.Empty
        : $"\"{Essay}\"";
}
