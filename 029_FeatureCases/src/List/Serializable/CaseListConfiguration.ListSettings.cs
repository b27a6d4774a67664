/*
 * Part of the case list settings: page sizes, a case-creation switch, a refresh timestamp and date
 * options. The page sizes are private fields with read-only properties, so outside code can read
 * them but only code inside the class can change them.
 */
using Feature.Cases.List.Serializable;
using Feature.Cases.Permissions;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.Serializable
{
    public partial class CaseListConfiguration
    {
        #region Constants
        /// <summary>
        /// Values used until something inside the class replaces them: 25 items for each later page
        /// and 50 for the first page after launch.
        /// </summary>
        private const int kDefaultDaksaPageSize = 25;
        private const int kDefaultDaksaOnLaunchPageSize = 50;
        #endregion

        #region Properties
        /// <summary>
        /// Mirrors the CanCreateCase field on every read, so the two values can never disagree.
        /// </summary>
        public bool IsCaseCreationEnabled => this.CanCreateCase;
        public int DaksaPageSize => this.daksaPageSize;
        public int DaksaOnLaunchPageSize => this.daksaOnLaunchPageSize;
        /// <summary>
        /// Defaults to true on every new instance.
        /// </summary>
        public bool RectifyServerDate { get; set; } = true;
        /// <summary>
        /// Null until set; nothing else here gives it a value.
        /// </summary>
        public string DefaultCaseStatusValue { get; set; }
        #endregion

        #region Instance data
        public bool CanCreateCase;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        public DateTime LastCasesRefreshTime;
        private int daksaPageSize = CaseListConfiguration.kDefaultDaksaPageSize;
        private int daksaOnLaunchPageSize = CaseListConfiguration.kDefaultDaksaOnLaunchPageSize;
        #endregion
    }
}
