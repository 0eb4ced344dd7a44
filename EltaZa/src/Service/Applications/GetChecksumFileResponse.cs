using EltaZa.Service.Base;

namespace EltaZa.Service.Applications
{
    /// <summary>
    /// MD5 of a file on the vendor's storage, as the server computes it.
    /// </summary>
    public class GetChecksumFileResponse : BaseResponse
    {
        public GetChecksumFileData? Data { get; set; }
    }

    public class GetChecksumFileData
    {
        public string Checksum { get; set; } = string.Empty;
    }
}
