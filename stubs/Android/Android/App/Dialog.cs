// Stand-in for Mono.Android's Android.App.Dialog, DatePickerDialog, Android.Content.DialogButtonType
// and DialogClickEventArgs, and AndroidX.AppCompat's AlertDialog: a shown dialog is listed in
// Dialog.Showing until dismissed; an alert keeps its title, message and buttons and is answered with
// Answer(button), a date picker with PickDate(...): the listener runs, then the dialog closes.
using Android.Content;
using Android.Runtime;

namespace Android.Content
{
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public sealed class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.App
{
    [Register("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object
    {
        static readonly List<Dialog> showing = new();

        public Dialog(Context? context) { Context = context; }

        /// <summary>The dialogs shown and not yet dismissed, oldest first.</summary>
        public static IReadOnlyList<Dialog> Showing { get { lock (showing) return showing.ToList(); } }

        public Context? Context { get; }
        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            lock (showing) showing.Add(this);
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
            lock (showing) showing.Remove(this);
        }
    }

    [Register("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
    public class DatePickerDialog : Dialog
    {
        readonly EventHandler<DateSetEventArgs>? callBack;

        /// <summary>monthOfYear is zero-based, as on Android.</summary>
        public DatePickerDialog(Context? context, EventHandler<DateSetEventArgs>? callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        /// <summary>The date the picker shows.</summary>
        public DateTime Date { get; private set; }

        /// <summary>The user picks a date (monthOfYear zero-based) and confirms.</summary>
        public void PickDate(int year, int monthOfYear, int dayOfMonth)
        {
            Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            callBack?.Invoke(this, new DateSetEventArgs(year, monthOfYear, dayOfMonth));
            Dismiss();
        }

        public sealed class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
            public DateTime Date => new(Year, MonthOfYear + 1, DayOfMonth);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Android.App.Dialog
    {
        readonly Dictionary<DialogButtonType, (string? text, EventHandler<DialogClickEventArgs>? handler)> buttons = new();

        AlertDialog(Context? context) : base(context) { }

        public string? Title { get; private set; }
        public string? Message { get; private set; }

        /// <summary>The text of a button, or null when the dialog has none there.</summary>
        public string? ButtonText(DialogButtonType which) => buttons.TryGetValue(which, out var b) ? b.text : null;

        /// <summary>The user presses a button: its listener runs and the dialog closes.</summary>
        public void Answer(DialogButtonType which)
        {
            if (!buttons.TryGetValue(which, out var b)) throw new InvalidOperationException($"The dialog has no {which} button");
            b.handler?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        }

        [Register("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context? context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string? title) { dialog.Title = title; return this; }
            public Builder SetMessage(string? message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string? text, EventHandler<DialogClickEventArgs>? handler) { dialog.buttons[DialogButtonType.Positive] = (text, handler); return this; }
            public Builder SetNegativeButton(string? text, EventHandler<DialogClickEventArgs>? handler) { dialog.buttons[DialogButtonType.Negative] = (text, handler); return this; }
            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
