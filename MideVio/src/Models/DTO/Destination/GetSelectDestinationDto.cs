using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Destination;

/// <summary>
/// A storage with everything needed to open a transfer to it; FreeSpace (megabytes) is filled by
/// the screens that show it.
/// </summary>
public class GetSelectDestinationDto : BaseDto
{
    public required string DestinationId { get; set; }
    public required string Type { get; set; }
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? AccessKey { get; set; }
    public string? SecretKey { get; set; }
    public string? Endpoint { get; set; }
    public string? AccessToken { get; set; }
    public string? TokenType { get; set; }
    public int ExpiresIn { get; set; }
    public string? RefreshToken { get; set; }
    public string? Scope { get; set; }
    public string? FileStorageRootPath { get; set; }
    public string? KeyId { get; set; }
    public string? MasterApplicationKey { get; set; }
    public bool IsTokenValid { get; set; }
    public string? DateOfValidation { get; set; }
    public long FreeSpace { get; set; }

    private string? _maximumUploadSpace;
    public string? MaximumUploadSpace { set => _maximumUploadSpace = value; }

    public async Task<string?> GetMaximumUploadSpace() => await DecryptRsa(ServiceTypeKeys.Backup, _maximumUploadSpace);
}
