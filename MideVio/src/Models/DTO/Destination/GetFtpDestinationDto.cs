using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Destination;

/// <summary>
/// The vendor's FTP storage; the upload limit is read back only through GetMaximumUploadSpace.
/// </summary>
public class GetFtpDestinationDto : BaseDto
{
    public required string DestinationId { get; set; }
    public required string Address { get; set; }
    public int ServicePortNumber { get; set; }
    public required string Username { get; set; }
    public required string Password { get; set; }
    public string? FileStorageRootPath { get; set; }

    private string? _maximumUploadSpace;
    public string? MaximumUploadSpace { set => _maximumUploadSpace = value; }

    /// <summary>
    /// The upload limit in megabytes.
    /// </summary>
    public async Task<string?> GetMaximumUploadSpace() => await DecryptRsa(ServiceTypeKeys.Backup, _maximumUploadSpace);
}
