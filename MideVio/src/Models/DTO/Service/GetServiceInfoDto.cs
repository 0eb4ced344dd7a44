/*
 * Holds a service's full details. ExpirationDate, PbSpu and PbSpr can only be written, so their
 * values are read back through the matching Get methods. GetExpirationDate decrypts on every call,
 * while the two Pb getters return the stored text unchanged.
 */
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.DTO.Service;

public class GetServiceInfoDto : BaseDto
{
    public required string Id { get; set; }
    public required string AccessKey { get; set; }
    public required string SecretKey { get; set; }
    public bool IsGenerateCrypto { get; set; }
    public string? PublicKey { get; set; }
    public string? PrivateKey { get; set; }
    public string? Title { get; set; }
    public string? Type { get; set; }

    public required string EmailRecipients { get; set; }

    public required string Token { get; set; }

    public required string ClientPhoneNumber { get; set; }

    private string? _expirationDate;
    /// <summary>
    /// The setter keeps the text as given, and it is decrypted only when read through
    /// GetExpirationDate.
    /// </summary>
    public required string ExpirationDate { set => _expirationDate = value; }
    /// <summary>
    /// Passes the stored text, which may be null, to DecryptRsa with the key set the caller
    /// chooses. Nothing here records which key set produced the value.
    /// </summary>
    public async Task<string?> GetExpirationDate(ServiceTypeKeys serviceTypeKeys) =>
        await DecryptRsa(serviceTypeKeys, _expirationDate);


    private string? _pbSpu;
    public required string PbSpu { set => _pbSpu = value; }
    /// <summary>
    /// Any exception is rethrown as PbException, whose second argument names this class and the
    /// method returned by Utils.GetActualAsyncMethodName.
    /// </summary>
    public string? GetPbSpu()
    {
        try
        {
            return _pbSpu;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    private string? _pbSpr;
    public required string PbSpr { set => _pbSpr = value; }
    /// <summary>
    /// Follows the same pattern as GetPbSpu for the PbSpr value.
    /// </summary>
    public string? GetPbSpr()
    {
        try
        {
            return _pbSpr;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }
}
