/*
 * Wraps calls to an IPPBX backup client and file operations for a backup job, turning any failure
 * into a PbException tagged with this class's name and the calling method's name. A job first
 * builds its per-category SSH commands with GetIppbxCommands, and the device-side steps
 * (connection test, backup creation, availability check, FTP send, deletion, text-file upload)
 * pass through to the IIppbx instance supplied by the caller. UploadIppbxBackupFile sends the
 * gathered backup files to the job's remote destination. GetMonitorBackupList and
 * SaveMonitorBackupListAsFileAsync read and write a one-path-per-line list of monitor recordings.
 * No instance state is kept, so calls share data only through their arguments.
 */
using MideVio.Models.DTO.Job;
using EltaZa.Transfer;
using SelbeRio.Exceptions;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MideVio.Models.DTO.Ippbx;
using System;
using System.IO;
using System.Linq;
using MideVio.Presenters.Common;
using Google.Apis.Download;
using EltaZa.Backup.Ippbx;
using EltaZa.Backup.Models;
using EltaZa.Backup.Ippbx.SshIppbx;
using SelbeRio.Common;
using Common = SelbeRio.Common;

namespace MideVio.Models.Job.Ippbx
{
    public class IppbxJob : IIppbxJob
    {

        /// <summary>
        /// The result is passed back unchanged; only the message of any exception reaches the
        /// PbException, alongside a location string such as "Class:IppbxJob" plus the resolved
        /// async method name.
        /// </summary>
        public async Task<bool> TestConnectionIppbx(EltaZa.Backup.Ippbx.IIppbx ippbx, string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken)
        {
            try
            {
                var result = await ippbx.TestConnectionIppbx(ip, port, userName, password, mariaDbPassword, cancellationToken);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());

            }
        }
        /// <summary>
        /// The job argument is not passed on; the command string runs on the device together with
        /// the MariaDB password.
        /// </summary>
        public async Task<bool> GetIppbxBackup(EltaZa.Backup.Ippbx.IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken)
        {
            try
            {
                var result = await ippbx.GetIppbxBackup(ip, port, userName, password, mariaDbPassword, command, cancellationToken);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());

            }
        }

        /// <summary>
        /// Delegates the check for backupFileName on the device and returns the client's answer as
        /// is.
        /// </summary>
        public async Task<bool> CheckIppbxBackupAvailable(EltaZa.Backup.Ippbx.IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken)
        {
            try
            {
                var result = await ippbx.CheckIppbxBackupAvailable(ip, port, userName, password, backupFileName, cancellationToken);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Asks the device to push backupFileName to ftpIpAddress; success is whatever boolean the
        /// client reports.
        /// </summary>
        public async Task<bool> SendIppbxBackupToFtp(EltaZa.Backup.Ippbx.IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken)
        {
            try
            {
                var result = await ippbx.SendIppbxBackupToFtp(ip, port, userName, password, ftpIpAddress, backupFileName, cancellationToken);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Calls the client's DeleteBackupsFromIppbx, so the device-side name differs from this
        /// method's name.
        /// </summary>
        public async Task<bool> DeleteIppbxBackupsFromLinux(EltaZa.Backup.Ippbx.IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken)
        {
            try
            {
                var result = await ippbx.DeleteBackupsFromIppbx(ip, port, userName, password, backupFileName, cancellationToken);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Builds one SendBackupIppbxItem from the job settings and app-wide token and URL, then
        /// returns the list of file details produced by the remote send.
        /// </summary>
        public async Task<List<SelbeRio.Backup.Models.FileBackupDetails>> UploadIppbxBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string dateTimeNow, CancellationToken cancellationToken)
        {
            try
            {
                var sendBackupIppbx = new EltaZa.Backup.Ippbx.SendBackupIppbx();

                var sendBackupIppbxItem = new SendBackupIppbxItem()
                {
                    BackupType = (SelbeRio.Backup.Enums.BackupType)job.BackupType,
                    Transfer = transferFacade,
                    DirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ftp-Server\\IppbxBackup",
                    DateTimeNow = dateTimeNow,
                    DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                    MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                    DestinationId = job.DestinationId,

                    StaticToken = UtilsDesktopApp.StaticToken,
                    ApiBaseUrl = UtilsDesktopApp.ApiBaseUrl.ReplaceIpAddressWithNameAddress(),

                    PublicKey = job.PublicKey
                };
                var filesToUpload = await sendBackupIppbx.SendBackupIppbxToRemoteAsync(sendBackupIppbxItem, cancellationToken);
                return filesToUpload;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Each entry is a three-element array: the SSH command, the name of the flag that produced
        /// it, and the generated backup file name. Entries follow the fixed order monitor,
        /// configuration, fax, email, voicemail, and no selected flag gives an empty list.
        /// </summary>
        public async Task<List<string[]>> GetIppbxCommands(GetJobExecuteDto jobDto)
        {
            List<string[]> commands = new List<string[]>();

            // Only a flag that equals true adds an entry. The one-second wait before each
            // GenerateBackupFileName call spaces the names at least a second apart, so all five
            // flags cost at least five seconds.
            if (jobDto.MonitorBackup == true)
            {
                await Task.Delay(1000);
                var monitorFileName = IssabelNameFormat.GenerateBackupFileName();
                // The same file name goes into the command and into the third slot, so later steps
                // can find the backup the command creates.
                commands.Add(new string[] { SshIssabelCommand.GetMonitorFullCommand(monitorFileName), nameof(jobDto.MonitorBackup), monitorFileName });
            }

            if (jobDto.ConfigurationBackup == true)
            {
                await Task.Delay(1000);
                var configurationFileName = IssabelNameFormat.GenerateBackupFileName();
                commands.Add(new string[] { SshIssabelCommand.GetConfigurationCommand(configurationFileName), nameof(jobDto.ConfigurationBackup), configurationFileName });
            }

            if (jobDto.FaxBackup == true)
            {
                await Task.Delay(1000);
                var faxFileName = IssabelNameFormat.GenerateBackupFileName();
                commands.Add(new string[] { SshIssabelCommand.GetFaxCommand(faxFileName), nameof(jobDto.FaxBackup), faxFileName });
            }

            if (jobDto.EmailBackup == true)
            {
                await Task.Delay(1000);
                var emailFileName = IssabelNameFormat.GenerateBackupFileName();
                commands.Add(new string[] { SshIssabelCommand.GetEmailCommand(emailFileName), nameof(jobDto.EmailBackup), emailFileName });
            }

            if (jobDto.VoicemailBackup == true)
            {
                await Task.Delay(1000);
                var voiceMailFileName = IssabelNameFormat.GenerateBackupFileName();
                commands.Add(new string[] { SshIssabelCommand.GetVoiceMailCommand(voiceMailFileName), nameof(jobDto.VoicemailBackup), voiceMailFileName });
            }


            return commands;
        }

        /// <summary>
        /// Reads the whole file at once and makes one DTO per line; a missing or unreadable file is
        /// rethrown as PbException.
        /// </summary>
        public List<AddMonitorBackupDto> GetMonitorBackupList(string filePath)
        {
            var monitorBackupList = new List<AddMonitorBackupDto>();

            try
            {
                var lines = System.IO.File.ReadAllLines(filePath);
                foreach (var line in lines)
                {
                    // Lines are trimmed, and blank or whitespace-only lines are dropped, so "
                    // /a.wav  " becomes "/a.wav".
                    var recordPath = line.Trim();
                    if (!string.IsNullOrEmpty(recordPath))
                    {
                        monitorBackupList.Add(new AddMonitorBackupDto()
                        {
                            RecordPath = recordPath,
                        });
                    }
                }
                return monitorBackupList;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Overwrites filePath with one RecordPath per line, each ending in "\n".
        /// </summary>
        public async Task<bool> SaveMonitorBackupListAsFileAsync(List<AddMonitorBackupDto> monitorBackupList, string filePath)
        {
            try
            {
                // The count covers every entry, including those skipped below for an empty
                // RecordPath.
                var lineCount = monitorBackupList.Count();
                int writtenCount = 0;
                using (var writer = new StreamWriter(filePath, false))
                {
                    foreach (var item in monitorBackupList.Where(dto => !string.IsNullOrEmpty(dto.RecordPath)))
                    {
                        await writer.WriteAsync(item.RecordPath + "\n");
                        writtenCount += 1;
                    }
                }
                // Returns false when some entries were skipped, even though the file is still
                // written. For example, three items with one empty path give 2 written against 3
                // counted, so false.
                return lineCount == writtenCount;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class: " + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Unlike the other pass-throughs, no cancellation token is taken, and the file is sent
        /// through the client's UploadFileToIssabel.
        /// </summary>
        public async Task<bool> UploadTxtFileToLinux(EltaZa.Backup.Ippbx.IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string txtFilePath)
        {
            try
            {
                var result = await ippbx.UploadFileToIssabel(ip, port, userName, password, txtFilePath);
                return result;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, "Class:" + this.GetType().Name + "\nMethod: " + Common.Utils.GetActualAsyncMethodName());
            }
        }
    }
}
