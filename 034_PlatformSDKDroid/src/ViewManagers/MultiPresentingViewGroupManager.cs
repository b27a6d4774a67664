/*
 * Switches visibility across registered views. Show makes views in the named groups Visible, sets
 * every other view to its registered invisibleMode, then runs the callback.
 */
using System.Collections.Generic;
using Android.Views;
using System;
using System.Linq;

namespace PlatformSDK.Droid.ViewManagers
{
    public class MultiPresentingViewGroupManager
    {
        private readonly IList<KeyValuePair<(int group, ViewStates invisibleMode), View>> viewGroups =
            new List<KeyValuePair<(int group, ViewStates invisibleMode), View>>();

        public void Add(int groupId, View view, ViewStates invisibleMode)
        {
            viewGroups.Add(new KeyValuePair<(int group, ViewStates invisibleMode), View>((groupId, invisibleMode), view));
        }

        public void Show(Action onShow, params int[] groups)
        {
            foreach (var item in viewGroups)
            {
                var view = item.Value;
                // A null groups array hides every view. A view added under several groups is set
                // once per entry, so its last entry decides.
                var show = groups != null && groups.Contains(item.Key.group);

                view.Visibility = show ? ViewStates.Visible : item.Key.invisibleMode;
            }

            onShow?.Invoke();
        }

        public void Show(int[] contentViewGroupIds) => Show(null, contentViewGroupIds);
    }
}
