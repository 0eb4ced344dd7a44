/*
 * Carries the editable fields of an existing service. ExpirationDate has a private setter and can
 * be filled only through SetExpirationDate, which stores it encrypted.
 */
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Service;

public class UpdateServiceDto: BaseDto
{
    public required string Id { get; set; }
    
    public required string AccessKey { get; set; }
    
    public required string SecretKey { get; set; }

    public string? Title { get; set; }
    
    public string? Type { get; set; }
    
    public string? ExpirationDate { get; private set; }
    
    public required string Token { get; set; }
    
    public required string ClientPhoneNumber { get; set; }

    /// <summary>
    /// Awaits EncryptRsa with the caller's key set. A null result is still stored, because the !
    /// only silences the compiler.
    /// </summary>
    public async Task SetExpirationDate(ServiceTypeKeys serviceTypeKeys, string value) =>
        ExpirationDate = (await EncryptRsa(serviceTypeKeys, value))!;
}
