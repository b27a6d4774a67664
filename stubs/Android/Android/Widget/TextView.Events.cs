// Stand-in for Mono.Android's TextView.TextChanged and EditorAction events (with
// Android.Text.TextChangedEventArgs, TextView.EditorActionEventArgs and InputMethods.ImeAction): a
// new text tells the TextChanged listeners (the whole text replaced); OnEditorAction is what the
// keyboard's action key does, handing its action to the EditorAction listeners.
using Android.Text;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public partial class TextView
    {
        public event EventHandler<TextChangedEventArgs>? TextChanged;
        public event EventHandler<EditorActionEventArgs>? EditorAction;

        void OnTextSet(string before) =>
            TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));

        /// <summary>The keyboard's action key pressed in this field; true when a listener handled it.</summary>
        public virtual bool OnEditorAction(ImeAction actionCode)
        {
            if (EditorAction == null) return false;
            var e = new EditorActionEventArgs(true, actionCode, null);
            EditorAction(this, e);
            return e.Handled;
        }

        public sealed class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, Android.Views.KeyEvent? e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public Android.Views.KeyEvent? Event { get; }
        }
    }
}

namespace Android.Views
{
    [Android.Runtime.Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public sealed class KeyEvent : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum ImeAction { ImeNull = 0, Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }
}

namespace Android.Text
{
    public sealed class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text; Start = start; BeforeCount = before; AfterCount = after;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
