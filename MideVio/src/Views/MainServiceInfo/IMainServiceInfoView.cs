/*
 * Loads and saves MainIpAddress through two events, with IsSave as the save result.
 */
namespace MideVio.Views.MainServiceInfo
{
    public interface IMainServiceInfoView
    {
        string MainIpAddress { get; set; }
        bool IsSave { get; set; }
        event EventHandler LoadMainServiceInfo;
        event EventHandler SaveMainServiceIpAddress;
        void ShowDialog();
    }
}
