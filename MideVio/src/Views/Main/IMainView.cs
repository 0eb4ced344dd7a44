/*
 * Exposes state for service load and expiry, version checks, downloading and installing a new app
 * version, key creation, inner database recovery and the remote id. Each step is an event the view
 * raises, and results come back through bool flags such as IsExistNewVersionApp plus Message and
 * UpdateMessage.
 */
using EltaZa.Domain;
using Version = EltaZa.Domain.VersionApp;
namespace MideVio.Views.Main
{
    public interface IMainView
    {
        long FreeSpace { get; set; }

        DateTime ExpirationDate { get; set; }
        string EmailProfile { get; set; }

        bool IsExpire { get; set; }

        string Message { get; set; }

        bool IsSuccessLoadService { get; set; }

        bool IsExistNewVersionApp { get; set; }
        bool IsCheckVersionAppConnect { get; set; }

        bool IsUpdateAppVersionInInnerDatabase { get; set; }

        /// <summary>
        /// Version is an alias for EltaZa.Domain.VersionApp, so this property is of that type, not
        /// System.Version.
        /// </summary>
        Version VersionApp { get; set; }

        bool IsDownloadSuccessfully { get; set; }

        string UpdateMessage { get; set; }

        bool IsGenerateCrypto { get; set; }

        string CurrentVersionApp { get; set; }
        bool IsSuccessRecoveryInnerDatabase { get; set; }
       
        bool ServiceTypeIsBackup { get; set; }

        string RemoteId { get; set; }

        /// <summary>
        /// This is the only method, and unlike the other views here IMainView declares no Show or
        /// ShowDialog.
        /// </summary>
        void LoadNewDefaultService();

        event EventHandler CreateKey;
        event EventHandler LoadServiceFromDb;
        event EventHandler CheckServiceLimitation;       
        event EventHandler CheckVersionApp;
        event EventHandler DownloadNewVersionApp;
        event EventHandler InstallNewVersionApp;
        event EventHandler GettingReadyToStart;
        event EventHandler RecoveryInnerDatabase;
        event EventHandler CheckHasService;       
        event EventHandler LoadRustDeskId;

    }
}
