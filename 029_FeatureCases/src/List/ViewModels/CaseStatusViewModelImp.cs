/*
 * Immutable row for one case status: label, server value as a string, position and case count, all
 * set once by the four-argument constructor.
 */
using System.Collections.Generic;
using Feature.Cases.List.Serializable;
using Feature.Cases.Infrastructure;
using PlatformSDK.Core.DummyData;
using System;

namespace Feature.Cases.List.ViewModels
{
    public class CaseStatusViewModelImp : CaseStatusViewModel
    {
        /// <summary>
        /// These internal fields use the same names (displayName, value, index, numCases) that
        /// StatusesDataSourceMock gives its dummy data behaviours for this type.
        /// </summary>
        internal readonly String displayName;
        internal readonly String value;
        internal readonly int index;
        internal readonly int numCases;
        
        public string DisplayName => displayName;

        public string ServerValue => value;

        public int Index => index;
        
        public int NumCases => numCases;

        /// <summary>
        /// Leaves every field null or zero.
        /// </summary>
        public CaseStatusViewModelImp() { }
        
        public CaseStatusViewModelImp(int i, int count, string name, string serverValue)
        {
            this.displayName = name;
            this.value = serverValue;
            this.index = i;
            this.numCases = count;
        }
    }
}
