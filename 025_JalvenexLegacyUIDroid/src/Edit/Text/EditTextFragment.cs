/*
 * Shows a title and body read-only and lets the user edit them in an action mode, returning the
 * new values through onSuccess. The edit menu item appears only when at least one field is
 * editable. Choosing it starts the action mode, enables the editable fields and opens the keyboard
 * on the body. Ending the action mode disables the fields again, then decides from
 * shouldSaveChanges and from whether the text differs from the originals whether to save and
 * close, ask for confirmation, just close, or stay. The fragment leaves by popping the parent back
 * stack.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Jalvenex.Shared;
using PlatformSDK.Droid.Extensions;
using static AndroidX.AppCompat.App.AlertDialog;
using static _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.Edit.Text
{
    public class EditTextFragment : Fragment, ActionMode.ICallback
    {
        private readonly string title;
        private readonly string body;
        private readonly bool titleIsEditable;
        private readonly bool bodyIsEditable;
        private readonly Action<string, string> onSuccess;

        private EditText titleTextView;
        private EditText bodyTextView;
        private ActionMode actionMode;

        /// <summary>
        /// True only when the apply item ended the action mode. It is reset each time editing
        /// starts, so closing the action mode any other way counts as not applying.
        /// </summary>
        private bool shouldSaveChanges;

        private bool ViewOnly => !titleIsEditable && !bodyIsEditable;
        /// <summary>
        /// Compares the current field text with the values passed to the constructor; for example,
        /// a body changed from "a" to "ab" and back to "a" counts as unchanged.
        /// </summary>
        private bool DataChanged => titleTextView.Text != title || bodyTextView.Text != body;

        /// <summary>
        /// Leaves every field at its default value: no text, nothing editable and no callback.
        /// </summary>
        public EditTextFragment() { }
        public EditTextFragment(string title, string body, bool titleIsEditable = false, bool bodyIsEditable = false, Action<string, string> onSuccess = null)
        {
            this.title = title;
            this.body = body;
            this.titleIsEditable = titleIsEditable;
            this.bodyIsEditable = bodyIsEditable;
            this.onSuccess = onSuccess;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Layout.edit_text_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            HasOptionsMenu = true;

            titleTextView = view.FindViewById<EditText>(Resource.Id.edit_text_title_text_view);
            titleTextView.Text = title;
            // Fields stay disabled until the edit item starts the action mode.
            titleTextView.Enabled = false;
            titleTextView.Hint = string.Format(Strings.edit_text_title_placeholder, title);

            bodyTextView = view.FindViewById<EditText>(Resource.Id.edit_text_body_text_view);
            bodyTextView.Text = body;
            bodyTextView.Enabled = false;
            bodyTextView.Hint = string.Format(bodyIsEditable ? Strings.edit_text_body_placeholder : Strings.edit_text_body_non_editable_placeholder, title);
        }

        public override void OnResume()
        {
            base.OnResume();
            this.TrackScreen("EditText");
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            this.TrackScreenClosed();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Removes any items already in the menu before this fragment adds its own.
            if (menu != null && menu.HasVisibleItems)
            {
                menu.Clear();
            }

            base.OnCreateOptionsMenu(menu, inflater);
            if (!ViewOnly)
            {
                inflater.Inflate(Menu.edit_text_menu, menu);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.edit_text_edit_menu_item)
            {
                actionMode = Activity.StartActionMode(this);
                actionMode.Title = string.Format(Strings.edit_text_action_mode_title, title);

                // Reset here so that an earlier apply cannot carry over into this editing session.
                shouldSaveChanges = false;
                titleTextView.Enabled = titleIsEditable;
                bodyTextView.Enabled = bodyIsEditable;
                SetFocusedWithKeyboard(bodyTextView, true);
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            mode.MenuInflater.Inflate(Menu.edit_text_action_mode_menu, menu);
            return true;
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            return true;
        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            if (item.ItemId == Resource.Id.edit_text_action_mode_apply_menu_item)
            {
                // Set before Finish so that OnDestroyActionMode sees it.
                shouldSaveChanges = true;
                actionMode.Finish();
                return true;
            }
            return false;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            InvalidateInputs();

            // There are four outcomes. Changed and applied saves and closes. Changed but dismissed
            // asks the user. Unchanged and applied just closes. Unchanged and dismissed stays on
            // screen, read-only.
            if (DataChanged)
            {
                if (shouldSaveChanges)
                {
                    SaveChanges();
                }
                else
                {
                    ShowConfirmation();
                }
            }
            else if (shouldSaveChanges)
            {
                ParentFragmentManager.PopBackStack();
            }

            // Clearing the reference lets the next edit start a fresh action mode.
            if (actionMode != null)
            {
                actionMode.Dispose();
                actionMode = null;
            }
        }

        private void ShowConfirmation()
        {
            // The dialog cannot be cancelled, so the user has to either discard or save.
            new Builder(Activity)
                .SetMessage(string.Format(Strings.edit_text_confirmation_message, title))
                .SetCancelable(false)
                .SetNegativeButton(Strings.edit_text_confirmation_discard, (sender, args) => DiscardChanges())
                .SetPositiveButton(Strings.edit_text_confirmation_save, (sender, args) => SaveChanges())
                .Show();
        }

        private void SaveChanges()
        {
            // onSuccess runs only when something changed, but the fragment closes either way.
            if (DataChanged)
            {
                onSuccess?.Invoke(titleTextView.Text, bodyTextView.Text);
            }
            ParentFragmentManager.PopBackStack();
        }

        /// <summary>
        /// Restores the original text and keeps the fragment open in its read-only state.
        /// </summary>
        private void DiscardChanges()
        {
            if (DataChanged)
            {
                titleTextView.Text = title;
                bodyTextView.Text = body;
            }
        }

        private void InvalidateInputs()
        {
            titleTextView.Enabled = false;
            bodyTextView.Enabled = false;
            SetFocusedWithKeyboard(titleTextView, false);
            SetFocusedWithKeyboard(bodyTextView, false);
        }

        [ExcludeFromCodeCoverage]
        private void SetFocusedWithKeyboard(View view, bool focused)
        {
            // Showing or hiding the keyboard goes through the activity's input method service;
            // hiding uses the view's window token.
            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            if (focused)
            {
                view.RequestFocus();
                inputMethodManager.ShowSoftInput(view, Android.Views.InputMethods.ShowFlags.Implicit);
            }
            else
            {
                view.ClearFocus();
                inputMethodManager.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }
        }
    }
}
