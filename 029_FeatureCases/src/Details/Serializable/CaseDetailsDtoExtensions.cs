/*
 * Returns the requested update type only for an editable case. A case with IsEditable false yields
 * None, which IsViewOnly treats as view-only.
 */
using System;

namespace Feature.Cases.Details.Serializable
{
    public static class CaseDetailsDtoExtensions
    {
        public static CaseUpdateType GetUpdateType(this CaseDetailsDto detailsDto, CaseUpdateType requiredUpdateType)
        {
            if (!detailsDto.IsEditable)
                return CaseUpdateType.None;

            return requiredUpdateType;
        }
    }
}
