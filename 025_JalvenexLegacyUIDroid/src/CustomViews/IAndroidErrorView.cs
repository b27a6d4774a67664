/*
 * Android error-view contract extending IErrorView with a refresh event, write-only properties,
 * and access to the concrete ErrorView.
 */
using System;
using Android.Views;
using Jalvenex.Shared.Utils;

namespace Jalvenex.LegacyUI.Droid.CustomViews
{
    public interface IAndroidErrorView : IErrorView
    {
        event EventHandler OnRefreshClicked;

        int ImageResourceId { set; }

        string Tag { set; }

        ViewStates Visibility { set; }

        ErrorView AsView();
    }
}
