/*
 * Case counts by status, stored with Realm and filled from JSON through the keys named below.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Realms;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
namespace Feature.Cases.List.Serializable
{
    [System.Serializable]
    public partial class CaseStatusCounts : RealmObject
    {
        /// <summary>
        /// A count that is missing from the JSON stays 0, so 0 can also mean the key was absent.
        /// </summary>
        [JsonProperty("notStarted")]
        public int NotStarted;
        /// <summary>
        /// The JSON key is "inprogress" in lowercase, unlike the camelCase keys used elsewhere in
        /// this class.
        /// </summary>
        [JsonProperty("inprogress")]
        public int InProgress;
        [JsonProperty("onHold")]
        public int OnHold;
        [JsonProperty("closed")]
        public int Closed;
        [JsonProperty("archived")]
        public int Archived;
    }
}
