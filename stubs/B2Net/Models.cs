// Stand-in for B2Net.Models (bucket, file, list and upload-part records) of the B2Net library; see
// B2Client.cs for the local folder that plays the account.

namespace B2Net.Models
{
    public enum BucketTypes
    {
        allPublic,
        allPrivate
    }

    public class B2Bucket
    {
        public string BucketId { get; set; }
        public string BucketName { get; set; }
        public BucketTypes BucketType { get; set; }
    }

    public class B2File
    {
        public string FileId { get; set; }
        public string FileName { get; set; }
        public string BucketId { get; set; }
        public string Action { get; set; } = "upload";
        public string ContentSHA1 { get; set; }
        public long? ContentLength { get; set; }
        public long? UploadTimestamp { get; set; }
        public Stream FileData { get; set; }
    }

    public class B2FileList
    {
        public List<B2File> Files { get; set; }
        public string NextFileName { get; set; }
        public string NextFileId { get; set; }
    }

    public class B2UploadPartUrl
    {
        public string FileId { get; set; }
        public string UploadUrl { get; set; }
    }

    public class B2UploadPart
    {
        public string FileId { get; set; }
        public int PartNumber { get; set; }
        public long ContentLength { get; set; }
        public string ContentSHA1 { get; set; }
    }
}
