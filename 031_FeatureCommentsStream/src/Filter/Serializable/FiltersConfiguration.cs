/*
 * Holds the filter options payload: the project list under JSON key "sources" and the channel list
 * under "channels".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Feature.CommentsStream.Filter.Serializable
{
	public class FiltersConfiguration
	{
		[JsonProperty(PropertyName = "sources")]
		public List<Project> Projects { get; set; }

		[JsonProperty(PropertyName = "channels")]
		public List<Channel> Channels { get; set; }
	}
}
