/*
 * Each of the three targets, email, local path and app database, has a request flag and a matching
 * IsSuccess flag for the outcome, while To and LocalPath carry the target values.
 */
namespace MideVio.Views.CreateKeyWizard
{
    public interface ICreateKeyWizardView
    {
        string To { get; set; }
        bool IsSendEmail { get; set; }
        string LocalPath { get; set; }
        bool IsSaveToLocalPath { get; set; }
        bool IsSaveToAppDatabase { get; set; }

        bool IsSuccessSendEmail { get; set; }
        bool IsSuccessSaveToSystem { get; set; }
        bool IsSuccessSaveToAppDatabase { get; set; }

        string Message { get; set; }

        event EventHandler GenerateKey;
        void ShowDialog();
    }
}
