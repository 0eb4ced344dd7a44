/*
 * Holds Username, Password and IpAddress for four install-related events, and exposes
 * AgentVersion, IsDownloadSuccessfully, IsExistAgent and Message for handlers to report back.
 */
using SelbeRio.Backup.Models.InfoSummary;

namespace MideVio.Views.InstallAgent
{
    public interface IInstallAgentView
    {
        string Username { get; set; }
        string Password { get; set; }
        string IpAddress { get; set; }
        string Message { get; set; }

        string AgentVersion { get; set; }

        bool IsDownloadSuccessfully { get; set; }
        bool IsExistAgent { get; set; }

        event EventHandler DownloadNewVersionApp;
        event EventHandler CheckOS;
        event EventHandler TestInstallAgent;
        event EventHandler CopyAndInstallFilesToClient;

        void ShowDialog();
    }
}
