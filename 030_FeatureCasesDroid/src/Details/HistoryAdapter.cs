/*
 * Feeds a RecyclerView with case history events, one HistoryViewHolder row for each event. Until
 * SetData is called the list is null and the count is 0; SetData swaps in the given list reference
 * and redraws every row.
 */
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Events.ViewModels;

namespace Feature.Cases.Droid.Details;

public class HistoryAdapter : RecyclerView.Adapter
{
	private List<EventViewModel> events = null;

	public override int ItemCount => events?.Count ?? 0;

	public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
	{
		// Holders of any other type are left unbound.
		if (holder is HistoryViewHolder historyViewHolder)
		{
			var historyItem = events[position];
			historyViewHolder.Setup(historyItem);
		}
	}

	public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
	{
		return new HistoryViewHolder(LayoutInflater.From(parent.Context).Inflate(CasesResourcesIntegrator.Instance.layout_case_history_item, parent, false));
	}

	public void SetData(List<EventViewModel> events)
	{
		this.events = events;
		NotifyDataSetChanged();
	}
}
