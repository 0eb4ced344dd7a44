/*
 * Exposes three DTOs for email, service and FTP destination info, each paired with an
 * IsSuccessLoad flag, plus Message and IsSuccessOperation, all settable by handlers of the
 * LoadDataInfo and SendTestEmail events.
 */
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;

namespace MideVio.Views.AccountInfo
{
    public interface IAccountInfoView
    {
        bool IsSuccessLoadEmailInfo { get; set; }
        bool IsSuccessLoadServiceInfo { get; set; }
        bool IsSuccessLoadFtpDestinationInfo { get; set; }
        string Message { get; set; }
        bool IsSuccessOperation { get; set; }

        GetEmailInfoDto GetEmailInfoDto { get; set; }
        GetServiceInfoDto GetServiceInfoDto { get; set; }
        GetFtpDestinationDto GetFtpDestinationDto { get; set; }

        event EventHandler LoadDataInfo;
        event EventHandler SendTestEmail;
        void Show();
    }
}
