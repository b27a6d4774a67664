/*
 * Request body for a new case; it has no JsonProperty attributes, so a serializer uses the member
 * names exactly as written.
 */
using System;
using System.Collections.Generic;
namespace Feature.Cases.Details.Serializable
{
    public class NewCaseDto
    {
        public long Id;
        public int Status;
        public string Title;
        public string Description;
        public string ProjectId;
        public string RecordId;
        public int Priority;
        public long Assignee;
        /// <summary>
        /// This is the only property here; every other member is a field.
        /// </summary>
        public long AssignedGroupId { get; set; }
        public long PrimaryContactId;
        /// <summary>
        /// The extension lists start out empty, so they are never null unless someone assigns null.
        /// </summary>
        public List<Extension> Extensions = new List<Extension>();
        public List<ExtensionStringList> ExtensionStringList = new List<ExtensionStringList>();
        public List<ExtensionHierarchy> ExtensionHierarchy = new List<ExtensionHierarchy>();
    }
}
