// Stand-in for Mono.Android's Android.App.Dialog and DatePickerDialog: a shown dialog is listed in
// Dialog.Showing until dismissed; a date picker shows a date and is answered with PickDate(...):
// its listener gets the date, then the dialog closes.
using Android.Content;
using Android.Runtime;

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
