using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Destination;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Enums;

namespace MideVio.Models.Destination;

public class DestinationModel : BaseModel, IDestinationModel
{
    public DestinationModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel commonModel)
        : base(transferModel, cryptoModel, commonModel)
    {
    }

    /// <summary>
    /// Asks each storage whether its token still holds: the refresh token where the storage has
    /// one, else its access check. A storage with neither counts as valid; one whose check fails
    /// counts as invalid.
    /// </summary>
    public async Task<List<GetDestintationValidationDto>> CheckTokenValidation(IEnumerable<GetSelectDestinationDto> destinations)
    {
        var result = new List<GetDestintationValidationDto>();
        foreach (var destination in destinations)
        {
            bool isTokenValid;
            try
            {
                var transfer = FileTransfer.FileTransferMethod(new FileTransferOptions
                {
                    DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), destination.Type),
                    Address = destination.Address,
                    Username = destination.Username,
                    Password = destination.Password,
                    AccessKey = destination.AccessKey,
                    SecretKey = destination.SecretKey,
                    EndpointUrl = destination.Endpoint,
                    AccessToken = destination.AccessToken,
                    RefreshToken = destination.RefreshToken,
                    TokenType = destination.TokenType,
                    Scope = destination.Scope,
                    ExpiresIn = destination.ExpiresIn,
                    KeyId = destination.KeyId,
                    MasterApplicationKey = destination.MasterApplicationKey,
                    FileStorageRootPath = destination.FileStorageRootPath
                });
                try
                {
                    isTokenValid = await transfer.IsRefreshTokenValidAsync();
                }
                catch (NotSupportedException)
                {
                    try
                    {
                        isTokenValid = await transfer.CheckValidationAsync();
                    }
                    catch (NotSupportedException)
                    {
                        isTokenValid = true;
                    }
                }
            }
            catch (Exception)
            {
                isTokenValid = false;
            }

            result.Add(new GetDestintationValidationDto
            {
                DestinationId = destination.DestinationId,
                IsTokenValid = isTokenValid,
                DateOfValidation = DateTime.Now.ToString("MM/dd/yyyy HH:mm")
            });
        }
        return result;
    }
}
