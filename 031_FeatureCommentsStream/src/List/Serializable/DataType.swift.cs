/*
 * Declares DataType, an enum numbered from zero in member order.
 */
namespace Feature.CommentsStream.List.Serializable
{
    /// <summary>
    /// Data type values
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// GetFeedbackPage casts a ProjectType straight to this enum, so each member's number
        /// matters.
        /// </summary>
        Enterprise = 0,
        Profile,
        Poll,
        DataMart,
        Imports,
        Digital,
        Interactive,
        Predictive
    }
}
