// Stand-in for AndroidX.AppCompat's AlertDialog and its Builder, with Mono.Android's
// DialogClickEventArgs and DialogButtonType: a dialog records its title, message and buttons;
// Show() puts it on the host's list of shown dialogs (a Dialog, so AlertDialog.Showing lists the
// alert dialogs of Dialog.Showing), and pressing a
// button (GetButton(...).PerformClick()) runs the button's handler and dismisses the dialog. A
// dialog also keeps its custom view (SetView), its list items (SetItems: one button per item,
// pressing one hands its index to the handler and dismisses) and whether Back may cancel it;
// Hide takes it off the screen as Dismiss does. Android.App.AlertDialog's Builder (the
// framework dialog) makes the same dialogs.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.Content
{
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Android.App.Dialog
    {
        readonly Dictionary<int, Button> buttons = new();

        AlertDialog(Context context) : base(context) { }

        /// <summary>The alert dialogs shown and not yet dismissed, oldest first (the host's view of the screen).</summary>
        public static new IReadOnlyList<AlertDialog> Showing => Android.App.Dialog.Showing.OfType<AlertDialog>().ToList();

        public string? Title { get; private set; }
        public string? Message { get; private set; }
        public Android.Views.View? View { get; private set; }
        public bool Cancelable { get; private set; } = true;

        /// <summary>The list items' buttons (SetItems), in order.</summary>
        public IReadOnlyList<Button> Items { get; private set; } = Array.Empty<Button>();

        /// <summary>The button of a DialogButtonType (Positive -1, Negative -2), or null.</summary>
        public Button? GetButton(int whichButton) => buttons.GetValueOrDefault(whichButton);

        public void Hide() => Dismiss();

        [Register("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string? title, message;
            Android.Views.View? view;
            bool cancelable = true;
            string[] items = Array.Empty<string>();
            EventHandler<DialogClickEventArgs>? itemsHandler;
            readonly List<(int which, string text, EventHandler<DialogClickEventArgs>? handler)> buttons = new();

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string? title) { this.title = title; return this; }
            public Builder SetMessage(string? message) { this.message = message; return this; }
            public Builder SetView(Android.Views.View? view) { this.view = view; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs>? handler) { this.items = items; itemsHandler = handler; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs>? handler) => Button(Android.Content.DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs>? handler) => Button(Android.Content.DialogButtonType.Negative, text, handler);

            Builder Button(Android.Content.DialogButtonType which, string text, EventHandler<DialogClickEventArgs>? handler)
            {
                buttons.Add(((int)which, text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context) { Title = title, Message = message, View = view, Cancelable = cancelable };
                dialog.Items = items.Select((text, which) => {
                    var item = new Button(context) { Text = text };
                    item.Click += (_, _) => {
                        itemsHandler?.Invoke(dialog, new DialogClickEventArgs(which));
                        dialog.Dismiss();
                    };
                    return item;
                }).ToList();
                foreach (var (which, text, handler) in buttons) {
                    var button = new Button(context) { Text = text };
                    button.Click += (_, _) => {
                        handler?.Invoke(dialog, new DialogClickEventArgs(which));
                        dialog.Dismiss();
                    };
                    dialog.buttons[which] = button;
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.App
{
    /// <summary>The framework's AlertDialog: its Builder makes the same recorded dialogs.</summary>
    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public sealed class AlertDialog : Java.Lang.Object
    {
        AlertDialog() { }

        [Register("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : AndroidX.AppCompat.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }
        }
    }
}
