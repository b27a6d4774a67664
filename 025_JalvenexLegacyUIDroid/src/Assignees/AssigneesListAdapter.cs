/*
 * Feeds a RecyclerView with assignee rows, or with a single non-clickable "no results" row when
 * the list is null or empty. SetAssignees replaces the whole list and triggers a full rebind.
 * ItemCount and GetItemViewType both depend only on the current count, so placeholder and regular
 * rows never appear together. Every regular row's holder gets the selection callback that was
 * passed to the constructor.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Shared;
using Feature.Cases.Assignees.ViewModels;
using PlatformSDK.Droid.Extensions;
using System;
using System.Collections.Generic;
using Resource = _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.Assignees
{
  class AssigneesListAdapter : RecyclerView.Adapter
  {
    readonly Action<CaseAssigneeItemViewModel> assigneeSelected;

    List<CaseAssigneeItemViewModel> assignees;
    const int RegularCell = 0;
    const int NoResultsCell = 1;

    public AssigneesListAdapter(Action<CaseAssigneeItemViewModel> assigneeSelected)
    {
      this.assigneeSelected = assigneeSelected;
    }

    /// <summary>
    /// A null or empty list still reports one item so that the placeholder row shows. For example,
    /// 0 assignees gives 1 item and 3 assignees give 3.
    /// </summary>
    public override int ItemCount => NoItems ? 1 : AssigneesCount;

    int AssigneesCount => assignees?.Count ?? 0;

    bool NoItems => AssigneesCount == 0;

    /// <summary>
    /// Position is ignored because the placeholder is the only row whenever the list is empty.
    /// </summary>
    public override int GetItemViewType(int position)
    {
      return NoItems ? NoResultsCell : RegularCell;
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      LayoutInflater inflater = LayoutInflater.From(parent.Context);

      switch (viewType)
      {
        case RegularCell:
          return new AssigneesListItemHolder(inflater.Inflate(Resource.Layout.assignees_list_item, parent, false))
          {
            ItemSelected = assigneeSelected
          };

        case NoResultsCell:
          // The placeholder's fixed height and its text are set here once, so OnBindViewHolder has
          // nothing to bind for it.
          int itemHeight = parent.Context.Resources.GetDimensionPixelSize(Resource.Dimension.common_selectable_item_no_results_height);
          View layout = inflater.Inflate(Resource.Layout.common_text_only_item, parent, false);
          layout.Clickable = false;
          layout.FindViewById<TextView>(Resource.Id.common_item_text_view).Text = Strings.NoResultsFound;
          layout.LayoutParameters.Height = itemHeight;
          return new GenericViewHolder<string>(layout);
      }

      return null;
    }


    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      // Only assignee holders are bound. Skipping the placeholder holder also keeps this from
      // indexing into an empty or null list.
      if (holder is AssigneesListItemHolder assigneeHolder)
      {
        assigneeHolder.Setup(assignees[position]);
      }
    }

    /// <summary>
    /// The caller's list reference is stored as is. NotifyDataSetChanged rebinds every row instead
    /// of computing a diff.
    /// </summary>
    public void SetAssignees(List<CaseAssigneeItemViewModel> assignees)
    {
      this.assignees = assignees;
      NotifyDataSetChanged();
    }
  }
}
