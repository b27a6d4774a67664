/*
 * Binds one history event row: the main text with its leading section in bold, and the event date
 * below it. Both text views are found once in the constructor and given fixed content
 * descriptions, so rebinding the holder to another event changes only their text.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.Extensions;
using Java.Lang;
using Android.Widget;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace Feature.Cases.Droid.Details;
public class HistoryViewHolder : RecyclerView.ViewHolder
{
	private TextView mainTextView;
	private TextView minorTextView;
		
	public HistoryViewHolder(View view) : base(view)
	{
			mainTextView = view.FindViewById<TextView>(CasesResourcesIntegrator.Instance.id_history_item_main_text_view);
			minorTextView = view.FindViewById<TextView>(CasesResourcesIntegrator.Instance.id_history_item_minor_text_view);
			InitUIIds();
	}

	public void Setup(EventViewModel data)
	{
		var spannableString = BoldFirst(data.FirstSectionMainText, data.MainText);
		// The Spannable buffer type keeps the bold span in the displayed text.
		mainTextView.SetText(spannableString, TextView.BufferType.Spannable);
		minorTextView.Text = data.Date;
	}

	/// <summary>
	/// Bolds the first bold.Length + 1 characters, one more than the prefix, e.g. "Closed" bolds
	/// the first 7 characters of "Closed by admin", taking in the space; at most all of it.
	/// </summary>
	private SpannableString BoldFirst(string bold, string all)
	{
		var spannableString = new SpannableString(all);
		var len = System.Math.Min(bold.Length + 1, all.Length);
		// ExclusiveExclusive keeps text inserted at the span's edges from being bolded.
		spannableString.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, len, SpanTypes.ExclusiveExclusive);
		return spannableString;
	}

	private void InitUIIds()
	{
		mainTextView.ContentDescription = "text_event";
		minorTextView.ContentDescription = "text_date";
	}
}
