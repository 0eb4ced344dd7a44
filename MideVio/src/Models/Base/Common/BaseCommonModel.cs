/*
 * Groups client-side operations for the desktop app: SMTP email, storage-usage and free-space
 * checks for backup destinations, a backup of the local PBDB.db file, and calls to server
 * endpoints through ApiRepository. The class keeps no state of its own. Each server call creates
 * and disposes its own HttpClient and, in most cases, attaches the bearer token read from
 * UtilsDesktopApp.StaticToken at call time, so a changed token applies to the next request. Most
 * methods rethrow any exception as PbException tagged with the class and method name. GetFreeSpace
 * instead turns such a failure from GetRootDirectorySize into -1, and GetBackupAppDatabase builds
 * on GetRootDirectorySize before it uploads through the given ITransferFacade.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Reflection;
using System.ServiceProcess;
using System.Text.Json;
using MideVio.Models.DTO.Email;
using MideVio.Presenters.Common;
using EltaZa.Common.SendEmail;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Service;
using EltaZa.Service.Applications;
using EltaZa.Service.Contacts;
using EltaZa.Service.Jobs;
using EltaZa.Service.JobLogs;
using EltaZa.Service.Services;
using EltaZa.Service.Tickets;
using EltaZa.Transfer;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Base.Common
{
    public class BaseCommonModel : IBaseCommonModel
    {
        #region Email

        /// <summary>
        /// A null settings object returns false without sending. Otherwise the account user name
        /// serves as both the SMTP login and the From address, with a fixed display name. The
        /// result is whatever the built sender returns. A failure in GetPassword or in sending
        /// becomes a PbException.
        /// </summary>
        public async Task<bool> SendEmail(GetEmailInfoDto getEmailInfo, string to, string subject, string body)
        {
            try
            {
                if (getEmailInfo == null) return false;

                var builder = new Builder().SmtpServer(getEmailInfo.SmtpServerAddress).Username(getEmailInfo.UserName);
                var password = await getEmailInfo.GetPassword();
                builder = builder.Password(password);

                var emailSender = builder.From(getEmailInfo.UserName).FromDisplayName("SyvoLor Desktop").To(to)
                                         .Subject(subject)
                                         .Body(body)
                                         .Build();
                return await emailSender.SendAsync();
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        #endregion

        #region Backup

        /// <summary>
        /// Gives the free space in megabytes: the limit in megabytes minus the used size converted
        /// from bytes. For example, a limit of 1024 and usage that converts to 500 gives 524. The
        /// result goes negative when usage is over the limit, and it is -1 whenever
        /// GetRootDirectorySize fails, because that method wraps every error as PbException.
        /// </summary>
        public async Task<long> GetFreeSpace(DestinationType destinationType, long maximumUploadSpace, ITransferFacade transferFacade = null, string destinationId = "", string fileStorageRootPath = "")
        {
            try
            {
                long remainingSpace;
                var rootDirectorySize = await GetRootDirectorySize(destinationType, transferFacade, destinationId, fileStorageRootPath);
                remainingSpace = (long)(maximumUploadSpace - Bytes.ToMegabytes(rootDirectorySize));
                return remainingSpace;
            }
            catch (PbException){ return -1; }
        }

        /// <summary>
        /// Returns the used size that callers treat as bytes. For WeldetorCloud it asks the
        /// server's folder-size endpoint for destinationId. Every other destination type asks
        /// transferFacade, so transferFacade must be non-null for those; otherwise the null
        /// dereference surfaces as a PbException.
        /// </summary>
        public async Task<long> GetRootDirectorySize(DestinationType destinationType, ITransferFacade transferFacade = null, string destinationId = "", string rootDirectoryPath = "")
        {
            try
            {
                long size;
                if (destinationType == DestinationType.WeldetorCloud)
                {
                    using var client = new HttpClient();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var result = await apiRepository.GetAsync<GetFolderSizeOnDiscResponse>(ApiEndPoint.GetFolderSizeOnDisc.ReplaceIpAddressWithNameAddress() + "/" + destinationId);
                    // Null propagation turns a missing response or missing data into 0 instead of
                    // an exception.
                    size = result?.Data?.DirectorySizeOnDisc ?? 0;
                }
                else size = await transferFacade.GetSpaceUsedOnCloudAsync();
                return size;
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Checks the WeldetorCloud quota for destinationId, copies PBDB.db from the assembly
        /// folder to a temporary file, makes sure the remote folder exists, uploads the copy, and
        /// returns the status of the first upload result. The quota check always uses the
        /// WeldetorCloud route, whatever destination transferFacade points at.
        /// </summary>
        public async Task<ExecutionStatus> GetBackupAppDatabase(ITransferFacade transferFacade, string destinationId, string fileStorageRootPath, long maximumUploadSpace)
        {
            // The path is built outside the try block so the finally block can delete the copy.
            var copyDatabasePathFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DatabaseBackupFile.db";
            try
            {
                FileInfo fileSourceDb = new(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PBDB.db");
                var rootDirectorySize = await GetRootDirectorySize(DestinationType.WeldetorCloud, null, destinationId);
                // Converts the megabyte limit to the same unit as the used size before
                // subtracting. The upload is refused when the space left is smaller than the
                // database file's length.
                var freeSpace = Convert.ToInt64(((long)maximumUploadSpace).FromMegabytes()) - rootDirectorySize;
                // The throw happens before any copy or upload. The catch below rewraps it with the
                // BackupAppDatabase label.
                if (freeSpace < fileSourceDb.Length) throw new PbException("The remaining space is less than the required upload space!", $"Class:InternalDatabaseBackup\nMethod: {Utils.GetActualAsyncMethodName()}");
                // Overwriting replaces any copy left behind. The upload then reads this copy
                // instead of the live database file.
                fileSourceDb.CopyTo(copyDatabasePathFile, true);

                // With a client phone number of "123" and root "/r", the path is "/r/App Database
                // File/123". An empty or whitespace-only number gives "/r/App Database File". The
                // check trims the number, but the path uses it untrimmed, and a null number throws
                // from Trim.
                var remotePath = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty
                                     ? $"{fileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}"
                                     : $"{fileStorageRootPath}/App Database File";
                // The directory is created only when the existence check says it is missing.
                if (!await transferFacade.IsDirectoryExistsAsync(remotePath)) await transferFacade.CreateDirectoryAsync(remotePath);


                // The remote file is named PBDB.db even though the local copy has a different
                // name.
                List<FileBackupDetails> fileBackupDetailsList = [new FileBackupDetails { LocalFilePath = copyDatabasePathFile, RemoteFilePath = remotePath + "/PBDB.db" }];
                var resultCopyFiles = await transferFacade.UploadBatchAsync(new UploadItem { FileBackupDetailsList = fileBackupDetailsList },
                    CancellationToken.None);

                // First throws on an empty result list, and that error is rewrapped as
                // PbException.
                return resultCopyFiles.First().ExecutionStatus;
            }
            catch (Exception ex) { throw new PbException(ex.Message + "", $"Class:BackupAppDatabase\nMethod: {Utils.GetActualAsyncMethodName()}"); }
            finally
            {
                // Runs after both a return and an exception, so the temporary copy is removed
                // either way.
                if (File.Exists(copyDatabasePathFile)) File.Delete(copyDatabasePathFile);
            }
        }

        #endregion

        #region Base

        /// <summary>
        /// Sends no bearer header; the keys, verification code and machine details travel in the
        /// request body. The server response is returned unchanged.
        /// </summary>
        public async Task<SettingsForDesktopAppResponse> GetServiceInfoFromServer(string accessKey, string secretKey, string userPhoneNumber, string verificationCode, string clientPhoneNumber,
                                                                                  string ipAddress, string userName, string computerName)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var request = new
                    {
                        AccessKey = accessKey,
                        SecretKey = secretKey,
                        UserPhoneNumber = userPhoneNumber,
                        VerificationCode = verificationCode,
                        ClientPhoneNumber = clientPhoneNumber,
                        IpAddress = ipAddress,
                        UserName = userName,
                        ComputerName = computerName
                    };
                    var apiRepository = new ApiRepository(client);
                    var response = await apiRepository.PostAsync<SettingsForDesktopAppResponse>(ApiEndPoint.GetSettingsForDesktopApp.ReplaceIpAddressWithNameAddress(), request);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Runs the text through cmd.exe /c with no window. Standard output and error are captured
        /// but not used, and the exit code is not checked, so only a failure to start or read the
        /// process raises PbException.
        /// </summary>
        public async Task RunCmdCommand(string command)
        {
            try
            {
                var processStartInfo = new ProcessStartInfo("cmd.exe", "/c " + command)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (Process process = new())
                {
                    process.StartInfo = processStartInfo;
                    process.Start();

                    // Both reads start before either one is awaited. Reading one stream to its end
                    // first could stall if the process blocked while writing to the other, full
                    // pipe.
                    var outputTask = process.StandardOutput.ReadToEndAsync();
                    var errorTask = process.StandardError.ReadToEndAsync();
                    var output = await outputTask;
                    var error = await errorTask;

                    // Waits for the process to exit before the using block disposes it.
                    await process.WaitForExitAsync();
                }
            }
            catch (Exception ex){ throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary> در این متد پایگاه داده فشرده می شود </summary>
        /// <exception cref="PbException"> در صورت بروز خطا آن را به لایه بالاتر ارسال می کند </exception>
        public async Task CleanupDatabaseAsync()
        {
            try
            {
                // The unit of work is disposed when the try block ends, after the VACUUM statement
                // completes.
                using var unitOfWork = new UnitOfWork();
                await unitOfWork.ExecuteSqlRawAsync("VACUUM;");
            }
            catch (Exception ex){ throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Sends a PUT with destinationId in the query string and an empty body, and returns the
        /// response's IsSuccess.
        /// </summary>
        public async Task<bool> UpdateLastDateChangedStorageAsync(string destinationId)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var response = await apiRepository.PutAsync<UpdateLastDateChangedStorageResponse>(ApiEndPoint.UpdateLastDateChangedStorage.ReplaceIpAddressWithNameAddress() + $"?destinationId={destinationId}", new { });
                    // A null response makes the bool cast throw instead of returning false. That
                    // error reaches the caller as PbException.
                    return (bool)response?.IsSuccess;
                }
            }
            catch (Exception ex){ throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Posts the service id and full name to the contact endpoint with the bearer token and
        /// returns the response as is.
        /// </summary>
        public async Task<ContactResponse> GetTicketContact(string serviceId, string fullName)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var request = new
                    {
                        ServiceId = serviceId,
                        FullName = fullName
                    };
                    var response = await apiRepository.PostAsync<ContactResponse>(ApiEndPoint.Contact.ReplaceIpAddressWithNameAddress(), request);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Posts the service id, title, contact id, form id and agency id to the ticket endpoint
        /// and returns the server's response unchanged.
        /// </summary>
        public async Task<TicketResponse> CreateNewTicket(string serviceId, string title, string ticketContactId, string formId, string agencyId)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var request = new
                    {
                        ServiceId = serviceId,
                        Title = title,
                        TicketContactId = ticketContactId,
                        FormId = formId,
                        AgencyId = agencyId
                    };
                    var response = await apiRepository.PostAsync<TicketResponse>(ApiEndPoint.Ticket.ReplaceIpAddressWithNameAddress(), request);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Sends a multipart request. TicketId and Message go as text fields, and the three file
        /// lists are passed through as given, with no length comparison here.
        /// </summary>
        public async Task<AddTicketConversationResponse> AddTicketConversation(string ticketId, string message, List<byte[]> fileBytes, List<string> fieldNames, List<string> fileNames)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var jsonFields = new Dictionary<string, string>
                    {
                        { "TicketId", ticketId },
                        { "Message", message }
                    };
                    var response = await apiRepository.PostMultipartAsync<AddTicketConversationResponse>(ApiEndPoint.AddTicketConversation.ReplaceIpAddressWithNameAddress(),
                        jsonFields, fileBytes, fieldNames, fileNames);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Puts the values straight into the query string without URL encoding. An empty sorting
        /// sends "Sorting=" with no value.
        /// </summary>
        public async Task<GetAllAgencyResponse> GetAllAgency(string serviceId, int pageIndex, int pageSize, string sorting = "")
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var uri = ApiEndPoint.GetAllAgency.ReplaceIpAddressWithNameAddress() + $"?serviceId={serviceId}&PageIndex={pageIndex}&PageSize={pageSize}&Sorting={sorting}";
                    var response = await apiRepository.GetAsync<GetAllAgencyResponse>(uri);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Sends an authorized GET with no parameters to the form endpoint.
        /// </summary>
        public async Task<GetFormTicketResponse> GetFormTicket()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var response = await apiRepository.GetAsync<GetFormTicketResponse>(ApiEndPoint.GetFormTicket.ReplaceIpAddressWithNameAddress());
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// The service id travels in the query string, and the POST body is an empty anonymous
        /// object.
        /// </summary>
        public async Task<SettingsWithServiceIdResponse> GetServiceInfoFromServerByServiceId(string serviceId)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);

                    var apiRepository = new ApiRepository(client);
                    var url = ApiEndPoint.GetSettingsWithServiceId.ReplaceIpAddressWithNameAddress() + $"?serviceId={serviceId}";
                    var request = new
                    {
                    };
                    var response = await apiRepository.PostAsync<SettingsWithServiceIdResponse>(url, request);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Sends no bearer header; the phone number goes unencoded in the query string.
        /// </summary>
        public async Task<SendVerificationCodeResponse> SendVerificationCodePhone(string phoneNumber)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiRepository = new ApiRepository(client);
                    var url = ApiEndPoint.SendVerificationCodePhone.ReplaceIpAddressWithNameAddress() + $"?phoneNumber={phoneNumber}";
                    var response = await apiRepository.GetAsync<SendVerificationCodeResponse>(url);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Sends the recovery fields to the recovery settings endpoint and reads the recovery
        /// response type.
        /// </summary>
        public async Task<SettingsForRecoverDesktopAppResponse> GetServerInfoForRecover(string accessKey, string secretKey, string clientPhoneNumber, string verificationCode)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiRepository = new ApiRepository(client);
                    var request = new
                    {
                        AccessKey = accessKey,
                        SecretKey = secretKey,
                        ClientPhoneNumber = clientPhoneNumber,
                        VerificationCode = verificationCode
                    };
                    // The header is set on the same client after the repository is created but
                    // before the POST is sent.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var response = await apiRepository.PostAsync<SettingsForRecoverDesktopAppResponse>(ApiEndPoint.GetSettingsForRecoverDesktopApp.ReplaceIpAddressWithNameAddress(), request);
                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Posts the service id and the full job list in one request and returns the server's
        /// response without checking it.
        /// </summary>
        public async Task<InsertJobsResponse> InsertJobs(string serviceId, List<MideVio.Models.DTO.Job.GetJobsForSendToServerDto> jobs)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var request = new
                    {
                        ServiceId = serviceId,
                        Jobs = jobs
                    };
                    var updateJobUrl = ApiEndPoint.InsertJobs.ReplaceIpAddressWithNameAddress();
                    var response = await apiRepository.PostAsync<InsertJobsResponse>(updateJobUrl, request);

                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        /// <summary>
        /// Posts the service id and the full job-log list in one request and returns the server's
        /// response without checking it.
        /// </summary>
        public async Task<InsertJobLogsResponse> InsertJobLogs(string serviceId, List<MideVio.Models.DTO.JobLog.GetJobLogsForSendToServerDto> jobLogs)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var request = new
                    {
                        ServiceId = serviceId,
                        JobLogs = jobLogs
                    };
                    var updateJobUrl = ApiEndPoint.InsertJobLogs.ReplaceIpAddressWithNameAddress();
                    var response = await apiRepository.PostAsync<InsertJobLogsResponse>(updateJobUrl, request);

                    return response;
                }
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}" + $"\nMethod: {Utils.GetActualAsyncMethodName()}"); }
        }

        #endregion
    }
}
