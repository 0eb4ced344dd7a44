/*
 * Maps per-file backup results into job log records ready to be added, either a whole list at once
 * or one file at a time. Both overloads stamp the given jobId on every record and copy the same
 * transfer fields. Both store the execution status as its enum name, such as "Success". A field
 * added to AddJobLogDto therefore has to be set in both places. Any exception is rewrapped as a
 * PbException naming the class and method.
 */
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;
using EltaZa.Logging.Enums;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Exceptions;
using MideVio.Presenters.Common;
using SelbeRio.Common;

namespace MideVio.Models.JobLogs
{
    public class JobLogModel : IJobLogModel
    {

        public List<AddJobLogDto> GetJobLogForAdd(int jobId, List<FileBackupDetails> fileDetailsList)
        {
            try
            {
                // Keeps the input order and yields exactly one record per file; an empty list
                // gives an empty list.
                var result = fileDetailsList.Select(itemBackupFile => new AddJobLogDto
                {
                    JobId = jobId,
                    DateOfEndSendFile = itemBackupFile.DateOfEndSendFile,
                    DurationSendFile = itemBackupFile.DurationSendFile,
                    RemoteFileName = itemBackupFile.RemoteFileName,
                    RemoteFilePath = itemBackupFile.RemoteFilePath,
                    FileSize = itemBackupFile.FileSize,
                    ExecutionStatus = itemBackupFile.ExecutionStatus.ToString(),
                    MessageStatus = itemBackupFile.MessageStatus,
                    Key = itemBackupFile.Key,
                    RemoteRootFilePath = itemBackupFile.RemoteRootFilePath
                }).ToList();

                return result;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Applies the same field mapping as the list overload to a single FileBackupDetails.
        /// </summary>
        public AddJobLogDto GetJobLogForAdd(int jobId, FileBackupDetails fileDetails)
        {
            try
            {
                var result = new AddJobLogDto
                {
                    JobId = jobId,
                    DateOfEndSendFile = fileDetails.DateOfEndSendFile,
                    DurationSendFile = fileDetails.DurationSendFile,
                    RemoteFileName = fileDetails.RemoteFileName,
                    RemoteFilePath = fileDetails.RemoteFilePath,
                    FileSize = fileDetails.FileSize,
                    ExecutionStatus = fileDetails.ExecutionStatus.ToString(),
                    MessageStatus = fileDetails.MessageStatus,
                    Key = fileDetails.Key,
                    RemoteRootFilePath = fileDetails.RemoteRootFilePath
                };

                return result;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
    }
}
