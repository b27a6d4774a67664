/*
 * Holds a case details response: the item rows, plus editable and closed flags from which
 * CanBeClosed is derived.
 */
using System.Collections.Generic;

using PlatformSDK.Core;
using PlatformSDK.Core.Utils;
using PlatformSDK.Core.Refactor;

namespace Feature.Cases.Details.ViewModels
{
    public class CaseDetailsResponseViewModel
    {
        public bool IsEditable { get; set; }
        public bool IsClosed { get; set; }
        public List<CaseDetailsItemViewModel> Properties { get; set; }
        /// <summary>
        /// True only when the case is editable and not closed; for example, IsEditable true with
        /// IsClosed true gives false.
        /// </summary>
        public bool CanBeClosed
        {
            get
            {
                return IsEditable && !IsClosed;
            }
        }
    }
}
