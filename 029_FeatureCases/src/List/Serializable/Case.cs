/*
 * Describes one case as read from the JSON case list, with each property bound to its JSON key by
 * a JsonProperty attribute for Newtonsoft.Json. CasesResponse carries a list of these, and
 * CaseSummaryViewModelImp builds a list row from Id, Title, Description and Created.
 */
using PlatformSDK.Core.Serialization;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class Case
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("groupId")]
        public int GroupId { get; set; }

        [JsonProperty("creatorId")]
        public int CreatorId { get; set; }

        /// <summary>
        /// Nullable, so a null or absent owner in the JSON gives null rather than zero.
        /// </summary>
        [JsonProperty("ownerId")]
        public int? OwnerId { get; set; }

        [JsonProperty("source")]
        public int Source { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("priority")]
        public int Priority { get; set; }

        /// <summary>
        /// Typed as object, so the value is kept in whatever form Newtonsoft.Json produces for it,
        /// with no conversion to a fixed type.
        /// </summary>
        [JsonProperty("projectid")]
        public object Projectid { get; set; }

        [JsonProperty("recordid")]
        public object Recordid { get; set; }

        [JsonProperty("panelistId")]
        public object PanelistId { get; set; }

        /// <summary>
        /// Not nullable, unlike Closed, so an absent created value leaves the default
        /// DateTimeOffset.
        /// </summary>
        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("closed")]
        public DateTimeOffset? Closed { get; set; }

        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Not bound to JSON. It prefixes the id only when the id is positive: Id 42 and Title
        /// "Printer" give "#42:Printer", while Id 0 gives just "Printer".
        /// </summary>
        public string FormatTitle => Id > 0 ? $"#{Id}:{Title}" : Title;


        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Read through MinDateTimeOffsetConverter instead of the default date handling, as are the
        /// two elapsed fields below.
        /// </summary>
        [JsonProperty("elapsedOpenTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset? ElapsedOpenTime { get; set; }

        [JsonProperty("elapsedHoldTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset? ElapsedHoldTime { get; set; }

        [JsonProperty("elapsedUpdatedTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset ElapsedUpdatedTime { get; set; }

        [JsonProperty("duplicateCaseIds")]
        public int[] DuplicateCaseIds { get; set; }

        [JsonProperty("viewed")]
        public bool Viewed { get; set; }

        [JsonProperty("orgId")]
        public int? OrgId { get; set; }
    }
}
