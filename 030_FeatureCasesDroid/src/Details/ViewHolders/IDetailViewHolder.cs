/*
 * Contract for detail rows: expose their Property and bind a case detail.
 */
namespace Feature.Cases.Droid.Details.ViewHolders
{
    using Feature.Cases.Details.ViewModels;

    public interface IDetailViewHolder
    {
        Property Property { get; }

        void Setup(CaseDetailsItemViewModel caseDetail);
    }
}
