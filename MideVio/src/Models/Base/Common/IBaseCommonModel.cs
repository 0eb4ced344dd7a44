/*
 * Declares the shared operations that sit beside file transfer and crypto: email, storage
 * measurement, backing up the application database, server calls for settings, verification codes
 * and support tickets, a shell command, database cleanup, and uploads of job and job log lists.
 * Each member is asynchronous, and most of them return a response type from the EltaZa.Service
 * namespaces. The two storage methods give the transfer facade a default of null and the id and
 * path strings a default of "". A call may therefore pass only the destination type and the space
 * limit.
 */
using MideVio.Models.DTO.Email;
using EltaZa.Service.Contacts;
using EltaZa.Service.JobLogs;
using EltaZa.Service.Jobs;
using EltaZa.Service.Services;
using EltaZa.Service.Tickets;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;

namespace MideVio.Models.Base.Common;

public interface IBaseCommonModel
{
    Task<bool> SendEmail(GetEmailInfoDto getEmailInfo, string to, string subject, string body);
    /// <summary>
    /// Takes the upload limit as a long and returns a long, so the figures are plain counts with no
    /// unit type attached.
    /// </summary>
    Task<long> GetFreeSpace(DestinationType destinationType, long maximumUploadSpace,
        ITransferFacade transferFacade = null, string destinationId = "", string fileStorageRootPath = "");

    Task<long> GetRootDirectorySize(DestinationType destinationType, ITransferFacade transferFacade = null,
        string destinationId = "", string rootDirectoryPath = "");

    /// <summary>
    /// Unlike the storage methods, this one needs the facade, destination id, root path and upload
    /// limit on every call.
    /// </summary>
    Task<ExecutionStatus> GetBackupAppDatabase(ITransferFacade transferFacade, string destinationId,
        string fileStorageRootPath, long maximumUploadSpace);

    /// <summary>
    /// Every value is passed as a separate string. The caller collects the keys, phone numbers,
    /// verification code and machine identity before calling.
    /// </summary>
    Task<SettingsForDesktopAppResponse> GetServiceInfoFromServer(
        string accessKey,
        string secretKey,
        string userPhoneNumber,
        string verificationCode,
        string clientPhoneNumber,
        string ipAddress,
        string macAddress,
        string computerName
    );

    /// <summary>
    /// The returned Task carries no result, so success or output of the command can't be read from
    /// this signature.
    /// </summary>
    Task RunCmdCommand(string command);
    Task CleanupDatabaseAsync();
    Task<bool> UpdateLastDateChangedStorageAsync(string destinationId);

    Task<ContactResponse> GetTicketContact(string serviceId, string fullName);

    Task<TicketResponse> CreateNewTicket(string serviceId,
        string title,
        string ticketContactId,
        string formId,
        string agencyId);

    /// <summary>
    /// File contents, field names and file names come as three separate lists. The signature
    /// doesn't tie their lengths to each other.
    /// </summary>
    Task<AddTicketConversationResponse> AddTicketConversation(string ticketId, string message,
        List<byte[]> fileBytes, List<string> fieldNames, List<string> fileNames);

    Task<GetAllAgencyResponse> GetAllAgency(string serviceId, int pageIndex,
        int pageSize, string sorting);

    Task<GetFormTicketResponse> GetFormTicket();
    Task<SettingsWithServiceIdResponse> GetServiceInfoFromServerByServiceId(string serviceId);
    Task<SendVerificationCodeResponse> SendVerificationCodePhone(string phoneNumber);
    
    Task<SettingsForRecoverDesktopAppResponse> GetServerInfoForRecover(string accessKey, string secretKey,
        string clientPhoneNumber, string verificationCode);
    
    /// <summary>
    /// Sends a whole batch of job DTOs under one service id and returns a single response for the
    /// batch.
    /// </summary>
    Task<InsertJobsResponse> InsertJobs(string serviceId, List<GetJobsForSendToServerDto> jobs);
    
    Task<InsertJobLogsResponse> InsertJobLogs(string serviceId, List<GetJobLogsForSendToServerDto> jobLogs);
}    
