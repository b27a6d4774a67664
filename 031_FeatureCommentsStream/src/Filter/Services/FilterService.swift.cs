using System.Threading.Tasks;
using Feature.CommentsStream.Filter.Serializable;
using Flurl;
using Flurl.Http;

namespace Feature.CommentsStream.Filter.Services
{
    /// <summary>
    /// Service protocol used for fetching filters data
    /// </summary>
    public interface FilterService
    {
        /// <summary>
        /// The result may be null, which leaves merging with nothing to save.
        /// </summary>
        Task<FiltersConfiguration> GetFilterConfigurationAsync();
    }
}
