using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;

namespace Feature.CommentsStream.Filter.ViewModels
{
    /// <summary>
    /// Supplies the channels shown on the channel selection screen.
    /// </summary>
    public interface ChannelsViewModel
    {
        /// <summary>
        /// Load the view model, setup needed publishers & actions
        /// </summary>
        IObservable<List<ChannelViewModel>> Load();
    }
}
