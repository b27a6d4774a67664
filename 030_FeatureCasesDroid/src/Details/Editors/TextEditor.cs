/*
 * Edits a property holding (title, body, hideTitle) text by pushing a text-edit fragment from
 * CasesResourcesIntegrator onto the activity's back stack. When the fragment returns a new title
 * and body, the property data is rebuilt with the original hideTitle flag, marked changed and
 * passed to onSuccess.
 */
using System;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Details.ViewModels;

namespace Feature.Cases.Droid.Details.Editors
{
    public class TextEditor : PropertyEditor
    {
        #region Derivatives

        readonly FragmentActivity activity;

        #endregion

        #region Constructors

        public TextEditor(FragmentActivity activity)
        {
            this.activity = activity;
        }

        #endregion

        #region Overrides

        public void SetOptions(List<ValueTuple<long, string>> options)
        {
        }

        public void BeginEdit(Property property, Action<Property> onSuccess)
        {
            // Only TextEdit properties open the editor; any other command aspect returns without
            // UI or callback.
            if (property.Info.CommandAspect != CommandAspect.TextEdit)
                return;

            var (title, body, hideTitle) = (Tuple<string, string, bool>) property.Data;
            var fragment = CasesResourcesIntegrator.Instance.BuildTextEditFragment(title, body, false, true, (newTitle, newBody) =>
            {
                // hideTitle comes from the captured original tuple because the fragment reports
                // only title and body. MultilineTextViewHolder reads the same three-item shape.
                property.Data = (newTitle, newBody, hideTitle).ToTuple();
                property.DataChanged = true;
                onSuccess?.Invoke(property);
            });

            // The fragment is added over the container and put on the back stack, so Back removes
            // the editor.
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
