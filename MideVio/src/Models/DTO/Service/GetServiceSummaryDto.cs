/*
 * Summarizes a service for a list or grid. Id, Title, Type and Default are shown read-only.
 * IsGenerateCrypto, Token, ClientPhoneNumber and the write-only ExpirationDate, PbSpu and PbSpr
 * are hidden with Browsable(false). The write-only values come back through GetExpirationDate,
 * which decrypts, and GetPbSpu and GetPbSpr, which return the stored text.
 */
using System.ComponentModel;
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.DTO.Service;

public class GetServiceSummaryDto : BaseDto
{
    [DisplayName("Id")]
    [ReadOnly(true)]
    public required string Id { get; set; }

    [Browsable(false)]
    [ReadOnly(true)]
    public bool IsGenerateCrypto { get; set; }
    /// <summary>
    /// This property has no getter, so a grid cannot read it. The stored text is read only through
    /// GetExpirationDate.
    /// </summary>
    [Browsable(false)]
    public required string ExpirationDate
    {
        set => _expirationDate = value;
    }

    [ReadOnly(true)]
    public string? Title { get; set; }
    [ReadOnly(true)]
    public string? Type { get; set; }
    /// <summary>
    /// DisplayName shows this flag under the caption Default.
    /// </summary>
    [DisplayName("Default")]
    [ReadOnly(true)]
    public bool IsDefault { get; set; }
    [Browsable(false)]
    public required string PbSpu
    {
        set => _pbSpu = value;
    }
    [Browsable(false)]
    public required string PbSpr
    {
        set => _pbSpr = value;
    }

    [Browsable(false)]
    [ReadOnly(true)]
    public required string Token { get; set; }

    [Browsable(false)]
    [ReadOnly(true)]
    public required string ClientPhoneNumber { get; set; }

    private string? _expirationDate;
    /// <summary>
    /// Decrypts with the key set the caller passes in. A null stored value is handed to DecryptRsa
    /// as it is.
    /// </summary>
    public async Task<string?> GetExpirationDate(ServiceTypeKeys serviceTypeKeys) =>
        await DecryptRsa(serviceTypeKeys, _expirationDate);

    private string? _pbSpu;
    /// <summary>
    /// Any exception is rethrown as PbException, tagged with this class name and the resolved
    /// method name.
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
