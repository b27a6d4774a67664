/*
 * Base activity that passes each overridden lifecycle callback to the static LifecycleHandler and
 * adds soft-keyboard helpers. The helpers record the usable window height without the keyboard in
 * viewHeightWithoutKeyboard. On each global layout they compare it with the current height and
 * animate the content's first child up far enough to keep a chosen view above the keyboard.
 * LifecycleHandler must be assigned before any subclass is created, since these callbacks call it.
 */
namespace PlatformSDK.Droid.Base
{
    using System;
    using AndroidX.AppCompat.App;
    using Android.Animation;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
	using Android.App;
    using PlatformSDK.Droid.Extensions;
	using Result = Android.App.Result;
	using Android.Content.PM;
	using Microsoft.Maui.ApplicationModel;
	using Android.Graphics;

	public class BaseActivity : AppCompatActivity
	{
		/// <summary>
		/// Zero is both the translation for a hidden keyboard and the marker meaning no height has
		/// been recorded yet.
		/// </summary>
		private const int yTranslationWhenKeyboardIsHidden = 0;

		private EventHandler scrollEventHandler;
		/// <summary>
		/// Starts at zero, is filled by TryUpdateHeightWithoutKeyboard, and is read by the
		/// translation math.
		/// </summary>
		private int viewHeightWithoutKeyboard;

		public static BaseActivityLifecycleHandler LifecycleHandler { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			LifecycleHandler.OnCreate(this);	
		}

		protected override void OnResume()
		{
			base.OnResume();
			LifecycleHandler.OnResume(this);
		}

		protected override void OnPause()
		{
			base.OnPause();
			LifecycleHandler.OnPause(this);
		}

		protected override void OnDestroy()
		{
			// The handler runs before base teardown; in the other callbacks it runs after the base
			// call.
			LifecycleHandler.OnDestroy(this);
			base.OnDestroy();
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// Only the activity is passed on; request code, result code and data are not.
			LifecycleHandler.OnActivityResult(this);
		}

		public void TryUpdateHeightWithoutKeyboard(int hiddenViewHeight = yTranslationWhenKeyboardIsHidden)
		{
			// Records only while the stored height still equals the argument, so with the default
			// of zero the height is captured once and later calls do nothing.
			if (viewHeightWithoutKeyboard == hiddenViewHeight)
			{
				viewHeightWithoutKeyboard = ComputeUsableHeight();
			}
		}

		protected int ComputeUsableHeight()
		{
			var r = new Rect();

			var viewGroup = (ViewGroup)FindViewById(global::Android.Resource.Id.Content);
			var firstChild = viewGroup.GetChildAt(0);
			firstChild.GetWindowVisibleDisplayFrame(r);  
			// Before Lollipop the height is bottom minus top; from Lollipop on the bottom edge
			// alone is used. For example, a frame with top 72 and bottom 1800 gives 1728 before
			// Lollipop and 1800 after.
			return Build.VERSION.SdkInt < BuildVersionCodes.Lollipop  ? (r.Bottom - r.Top) : r.Bottom;
		}

		protected void ScrollUpToKeepViewVisibleWhenSoftKeyboardAppears(View viewToKeepVisible)
		{
			var rootViewGroup = (ViewGroup)FindViewById(global::Android.Resource.Id.Content);
			// Runs on every global layout, so the translation is recomputed each time the keyboard
			// shows or hides.
			scrollEventHandler = delegate 
			{
				var rootView = rootViewGroup.GetChildAt(0);
				var yTranslation = GetYTranslationToKeepViewVisible(viewToKeepVisible, rootView);
				rootView.Animate().TranslationY(yTranslation).Start();
			};
			rootViewGroup.ViewTreeObserver.GlobalLayout += scrollEventHandler;
		}

		protected void EnableTransitions(int rootLayoutId)
		{
			if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
			{
				var layout = FindViewById<ViewGroup>(rootLayoutId);
				layout.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
			}
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			// The MAUI Platform gets the permission result before the base class does.
			Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

		
		private float GetYTranslationToKeepViewVisible(View viewToKeepVisible, View rootView)
		{
			var usableHeightNow = ComputeUsableHeight();
			// Zero means the keyboard is hidden, and the view goes back to translation zero.
			var keyboardHeight = viewHeightWithoutKeyboard - usableHeightNow;
			float yTranslation = yTranslationWhenKeyboardIsHidden;
			if (keyboardHeight != 0)
			{
				yTranslation = GetYTranslationWhenKeyboardShown(viewToKeepVisible, rootView, keyboardHeight);
			}
			return yTranslation;
		}

		/// <summary>
		/// For example, with a height of 1800 without the keyboard, a keyboard of 700 and the view
		/// bottom at 1500, the gap to the root bottom is 300. The overlap is 700 - 300 = 400, so
		/// the root moves by -400.
		/// </summary>
		private float GetYTranslationWhenKeyboardShown(
			View viewToKeepVisible, View rootView, int keyboardHeight)
		{
			var viewBottomRelativeToRoot = viewToKeepVisible.GetBottomRelativeToAncestor(rootView);
			var distanceFromViewBottomToRootBottom = (float)viewHeightWithoutKeyboard - viewBottomRelativeToRoot;
			var distanceToKeepBetweenViewAndKeyboard =
				keyboardHeight - distanceFromViewBottomToRootBottom;
			return -distanceToKeepBetweenViewAndKeyboard;
		}

		/// <summary>
		/// Implemented by BaseTabFragment to say whether the up arrow shows and to handle a press
		/// on it.
		/// </summary>
		public interface ActivityChild
		{
			bool ShouldDisplayUpIndicator();

			void OnUpButtonPressed();
		}

		/// <summary>
		/// Receives the activity from each lifecycle callback of BaseActivity.
		/// </summary>
		public interface BaseActivityLifecycleHandler
		{
			void OnCreate(BaseActivity activity);
			void OnResume(BaseActivity activity);
			void OnPause(BaseActivity activity);
			void OnDestroy(BaseActivity activity);
			void OnActivityResult(BaseActivity activity);
		}
	}
}
