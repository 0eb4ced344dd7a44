/*
 * Copies backup key strings, a token and the client phone number from a service-info DTO into
 * shared static settings, overwriting earlier values.
 */
using MideVio.Models.DTO.Service;
using MideVio.Presenters.Common;

namespace DorvoTix.Helper
{
    public class ServiceChecker
    {
        public static void SetSettingsService(GetServiceInfoDto service)
        {
            CryptoData.BackupPublicKeyString = service.GetPbSpu();
            CryptoData.BackupPrivateKeyString = service.GetPbSpr();
            UtilsDesktopApp.StaticToken = service.Token;
            UtilsDesktopApp.ClientPhoneNumber = service.ClientPhoneNumber;
        }
    }
}
