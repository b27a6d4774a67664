/*
 * Binds a flat list of case detail items to a RecyclerView, mixing section headers with property
 * rows. GetItemViewType gives sections the reserved type 100 and other items the numeric value of
 * their property's ViewAspect. OnCreateViewHolder reverses that mapping to inflate the matching
 * layout and holder. Either SetData overload replaces the whole list and redraws every row.
 */
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Droid.Details.ViewHolders;

namespace Feature.Cases.Droid.Details
{
    public class CaseDetailsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The section check runs first in OnCreateViewHolder, so a ViewAspect whose value is 100
        /// would be inflated as a section header.
        /// </summary>
        const int sectionHeaderViewType = 100;

        List<CaseDetailsItemViewModel> properties = null;
        readonly Action<IDetailViewHolder> onClick;

        /// <summary>
        /// Before any SetData call the list is null and the adapter reports zero rows, so the
        /// indexers below run only once data is set.
        /// </summary>
        public override int ItemCount => properties?.Count ?? 0;

        /// <summary>
        /// The optional click callback goes to every property holder except the fallback one.
        /// </summary>
        public CaseDetailsAdapter(Action<IDetailViewHolder> onClick = null)
        {
            this.onClick = onClick;
        }

        public override int GetItemViewType(int position)
        {
            var item = this.properties[position];
            if (item.IsSection)
            {
                return sectionHeaderViewType;
            }
            else
            {
                return (int)item.Property.Info.ViewAspect;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            //section
            if (viewType == sectionHeaderViewType)
            {
                var section = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.case_details_section_view, parent, false);
                return new SectionViewHolder(section);
            }

            //normal
            var inflater = LayoutInflater.From(parent.Context);

            switch ((ViewAspect)viewType)
            {
                case ViewAspect.MultilineTextWithTitle:
                    var textarea = inflater.Inflate(Resource.Layout.case_details_multiline_view, parent, false);
                    return new MultilineTextViewHolder(textarea, onClick);
                case ViewAspect.SingleLineTextWithTextValue:
                    var shortText = inflater.Inflate(Resource.Layout.case_details_single_line_view, parent, false);
                    return new SingleLineTextViewHolder(shortText, onClick);
                case ViewAspect.SingleLineTextWithDateValue:
                    var date = inflater.Inflate(Resource.Layout.case_details_date_view, parent, false);
                    return new DateViewHolder(date, onClick);
                case ViewAspect.Assignee:
                    var assignee = inflater.Inflate(Resource.Layout.case_details_assignee_view, parent, false);
                    return new AssigneeViewHolder(assignee, onClick);
                case ViewAspect.Link:
                    var link = inflater.Inflate(Resource.Layout.case_details_link_view, parent, false);
                    return new LinkViewHolder(link, onClick);
                // Any ViewAspect without its own case falls back to the multiline layout with no
                // click handler.
                default:
                    var defaultView = inflater.Inflate(Resource.Layout.case_details_multiline_view, parent, false);
                    return new MultilineTextViewHolder(defaultView, null);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            //section
            var property = this.properties[position];
            // Section holders are bound directly; holders that are neither sections nor
            // IDetailViewHolder are left unbound.
            if (holder is SectionViewHolder section)
            {
                section.Setup(property);
                return;
            }

            //normal
            var viewHolder = holder as IDetailViewHolder;

            if (viewHolder == null)
                return;

            viewHolder.Setup(property);
        }

        public void SetData(CaseDetailsResponseViewModel details)
        {
            // The adapter keeps the view model's list reference rather than a copy.
            this.properties = details.Properties;
            NotifyDataSetChanged();
        }

        public void SetData(List<CaseDetailsItemViewModel> properties)
        {
            this.properties = properties;
            NotifyDataSetChanged();
        }
    }
}
