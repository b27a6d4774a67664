/*
 * Json.NET converter for DateTimeOffset and nullable DateTimeOffset. It parses ISO date strings,
 * treating those without zone information as UTC, and turns a JSON null into
 * DateTimeOffset.MinValue.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PlatformSDK.Core.Serialization
{
    public class MinDateTimeOffsetConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Nullable targets also get MinValue for a JSON null, never a null result.
        /// </summary>
        public override bool CanConvert(Type objectType) =>
			objectType == typeof(DateTimeOffset) || 
			objectType == typeof(DateTimeOffset?);        
        
		public MinDateTimeOffsetConverter()
        {
            DateTimeStyles = DateTimeStyles.AssumeUniversal;
        }

        /// <summary>
        /// When the JSON token is null, MinValue is returned; otherwise the token is parsed.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            reader.TokenType == JsonToken.Null
                ? DateTimeOffset.MinValue
                : base.ReadJson(reader, objectType, existingValue, serializer);
    }
}
