/*
 * Checks whether a network share opens with given credentials, and runs a file backup job as an
 * async stream of per-file results. GetFileBackupAndUpload turns the job's settings into one
 * FileAccessPolicy, then picks an upload routine on SendBackupFile by job type. Local and
 * network-share jobs send directly, while agent jobs first fetch a file list and then send it.
 * Each result is yielded as the sender produces it, so callers can handle files one by one while
 * the upload is still running.
 */
using EltaZa;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Backup.Files;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using MideVio.Models.DTO.Job;
using MideVio.Presenters.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;

namespace MideVio.Models.Job.File
{
    public class FileJob : IFileJob
    {
        /// <summary>
        /// Never returns false: success means the connection was opened and disposed without error.
        /// Any failure, including one raised during disposal, is rethrown as a PbException that
        /// carries the class and method name.
        /// </summary>
        public bool TestShareConnection(string networkName, string username, string password)
        {
            try
            {
                using (new ConnectToSharedFolder(networkName, new NetworkCredential(username, password)))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\n" +
                                                 $"Method: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Because of EnumeratorCancellation, a token given through WithCancellation on the
        /// returned stream reaches the send routines. lastJobLogFileBackupDetails is passed
        /// unchanged to the senders as CompareFileDetails.
        /// </summary>
        public async IAsyncEnumerable<FileBackupDetails?> GetFileBackupAndUpload(ITransferFacade transferFacade,
            GetJobExecuteDto job,
            string dateTimeNow,
            [EnumeratorCancellation] CancellationToken cancellationToken,
            List<FileBackupDetails>? lastJobLogFileBackupDetails = null)
        {

            // In the agent path, the same instance both lists the files and sends them.
            var sendBackupFile = new SendBackupFile();

            // Folder lists are split on one separator character. File types are rewritten from a
            // comma list into a bar-separated pattern, for example ".jpg,.png," becomes
            // "jpg|png|". StateFileFromFolder must be set, because its value is read
            // unconditionally.
            var fileAccessPolicy = new FileAccessPolicy
            {
                FoldersOfSource = job.FoldersOfSource?.Split("།").ToList(),
                DirectorySearchOption = (SearchOption)job.StateFileFromFolder!.Value,
                FileTypesPattern = job.FileTypes?.Replace(',', '|').Replace(".", string.Empty),
                IsDoNotFileTypes = job.IsDoNotFileTypes,
                SkipFolders = job.SkipFolders?.Split("།").ToList(),
                FileBackupObjectsModifiedDays = job.FileBackupObjectsModifiedDays,
                FileBackupObjectsModifiedSince = job.FileBackupObjectsModifiedSince,
                FileBackupObjectsModifiedTime = job.FileBackupObjectsModifiedTime,
                DoNotFileBackupLargerThan = job.DoNotFileBackupLargerThan,
                DoNotBackupSystemAndHiddenFiles = job.DoNotBackupSystemAndHiddenFiles,
            };

            // Splitting a value with doubled or trailing separators leaves empty entries, which
            // are dropped here.
            fileAccessPolicy.FoldersOfSource?.RemoveAll(string.IsNullOrEmpty);

            fileAccessPolicy.SkipFolders?.RemoveAll(string.IsNullOrEmpty);

            // Drops one trailing bar left by a trailing comma, so "jpg|png|" becomes "jpg|png".
            // Only a single bar is removed.
            if (fileAccessPolicy.FileTypesPattern?.EndsWith("|") == true)
            {
                fileAccessPolicy.FileTypesPattern = fileAccessPolicy.FileTypesPattern.Remove(fileAccessPolicy.FileTypesPattern.Length - 1);
            }

            // A job type not listed below matches no case, so the stream ends without yielding
            // anything.
            switch (job.JobType)
            {
                case "File":
                case "NetworkFileShare":

                    SendBackupFileItem? sendBackupFileItemInfo = new SendBackupFileItem
                    {
                        BackupType = (BackupType)job.BackupType!,
                        Transfer = transferFacade,
                        DestinationPath = $"{job.FileStorageRootPath}/{job.JobName}",
                        DateTimeNow = dateTimeNow,
                        MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                        PublicKey = job.PublicKey,
                        IsVerifying = job.IsVerifying,
                        RetryAttempt = job.RetryAttempt,
                        FileAccessPolicy = fileAccessPolicy,
                        DestinationId = job.DestinationId,
                        StaticToken = UtilsDesktopApp.StaticToken,
                        ApiBaseUrl = UtilsDesktopApp.ApiBaseUrl.ReplaceIpAddressWithNameAddress()!,
                        CompareFileDetails = lastJobLogFileBackupDetails
                    };

                    // Only share jobs get an address and credentials, and the password is fetched
                    // asynchronously first.
                    if (job.JobType == "NetworkFileShare")
                    {
                        sendBackupFileItemInfo.NetworkAddress = job.SourceAddress;
                        sendBackupFileItemInfo.NetworkCredential = new NetworkCredential(job.SourceUsername, await job.GetSourcePassword());


                        await foreach (var backupFileDetail in sendBackupFile
                                           .SendNetworkBackupToRemoteAsync(sendBackupFileItemInfo,
                                               cancellationToken))
                        {
                            yield return backupFileDetail;
                        }
                    }
                    else
                    {
                        await foreach (var backupFileDetail in sendBackupFile.SendBackupToRemoteAsync(sendBackupFileItemInfo,
                               cancellationToken))
                        {
                            yield return backupFileDetail;
                        }

                    }

                    break;

                case "PbAgent":

                    // Holds the same settings as the file item, plus the agent's source address
                    // and the job id as a string.
                    var sendBackupPbAgentItem = new SendBackupPbAgentItem
                    {
                        SourceAddress = job.SourceAddress,
                        DirectoryJobId = job.JobId.ToString(),
                        BackupType = (BackupType)job.BackupType!,
                        Transfer = transferFacade,
                        DestinationPath = $"{job.FileStorageRootPath}/{job.JobName}",
                        DateTimeNow = dateTimeNow,
                        MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                        PublicKey = job.PublicKey,
                        IsVerifying = job.IsVerifying,
                        RetryAttempt = job.RetryAttempt,
                        FileAccessPolicy = fileAccessPolicy,
                        DestinationId = job.DestinationId,
                        StaticToken = UtilsDesktopApp.StaticToken,
                        ApiBaseUrl = UtilsDesktopApp.ApiBaseUrl.ReplaceIpAddressWithNameAddress()!,
                        CompareFileDetails = lastJobLogFileBackupDetails
                    };

                    // The file list is built before any upload starts and is then handed to the
                    // sender.
                    var fileBackupDetails =
                        await sendBackupFile.ListOfPbAgentBackupFiles(sendBackupPbAgentItem, cancellationToken);

                    // If no list comes back, the job yields nothing and ends normally instead of
                    // failing.
                    if (fileBackupDetails == null)
                    {
                        break;
                    }

                    await foreach (var backupFileDetail in sendBackupFile.SendPbAgentBackupToRemoteAsync(sendBackupPbAgentItem, fileBackupDetails, cancellationToken))
                    {
                        yield return backupFileDetail;
                    }

                    break;
            }

        }



    }
}
