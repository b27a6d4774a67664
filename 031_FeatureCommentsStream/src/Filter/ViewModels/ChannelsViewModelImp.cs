/*
 * Wraps each channel of the data source's draft filters in a ChannelViewModelImp sharing the same
 * data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.Filter.Serializable;
using System.Reactive.Linq;
using PlatformSDK.Core.Interfaces;
using Feature.CommentsStream.Resources;
using PlatformSDK.Core;

namespace Feature.CommentsStream.Filter.ViewModels
{
	public class ChannelsViewModelImp : ChannelsViewModel
	{
		private readonly CommentStreamDataSource commentStreamDataSource;

		public ChannelsViewModelImp(CommentStreamDataSource commentStreamDataSource)
		{
			this.commentStreamDataSource = commentStreamDataSource;
		}

		public IObservable<List<ChannelViewModel>> Load()
		{
			// The list is built when Load is called, not on subscription, and the observable emits
			// that one list and completes.
			return Observable.Return(commentStreamDataSource.DraftFilters.Channels.Select(c =>
			{
				return (ChannelViewModel)new ChannelViewModelImp(c, commentStreamDataSource);
			}).ToList());
		}
	}
}
