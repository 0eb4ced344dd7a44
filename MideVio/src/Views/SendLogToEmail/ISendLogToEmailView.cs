/*
 * Exposes the email permission list, a load flag, Message and three events; two methods let
 * handlers pull a list of changed permissions and a selected id typed as short.
 */
using MideVio.Models.DTO.Email;

namespace MideVio.Views.SendLogToEmail
{
    public interface ISendLogToEmailView
    {
        bool IsSuccessLoadEmailPermission { get; set; }
        string Message { get; set; }
        bool IsSuccessOperation { get; set; }

        List<GetEmailPermissionDto> EmailPermissionList { get; set; }

        event EventHandler LoadEmailPermission;
        event EventHandler UpdateEmailPermission;
        event EventHandler DeleteEmailPermission;
        List<GetEmailPermissionDto> GetChangesEmailPermission();
        short GetSelectedEmailId();
        void Show();
    }
}
