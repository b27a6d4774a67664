/*
 * Represents one update operation. StringEnumConverter writes Operation as the enum member's name,
 * under the key "Operation" because no JsonProperty name is given. The operation's arguments go in
 * the "parameters" dictionary.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Details.Serializable
{
    public class CaseOperationDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public CaseUpdateType Operation { get; }

        [JsonProperty("parameters")]
        public IDictionary<string, string> Parametres { get; }

        public CaseOperationDto(CaseUpdateType operationType, IDictionary<string, string> parameters)
        {
            Operation = operationType;
            Parametres = parameters;
        }
    }
}
