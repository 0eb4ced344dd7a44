/*
 * Declares settings storage grouped by DTO: email permissions, the email account, service records
 * with crypto and limitation updates and a default flag, app versions by name, and ticketing
 * contact info. Some writes return bool and others a plain Task, so only the former report success
 * to callers.
 */
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;
using MideVio.Models.DTO.VersionApp;

namespace MideVio.Models.Settings
{
    public interface ISettingRepository
    {
        /// <summary>
        /// Recipients are passed as one string rather than as a DTO.
        /// </summary>
        Task AddEmailPermission(string emailRecipients);
        Task<IEnumerable<GetEmailPermissionDto>> GetEmailPermissionAsync();
        Task UpdateEmailPermissionAsync(IEnumerable<GetEmailPermissionDto> emailPermissionsDto);
        Task<GetEmailInfoDto> GetEmailAsync();
        Task AddEmail(EmailDto emailDto);
        Task UpdateOrAddEmail(EmailDto emailDto);
        Task DeleteEmailAsync(long emailId);
        Task<GetServiceInfoDto> GetServiceInfoByIdAsync(string serviceId);
        Task<bool> UpdateCryptoServiceAsync(UpdateCryptoServiceDto dto);
        Task<bool> UpdateLimitationServiceAsync(UpdateLimitationServiceDto dto);
        Task<bool> AddServiceAsync(AddServiceDto addServiceDto);
        Task UpdateServiceAsync(UpdateServiceDto updateServiceDto);
        Task<VersionAppDto> GetAppVersionAsync(string appName);
        Task<bool> UpdateAppVersionAsync(VersionAppDto versionAppDto);
        Task<GetServiceInfoDto> GetBackupServiceInfoAsync();
        /// <summary>
        /// Takes the same serviceId string that GetServiceInfoByIdAsync reads by.
        /// </summary>
        Task<bool> SetDefaultServiceAsync(string serviceId);
        Task<List<GetServiceSummaryDto>> GetAllServicesAsync();
        Task<bool> HasBackupServiceAsync();
        Task<bool> HasSupportServiceAsync();
        Task<TicketingDto> GetTicketingInfoAsync();
        Task UpdateContactFullnameAsync(TicketingDto ticketingDto);
    }
}
