using EltaZa.Transfer.Enums;


namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Provider-neutral listing entry, so items from FTP, Dropbox, Google Drive and OneDrive share
    /// one shape.
    /// </summary>
    public class TransferItem
    {

        /// <summary>
        /// The name of the file or directory.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The full path of the item within the cloud provider.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Indicates whether the item is a file or directory.
        /// </summary>
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// The size of the item in bytes.
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// The last modified timestamp of the item.
        /// </summary>
        public DateTime ModifiedTime { get; set; }

        /// <summary>
        /// The path of the item in present Cloud Provider. For keys must be assigned as empty
        /// </summary>
        public string Key { get; set; }


    }
}
