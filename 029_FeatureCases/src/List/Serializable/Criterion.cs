/*
 * One filter condition in the case list request; CaseListServiceImp sends current_status, Equal
 * and a status value.
 */
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class Criterion
    {
        [JsonProperty("dbHeading")]
        public string DbHeading { get; set; }

        [JsonProperty("expression")]
        public string Expression { get; set; }

        [JsonProperty("value")]
        public int Value { get; set; }
    }
}
