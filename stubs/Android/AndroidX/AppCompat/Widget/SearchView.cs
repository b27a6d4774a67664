// Stand-in for AndroidX.AppCompat's SearchView: a group holding its query text field
// (search_src_text); typing (SetQuery, or the field's text) tells QueryTextChange, submitting
// tells QueryTextSubmit.
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
    public class SearchView : LinearLayout
    {
        readonly SearchAutoComplete queryField;

        public SearchView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            queryField = new SearchAutoComplete(context, this) { Id = ResourceTable.IdOf("Id", "search_src_text") };
            AddView(queryField);
        }

        public event EventHandler<QueryTextChangeEventArgs>? QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs>? QueryTextSubmit;

        public string? Query => queryField.Text;

        /// <summary>Sets the query as typing does; with submit, submits it.</summary>
        public void SetQuery(string? query, bool submit)
        {
            queryField.Text = query;
            if (submit) Submit();
        }

        /// <summary>The keyboard's search action; false when no listener handled it.</summary>
        public bool Submit()
        {
            var args = new QueryTextSubmitEventArgs(false, Query ?? string.Empty);
            QueryTextSubmit?.Invoke(this, args);
            return args.Handled;
        }

        void OnQueryFieldChanged(string text) => QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, text));

        public sealed class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public sealed class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }

        /// <summary>The query text field; each new text is a query text change.</summary>
        [Register("androidx/appcompat/widget/SearchView$SearchAutoComplete", DoNotGenerateAcw = true)]
        public class SearchAutoComplete : TextView
        {
            readonly SearchView owner;

            internal SearchAutoComplete(Context? context, SearchView owner) : base(context) { this.owner = owner; }

            public override string? Text
            {
                get => base.Text;
                set
                {
                    var old = base.Text;
                    base.Text = value;
                    if (old != base.Text) owner.OnQueryFieldChanged(base.Text ?? string.Empty);
                }
            }
        }
    }
}
