/*
 * Maps the token endpoint's JSON reply into the AuthResponse value the app keeps, turning a
 * relative lifetime into an absolute expiry.
 */
using Newtonsoft.Json;
using NodaTime;
using System;

namespace Jalvenex.Shared.Auth
{
    public struct AuthResponse
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTimeOffset ExpirationDate { get; set; }
    }

    public class AuthResponseDTO
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty("tokenType")]
        public string TokenType { get; set; }

        [JsonProperty("expireTimeInMinutes")]
        public long ExpireTimeInMinutes { get; set; }
    }

    public static class AuthResponseDTOExtension
    {
        /// <summary>
        /// Expiry is computed from the clock at conversion time as a UTC DateTimeOffset, e.g.
        /// ExpireTimeInMinutes 60 at instant T gives T + 60 min; TokenType is dropped.
        /// </summary>
        public static AuthResponse ToAuthResponse(this AuthResponseDTO authResponseDTO, IClock clock)
        {
            return new AuthResponse
            {
                AccessToken = authResponseDTO.AccessToken,
                RefreshToken = authResponseDTO.RefreshToken,
                ExpirationDate = clock.GetCurrentInstant().Plus(Duration.FromMinutes(authResponseDTO.ExpireTimeInMinutes)).ToDateTimeOffset()
            };
        }
    }
}
