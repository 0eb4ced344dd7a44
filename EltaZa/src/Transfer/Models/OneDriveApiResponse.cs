using System.Text.Json.Serialization;

namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Represents a one drive api response.
    /// </summary>
    public class OneDriveApiResponse
    {
        /// <summary>
        /// Gets or sets the items in this page of results.
        /// </summary>
        [JsonPropertyName("value")]
        public List<OneDriveApiItem> Value { get; set; }

        /// <summary>
        /// Gets or sets the OData link to the next page (if present).
        /// </summary>
        [JsonPropertyName("@odata.nextLink")]
        public string NextLink { get; set; }
    }

    /// <summary>
    /// Represents a OneDrive file or folder returned by MS Graph RestApi.
    /// </summary>
    public class OneDriveApiItem
    {
        /// <summary>
        /// Explicit parameterless constructor so serializers can create the item before filling its
        /// properties.
        /// </summary>
        public OneDriveApiItem()
        {
        }

        /// <summary>
        /// The display name of the item.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// If present, indicates that this item is a folder.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("folder")]
        public object Folder { get; set; }

        /// <summary>
        /// If present, indicates that this item is a file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("file")]
        public object File { get; set; }

        /// <summary>
        /// The size of the item in bytes (for files).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("size")]
        public long? Size { get; set; }

        /// <summary>
        /// The last modified timestamp of the item.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lastModifiedDateTime")]
        public DateTime? LastModifiedDateTime { get; set; }
    }
}
