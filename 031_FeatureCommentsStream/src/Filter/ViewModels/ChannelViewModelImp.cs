/*
 * Presents one channel to the filter screen, reading its fields straight from the Channel object.
 */
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.Filter.ViewModels;
using PlatformSDK.Core;

namespace Feature.CommentsStream.Filter.ViewModels
{
	public class ChannelViewModelImp: ChannelViewModel
	{
		public string Name => channel.Name;

		public ProjectType ChannelType => channel.ChannelType;

		public Feature.CommentsStream.List.Serializable.DataType DataType => channel.DataType;

		public bool Selected { 
			get {
				return channel.Selected;
			} set {
				// The setter does not touch channel.Selected itself; the change goes through the
				// data source, and the getter shows the channel object's flag.
				commentStreamDataSource.ChangeChannelSelection(channel, value);
			} 
		}

		private readonly Channel channel;
		private readonly CommentStreamDataSource commentStreamDataSource;

		public ChannelViewModelImp(Channel channel, CommentStreamDataSource commentStreamDataSource)
		{
			this.channel = channel;
			this.commentStreamDataSource = commentStreamDataSource;
		}
	}
}
