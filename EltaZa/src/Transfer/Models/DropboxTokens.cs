using Newtonsoft.Json;

namespace EltaZa.Transfer.Models
{

    /// <summary>
    /// Represents the OAuth 2.0 tokens returned by Dropbox token endpoint.
    /// </summary>
    public class DropboxTokens
    {
        /// <summary>
        /// The access token used to authenticate API requests to Dropbox.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// The refresh token used to obtain a new access token when the current one expires.
        /// </summary>
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }
        /// <summary>
        /// Not an OAuth field; matched by its own property name so it can be stored alongside the
        /// tokens in the same JSON.
        /// </summary>
        [JsonProperty("FileStorageRootPath")]
        public string FileStorageRootPath { get; set; }
    }
}
