// Stand-in for Google.Apis.Drive.v3.Data (File, FileList, About) of the Google.Apis.Drive.v3 library;
// see DriveService.cs for the local folder that plays the Drive account.

namespace Google.Apis.Drive.v3.Data
{
    public class File
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string MimeType { get; set; }
        public IList<string> Parents { get; set; }
        public long? Size { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public bool? Trashed { get; set; }
        public string Md5Checksum { get; set; }
    }

    public class FileList
    {
        public IList<File> Files { get; set; }
        public string NextPageToken { get; set; }
    }

    public class About
    {
        public StorageQuotaData StorageQuota { get; set; }

        public class StorageQuotaData
        {
            public long? Limit { get; set; }
            public long? Usage { get; set; }
        }
    }
}
