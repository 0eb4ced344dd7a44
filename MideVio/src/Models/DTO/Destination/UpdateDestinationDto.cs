using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Destination;

/// <summary>
/// Changes of a stored storage, from the licence server or from the token check.
/// </summary>
public class UpdateDestinationDto : BaseDto
{
    public Guid Id { get; set; }
    public string? MaximumUploadSpace { get; private set; }
    public int? ServicePortNumber { get; set; }
    public string? Password { get; set; }
    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public string? TokenType { get; set; }
    public string? Scope { get; set; }
    public string? IdToken { get; set; }
    public int? ExpiresIn { get; set; }
    public string? SecretKey { get; set; }
    public string? EndpointUrl { get; set; }
    public string? KeyId { get; set; }
    public string? MasterApplicationKey { get; set; }
    public bool Selectable { get; set; }
    public bool IsTokenValid { get; set; }
    public string? DateOfValidation { get; set; }

    public async Task SetMaximumUploadSpace(string value) =>
        MaximumUploadSpace = await EncryptRsa(ServiceTypeKeys.Backup, value);
}
