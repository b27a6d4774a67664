/*
 * Lets the user pick a case assignee by pushing an assignee-list fragment from
 * CasesResourcesIntegrator onto the activity's back stack. The current owner's id is read from the
 * property's UserDto. When the list reports a different assignee, the property is rewritten with a
 * new UserDto, flagged as changed and passed to onSuccess.
 */
using System;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.User.Serializable;

namespace Feature.Cases.Droid.Details.Editors
{
    public class AssigneeEditor : PropertyEditor
    {
        #region Constants
        
        /// <summary>
        /// Owner id passed to the list when the property holds no UserDto (null Data or another
        /// type), so the list gets no real owner id.
        /// </summary>
        static readonly long UnassignedId = -1;
        #endregion

        #region Derivatives

        readonly FragmentActivity activity;
        readonly long caseId;

        #endregion

        #region Constructors

        public AssigneeEditor(FragmentActivity activity, long caseId)
        {
            this.activity = activity;
            this.caseId = caseId;
        }

        #endregion

        #region Overrides

        public void SetOptions(List<ValueTuple<long, string>> options)
        {
        }

        public void BeginEdit(Property property, Action<Property> onSuccess)
        {
            // Only Assign properties are handled; any other command aspect returns without UI, and
            // onSuccess is never called.
            if (property.Info.CommandAspect != CommandAspect.Assign)
                return;

            var user = property.Data as UserDto;

            var ownerId = user?.Id ?? UnassignedId;
            var fragment = CasesResourcesIntegrator.Instance.BuildAssigneesListFragment(caseId, ownerId, assignee => 
            {                   
                // Picking the person who already owns the case does nothing: DataChanged is left
                // as it was and onSuccess is not called. For example, owner 42 and choice 42
                // return here.
                if (ownerId == assignee.Id)
                    return;
                
                property.DataChanged = true;
                property.Data = new UserDto {Id = assignee.Id, DisplayName = assignee.Name, Email = assignee.Email};
                onSuccess?.Invoke(property);
            });

            // Add rather than Replace keeps the current screen underneath, and AddToBackStack lets
            // Back remove the list.
            activity.SupportFragmentManager
                .BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Add(CasesResourcesIntegrator.Instance.id_common_fragment_container, fragment)
                .AddToBackStack(null)
                .Commit();
        }
        #endregion
    }
}
