using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Filter.Serializable;

namespace Feature.CommentsStream.Filter.ViewModels
{
    /// <summary>
    /// ViewModel protocol representing channel on project selection screen
    /// </summary>
    public interface ChannelViewModel
    {
        /// <summary>
        /// Name of the channel
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Channel type
        /// </summary>
        ProjectType ChannelType { get; }

        /// <summary>
        /// Channel data type
        /// </summary>
        DataType DataType { get; }

        /// <summary>
        /// Determines whether channel and its projects are selected
        /// </summary>
        bool Selected { get; set; }
    }
}
