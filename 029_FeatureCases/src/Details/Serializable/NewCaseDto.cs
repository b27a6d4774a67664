/*
 * Forms the body sent when a case is created. The create-case view model fills it from its form.
 */
using Newtonsoft.Json;
using System;

namespace Feature.Cases.Details.Serializable
{
    public class NewCaseDto
    {
        /// <summary>
        /// Null when no assignee was picked, as userInfo returns it. Null members are still
        /// written, as JSON null.
        /// </summary>
        [JsonProperty("ownerId")]
        public long? OwnerId { get; set; }

        /// <summary>
        /// The create-case view model sets this to null.
        /// </summary>
        [JsonProperty("notifiedUsersList")]
        public long[] NotifiedUsersList { get; set; }

        /// <summary>
        /// The Value of the chosen priority option.
        /// </summary>
        [JsonProperty("priority")]
        public long Priority { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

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
    }
}
