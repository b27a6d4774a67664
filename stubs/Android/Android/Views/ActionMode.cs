// Stand-in for Mono.Android's Android.Views.ActionMode (and Activity.StartActionMode): the
// contextual bar an activity shows over its toolbar. Starting one has the callback fill and
// prepare its menu; a tap on an item goes to the callback; Finish ends it and tells the callback.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/ActionMode", DoNotGenerateAcw = true)]
    public abstract class ActionMode : Java.Lang.Object
    {
        public abstract string? Title { get; set; }
        public abstract IMenu Menu { get; }
        public abstract MenuInflater MenuInflater { get; }
        public abstract void Finish();

        [Register("android/view/ActionMode$Callback", "", "Android.Views.ActionMode/ICallbackInvoker")]
        public interface ICallback : IJavaObject
        {
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            void OnDestroyActionMode(ActionMode mode);
        }
    }

    sealed class ActionModeImpl : ActionMode
    {
        readonly Android.App.Activity activity;
        readonly ICallback callback;
        bool finished;

        public ActionModeImpl(Android.App.Activity activity, ICallback callback) { this.activity = activity; this.callback = callback; }

        public override string? Title { get; set; }
        public override IMenu Menu { get; } = new MenuImpl();
        public override MenuInflater MenuInflater => new(activity);

        public override void Finish()
        {
            if (finished) return;
            finished = true;
            if (activity.ActionMode == this) activity.ActionMode = null;
            callback.OnDestroyActionMode(this);
        }

        /// <summary>A tap on a shown, enabled item of the bar: the callback's OnActionItemClicked.</summary>
        internal void Click(int itemId)
        {
            if (Menu.FindItem(itemId) is { IsVisible: true, IsEnabled: true } item) callback.OnActionItemClicked(this, item);
        }
    }
}

namespace Android.App
{
    using Android.Views;

    public partial class Activity
    {
        /// <summary>The action mode shown (null when none).</summary>
        public ActionMode? ActionMode { get; internal set; }

        /// <summary>Starts an action mode; null when the callback's OnCreateActionMode declines.</summary>
        public ActionMode? StartActionMode(ActionMode.ICallback callback)
        {
            ActionMode?.Finish();
            var mode = new ActionModeImpl(this, callback);
            if (!callback.OnCreateActionMode(mode, mode.Menu)) return null;
            callback.OnPrepareActionMode(mode, mode.Menu);
            return ActionMode = mode;
        }
    }
}
