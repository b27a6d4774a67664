/*
 * Edits a date property through the platform DatePickerDialog. BeginEdit stores the property and
 * callback in fields because the dialog reports back later through OnDateSelected. That handler
 * writes the picked date into the property as DateTime.ToBinary output, marks it changed and calls
 * onSuccess. Property.Data must be a Tuple<string, long?> of name and encoded date.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;
using Feature.Cases.Details.ViewModels;
using DateTime = System.DateTime;
using EventHandler = System.EventHandler;

namespace Feature.Cases.Droid.Details.Editors
{
    public class DateEditor : PropertyEditor
    {
        #region Derivatives

        readonly Context context;
        /// <summary>
        /// Set by BeginEdit and read by OnDateSelected; calling BeginEdit again overwrites both.
        /// </summary>
        Property property;
        Action<Property> onSuccess;

        #endregion

        #region Constructors

        public DateEditor(Context context)
        {
            this.context = context;
        }

        #endregion

        #region Overrides

        public void SetOptions(List<ValueTuple<long, string>> options) { }

        public void BeginEdit(Property property, Action<Property> onSuccess)
        {
            this.property = property;
            this.onSuccess = onSuccess;

            var (_, dateBinary) = (Tuple<string, long?>) property.Data; // (Name, Nullable<Data>)
            // With no stored date, the picker opens on today.
            var stored = dateBinary == null ? DateTime.Today : DateTime.FromBinary(dateBinary.Value);
            // Unspecified values are shown as stored, while UTC values are moved to local time so
            // the picker shows the local calendar day.
            var current = stored.Kind == DateTimeKind.Unspecified ? stored : stored.ToLocalTime();
            // DatePickerDialog months are zero-based, so a stored 5 March passes month 2.
            var picker = new DatePickerDialog(context, OnDateSelected, current.Year, current.Month - 1, current.Day);
            picker.Show();
        }

        void OnDateSelected(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            var (name, _) = (Tuple<string, long?>) property.Data; // (Name, Nullable<Data>)
            // The name is kept and only the encoded date is replaced, in the same tuple shape that
            // DateViewHolder decodes.
            property.Data = Tuple.Create(name, (long?) e.Date.ToBinary());
            property.DataChanged = true;
            onSuccess?.Invoke(property);
        }

        #endregion
    }
}
