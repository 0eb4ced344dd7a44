using Newtonsoft.Json;


namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Represents the OAuth 2.0 tokens received from Microsoft identity platform after a successful sign-in.
    /// </summary>
    public class OneDriveTokens
    {
        /// <summary>
        /// Gets or sets the type of token issued (e.g. "Bearer").
        /// </summary>
        [JsonProperty("token_type")]
        public string token_type { get; set; }

        /// <summary>
        /// Gets or sets the scopes granted with this access token.
        /// </summary>
        [JsonProperty("scope")]
        public string scope { get; set; }

        /// <summary>
        /// Gets or sets the number of seconds until the access token expires.
        /// </summary>
        [JsonProperty("expires_in")]
        public int expires_in { get; set; }

        /// <summary>
        /// Gets or sets the extended expiration time in seconds (if applicable).
        /// </summary>
        [JsonProperty("ext_expires_in")]
        public int ext_expires_in { get; set; }

        /// <summary>
        /// Gets or sets the access token used to call Microsoft Graph API.
        /// </summary>
        [JsonProperty("access_token")]
        public string access_token { get; set; }
        /// <summary>
        /// Gets or sets the refresh token used to obtain new access tokens when the current one expires.
        /// </summary>
        [JsonProperty("refresh_token")]
        public string refresh_token { get; set; }
    }
}
