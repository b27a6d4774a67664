/*
 * Adapter that binds the view model's option strings to OptionHolder rows and raises
 * OnItemSelected with the tapped position.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Shared.ViewModels;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.LegacyUI.Droid.OptionSelection
{
    public class OptionSelectionRecyclerAdapter : RecyclerView.Adapter
    {
        OptionSelectionViewModel viewModel;
        /// <summary>
        /// A missing view model or options value reads as an empty array. ItemCount is then 0, and
        /// no row is created or bound before SetData.
        /// </summary>
        string[] Data => viewModel?.Options.Value ?? new string[] { };

        public override int ItemCount => Data?.Length ?? 0;

        public event EventHandler<int> OnItemSelected;

        void OnClick(int position)
        {
            if (OnItemSelected != null && Data != null)
            {
                OnItemSelected(this, position);
            }
        }

        public void SetData(OptionSelectionViewModel viewModel)
        {
            this.viewModel = viewModel;
            NotifyDataSetChanged();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is OptionHolder optionHolder)
            {
                // Binding only happens when ItemCount > 0, which requires a view model, so
                // viewModel is set here.
                optionHolder.Setup(Data[position], viewModel.IsSelected(position));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new OptionHolder(
                LayoutInflater
                    .From(parent.Context)
                    .Inflate(Resource.Layout.common_selectable_item, parent, false),
                    viewModel.AllowsMultipleSelection,
                    OnClick
            );
        }
    }
}
