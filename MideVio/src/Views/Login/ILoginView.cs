/*
 * Holds the access and secret keys, phone numbers, a verification code and RemoteId for four
 * events, with IsSuccess, IsExpire, IsSend and Message as result fields a handler can set.
 */
namespace MideVio.Views.Login
{
    public interface ILoginView
    {
      
        string AccessKey { get; set; }

        string SecretKey { get; set; }

        string PhoneNumberRegistered { get; set; }

        string VerificationCode { get; set; }

        string ClientPhoneNumber { get; set; }

        bool IsSuccess { get; set; }

        bool IsExpire { get; set; }

        bool IsSend { get; set; }

        string Message { get; set; }

        string RemoteId { get; set; }

        event EventHandler SendVerificationCode;

        event EventHandler LoadServiceFromServer;

        event EventHandler RecoveryService;

        event EventHandler LoadRustDeskId;
       
        


        void ShowDialog();
    }
}
