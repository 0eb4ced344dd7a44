using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Destination;

/// <summary>
/// A storage of the subscription as the licence server sends it; MaximumUploadSpace is kept
/// encrypted and set only through SetMaximumUploadSpace.
/// </summary>
public class AddDestinationDto : BaseDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public required string Type { get; set; }
    public string? FileStorageRootPath { get; set; }
    public string? MaximumUploadSpace { get; private set; }
    public string? Address { get; set; }
    public int? ServicePortNumber { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? EmailAddress { get; set; }
    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public string? TokenType { get; set; }
    public string? Scope { get; set; }
    public string? IdToken { get; set; }
    public int? ExpiresIn { get; set; }
    public string? AccessKey { get; set; }
    public string? SecretKey { get; set; }
    public string? EndpointUrl { get; set; }
    public string? Protocol { get; set; }
    public string? Description { get; set; }
    public string? KeyId { get; set; }
    public string? MasterApplicationKey { get; set; }
    public bool Selectable { get; set; }

    public async Task SetMaximumUploadSpace(string value) =>
        MaximumUploadSpace = await EncryptRsa(ServiceTypeKeys.Backup, value);
}
