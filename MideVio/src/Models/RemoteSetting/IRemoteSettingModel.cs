/*
 * ServiceExists returns a ServiceController that StopService and StartService then take together
 * with a timeout, each reporting a bool; the other members handle a password, an id string and a
 * server address written to a file path.
 */
using System.ServiceProcess;

namespace MideVio.Models.RemoteSetting
{
    public interface IRemoteSettingModel
    {
        bool SavePasswordRustDesk(string password);
        string? GetRustDeskId();
        ServiceController ServiceExists(string serviceName);
        bool StopService(ServiceController service, TimeSpan timeout);
        bool StartService(ServiceController service, TimeSpan timeout);
        void UpsertCustomRendezvousServer(string filePath, string serverAddress);
    }
}
