/*
 * Wraps the array of conditions under the "criterion" key.
 */
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class CriterionCollection
    {
        [JsonProperty("criterion")]
        public Criterion[] Criterion { get; set; }
    }
}
