/*
 * Exposes RemoteId, RemotePassword and ServerAddress, and raises separate events to load them,
 * save the password and set the server address, with Message and IsSuccess for the results.
 */
namespace MideVio.Views.RemoteSetting
{
    public interface IRemoteSettingView
    {
        string RemoteId { get; set; }
        string RemotePassword { get; set; }
        string ServerAddress { get; set; }
        string Message { get; set; }
        bool IsSuccess { get; set; }

        event EventHandler LoadRemoteSetting;
        event EventHandler SavePassword;
        event EventHandler SetServerAddress;
        void ShowDialog();
    }
}
