/*
 * Gathers into one interface the members of IBaseTransferModel, IBaseCryptoModel and
 * IBaseCommonModel. It redeclares their signatures rather than extending those interfaces, so an
 * IBaseModel implementation isn't an instance of any of them by the type system. IDestinationModel
 * and IInstallAgentModel build on this interface. Any change to a member here has to be repeated
 * in the matching smaller interface to keep them in step.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;
using EltaZa.Crypto;
using EltaZa.Service.Contacts;
using EltaZa.Service.JobLogs;
using EltaZa.Service.Jobs;
using EltaZa.Service.Services;
using EltaZa.Service.Tickets;
using EltaZa.Transfer;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;

namespace MideVio.Models.Base;

public interface IBaseModel
{
    /// <summary>
    /// Returns an ExecutionStatus rather than a bool, so a caller checks the status value instead
    /// of a true/false result.
    /// </summary>
    Task<ExecutionStatus> DownloadFile(ITransferFacade transferFacade, string localPath, string remotePath);
    Task<bool> IsFileExists(ITransferFacade transferFacade, string filePath);
    Task<bool> IsDirectoryExists(ITransferFacade transferFacade, string directoryPath);
    Task<bool> CreateDirectory(ITransferFacade transferFacade, string directoryPath);

    /// <summary>
    /// The token defaults to CancellationToken.None, which can never be cancelled, so a call that
    /// omits it runs to the end.
    /// </summary>
    Task<bool> DeleteFileOrDirectoryOnServerAsync(ITransferFacade transferFacade, DeleteAction deleteAction,
        string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is a list of TransferItem for the given path. An empty list is a valid result
    /// shape.
    /// </summary>
    Task<List<TransferItem>> GetFileAndDirectoryAsync(ITransferFacade transferFacade, string pathOfJobName);

    Task<string> EncryptRsa(ICrypto crypto, byte[] data, object publicKey);
    Task<string> DecryptRsa(ICrypto crypto, byte[] data, object privateKey);
    /// <summary>
    /// The key size is passed in as an int and isn't limited by the signature. The returned pair is
    /// typed object and is handed back unchanged to the export and save methods below.
    /// </summary>
    Task<object> CreateRsaKeyPair(ICrypto crypto, int strength);
    string GetPublicKey(ICrypto crypto, object keyPair);
    string GetPrivateKey(ICrypto crypto, object keyPair);
    /// <summary>
    /// The bool flag requests a read-only file, and the bool result reports whether the save
    /// succeeded.
    /// </summary>
    Task<bool> SaveRsaPublicKayToFile(ICrypto crypto, object keyPair, string pathToSavPublicKey, bool isReadonlyFile);
    Task<bool> SaveRsaPrivateKayToFile(ICrypto crypto, object keyPair, string pathToSavePrivateKey, bool isReadonlyFile);

    Task<bool> SendEmail(GetEmailInfoDto emailInfo, string to, string subject, string body);
    /// <summary>
    /// With the defaults, only the destination type and limit are required. The facade and ids
    /// matter only when the caller supplies them.
    /// </summary>
    Task<long> GetFreeSpace(DestinationType destinationType, long maximumUploadSpace,
        ITransferFacade transferFacade = null, string destinationId = "", string fileStorageRootPath = "");

    Task<long> GetRootDirectorySize(DestinationType destinationType, ITransferFacade transferFacade = null,
        string destinationId = "", string rootDirectoryPath = "");

    Task<ExecutionStatus> GetBackupAppDatabase(ITransferFacade transferFacade, string destinationId,
        string fileStorageRootPath, long maximumUploadSpace);

    /// <summary>
    /// Takes eight strings in a fixed order. A positional call that swaps two of them still
    /// compiles, so order matters.
    /// </summary>
    Task<SettingsForDesktopAppResponse> GetServiceInfoFromServer(
        string accessKey,
        string secretKey,
        string userPhoneNumber,
        string verificationCode,
        string clientPhoneNumber,
        string ipAddress,
        string userName,
        string computerName
    );

    Task RunCmdCommand(string command);
    Task CleanupDatabaseAsync();
    /// <summary>
    /// Takes only a destination id and reports the outcome as a bool.
    /// </summary>
    Task<bool> UpdateLastDateChangedStorageAsync(string destinationId);

    Task<ContactResponse> GetTicketContact(string serviceId, string fullName);

    Task<TicketResponse> CreateNewTicket(string serviceId,
        string title,
        string ticketContactId,
        string formId,
        string agencyId);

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
    /// Both insert methods send a list under a service id, one for jobs and one for job logs.
    /// </summary>
    Task<InsertJobsResponse> InsertJobs(string serviceId, List<GetJobsForSendToServerDto> jobs);

    Task<InsertJobLogsResponse> InsertJobLogs(string serviceId, List<GetJobLogsForSendToServerDto> jobLogs);
}
