using System;

namespace Feature.CommentsStream.Filter.Serializable
{
    /// <summary>
    /// Bit value types of projects
    /// </summary>
    public enum ProjectType
    {
        /// <summary>
        /// Order matters: values are cast to DataType by number and compared against channel types.
        /// </summary>
        Survey = 0,
        Profile,
        Poll,
        DataMart,
        DataStore,
        Comments,
        Speech,
        ForeSee
    }
}
