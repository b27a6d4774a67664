using System.Collections.Generic;
using Android.Views;
using System;
using System.Linq;

namespace PlatformSDK.Droid.ViewManagers
{
    /// <summary>
    /// Optional replacement title, image and message for an error view; None is the default with
    /// nulls and a zero image.
    /// </summary>
    public struct ErrorViewOverride
    {
        public static ErrorViewOverride None;

        public string Title { get; }
        public int ImageId { get; }
        public string Message { get; }

        public ErrorViewOverride(string title = null, int imageId = 0, string message = null)
        {
            Title = title;
            ImageId = imageId;
            Message = message;
        }
    }

    /// <summary>
    /// Shows exactly one group of views and hides the rest with Gone. A view added under several
    /// groups is visible when any of them is shown.
    /// </summary>
    public class ViewGroupManager
    {
        private readonly IList<KeyValuePair<int, View>> viewGroups = new List<KeyValuePair<int, View>>();
        private int activeGroup = -1;

        public void Add(int groupId, View view)
        {
            viewGroups.Add(new KeyValuePair<int, View>(groupId, view));
        }

        /// <summary>
        /// Showing the active group again does nothing, and onShow is not called, unless force is
        /// true. The initial -1 lets the first call always run. Groups switch at once, so animated
        /// and beDragable change nothing.
        /// </summary>
        public void Show(int groupId, Action onShow, bool force = false, bool animated = false, bool beDragable = false)
        {
            if (!force && activeGroup == groupId)
                return;

            foreach(var item in viewGroups)
            {
                var view = item.Value;
                var show = groupId == item.Key || viewGroups.Any(other => other.Key == groupId && other.Value == view);

                view.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            }
            
            activeGroup = groupId;
            onShow?.Invoke();
        }
    }
}
