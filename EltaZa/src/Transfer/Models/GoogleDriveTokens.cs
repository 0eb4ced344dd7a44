using Newtonsoft.Json;

namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Represents the data structure for Google Drive Api response.
    /// </summary>
    public class GoogleDriveTokens
    {
        /// <summary>
        /// Gets or sets the access token used for authenticating API requests.
        /// This token is valid for a limited time and is required to access Google Drive resources.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Gets or sets the refresh token which can be exchanged for a new access token when the current access token expires.
        /// This allows the application to maintain access without requiring the user to re-authenticate.
        /// </summary>
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// Gets or sets the type of token issued. This is often "Bearer", indicating that the token can be used in the Authorization
        /// header for accessing resources.
        /// </summary>
        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Gets or sets the scope of permissions granted by this token.
        /// Scopes specify the set of resources that the application can access, such as managing the user's Google Drive.
        /// </summary>
        [JsonProperty("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Gets or sets the duration (in seconds) for which the access token is valid.
        /// After this period, the token expires and needs to be refreshed using the refresh token.
        /// </summary>
        [JsonProperty("expires_in")]
        public long? ExpiresIn { get; set; }

        /// <summary>
        /// Gets or sets the local DateTime when the token was issued.
        /// This is useful for tracking token lifecycle and determining when to refresh.
        /// </summary>
        public DateTime Issued { get; set; }

        /// <summary>
        /// Gets or sets the UTC DateTime when the token was issued.
        /// Using UTC time ensures consistency across different time zones.
        /// </summary>
        public DateTime IssuedUtc { get; set; }
    }
}
