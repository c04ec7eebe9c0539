/*
 * Maps a token reply's snake_case JSON keys onto C# properties when Newtonsoft.Json reads it.
 */
using Newtonsoft.Json;

namespace FixativeFront.Models
{
    class Token
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        [JsonProperty("token_type")]
        public string TokenType { get; set; }
        /// <summary>
        /// Holds the expiry as a whole number, as read from the JSON.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }
    }
}
