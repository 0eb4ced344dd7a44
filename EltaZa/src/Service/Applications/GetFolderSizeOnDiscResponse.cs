using System;
using EltaZa.Service.Base;

namespace EltaZa.Service.Applications
{
    /// <summary>
    /// Used size of a storage folder on the server's disc, with the service limits it is
    /// checked against.
    /// </summary>
    public class GetFolderSizeOnDiscResponse : BaseResponse
    {
        public GetFolderSizeOnDiscData? Data { get; set; }
    }

    public class GetFolderSizeOnDiscData
    {
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// In megabytes.
        /// </summary>
        public long MaximumUploadSpace { get; set; }
        /// <summary>
        /// In bytes.
        /// </summary>
        public long DirectorySizeOnDisc { get; set; }
    }
}
