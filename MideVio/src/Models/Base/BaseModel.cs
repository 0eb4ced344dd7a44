using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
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

/// <summary>
/// Base of the screen and worker models: hands each IBaseModel member on to the transfer, crypto
/// or common model it was built with.
/// </summary>
public class BaseModel : IBaseModel
{
    private readonly IBaseTransferModel _transferModel;
    private readonly IBaseCryptoModel _cryptoModel;
    private readonly IBaseCommonModel _commonModel;

    public BaseModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel commonModel)
    {
        _transferModel = transferModel;
        _cryptoModel = cryptoModel;
        _commonModel = commonModel;
    }

    #region Transfer

    public Task<ExecutionStatus> DownloadFile(ITransferFacade transferFacade, string localPath, string remotePath) =>
        _transferModel.DownloadFile(transferFacade, localPath, remotePath);

    public Task<bool> IsFileExists(ITransferFacade transferFacade, string filePath) =>
        _transferModel.IsFileExists(transferFacade, filePath);

    public Task<bool> IsDirectoryExists(ITransferFacade transferFacade, string directoryPath) =>
        _transferModel.IsDirectoryExists(transferFacade, directoryPath);

    public Task<bool> CreateDirectory(ITransferFacade transferFacade, string directoryPath) =>
        _transferModel.CreateDirectory(transferFacade, directoryPath);

    public Task<bool> DeleteFileOrDirectoryOnServerAsync(ITransferFacade transferFacade, DeleteAction deleteAction, string path, CancellationToken cancellationToken = default) =>
        _transferModel.DeleteFileOrDirectoryOnServerAsync(transferFacade, deleteAction, path, cancellationToken);

    public Task<List<TransferItem>> GetFileAndDirectoryAsync(ITransferFacade transferFacade, string pathOfJobName) =>
        _transferModel.GetFileAndDirectoryAsync(transferFacade, pathOfJobName);

    #endregion

    #region Crypto

    public Task<string> EncryptRsa(ICrypto crypto, byte[] data, object publicKey) => _cryptoModel.EncryptRsa(crypto, data, publicKey);

    public Task<string> DecryptRsa(ICrypto crypto, byte[] data, object privateKey) => _cryptoModel.DecryptRsa(crypto, data, privateKey);

    public Task<object> CreateRsaKeyPair(ICrypto crypto, int strength) => _cryptoModel.CreateRsaKeyPair(crypto, strength);

    public string GetPublicKey(ICrypto crypto, object keyPair) => _cryptoModel.GetPublicKey(crypto, keyPair);

    public string GetPrivateKey(ICrypto crypto, object keyPair) => _cryptoModel.GetPrivateKey(crypto, keyPair);

    public Task<bool> SaveRsaPublicKayToFile(ICrypto crypto, object keyPair, string pathToSavPublicKey, bool isReadonlyFile) =>
        _cryptoModel.SaveRsaPublicKayToFile(crypto, keyPair, pathToSavPublicKey, isReadonlyFile);

    public Task<bool> SaveRsaPrivateKayToFile(ICrypto crypto, object keyPair, string pathToSavePrivateKey, bool isReadonlyFile) =>
        _cryptoModel.SaveRsaPrivateKayToFile(crypto, keyPair, pathToSavePrivateKey, isReadonlyFile);

    #endregion

    #region Common

    public Task<bool> SendEmail(GetEmailInfoDto emailInfo, string to, string subject, string body) =>
        _commonModel.SendEmail(emailInfo, to, subject, body);

    public Task<long> GetFreeSpace(DestinationType destinationType, long maximumUploadSpace, ITransferFacade transferFacade = null,
        string destinationId = "", string fileStorageRootPath = "") =>
        _commonModel.GetFreeSpace(destinationType, maximumUploadSpace, transferFacade, destinationId, fileStorageRootPath);

    public Task<long> GetRootDirectorySize(DestinationType destinationType, ITransferFacade transferFacade = null,
        string destinationId = "", string rootDirectoryPath = "") =>
        _commonModel.GetRootDirectorySize(destinationType, transferFacade, destinationId, rootDirectoryPath);

    public Task<ExecutionStatus> GetBackupAppDatabase(ITransferFacade transferFacade, string destinationId, string fileStorageRootPath, long maximumUploadSpace) =>
        _commonModel.GetBackupAppDatabase(transferFacade, destinationId, fileStorageRootPath, maximumUploadSpace);

    public Task<SettingsForDesktopAppResponse> GetServiceInfoFromServer(string accessKey, string secretKey, string userPhoneNumber, string verificationCode,
        string clientPhoneNumber, string ipAddress, string userName, string computerName) =>
        _commonModel.GetServiceInfoFromServer(accessKey, secretKey, userPhoneNumber, verificationCode, clientPhoneNumber, ipAddress, userName, computerName);

    public Task RunCmdCommand(string command) => _commonModel.RunCmdCommand(command);

    public Task CleanupDatabaseAsync() => _commonModel.CleanupDatabaseAsync();

    public Task<bool> UpdateLastDateChangedStorageAsync(string destinationId) => _commonModel.UpdateLastDateChangedStorageAsync(destinationId);

    public Task<ContactResponse> GetTicketContact(string serviceId, string fullName) => _commonModel.GetTicketContact(serviceId, fullName);

    public Task<TicketResponse> CreateNewTicket(string serviceId, string title, string ticketContactId, string formId, string agencyId) =>
        _commonModel.CreateNewTicket(serviceId, title, ticketContactId, formId, agencyId);

    public Task<AddTicketConversationResponse> AddTicketConversation(string ticketId, string message, List<byte[]> fileBytes, List<string> fieldNames, List<string> fileNames) =>
        _commonModel.AddTicketConversation(ticketId, message, fileBytes, fieldNames, fileNames);

    public Task<GetAllAgencyResponse> GetAllAgency(string serviceId, int pageIndex, int pageSize, string sorting) =>
        _commonModel.GetAllAgency(serviceId, pageIndex, pageSize, sorting);

    public Task<GetFormTicketResponse> GetFormTicket() => _commonModel.GetFormTicket();

    public Task<SettingsWithServiceIdResponse> GetServiceInfoFromServerByServiceId(string serviceId) =>
        _commonModel.GetServiceInfoFromServerByServiceId(serviceId);

    public Task<SendVerificationCodeResponse> SendVerificationCodePhone(string phoneNumber) => _commonModel.SendVerificationCodePhone(phoneNumber);

    public Task<SettingsForRecoverDesktopAppResponse> GetServerInfoForRecover(string accessKey, string secretKey, string clientPhoneNumber, string verificationCode) =>
        _commonModel.GetServerInfoForRecover(accessKey, secretKey, clientPhoneNumber, verificationCode);

    public Task<InsertJobsResponse> InsertJobs(string serviceId, List<GetJobsForSendToServerDto> jobs) => _commonModel.InsertJobs(serviceId, jobs);

    public Task<InsertJobLogsResponse> InsertJobLogs(string serviceId, List<GetJobLogsForSendToServerDto> jobLogs) =>
        _commonModel.InsertJobLogs(serviceId, jobLogs);

    #endregion
}
