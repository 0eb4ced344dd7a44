/*
 * Carries the fields for adding a service, and the required modifier makes callers set the id,
 * keys, token and phone number when they create it.
 */
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Service;

public class AddServiceDto : BaseDto
{
    public required string Id { get; set; }

    public required string SecretKey { get; set; }

    public required string AccessKey { get; set; }

    public string? ExpirationDate { get; private set; }

    public required string PbSpu { get; set; }

    public required string PbSpr { get; set; }

    public string? Title { get; set; }

    public string? Type { get; set; }

    public bool IsDefault { get; set; }

    public required string Token { get; set; }

    public required string ClientPhoneNumber { get; set; }


    /// <summary>
    /// ExpirationDate has a private setter, so this is the only way to fill it. The value goes
    /// through EncryptRsa with the given key set and the returned text is stored. The ! only
    /// silences the nullable warning, so a null result is still stored.
    /// </summary>
    public async Task SetExpirationDate(ServiceTypeKeys serviceTypeKeys, string value) =>
        ExpirationDate = (await EncryptRsa(serviceTypeKeys, value))!;
}
