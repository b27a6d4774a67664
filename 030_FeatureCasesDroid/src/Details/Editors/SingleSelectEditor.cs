/*
 * Edits a single-choice property by showing an option-selection fragment built by
 * CasesResourcesIntegrator and acting as that fragment's delegate. SetOptions must supply the (id,
 * text) list before BeginEdit, because both BeginEdit and OptionSelected index into it. BeginEdit
 * keeps the property and callback in fields. OptionSelected later leaves the fragment, writes the
 * chosen option back into the property's (Name, ID, Text) tuple, flags it changed and calls
 * onSuccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.Fragment.App;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Details.ViewModels;
using PlatformSDK.Core.OptionSelection;

namespace Feature.Cases.Droid.Details.Editors
{
    public class SingleSelectEditor : PropertyEditor, OptionSelectionDelegate<CaseUpdateType>
    {
        #region Derivatives

        readonly Fragment hostFragment;

        /// <summary>
        /// Positions here match the labels shown by the fragment, so a selected index maps straight
        /// back to its (id, text) pair.
        /// </summary>
        List<ValueTuple<long, string>> options;
        Property property;
        Action<Property> onSuccess;

        #endregion

        #region Constructors

        public SingleSelectEditor(Fragment context)
        {
            this.hostFragment = context;
        }

        public void SetOptions(List<ValueTuple<long, string>> options)
        {
            this.options = options;
        }

        #endregion

        #region Overrides

        public void BeginEdit(Property property, Action<Property> onSuccess)
        {
            this.property = property;
            this.onSuccess = onSuccess;

            var (name, currentId, currentText) = (Tuple<string, long, string>) property.Data; // (Name, ID, Text)
            // The current value is matched on both id and text. If no option matches, IndexOf
            // gives -1, and that value is passed as the preselection.
            var selected = options.IndexOf((currentId, currentText));

            hostFragment.Activity.SupportFragmentManager
                .BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Add(
                    CasesResourcesIntegrator.Instance.id_common_fragment_container,
                    CasesResourcesIntegrator.Instance.BuildOptionSelectionFragment(
                        property.Info.UpdateAspect, options.Select(o => o.Item2).ToArray(), false, name, new [] { selected }, this)
                )
                .AddToBackStack(null)
                .Commit();
        }

        public void OptionSelected(int index, CaseUpdateType key)
        {
            ((Android.App.Activity) hostFragment.Activity).OnBackPressed();

            // index must fall within options. For example, index 1 of [(10,"Low"),(20,"High")]
            // gives id 20 and text "High".
            var (id, text) = options[index];
            var (name, _, _) = (Tuple<string, long, string>) property.Data; // (Name, ID, Text)
            property.Data = Tuple.Create(name, id, text);
            property.DataChanged = true;
            onSuccess?.Invoke(property);
        }

        /// <summary>
        /// These two delegate callbacks leave the property untouched.
        /// </summary>
        public void OptionsSelected(int[] indices, CaseUpdateType key)
        {
        }

        public void Dismissed()
        {
        }

        #endregion
    }
}
