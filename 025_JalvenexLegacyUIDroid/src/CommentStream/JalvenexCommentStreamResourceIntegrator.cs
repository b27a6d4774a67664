/*
 * Adapts the comments-stream feature to this app by overriding CommentStreamResourceIntegrator, so
 * the feature can use the app's resources, fonts, colors and views without referencing them
 * directly. Each member answers one request from the feature, mostly by returning an app resource
 * id or constructing an app type.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content.Resources;
using Feature.CommentsStream.Droid.Integration;
using Fragment = AndroidX.Fragment.App.Fragment;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using Jalvenex.LegacyUI.Droid.CustomViews.NotificationView;
using Jalvenex.LegacyUI.Droid.CustomViews.Extensions;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Feature.Cases.Droid.Integration;
using Calrofen.UltraPullToRefresh;
using PlatformSDK.Droid.CustomViews;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.CommentStream
{
	public class JalvenexCommentStreamResourceIntegrator : CommentStreamResourceIntegrator
	{
		public override int drawable_ic_cloud_off => R.Drawable.ic_cloud_off;
		public override int id_common_fragment_container => R.Id.common_fragment_container;

		/// <summary>
		/// Uses the same two-step setup as the clients list: Init with the context, then
		/// InitHandler to register the refreshable content.
		/// </summary>
		public override void InitializePtrLayout(PtrFrameLayout frameLayout, Context context, RefreshableContent refrashable)
		{
			frameLayout.Init(context);
			frameLayout.InitHandler(refrashable);
		}

		public override View CreateLoadingIndicator(Context context, int height, Color backgroundColor)
		{
			return context.CreateLoadingIndicator(height, backgroundColor);
		}

		public override PlatformSDK.Droid.CustomViews.NotificationView.NotificationViewConnector GetNotificationViewConnector(ViewGroup container, int targetIndex, ViewGroup.LayoutParams layoutParam)
		{
			return new ViewGroupNotificationConnector(container, targetIndex, layoutParam);
		}

		/// <summary>
		/// Passes the id straight to a new UserResponseFragment. A fresh fragment is built on every
		/// call.
		/// </summary>
		public override Fragment BuildUserResponseFragment(long responseId)
		{
			return new UserResponseFragment(responseId);
		}
		/// <summary>
		/// Each font getter loads a bundled Inter font resource of one weight through
		/// ResourcesCompat, using the given context.
		/// </summary>
		public override Typeface Medium(Context context)
		{
			return ResourcesCompat.GetFont(context, R.Font.InterMedium);
		}

		public override Typeface Regular(Context context)
		{
			return ResourcesCompat.GetFont(context, R.Font.InterRegular);
		}

		public override Typeface SemiBold(Context context)
		{
			return ResourcesCompat.GetFont(context, R.Font.InterSemiBold);
		}

		public override Typeface Bold(Context context)
		{
			return ResourcesCompat.GetFont(context, R.Font.InterBold);
		}

		/// <summary>
		/// Sentiment backgrounds are parsed from hex strings on every read, because these
		/// expression-bodied properties build a new Color each time.
		/// </summary>
		public override Android.Graphics.Color PositiveSentimentBackground => Android.Graphics.Color.ParseColor("#EBFBF5");

		public override Android.Graphics.Color NeutralSentimentBackground => Android.Graphics.Color.ParseColor("#FFF8E6");

		public override Android.Graphics.Color NegativeSentimentBackground => Android.Graphics.Color.ParseColor("#FFF4F5");
	}
}
