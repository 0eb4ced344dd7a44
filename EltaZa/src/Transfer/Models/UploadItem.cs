using SelbeRio.Backup.Models;

namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Represents an item to be uploaded to a cloud provider, including metadata and encryption details.
    /// </summary>
    public class UploadItem
    {
        /// <summary>
        /// Gets or sets the list of file backup details associated with this upload item.
        /// </summary>
        public List<FileBackupDetails> FileBackupDetailsList { get; set; }

        /// <summary>
        /// Gets or sets the destination ID where the upload item will be stored.
        /// </summary>
        public string DestinationId { get; set; } = string.Empty;
        /// <summary>
        /// Gets or sets the static tokens used for encryption during the upload process.
        /// </summary>
        public string StaticToken { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the base URL of the API where the upload item will be sent.
        /// </summary>
        public string ApiBaseUrl { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the key used for encryption during the upload process.
        /// </summary>
        public byte[] AesKey { get; set; }

        /// <summary>
        /// Starts at 1 so an item that is never configured still makes one attempt.
        /// </summary>
        private byte _retryAttempt = 1;
        /// <summary>
        /// Gets or sets the retry attempt count for the upload process; minimum is 1 and maximum is 5.
        /// </summary>
        public byte RetryAttempt
        {
            get { return _retryAttempt; }
            // Out-of-range values are reset to 1 rather than clamped, so 0 and 9 both become 1,
            // not 1 and 5.
            set { _retryAttempt = value < 1 || value > 5 ? (byte)1 : value; }
        }
        /// <summary>
        /// Gets or sets the size of the chunks to be used for uploading; default is 65536 bytes.
        /// </summary>

        public int ChunkSize { get; set; } = 65536;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool IsVerifying { get; set; }
    }

}
