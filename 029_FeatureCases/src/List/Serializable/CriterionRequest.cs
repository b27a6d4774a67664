/*
 * The top-level body that CaseListServiceImp posts to filter cases.
 */
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class CriterionRequest
    {
        [JsonProperty("criterionCollection")]
        public CriterionCollection CriterionCollection { get; set; }
    }
}
