/*
 * Runs one backup job from start to finish. ExecuteEachJob first waits until service settings
 * exist and the subscription expiration date has not passed, then hands the job to RunJobAsync.
 * RunJobAsync switches on the job-type string into file, SQL database, network device, IP PBX,
 * email or Docker paths, each of which turns its outcome into FileBackupDetails records saved as
 * job log rows and last-run fields. The shared _jobOperations dictionary lets an incremental job
 * with no base backup stop itself and start its parent. After a file, database, email or Docker
 * run, the app's own database file is also copied to the FTP destination.
 */
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Reflection;
using System.Security.AccessControl;
using Docker.DotNet;
using Microsoft.Extensions.Hosting;
using MideVio.Models.DTO.Ippbx;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Presenters.Common.Storages.Ftp;
using DorvoTix.Helper;
using EltaZa;
using EltaZa.Backup.Models;
using EltaZa.Common;
using EltaZa.Logging.Enums;
using EltaZa.Transfer.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using EltaZa.Backup.Devices;
using EltaZa.Backup.Ippbx;
using EltaZa.Backup.Ippbx.SshIppbx;

namespace DorvoTix.Workers;

public partial class ExecuteJobsWorker : BackgroundService
{
    /// <summary>
    /// The exceptions escaping the gate loop or RunJobAsync end in one of the three catch blocks
    /// below, so they are logged here rather than rethrown to the caller. executionType defaults to
    /// Manually and is recorded on the job's last-run fields. stateStartJob is the log key for the
    /// job's own start, end and mapped error messages.
    /// </summary>
    private async ValueTask ExecuteEachJob(GetJobExecuteDto job, string stateStartJob, CancellationToken cancellationToken, ExecutionType executionType = ExecutionType.Manually)
    { 
        try
        {
            // Repeats until a setting is read and is not expired. The only ways out are the break,
            // a cancellation (thrown here or by a delay) and another exception.
            while (true)
            {
                // Checked at the top of every pass. Both Task.Delay calls below take the same
                // token, so a cancel during a wait throws TaskCanceledException, which the
                // OperationCanceledException catch handles.
                cancellationToken.ThrowIfCancellationRequested();

                // Settings are re-read on every pass, so a setting saved while this loop is
                // waiting is picked up on the next pass.
                var setting = await _settingRepository.GetBackupServiceInfoAsync();

                if (setting == null)
                {
                    // With no settings stored yet, the job does not start. It waits 30 seconds and
                    // reads again.
                    await Task.Delay(TimeSpan.FromSeconds(30), cancellationToken);
                    continue;
                }

                // The fresh settings are handed to ServiceChecker on every pass, before the
                // expiration check reads from them.
                ServiceChecker.SetSettingsService(setting);

                //check expire date ******************************************
                if (DateTime.TryParse(await setting.GetExpirationDate(CryptoData.ServiceTypeKeys.Backup), out DateTime meta) && meta.Date < DateTime.Now.Date)
                {
                    // Counts as expired only when the parsed day is strictly before today: an
                    // expiration of today still runs, while one of yesterday waits here and is
                    // re-checked every minute. A value that fails to parse skips this block, so
                    // the job proceeds.
                    await Task.Delay(TimeSpan.FromMinutes(1), cancellationToken);
                    continue;
                }

                // Settings exist and are not expired, so the gate opens and the job runs once.
                break;
            }

            // Exceptions thrown anywhere inside the job run propagate up to the catches below,
            // including Enum.Parse failures and device port conversion errors.
            await RunJobAsync(job, stateStartJob, cancellationToken, executionType);
        }
        catch (PbException ex)
        {
            // The raw message always goes to the ILogger. The branches below decide what the app
            // Logger receives.
            _logger.LogError(ex.Message);
            // Matches message fragments prefixed with "{JobName} - " in this order, and the first
            // match wins. A message raised for another job name falls through to the generic
            // branch.
            if (ex.Message.Contains(job.JobName + " - The remaining space is less than"))
            {
                Logger.Log(LogType.Error, ex.Message, stateStartJob);
            }
            else if (ex.Message.Contains(job.JobName + " - No such host is known."))
            {
                // A host-resolution failure is replaced by a hint about the machine's Internet
                // connection.
                Logger.Log(LogType.Error, job.JobName + " - Check your system's connection to the Internet.", stateStartJob);
            }
            else if (ex.Message.Contains(job.JobName + " - Timed out trying"))
            {
                // A connection timeout is replaced by a message saying the server could not be
                // reached.
                Logger.Log(LogType.Error, job.JobName + " - The connection with the server could not be established!", stateStartJob);
            }
            else if (ex.Message.Contains(job.JobName + " - Cannot open backup device"))
            {
                Logger.Log(LogType.Error, ex.Message, stateStartJob);
            }
            else if (ex.Message.Contains(job.JobName + " - is terminating abnormally"))
            {
                Logger.Log(LogType.Error, ex.Message, stateStartJob);
            }
            else
            {
                // Unmatched messages keep the full text plus Details and are written under the
                // fixed log key instead of stateStartJob.
                Logger.Log(LogType.Error, $"Message:{ex.Message}\n{ex.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }
        catch (OperationCanceledException)
        {
            // Covers cancellation in the gate loop as well as inside RunJobAsync. It is written to
            // the app log as an Error entry under the fixed key.
            _logger.LogInformation($"Job {job.JobId} execution was cancelled.");
            Logger.Log(LogType.Error, $"Message:Job {job.JobId} execution was cancelled", "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex.Message);
            // The generic entry records the message, the runtime class name and the method name
            // resolved by Utils.GetActualAsyncMethodName, with no stack trace.
            Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
    }

    /// <summary>
    /// The job's run once the subscription gate in ExecuteEachJob has let it through: the upload of
    /// its backup to the destination, its log rows and last-run fields, then the app database copy.
    /// </summary>
    private async Task RunJobAsync(GetJobExecuteDto job, string stateStartJob, CancellationToken cancellationToken, ExecutionType executionType)
    {
        // Set only by the file, SQL database, email and Docker branches once they have saved
        // results. The device and IP PBX branches never set it. It gates the copy of the app
        // database at the end.
        var flagInsertSuccessLogToJob = false;

        // Without the loaded public key the run stops before any job work. No job fields or log
        // rows are written, and only this error entry is logged.
        if (string.IsNullOrEmpty(CryptoData.BackupPublicKeyString))
        {
            Logger.Log(LogType.Error, "Not loaded keys of app!", stateStartJob);
            return;
        }

        Logger.Log(LogType.Info, "Start " + job.JobName + " job", stateStartJob);

        // Built from the job's destination fields. Enum.Parse throws ArgumentException for a
        // DestinationType string that names no enum value, and that reaches ExecuteEachJob's
        // generic catch. For the cloud destination type, compared by enum name, the username gets
        // "_PB" appended.
        var transferOption = new FileTransferOptions
        {
            DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), job.DestinationType),
            Address = job.DestinationAddress,
            Username = job.DestinationType == DestinationType.WeldetorCloud.ToString() ? job.DestinationUsername + "_PB" : job.DestinationUsername,
            Password = job.DestinationPassword,
            AccessKey = job.DestinationAccessKey,
            SecretKey = job.DestinationSecretKey,
            EndpointUrl = job.DestinationEndpoint,
            AccessToken = job.DestinationAccessToken,
            RefreshToken = job.DestinationRefreshToken,
            TokenType = job.DestinationTokenType,
            Scope = job.DestinationScope,
            ExpiresIn = job.DestinationExpiresIn,
            KeyId = job.DestinationKeyId,
            MasterApplicationKey = job.DestinationMasterApplicationKey

        };

        // One transfer object is created per run and passed to every branch's upload call below.
        var transfer = FileTransfer.FileTransferMethod(transferOption);

        // Dispatches on the job-type string. A type matching no case runs no branch, leaves the
        // flag false and logs only the Start and End messages.
        switch (job.JobType)
        {
            case "File" or "NetworkFileShare" or "PbAgent":
            {
                // Turns the timestamp into a folder name of the form "MM-dd-yyyy HH-mm-ss" by
                // replacing '/' and ':', which cannot appear in a path segment.
                var uploadFolderName = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                var uploadFolderDateTimeNow = uploadFolderName.Replace('/', '-').Replace(':', '-');
                // Collects every streamed upload result, and after the loop all of it is passed to
                // SetDataOnJob. ConcurrentBag does not keep insertion order, so ToList gives no
                // guaranteed order.
                var fileBackupDetailsBag =new ConcurrentBag<FileBackupDetails>();

                // An incremental child job needs its parent's last full run as a baseline. Every
                // other job of these types takes the plain upload path in the else block.
                if (job is { BackupType: (int)BackupType.Incremental, ParentJobId: not null })
                {
                    // Proceeds only when the parent is not tracked in _jobOperations or is tracked
                    // but not running. When the parent is running, nothing is uploaded. The bag
                    // stays empty, yet the job fields are still updated below and the flag is set.
                    if (!_jobOperations.TryGetValue((int)job.ParentJobId!, out var parentJobOperation) || parentJobOperation.IsRunning == false)
                    {
                        // The parent's last logged file details act as the baseline passed to
                        // GetFileBackupAndUpload. A null or empty result means there is no
                        // baseline.
                        var jobLogList = await _jobLogRepository.GetLastJobLogFileBackupDetails(job.ParentJobId);
                        if (jobLogList?.Count > 0)
                        {
                            Logger.Log(LogType.Info, $"Start uploading files of {job.JobName} job", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");

                            // Each item is saved as a log row as soon as it is yielded. A
                            // cancellation partway through leaves the rows of files already sent.
                            await foreach (var item in _jobModel.GetFileBackupAndUpload(transfer, job, uploadFolderDateTimeNow, cancellationToken, jobLogList))
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, item));
                                fileBackupDetailsBag.Add(item);
                            }
                        }
                        else
                        {

                            // With no baseline the child cannot run incrementally, so it stops
                            // itself and starts the parent instead.
                            _logger.LogInformation($"Stop job {job.JobId} because no last job log found.");

                            // Cancels and marks this job's own operation as stopped, if it is
                            // tracked.
                            if (_jobOperations.TryGetValue(job.JobId, out var jobOperation))
                            {
                                jobOperation.Cancel();
                                jobOperation.MarkAsStopped();
                            }

                            var jobExecuteDto = await _jobRepository.GetJobExecuteAsync((int)job.ParentJobId!);
                            // Starts the parent automatically on its existing operation, or on a
                            // new JobOperation registered under the parent id through GetOrAdd.
                            // The return skips the job-field update, the app-database copy and the
                            // End log.
                            StartJob(parentJobOperation ?? _jobOperations.GetOrAdd((int)job.ParentJobId!, _ => new JobOperation()), jobExecuteDto, "d122719c-a35b-4e49-9410-04a05b7d9c97", ExecutionType.Automatically);
                            return;
                        }
                    }
                }
                else
                {
                    // Full runs and jobs without a parent stream their uploads with no baseline
                    // list.
                    Logger.Log(LogType.Info, $"Start uploading files of {job.JobName} job", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");

                    await foreach (var item in _jobModel.GetFileBackupAndUpload(transfer, job, uploadFolderDateTimeNow, cancellationToken))
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, item));
                        fileBackupDetailsBag.Add(item);
                    }
                }
                
                // The last-run fields are derived from all collected items, and the run counts as
                // having saved results even when the bag is empty.
                await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, fileBackupDetailsBag.ToList(), executionType.ToString()));
                flagInsertSuccessLogToJob = true;
                Logger.Log(LogType.Info, $"End uploading files of {job.JobName} job", "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                break;
            }
            case "MsSqlDatabase" or "MySqlDatabase":
            {
                // Same folder-name format as the file branch. It ties the temp folder and the
                // remote root path to this run.
                var uploadFolderName = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                var uploadFolderDateTimeNow = uploadFolderName.Replace('/', '-').Replace(':', '-');
                // Chooses the fixed partition with the most free space. A name such as "D:\" is
                // trimmed to "D:", giving "D:\TempBackup\<stamp>\". With no partition, drive is
                // null, interpolates as empty, and the path starts at "\TempBackup".
                var driveList = new BackupFile().GetPartitionList(PartitionType.Fixed);
                var drive = driveList.OrderByDescending(p => p.TotalFreeSpace).FirstOrDefault()?.Name.TrimEnd('\\', '/');
                var tempPath = $@"{drive}\TempBackup\{uploadFolderDateTimeNow}\";
                var accountManagement = new SelbeRio.Common.WindowsAccountManagement();
                var accessRule = new Dictionary<string, FileSystemRights> { { "Authenticated Users", FileSystemRights.FullControl } };
                // Gives "Authenticated Users" full control of the temp folder before any database
                // writes its backup file there.
                accountManagement.SetUserAccessRuleToDirectory(accessRule, tempPath, true);
                // Holds a failure record for each database that did not back up. The upload
                // results are later appended to the same list.
                var fileBackupDetailsBag = new List<FileBackupDetails>();
                var time = DateTime.Now;
                // One timestamp is shared by every database's file name and failure record, and by
                // the full-backup retry below.
                var timeNow = $"{time:MM-dd-yyyy HH-mm-ss}";
                // Names are separated by '།', and empty entries are dropped, so "A།།B" yields A
                // and B. A null SqlDatabasesName throws here.
                var databasesName = job.SqlDatabasesName.Split(new[] { '།' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < databasesName.Length; i++)
                {
                    var databaseName = databasesName[i];
                    Logger.Log(LogType.Info, $"Start backing up {databaseName} database of {job.JobName} job", "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07");
                    try
                    {
                        string backupResult;
                        // The job type is compared with the enum member's name, so the string must
                        // match it exactly.
                        if (job.JobType == SourceType.MsSqlDatabase.ToString())
                        {
                            backupResult = await _jobModel.GetMsSqlDatabaseBackup(job, tempPath, databaseName, timeNow);
                        }
                        else
                        {
                            backupResult = await _jobModel.GetMySqlDatabaseBackup(job, tempPath, databaseName, timeNow);
                        }
                        Logger.Log(LogType.Info, $"End backing up {databaseName} database of {job.JobName} job", "e1869ec5-c97d-4395-a651-49c633bae6c5");

                        // Only these two result strings count as success. Any other string becomes
                        // a failure record, and the string is kept as its MessageStatus.
                        if (backupResult != "Backup completed" && backupResult != "Receive completed")
                        {
                            Logger.Log(LogType.Error, "Backup " + databaseName + " database did not complete", "e1869ec5-c97d-4395-a651-49c633bae6c5");
                            // The remote name follows {database}_{BackupType}_{timeNow}.bak. The
                            // retry below extracts the database name back out of this shape.
                            var fileBackupDetails = new FileBackupDetails
                            {
                                ExecutionStatus = ExecutionStatus.Failed,
                                DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                                DurationSendFile = 0,
                                RemoteFileName = $"{databaseName}_{(BackupType)job.BackupType}_{timeNow}.bak",
                                RemoteFilePath = "",
                                FileSize = 0,
                                Key = "",
                                RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                                MessageStatus = backupResult
                            };
                            fileBackupDetailsBag.Add(fileBackupDetails);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception affects only this database. It is recorded as a failure
                        // with the exception message, and the loop goes on to the next name.
                        var fileBackupDetails = new FileBackupDetails
                        {
                            ExecutionStatus = ExecutionStatus.Failed,
                            DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                            DurationSendFile = 0,
                            RemoteFileName = $"{databaseName}_{(BackupType)job.BackupType}_{timeNow}.bak",
                            RemoteFilePath = "",
                            FileSize = 0,
                            Key = "",
                            RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                            MessageStatus = ex.Message
                        };
                        fileBackupDetailsBag.Add(fileBackupDetails);
                    }
                }

                // Databases whose differential backup was refused with the quoted message are
                // retried as full backups.
                if (job.JobType == SourceType.MsSqlDatabase.ToString() && fileBackupDetailsBag.Select((p) => p.MessageStatus.Contains("Cannot perform a differential backup for database")).Any())
                {
                    // Iterates a separate list, so removing records from fileBackupDetailsBag
                    // inside the loop does not disturb the enumeration.
                    var filteredFileBackup = fileBackupDetailsBag.Where(p => p.MessageStatus.Contains("Cannot perform a differential backup for database")).ToList();
                    foreach (var item in filteredFileBackup)
                    {
                        // Switches the job to Full for the rest of this run. The upload call and
                        // SetDataOnJob below see the changed value.
                        job.BackupType = (int)BackupType.Full;
                        // Recovers the database name from the failure record's file name. For
                        // "Sales_Differential_<timeNow>.bak", IndexOf finds "Differential", and
                        // minus 1 drops the underscore before it, giving "Sales".
                        var newName = item.RemoteFileName.Substring(0, item.RemoteFileName.IndexOf("Differential", StringComparison.Ordinal) - 1);
                        var backupResult = await _jobModel.GetMsSqlDatabaseBackup(job, tempPath, newName, timeNow);
                        // A successful full retry removes that database's failure record. A failed
                        // retry leaves the record in place.
                        if (backupResult == "Backup completed" || backupResult == "Receive completed")
                            fileBackupDetailsBag.Remove(item);
                    }
                }

            try
            {
                // Uploads the backups found under tempPath. The results are appended after any
                // remaining failure records.
                Logger.Log(LogType.Info, "Start uploading database files", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");
                if (job.JobType == SourceType.MsSqlDatabase.ToString())
                {
                        fileBackupDetailsBag.AddRange(
                            await _jobModel.UploadMsSqlDatabaseBackup(
                                transfer, job, tempPath, uploadFolderDateTimeNow, cancellationToken));
                }
                else
                {
                        fileBackupDetailsBag.AddRange(
                            await _jobModel.UploadMySqlDatabaseBackup(
                                transfer, job, tempPath, uploadFolderDateTimeNow, cancellationToken));
                }

                // Records exist, whether failures or uploads, so they drive the last-run fields,
                // are saved as log rows and mark the run as having saved results.
                if (fileBackupDetailsBag.Any())
                {
                    await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, fileBackupDetailsBag, executionType.ToString()));
                    await _jobLogRepository.AddManyAsync(_jobLogModel.GetJobLogForAdd(job.JobId, fileBackupDetailsBag));
                    flagInsertSuccessLogToJob = true;
                }
                else
                {
                    // Nothing failed and nothing was returned by the upload, so the run is
                    // recorded as a success with zero bytes and no file path.
                    await _jobRepository.UpdateJobExecuteAsync(new UpdateJobExecuteDto
                    {
                        JobId = job.JobId,
                        DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm"),
                        SizeTransferredLastExecutionJob = 0,
                        LastFilePathTransferred = string.Empty,
                        LastExecutionStatus = ExecutionStatus.Success.ToString(),
                        ExecutionType = executionType.ToString()
                    });
                }
                Logger.Log(LogType.Info, "End uploading database files", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");
            }
            catch (Exception ex)
            {
                // A failed upload marks the job Failed with zero bytes. The per-database failure
                // records are not written as log rows on this path, and the flag stays false.
                await _jobRepository.UpdateJobExecuteAsync(new UpdateJobExecuteDto
                {
                    JobId = job.JobId,
                    DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm"),
                    SizeTransferredLastExecutionJob = 0,
                    LastFilePathTransferred = string.Empty,
                    LastExecutionStatus = ExecutionStatus.Failed.ToString(),
                    ExecutionType = executionType.ToString()
                });
                Logger.Log(LogType.Error, "Message:" + ex.Message, "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");
            }
                break;
            }
            case "Device":
            {
                // Unlike the other branches, the format adds hundredths of a second ("ff") to the
                // folder name.
                var uploadFolderName = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ff");
                var uploadFolderDateTimeNow = uploadFolderName.Replace('/', '-').Replace(':', '-');
                // executeResult stays false until one of the brand paths reports success.
                // errorMessage carries the last caught exception message into the failure record.
                var executeResult = false;
                var errorMessage = string.Empty;
                string timeNow;

                // The brand handled here writes its backup into the app's Tftp-Server folder. All
                // other brands go through the FTP server path in the else block.
                if (job.Brand == "Fortigate")
                {
                    var time = DateTime.Now;
                    timeNow = time.ToString("MM-dd-yyyy-HH-mm-ss-ff");
                    var ipAddress = job.SourceAddress;
                    var destinationPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tftp-Server");

                    if (!Directory.Exists(destinationPath))
                        Directory.CreateDirectory(destinationPath);
                    try
                    {
                        Logger.Log(LogType.Info, "Start backing up device of " + job.JobName + " job", "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07");
                        // The device writes "backup.conf" into destinationPath, which is then
                        // renamed to {Brand}_{Protocol}_{timeNow}.conf. The same timeNow and the
                        // "conf" extension are later given to UploadDeviceBackupFile.
                        executeResult = _jobModel.GetFortigateBackup(_deviceBackup, destinationPath, job.SourceLocalIp, ipAddress, job.SourceUsername, await job.GetSourcePassword());
                        var oldFileName = $"{destinationPath}\\backup.conf";
                        // File.Move throws when backup.conf is missing or the target name already
                        // exists. The catch below records that as errorMessage.
                        File.Move(oldFileName, $"{destinationPath}\\{job.Brand}_{job.Protocol}_{timeNow}.conf");
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                        Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                }
                else
                {
                    var time = DateTime.Now;
                    timeNow = time.ToString("MM-dd-yyyy-HH-mm-ss-ff");
                    int? port = null;
                    string ipAddress;
                    // Splits an optional port from the address, so "host:2222" gives ipAddress
                    // "host" and port 2222. Without ':' the port stays null. A non-numeric port
                    // makes Convert.ToInt32 throw outside any local catch, so ExecuteEachJob logs
                    // it.
                    if (job.SourceAddress.Contains(':'))
                    {
                        var ipAndPort = job.SourceAddress.Split(':');
                        ipAddress = ipAndPort[0];
                        port = Convert.ToInt32(ipAndPort[1]);
                    }
                    else
                    {
                        ipAddress = job.SourceAddress;
                    }

                    var listIpAddressOfServer = EltaZa.Common.Utils.GetIpAddresses();
                    // The device brands below need the local FTP server on port 21. If it is not
                    // running, no backup is attempted and executeResult stays false.
                    var flagFtpIsRunning = await _ftpServer.IsFtpServerRunningAsync(21);
                    if (flagFtpIsRunning)
                    {
                        // This brand also sends the enable password and the optional port, and
                        // timeNow is passed as the destination path. Brands other than the two
                        // handled in this if/else-if do nothing here, so executeResult stays false
                        // and a failure record with an empty errorMessage is written below.
                        if (job.Brand == "Cisco")
                        {
                            try
                            {
                                foreach (var item in listIpAddressOfServer.Where(pr => pr != "127.0.0.1"))
                                {
                                    Logger.Log(LogType.Info, "Start backing up device of " + job.JobName + " job", "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07");
                                    
                                    var localIp = item;
                                    var password = await job.GetSourcePassword() ?? string.Empty;
                                    var destinationPath = timeNow;
                                    var sourceUsername = job.SourceUsername;
                                    var passwordEnable = await job.GetSourcePasswordEnableCisco();
                                    executeResult = await _jobModel.GetCiscoBackup(_deviceBackup, job, ipAddress, password, localIp, destinationPath, sourceUsername, passwordEnable ?? string.Empty, port);
                                    
                                    // Stops at the first local address that works. An exception
                                    // abandons the remaining addresses and records errorMessage.
                                    if (executeResult)
                                    {
                                        Logger.Log(LogType.Info, "End backing up device of " + job.JobName + " job", "e1869ec5-c97d-4395-a651-49c633bae6c5");

                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errorMessage = ex.Message;
                                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }

                        }
                        else if (job.Brand == "MikroTik")
                        {
                            try
                            {
                                foreach (var item in listIpAddressOfServer.Where(pr => pr != "127.0.0.1"))
                                {
                                    Logger.Log(LogType.Info, "Start backing up device of " + job.JobName + " job", "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07");
                                    // A false result moves on to the next local address, and the
                                    // loop ends without success if every address fails.
                                    executeResult = await _jobModel.GetMikrotikBackup(_deviceBackup, job, ipAddress, job.SourceUsername, await job.GetSourcePassword() ?? string.Empty, item, timeNow);
                                    if (!executeResult)
                                        continue;

                                    // After a successful fetch, the copy left on the device under
                                    // timeNow is deleted.
                                    await _jobModel.DeleteMikrotikBackup(_deviceBackup, job, ipAddress, job.SourceUsername, await job.GetSourcePassword() ?? string.Empty, timeNow);
                                    Logger.Log(LogType.Info, "End backing up device of " + job.JobName + " job", "e1869ec5-c97d-4395-a651-49c633bae6c5");
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                errorMessage = ex.Message;
                                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }
                            finally
                            {
                                // check if mikrotik backup exist
                                try
                                {
                                    // Runs on every outcome, so a device-side copy left behind by
                                    // an exception or a failed transfer is also removed. Only
                                    // PbException is caught here. Any other exception from the
                                    // check or the delete propagates out of the job.
                                    var result = await _jobModel.IsMikrotikBackupExist(_deviceBackup, job, ipAddress, job.SourceUsername,
                                        await job.GetSourcePassword() ?? string.Empty, timeNow);
                                    if (result)
                                    {
                                        var value = await job.GetSourcePassword() ?? string.Empty;
                                        await _jobModel.DeleteMikrotikBackup(_deviceBackup, job,
                                            ipAddress, job.SourceUsername, value,
                                            timeNow);
                                    }
                                }
                                catch (PbException exception)
                                {
                                    Logger.Log(LogType.Error, $"Message:{exception.Message}\n{exception.Details}",
                                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Logged as Info, although the run fails: executeResult is false, so the
                        // failure record below is still written.
                        Logger.Log(LogType.Info, "Start backing up device of " + job.JobName + " job failed because Ftp Server is not running.", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }

                }

                // A delivered backup is uploaded to the destination. Otherwise a failure record
                // carrying errorMessage is saved.
                if (executeResult)
                {
                    Logger.Log(LogType.Info, "Start uploading " + job.Brand + " file", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");

                    try
                    {
                        // The extensions select which local files UploadDeviceBackupFile sends:
                        // two for the first FTP brand and one each for the other known brands.
                        var fileExtensions = new List<string>();
                        switch (job.Brand)
                        {
                            case "Cisco": {
                                fileExtensions.Add("bak");
                                fileExtensions.Add("dat");
                                break;
                            }
                            case "MikroTik":
                            {
                                fileExtensions.Add("rsc");
                                break;
                            }
                            case "Fortigate":
                            {
                                fileExtensions.Add("conf");
                                break;
                            }
                            default:
                            {
                                // An unknown brand gets a single empty extension, so one upload
                                // call is still made.
                                fileExtensions.Add(string.Empty);
                                break;
                            }
                        }
                        // The TFTP brand's files sit in Tftp-Server, and every other brand's sit
                        // in Ftp-Server.
                        var ftpFolderName = job.Brand == "Fortigate" ? "Tftp-Server" : "Ftp-Server";
                        foreach (var item in fileExtensions)
                        {
                            // Each extension is uploaded and recorded separately, so the last
                            // file's result is what remains in the job's last-run fields.
                            var result = await _jobModel.UploadDeviceBackupFile(transfer, job, timeNow, item, uploadFolderDateTimeNow, cancellationToken, ftpFolderName);
                            await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, [result], executionType.ToString()));
                            await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, result));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The first exception skips the remaining extensions. A single failure
                        // record with an empty file name is saved in their place.
                        var fileBackupDetails = new FileBackupDetails
                        {
                            ExecutionStatus = ExecutionStatus.Failed,
                            DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                            DurationSendFile = 0,
                            RemoteFileName = "",
                            RemoteFilePath = "",
                            FileSize = 0,
                            Key = "",
                            RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                            MessageStatus = $"{job.Brand} file failed to upload - {ex.Message}"
                        };

                        await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, [fileBackupDetails], executionType.ToString()));
                        await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, fileBackupDetails));
                    }
                }
                else
                {
                    // errorMessage is empty when no exception occurred, for example when every
                    // address simply returned false.
                    var fileBackupDetails = new FileBackupDetails
                    {
                        ExecutionStatus = ExecutionStatus.Failed,
                        DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                        DurationSendFile = 0,
                        RemoteFileName = "",
                        RemoteFilePath = "",
                        FileSize = 0,
                        Key = "",
                        RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                        MessageStatus = $"Backup {job.Brand} {job.Protocol} did not complete - {errorMessage}",
                    };

                    await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, [fileBackupDetails], executionType.ToString()));
                    await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, fileBackupDetails));

                    Logger.Log(LogType.Error, $"Backup {job.Brand} {job.Protocol} did not complete", "e1869ec5-c97d-4395-a651-49c633bae6c5");
                }
                break;
            }
            case "Ippbx":
            {
                // Shares the folder-name format of the file branch and names the remote folder for
                // this run.
                var uploadFolderName = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                var uploadFolderDateTimeNow = uploadFolderName.Replace('/', '-').Replace(':', '-');
                var listIpAddressOfServer = EltaZa.Common.Utils.GetIpAddresses();
                var flagFtpIsRunning = await _ftpServer.IsFtpServerRunningAsync(21);
                var executeResult = false;
                // Set while the backups are fetched and used after the upload. They pick out the
                // monitor backup result and the list file used to refresh the monitor backup
                // table.
                var monitorBackupFileName = string.Empty;
                var monitorBackupListPath = string.Empty;
                var errorMessage = string.Empty;

                // The PBX sends its files to the local FTP server, so nothing is attempted when
                // that server is not running.
                if (flagFtpIsRunning)
                {
                    try
                    {
                        Logger.Log(LogType.Info, "Start backing up ippbx of " + job.JobName + " job", "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07");

                        // An incremental run builds one archive against a file list. Every other
                        // backup type runs the job's command list instead.
                        if (job.BackupType == (int)BackupType.Incremental)
                        {
                            var backupFileName = string.Empty;
                            var checkFileBackupAvailable = false;
                            var backupFileDeleted = false;
                            var backupListFileDeleted = false;
                            try
                            {
                                // The current monitor backup rows are saved as
                                // full-backup-filelist.txt under Ftp-Server\IppbxBackup next to
                                // the executing assembly. The file is then sent to the source over
                                // SSH, with the port defaulting to 22, before the incremental
                                // command runs.
                                var monitorBackupDtoList = await _monitorBackupRepository.GetMonitorBackupListAsync();

                                var monitorBackupListFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ftp-Server\\IppbxBackup\\full-backup-filelist.txt";
                                var monitorBackupDirectoryPath = Path.GetDirectoryName(monitorBackupListFilePath);

                                if (monitorBackupDirectoryPath != null && !Directory.Exists(monitorBackupDirectoryPath))
                                    Directory.CreateDirectory(monitorBackupDirectoryPath);

                                await _jobModel.SaveMonitorBackupListAsFileAsync(monitorBackupDtoList, monitorBackupListFilePath);

                                // If the list file cannot be sent, nothing else is tried.
                                // executeResult stays false and the finally still attempts the
                                // remote deletes.
                                var uploadTxtFileResult = await _jobModel.UploadTxtFileToLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), monitorBackupDirectoryPath);
                                if (uploadTxtFileResult)
                                {
                                    backupFileName = IssabelNameFormat.GenerateBackupFileName();

                                    // The incremental command embeds the generated file name. The
                                    // archive's presence on the source is checked only after the
                                    // command succeeds.
                                    var getBackupResult = await _jobModel.GetIppbxBackup(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), await job.GetSourceDbPassword(), SshIssabelCommand.GetMonitorIncrementalCommand(backupFileName), cancellationToken);
                                    if (getBackupResult)
                                    {
                                        checkFileBackupAvailable = await _jobModel.CheckIppbxBackupAvailable(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), backupFileName, cancellationToken);
                                    }

                                    // The name is kept even if the later transfers fail. The
                                    // upload step matches results against it.
                                    monitorBackupFileName = backupFileName;

                                    if (checkFileBackupAvailable)
                                    {
                                        // Unlike the device branch, loopback is not filtered out
                                        // here. Each local address is tried until both files
                                        // arrive.
                                        foreach (var item in listIpAddressOfServer)
                                        {
                                            // Asks the source to send the archive and the list
                                            // file to the FTP server at this address.
                                            var uploadBackupFileResult = await _jobModel.SendIppbxBackupToFtp(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), item, backupFileName, cancellationToken);
                                            var uploadBackupListFileResult = await _jobModel.SendIppbxBackupToFtp(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), item, "full-backup-filelist.txt", cancellationToken);

                                            var monitorBackupFolderPath = string.Empty;
                                            // Moves the archive from the FTP root into
                                            // IppbxBackup\MonitorBackupIncremental. The target is
                                            // deleted first because File.Move throws when it
                                            // already exists, and File.Delete does nothing when it
                                            // is missing.
                                            if (uploadBackupFileResult)
                                            {
                                                monitorBackupFolderPath = Path.Combine(_ftpRootPath + "\\IppbxBackup", "MonitorBackupIncremental");
                                                var monitorArchiveBackupFilePath = Path.Combine(monitorBackupFolderPath, backupFileName);

                                                if (!Directory.Exists(monitorBackupFolderPath))
                                                    Directory.CreateDirectory(monitorBackupFolderPath);

                                                File.Delete(monitorArchiveBackupFilePath); File.Move(Path.Combine(_ftpRootPath, backupFileName), monitorArchiveBackupFilePath);
                                            }

                                            // The list file is archived beside the backup, and its
                                            // path is kept for the monitor-table refresh after
                                            // upload.
                                            if (uploadBackupListFileResult)
                                            {
                                                var monitorArchiveListFilePath = Path.Combine(monitorBackupFolderPath, "full-backup-filelist.txt");
                                                File.Delete(monitorArchiveListFilePath); File.Move(Path.Combine(_ftpRootPath, "full-backup-filelist.txt"), monitorArchiveListFilePath);
                                                monitorBackupListPath = monitorArchiveListFilePath;
                                                monitorBackupFileName = backupFileName;
                                            }

                                            // Success needs both files. The source copies are then
                                            // deleted, and the run stops trying further addresses.
                                            if (uploadBackupFileResult && uploadBackupListFileResult)
                                            {
                                                backupFileDeleted = await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), backupFileName, cancellationToken);
                                                backupListFileDeleted = await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), "full-backup-filelist.txt", cancellationToken);
                                                executeResult = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errorMessage = ex.Message;
                                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }
                            finally
                            {
                                // Runs after success, failure or an exception, and removes any
                                // file still left on the source that was not deleted above.
                                if (!backupFileDeleted)
                                {
                                    await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), backupFileName, cancellationToken);
                                }

                                if (!backupListFileDeleted)
                                {
                                    await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), "full-backup-filelist.txt", cancellationToken);
                                }
                            }
                        }
                        else
                        {
                            // Each command is a string array: [0] is run on the source over SSH,
                            // [1] names the local subfolder under IppbxBackup, and [2] is the file
                            // it produces.
                            var commandList = await _jobModel.GetIppbxCommands(job);

                            foreach (var command in commandList)
                            {
                                // Tracks each command separately. The catch sits inside the loop,
                                // so one command's failure does not stop the others.
                                var backupFileDeleted = false;
                                try
                                {
                                    var getBackupResult = await _jobModel.GetIppbxBackup(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), await job.GetSourceDbPassword(), command[0], cancellationToken);
                                    if (getBackupResult)
                                    {
                                        // Availability is checked for the file named in command[2]
                                        // only after the command itself succeeded.
                                        var checkFileBackupAvailable = await _jobModel.CheckIppbxBackupAvailable(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), command[2], cancellationToken);
                                        if (checkFileBackupAvailable)
                                        {
                                            foreach (var item in listIpAddressOfServer)
                                            {
                                                var uploadFileToFtpResult = await _jobModel.SendIppbxBackupToFtp(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), item, command[2], cancellationToken);

                                                // The received file is moved from the FTP root to
                                                // IppbxBackup\{command[1]}\{command[2]}, replacing
                                                // any older copy.
                                                var sourceFilePath = Path.Combine(_ftpRootPath, command[2]);
                                                var backupFolderPath = Path.Combine(_ftpRootPath + "\\IppbxBackup", command[1]);
                                                var destinationFilePath = Path.Combine(backupFolderPath, command[2]);

                                                if (!Directory.Exists(backupFolderPath))
                                                    Directory.CreateDirectory(backupFolderPath);

                                                File.Delete(destinationFilePath); File.Move(sourceFilePath, destinationFilePath);

                                                // The "MonitorBackup" command's file is paired with
                                                // full-backup-filelist.txt, which is fetched,
                                                // archived beside it and recorded for the
                                                // monitor-table refresh.
                                                if (command[1] == "MonitorBackup")
                                                {
                                                    uploadFileToFtpResult = await _jobModel.SendIppbxBackupToFtp(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), item, "full-backup-filelist.txt", cancellationToken);
                                                    sourceFilePath = Path.Combine(_ftpRootPath, "full-backup-filelist.txt");
                                                    destinationFilePath = Path.Combine(backupFolderPath, "full-backup-filelist.txt");
                                                    File.Delete(destinationFilePath); File.Move(sourceFilePath, destinationFilePath);
                                                    monitorBackupListPath = destinationFilePath;
                                                    monitorBackupFileName = command[2];
                                                }

                                                // A delivered file is deleted from the source and
                                                // ends the address loop for this command.
                                                // executeResult becomes true once any command
                                                // succeeds.
                                                if (uploadFileToFtpResult)
                                                {
                                                    backupFileDeleted = await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), command[2], cancellationToken);
                                                    executeResult = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    errorMessage = ex.Message;
                                    Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                                }
                                finally
                                {
                                    if (!backupFileDeleted)
                                    {
                                        await _jobModel.DeleteIppbxBackupsFromLinux(_ippbx, job, job.SourceAddress, job.SourcePort ?? 22, job.SourceUsername, await job.GetSourcePassword(), command[2], cancellationToken);
                                    }
                                }
                            }
                        }

                        Logger.Log(LogType.Info, "End backing up ippbx of " + job.JobName + " job", "e1869ec5-c97d-4395-a651-49c633bae6c5");
                    }
                    catch (Exception ex)
                    {
                        // Catches failures outside the per-command handling, such as an exception
                        // from GetIppbxCommands or the incremental setup.
                        errorMessage = ex.Message;
                        Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob")}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                }
                else
                {
                    Logger.Log(LogType.Info, "Start backing up ippbx of " + job.JobName + " job failed because Ftp Server is not running.", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }

                // Uploading happens only when at least one archive reached the local FTP folders.
                if (executeResult)
                {
                    Logger.Log(LogType.Info, "Start uploading " + job.Brand + " file", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");
                    var fileBackupDetails = new FileBackupDetails();
                    try
                    {
                        var monitorBackupDtoList = new List<AddMonitorBackupDto>();

                        // The archived list file is parsed only when the job has MonitorBackup
                        // enabled. Otherwise the table refresh below works with an empty list.
                        if (job.MonitorBackup == true)
                        {
                            monitorBackupDtoList = _jobModel.GetMonitorBackupList(monitorBackupListPath);
                        }

                        var backupResult = await _jobModel.UploadIppbxBackupFile(transfer, job, uploadFolderDateTimeNow, cancellationToken);

                        await _jobRepository.UpdateJobExecuteAsync(
                            _jobModel.SetDataOnJob(job, backupResult, executionType.ToString()));
                        await _jobLogRepository.AddManyAsync(
                            _jobLogModel.GetJobLogForAdd(job.JobId, backupResult));

                        // Looks for the uploaded result whose path ends in
                        // "{CommonBackupFileFolderName}/{monitorBackupFileName}". Only when that
                        // monitor backup reached the destination is the monitor table cleared and
                        // refilled.
                        fileBackupDetails = backupResult.FirstOrDefault(pr => pr.RemoteFilePath.EndsWith($"{FTP.CommonBackupFileFolderName}/{monitorBackupFileName}"));
                        if (fileBackupDetails != null)
                        {
                            // A failed clear is only logged, and the insert is still attempted.
                            var addSignalRResult = await _monitorBackupRepository.ClearAsync(monitorBackupDtoList);
                            if (!addSignalRResult)
                            {
                                Logger.Log(LogType.Error, "Message:Could not clear table of Monitor Backup : " + SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob"), "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }

                            var addManyMonitorBackup = await _monitorBackupRepository.AddManyAsync(monitorBackupDtoList);
                            if (!addManyMonitorBackup)
                            {
                                Logger.Log(LogType.Error, "Message:Could not insert data to the table of Monitor Backup : " + SelbeRio.Common.Utils.GetActualAsyncMethodName("ExecuteJob"), "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Keeps the remote file name of a result already matched before the
                        // exception, and falls back to empty when there is none.
                        fileBackupDetails = new FileBackupDetails
                        {
                            ExecutionStatus = ExecutionStatus.Failed,
                            DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                            DurationSendFile = 0,
                            RemoteFileName = fileBackupDetails?.RemoteFileName ?? string.Empty,
                            RemoteFilePath = "",
                            FileSize = 0,
                            Key = "",
                            RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                            MessageStatus = $"Ippbx backup file failed to upload - {ex.Message}"
                        };

                        await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, [fileBackupDetails], executionType.ToString()));
                        await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, fileBackupDetails));
                    }
                }
                else
                {
                    // The fetch failed or the FTP server was down. The failure record carries the
                    // last caught exception message, which may be empty.
                    var fileBackupDetails = new FileBackupDetails
                    {
                        ExecutionStatus = ExecutionStatus.Failed,
                        DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                        DurationSendFile = 0,
                        RemoteFileName = "",
                        RemoteFilePath = "",
                        FileSize = 0,
                        Key = "",
                        RemoteRootFilePath = $"{job.FileStorageRootPath}/{job.JobName}/{uploadFolderDateTimeNow}",
                        MessageStatus = $"Ippbx backup did not complete - {errorMessage}"
                    };

                    await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, [fileBackupDetails], executionType.ToString()));
                    await _jobLogRepository.AddAsync(_jobLogModel.GetJobLogForAdd(job.JobId, fileBackupDetails));

                    Logger.Log(LogType.Error, $"Ippbx backup did not complete", "e1869ec5-c97d-4395-a651-49c633bae6c5");
                }

                break;
            }
            case "Email":
            {
                var time = DateTime.Now;
                // The same time value names the local backup folder and is passed to EmailBackup,
                // so the folder read by SendBackupEmailItem below belongs to this run.
                var timeNow = time.ToString("MM/dd/yyyy HH:mm:ss").Replace('/', '-').Replace(':', '-');
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Email Backup\\{timeNow}");
                // Folder names are separated by '།'. A null FoldersOfSource leaves folderList
                // null, and it is passed on as null.
                var folderList = job.FoldersOfSource?.Split(new char[] { '།' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (folderList is { Count: > 0 })
                {
                    if ((folderList.Contains("")))
                    {
                        folderList.Remove("");
                    }
                }

                // Cast to byte here but to int elsewhere, for the same enum value.
                if (job.BackupType == (byte)BackupType.Incremental)
                {
                    
                    // The date of the parent's last logged run is the lower bound of an
                    // incremental email backup. Null means the parent has no usable run.
                    var lastDateOfFullBackup = await _jobLogRepository.GetLastDateAsync(job.ParentJobId);

                    if (lastDateOfFullBackup is not null)
                    {
                        Logger.Log(LogType.Info,
                            "Start uploading files of " + job.JobName + " job",
                            "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");

                        cancellationToken.ThrowIfCancellationRequested();

                        // The port defaults to 993. Only mail newer than lastDateOfFullBackup is
                        // requested, with time marking this run.
                        await _jobModel.EmailBackup(job.SourceAddress, job.SourcePort ?? 993, job.SourceUsername,
                            await job.GetSourcePassword(), folderList,
                            BackupType.Incremental, lastDateOfFullBackup.Value, time, cancellationToken);
                    }
                    else
                    {
                        // With no baseline the child stops itself. Unlike the file branch, the
                        // parent is started only when it is already tracked and not running, and
                        // no new operation is created for it.
                        _logger.LogInformation($"Stop job {job.JobId} because no last job log found.");

                        if (_jobOperations.TryGetValue(job.JobId, out var jobOperation))
                        {
                            jobOperation.Cancel();
                            jobOperation.MarkAsStopped();
                        }

                        if (job.ParentJobId is not null)
                        {
                            if (_jobOperations.TryGetValue((int)job.ParentJobId!, out var parentJobOperation) && parentJobOperation.IsRunning==false)
                            {
                                var jobExecuteDto = await _jobRepository.GetJobExecuteAsync((int)job.ParentJobId!);
                                StartJob(parentJobOperation, jobExecuteDto, "d122719c-a35b-4e49-9410-04a05b7d9c97", ExecutionType.Automatically);
                            }
                        }

                        // Returns without job-field updates, the app-database copy or the End log.
                        return;
                    }

                    
                }
                else
                {
                    Logger.Log(LogType.Info, "Start uploading files of " + job.JobName + " job", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");

                    cancellationToken.ThrowIfCancellationRequested();

                    // A full email backup passes DateTime.Now where the incremental path passes
                    // the parent's last date.
                    await _jobModel.EmailBackup(job.SourceAddress, job.SourcePort ?? 993, job.SourceUsername, await job.GetSourcePassword(), folderList, BackupType.Full, DateTime.Now, time, cancellationToken);
                }

                // MaximumUploadSpace is scaled by 1024 × 1024, so a stored value of 500 becomes
                // 524,288,000. DateTimeNow is left empty, and the destination is
                // {FileStorageRootPath}/{JobName}.
                var sendBackupEmailParameterList = new SendBackupEmailItem
                {
                    DirectoryPath = path,
                    BackupType = job.BackupType == (byte)BackupType.Incremental ? BackupType.Incremental : BackupType.Full,
                    Transfer = transfer,
                    DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                    DateTimeNow = "",
                    IsVerifying = job.IsVerifying,
                    RetryAttempt = job.RetryAttempt,
                    MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                    PublicKey = job.PublicKey,
                    DestinationId = job.DestinationId,
                    StaticToken = UtilsDesktopApp.StaticToken,
                    ApiBaseUrl = StringExtension.ReplaceIpAddressWithNameAddress(StaticBackup.BackupApiServer),
                };

                var backupResult = await _jobModel.SendBackupEmailToRemoteAsync(sendBackupEmailParameterList, cancellationToken);

                // A null result means nothing was sent, and the run is then recorded as a success
                // with zero bytes.
                if (backupResult != null)
                {
                    await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, backupResult, executionType.ToString()));
                    await _jobLogRepository.AddManyAsync(_jobLogModel.GetJobLogForAdd(job.JobId, backupResult));
                    flagInsertSuccessLogToJob = true;
                }
                else
                {
                    await _jobRepository.UpdateJobExecuteAsync(new UpdateJobExecuteDto
                    {
                        JobId = job.JobId,
                        DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm"),
                        SizeTransferredLastExecutionJob = 0,
                        LastFilePathTransferred = string.Empty,
                        LastExecutionStatus = ExecutionStatus.Success.ToString(),
                        ExecutionType = executionType.ToString()
                    });
                }

                Logger.Log(LogType.Info,
                    "End uploading files of " + job.JobName + " job",
                    "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                break;
            }
            case "Docker":
            {
                // backupResult is assigned by both paths below. Its null check then decides
                // between recording the results and recording an empty success.
                var path = string.Empty;
                List<FileBackupDetails>? backupResult;
                var uploadFolderName = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                var uploadFolderDateTimeNow = uploadFolderName.Replace('/', '-').Replace(':', '-');

                Logger.Log(LogType.Info, $"Start uploading files of {job.JobName} job", "3515c5fb-8aba-4e8f-ab6f-34b8756c270b");


                // Enum.Parse throws for an unknown DockerType string. A Windows Docker host
                // reached remotely goes through the zip-based path, and every other setup backs up
                // piece by piece into a local folder.
                if (((DockerType)Enum.Parse(typeof(DockerType), job.DockerType)) == DockerType.Windows && job.IsConnectToRemoteDocker)
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dockr");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // Blocks on the returned task, and the null-conditional skips the wait when no
                    // task is returned.
                    _jobModel.GetFileDockerBackupAndUpload(transfer, job, path, cancellationToken)?.GetAwaiter().GetResult();

                    // The call above is expected to leave Docker.zip in the Dockr folder. Any old
                    // extract is deleted first because ExtractToDirectory throws when a file
                    // already exists, and a missing zip also throws. The zip is removed once it
                    // has been extracted.
                    var zipPath = Path.Combine(path, "Docker.zip");
                    var extractPath = Path.Combine(path, "Docker");
                    if (Directory.Exists(extractPath))
                    {
                        Directory.Delete(extractPath, true);
                    }
                    ZipFile.ExtractToDirectory(zipPath, extractPath);
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }

                    var sendBackupDockerParameterList = new SendBackupDockerItem
                    {
                        DirectoryPath = extractPath,
                        BackupType = BackupType.Full,
                        Transfer = transfer,
                        DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                        DateTimeNow = "",
                        IsVerifying = job.IsVerifying,
                        RetryAttempt = job.RetryAttempt,
                        MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                        PublicKey = job.PublicKey,
                        DestinationId = job.DestinationId,
                        StaticToken = UtilsDesktopApp.StaticToken,
                        ApiBaseUrl = StringExtension.ReplaceIpAddressWithNameAddress(StaticBackup.BackupApiServer),
                    };

                    // After sending, the whole Dockr folder is deleted, so the next run starts
                    // without leftovers.
                    backupResult = await _jobModel.SendBackupDockerToRemoteAsync(sendBackupDockerParameterList, cancellationToken);
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
                else
                {
                    // Each run gets its own timestamped folder under Docker in the app directory.
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Docker\\{uploadFolderDateTimeNow}");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    var dockerClient = _jobModel.CreateDockerClient((DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    if (!string.IsNullOrWhiteSpace(job.ImageOfDocker) && job.ImageOfDocker.Any())
                    {
                        // Image names are separated by '།', and empty entries are dropped.
                        var listImageName = job.ImageOfDocker.Split(new char[] { '།' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        await _jobModel.GetBackupImage(dockerClient, listImageName, path);
                    }

                    if (!string.IsNullOrWhiteSpace(job.VolumeOfDocker) && job.VolumeOfDocker.Any())
                    {
                        // Split without RemoveEmptyEntries, so "a།" yields "a" and an empty name.
                        var listVolumeName = job.VolumeOfDocker.Split(new char[] { '།' }).ToList();
                        await _jobModel.GetBackupVolume((DockerType)Enum.Parse(typeof(DockerType), job.DockerType), dockerClient, listVolumeName, path, job.SourceAddress, job.SourceUsername, await job.GetSourcePassword(), AppDomain.CurrentDomain.BaseDirectory);
                    }

                    // Each enabled flag writes one more kind of artifact into path. These calls
                    // run synchronously and are not awaited.
                    if (job.IsBackupDockerDaemon)
                    {
                        _jobModel.GetBackupDaemon((DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword(), path);
                    }

                    if (job.IsBackupDockerService)
                    {
                        _jobModel.ServiceBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }

                    if (job.IsBackupDockerConfig)
                    {
                        _jobModel.ConfigBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }

                    if (job.IsBackupDockerSecret)
                    {
                        _jobModel.SecretBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }

                    if (job.IsBackupDockerNode)
                    {
                        _jobModel.NodeBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }

                    if (job.IsBackupDockerInspectSwarm)
                    {
                        _jobModel.InspectSwarmBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }

                    if (job.IsBackupDockerNetwork)
                    {
                        _jobModel.NetworkBackup(dockerClient, path, (DockerType)Enum.Parse(typeof(DockerType), job.DockerType), job.SourceAddress, job.SourceUsername, await job.GetSourcePassword());
                    }
                   

                    // Same settings as the remote path, except that the folder sent is this run's
                    // timestamped folder.
                    var sendBackupDockerParameterList = new SendBackupDockerItem
                    {
                        DirectoryPath = path,
                        BackupType = BackupType.Full,
                        Transfer = transfer,
                        DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                        DateTimeNow = "",
                        IsVerifying = job.IsVerifying,
                        RetryAttempt = job.RetryAttempt,
                        MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                        PublicKey = job.PublicKey,
                        DestinationId = job.DestinationId,
                        StaticToken = UtilsDesktopApp.StaticToken,
                        ApiBaseUrl = StringExtension.ReplaceIpAddressWithNameAddress(StaticBackup.BackupApiServer),
                    };

                    backupResult = await _jobModel.SendBackupDockerToRemoteAsync(sendBackupDockerParameterList, cancellationToken);
                }



                // A null result means nothing was sent, and the run is then recorded as a success
                // with zero bytes.
                if (backupResult is not null)
                {
                    await _jobRepository.UpdateJobExecuteAsync(_jobModel.SetDataOnJob(job, backupResult, executionType.ToString()));
                    await _jobLogRepository.AddManyAsync(_jobLogModel.GetJobLogForAdd(job.JobId, backupResult));
                    flagInsertSuccessLogToJob = true;
                }
                else
                {
                    await _jobRepository.UpdateJobExecuteAsync(new UpdateJobExecuteDto
                    {
                        JobId = job.JobId,
                        DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm"),
                        SizeTransferredLastExecutionJob = 0,
                        LastFilePathTransferred = string.Empty,
                        LastExecutionStatus = ExecutionStatus.Success.ToString(),
                        ExecutionType = executionType.ToString()
                    });
                }

                Logger.Log(LogType.Info, $"End uploading files of {job.JobName} job", "9fb51294-0c33-4b0d-bd33-cc43d95fead9");
                break;
            }
        }

        // The app database is copied only after a branch saved results. Device and IP PBX runs
        // never reach it.
        if (flagInsertSuccessLogToJob)
        {
            // Without an FTP destination, the method returns here and the End log below is
            // skipped.
            var jobDestination = await _destinationRepository.GetFtpDestinationAsync();
            if (jobDestination == null)
                return;

            // The app database always goes to the cloud destination type, with "_PB" appended to
            // the stored username.
            var serverTransferOptions = new FileTransferOptions
            {
                DestinationType = DestinationType.WeldetorCloud,
                Address = jobDestination.Address,
                Username = jobDestination.Username + "_PB",
                Password = jobDestination.Password,
            };

            var serverTransfer = FileTransfer.FileTransferMethod(serverTransferOptions);
            // A non-blank client phone number adds a subfolder, so each client's PBDB.db is kept
            // under its own number.
            var pbDbBackupServerFullPath = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty ?
                $"{jobDestination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db" :
                $"{jobDestination.FileStorageRootPath}/App Database File/PBDB.db";
            
            // The previous PBDB.db at that path is deleted before the new copy is uploaded.
            await _jobModel.DeleteFileOrDirectoryOnServerAsync(serverTransfer, DeleteAction.DeleteFile, pbDbBackupServerFullPath, cancellationToken);

            var backupResult = await _jobModel.GetBackupAppDatabase(serverTransfer, job.DestinationId,
                jobDestination.FileStorageRootPath,
                Convert.ToInt64(await jobDestination.GetMaximumUploadSpace()));

            // Only Success and Failed are logged. Any other status passes silently.
            switch (backupResult)
            {
                case ExecutionStatus.Success:
                {
                    Logger.Log(LogType.Info, "App database file backup successfully", "63d5f05e-351a-4b50-b870-9783064e7b22");
                    break;
                }
                case ExecutionStatus.Failed:
                {
                    Logger.Log(LogType.Error, "App database file backup failed", "63d5f05e-351a-4b50-b870-9783064e7b22");
                    break;
                }
            }

            // The storage's last-changed date is updated whatever the outcome of the database
            // copy.
            await _jobModel.UpdateLastDateChangedStorageAsync(jobDestination.DestinationId);

        }

        // Reached by every path except the early returns: missing keys, a stopped child job, or a
        // missing FTP destination after a run that saved results.
        Logger.Log(LogType.Info, "End " + job.JobName + " job", stateStartJob);
    }
}
