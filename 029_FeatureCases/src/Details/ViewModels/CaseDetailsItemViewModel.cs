/*
 * Models one row of a case details list: a property row, or a section header when Property is
 * null, whose text comes from Extra.
 */
using PlatformSDK.Core.Interfaces;

namespace Feature.Cases.Details.ViewModels
{
    public class CaseDetailsItemViewModel
    {
        public Property Property { get; set; }
        public object Extra { get; set; }

        public bool IsSection
        {
            get
            {
                return Property == null;
            }
        }

        /// <summary>
        /// Property rows yield Property.Data as text and section rows yield Extra, so a section row
        /// needs a non-null Extra.
        /// </summary>
        public override string ToString()
        {
            if (!IsSection)
            {
                return Property.Data.ToString();
            }
            return Extra.ToString();
        }

    }
}
