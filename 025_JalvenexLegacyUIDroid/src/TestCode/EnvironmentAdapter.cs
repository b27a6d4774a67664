/*
 * Spinner adapter that shows each environment by its Name in the platform's one-line list item,
 * for both the closed spinner and its dropdown.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using PlatformSDK.Core;
using System.Collections.Generic;

using Environment = PlatformSDK.Core.Environment;

namespace Jalvenex.LegacyUI.Droid.TestCode
{
    public class EnvironmentAdapter : ArrayAdapter<Environment>
    {
        /// <summary>
        /// The -1 layout id is never used for inflation, because GetView inflates its own layout.
        /// </summary>
        public EnvironmentAdapter(Context context, List<Environment> objects)
            : base(context, -1, objects) 
        { }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            if (convertView == null)
                // Inflate if is needed
                convertView =
                    LayoutInflater.From(Context)
                        .Inflate(Android.Resource.Layout.SimpleListItem1, parent, false);

            // The root of the simple list item layout is a TextView, so the recycled or newly
            // inflated view can be cast directly.
            TextView text = (TextView)convertView;
            Environment env = GetItem(position);
            text.Text = env.Name;
            return convertView;
        }

        public override Android.Views.View GetDropDownView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }
    }
}
