/*
 * Describes a comment-stream channel in two shapes: Channel, read from JSON with its type as an
 * enum name, and ChannelRealm, a Realm object that keeps the same fields with the type as a plain
 * int. FromModel and ToModel copy the four fields each way.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Realms;
using Feature.CommentsStream.Filter.Serializable;

namespace Feature.CommentsStream.Filter.Serializable
{
	public class Channel
	{
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "id")]
		public long Id { get; set; }

		[JsonProperty(PropertyName = "type")]
		[JsonConverter(typeof(StringEnumConverter))]
		public ProjectType ChannelType { get; set; }

		[JsonIgnore]
		public List.Serializable.DataType DataType => (List.Serializable.DataType)ChannelType;

		/// <summary>
		/// Defaults to true, so a channel read without this field starts selected.
		/// </summary>
		public bool Selected { get; set; } = true;
	}
}

namespace Feature.CommentsStream.Filter.Serializable
{
	[Preserve(true, false)]
    public class ChannelRealm : RealmObject
    {
		public string Name { get; set; }

		public long Id { get; set; }

		public int ChannelType { get; set; }

		public bool Selected { get; set; } = true;

		public static ChannelRealm FromModel(Channel model)
		{
		    return new ChannelRealm
		    {
		        Name = model.Name,
		        Id = model.Id,
		        ChannelType = (int)model.ChannelType,
		        Selected = model.Selected,
		    };
		}

		public Channel ToModel()
		{
		    return new Channel()
		    {
		        Name = Name,
		        Id = Id,
		        ChannelType = (ProjectType)ChannelType,
		        Selected = Selected
		    };
		}
    }
}
