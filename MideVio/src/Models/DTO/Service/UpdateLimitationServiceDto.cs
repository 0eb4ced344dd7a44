/*
 * Sets a new expiration limit for the single service named by ServiceId.
 */
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Service;

public class UpdateLimitationServiceDto : BaseDto
{
    public required string ServiceId { get; set; }
    public string? ExpirationDate { get; set; }

    /// <summary>
    /// Encrypts the value with the given key set and stores the result in ExpirationDate.
    /// </summary>
    public async Task SetExpirationDate(ServiceTypeKeys serviceTypeKeys, string value) =>
        ExpirationDate = (await EncryptRsa(serviceTypeKeys, value))!;
}
