/*
 * Provides extension methods that map data types and sentiments to drawable resource ids. Each
 * switch returns 0 for any value it does not list, and callers treat 0 as meaning there is no
 * image; ChannelViewHolder, for example, applies an icon only when the id is above zero. There are
 * two data-type maps: the type_ drawables serve the channel filter rows, and GetIconResource maps
 * to a separate set of drawables.
 */
using Feature.CommentsStream.List.Serializable;

namespace Feature.CommentsStream.Droid.Utils
{
    public static class ImageUtil
    {
        /// <summary>
        /// For example, DataType.Digital gives type_digital, while a value that is not listed gives
        /// 0.
        /// </summary>
        public static int GetChannelIconResource(this DataType dataType) =>
            dataType switch
            {
                DataType.Enterprise => Resource.Drawable.type_enterprise,
                DataType.Digital => Resource.Drawable.type_digital,
                DataType.Imports => Resource.Drawable.type_imports,
                DataType.Interactive => Resource.Drawable.type_interactive,
                DataType.Predictive => Resource.Drawable.type_predictive,
                _ => 0,
            };

        public static int GetIconResource(this DataType dataType) =>
            dataType switch
            {
                DataType.Enterprise => Resource.Drawable.enterprise,
                DataType.Digital => Resource.Drawable.digital,
                DataType.Imports => Resource.Drawable.imports,
                DataType.Interactive => Resource.Drawable.interactive,
                DataType.Predictive => Resource.Drawable.predictive,
                _ => 0,
            };

        /// <summary>
        /// The three sentiments each map to their own icon; any other value gives 0.
        /// </summary>
        public static int GetIconResource(this Sentiment sentiment) =>
            sentiment switch
            {
                Sentiment.Negative => Resource.Drawable.negative_sentiment,
                Sentiment.Neutral => Resource.Drawable.neutral_sentiment,
                Sentiment.Positive => Resource.Drawable.positive_sentiment,
                _ => 0,
            };

        /// <summary>
        /// Background images follow the same sentiment mapping, with 0 for any value that is not
        /// listed.
        /// </summary>
        public static int GetBackgroundImageResource(this Sentiment sentiment) =>
            sentiment switch
            {
                Sentiment.Negative => Resource.Drawable.feedback_background_negative,
                Sentiment.Neutral => Resource.Drawable.feedback_background_neutral,
                Sentiment.Positive => Resource.Drawable.feedback_background_positive,
                _ => 0,
            };
    }
}
