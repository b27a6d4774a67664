/*
 * Token request body; null properties are left out of the JSON, so password grants omit
 * refreshToken and refresh grants omit username and password.
 */
using Newtonsoft.Json;

namespace Jalvenex.Shared.Auth
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class AuthModel
    {
        [JsonProperty("grantType")]
        public string GrantType { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }
    }
}
