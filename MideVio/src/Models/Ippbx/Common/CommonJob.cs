/*
 * Turns the per-file results of one job run into the job's summary record, and separately sends
 * one-line requests over a named pipe. SetDataOnJob counts the files by status, logs one line for
 * each status that occurs, then writes the run time, bytes sent, last transferred file name,
 * overall status and execution type onto the incoming job object. It then copies those fields into
 * a new UpdateJobExecuteDto. Both methods rewrap any exception as a PbException carrying the class
 * and method name.
 */
using MideVio.Models.DTO.Job;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.IO.Pipes;

namespace MideVio.Models.Ippbx.Common
{
    public class CommonJob : ICommonJob
    {
        public UpdateJobExecuteDto SetDataOnJob(GetJobExecuteDto job, List<FileBackupDetails> fileDetailsList, string executionType)
        {
            try
            {
                // Each status is counted, then logged only when at least one file has it, with
                // "file" or "files" chosen by the count; an empty list logs nothing.
                int fileFailed = fileDetailsList.Count(p => p.ExecutionStatus == ExecutionStatus.Failed);
                if (fileDetailsList.Any(p => p.ExecutionStatus == ExecutionStatus.Failed))
                    Presenters.Common.Logger.Log(LogType.Warn, $"Jobs: {job.JobName} - Upload operation failed for {fileFailed} {(fileFailed == 1 ? "file" : "files")}",
                        "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                int fileSuccess = fileDetailsList.Count(p => p.ExecutionStatus == ExecutionStatus.Success);
                if (fileDetailsList.Any(p => p.ExecutionStatus == ExecutionStatus.Success))
                    Presenters.Common.Logger.Log(LogType.Info, $"Jobs: {job.JobName} - Upload operation for {fileSuccess} {(fileSuccess == 1 ? "file" : "files")} was done successfully",
                        "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                int fileSkipped = fileDetailsList.Count(p => p.ExecutionStatus == ExecutionStatus.Skipped);
                if (fileDetailsList.Any(p => p.ExecutionStatus == ExecutionStatus.Skipped))
                    Presenters.Common.Logger.Log(LogType.Warn, $"Jobs: {job.JobName} - Upload operation skipped for {fileSkipped} {(fileSkipped == 1 ? "file" : "files")}",
                        "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                int fileCancelled = fileDetailsList.Count(p => p.ExecutionStatus == ExecutionStatus.Canceled);
                if (fileDetailsList.Any(p => p.ExecutionStatus == ExecutionStatus.Canceled))
                    Presenters.Common.Logger.Log(LogType.Warn, $"Jobs: {job.JobName} - Upload operation canceled for {fileCancelled} {(fileCancelled == 1 ? "file" : "files")}",
                        "9fb51294-0c33-4b0d-bd33-cc43d95fead9");

                // Local time as month/day/year hour:minute on a 24-hour clock.
                job.DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                // Only successful files add to the total, starting from a long 0: successes of 100
                // and 250 plus a failed 500 give 350, and an empty list gives 0.
                job.SizeTransferredLastExecutionJob =
                    fileDetailsList.Where(p => p.ExecutionStatus == ExecutionStatus.Success)
                        .Aggregate(0L, (current, fileStatus) => current + fileStatus.FileSize);

                if (fileDetailsList.Any())
                {
                    // Only the list's final entry decides. If it succeeded, the text after its
                    // last backslash becomes the name, so a path ending in \dir\a.bak gives a.bak;
                    // otherwise the previous value is kept.
                    job.LastFilePathTransferred = fileDetailsList.Last().ExecutionStatus == ExecutionStatus.Success
                        ? (fileDetailsList.Last().LocalFilePath?.Split('\\')).Last()
                        : job.LastFilePathTransferred;
                }

                // An empty run counts as Success, all Failed gives Failed and all Success gives
                // Success; any mix, such as one Success and one Skipped, gives Warning.
                job.LastExecutionStatus = fileDetailsList.Count == 0
                    ? "Success"
                    : fileDetailsList.All(p => p.ExecutionStatus == ExecutionStatus.Failed)
                        ? "Failed"
                        : fileDetailsList.All(p => p.ExecutionStatus == ExecutionStatus.Success) ? "Success" : "Warning";

                job.ExecutionType = executionType;
                var result = new UpdateJobExecuteDto()
                {
                    JobId = job.JobId,
                    DateOfLastExecutionJob = job.DateOfLastExecutionJob,
                    SizeTransferredLastExecutionJob = job.SizeTransferredLastExecutionJob,
                    LastFilePathTransferred = job.LastFilePathTransferred,
                    LastExecutionStatus = job.LastExecutionStatus,
                    ExecutionType = job.ExecutionType
                };
                return result;
            }
            catch (Exception e)
            {
                // Only the message is carried into the PbException, together with the class name
                // and the calling method's name.
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Sends one request line to the pipe on serverName and returns the single line the server
        /// answers with.
        /// </summary>
        public async Task<string> SendRequestPipeAsync(string serverName, string pipeName, string request)
        {
            try
            {
                var pipeClient =
                    new NamedPipeClientStream(serverName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                try
                {
                    // Waits at most 10000 ms for the server; a timeout throws and is rewrapped
                    // below.
                    await pipeClient.ConnectAsync(10000, CancellationToken.None);
                    using var reader = new StreamReader(pipeClient);
                    StreamWriter writer = new StreamWriter(pipeClient);
                    try
                    {
                        // AutoFlush sends the request during WriteLineAsync. Without it the line
                        // could stay buffered while the read below waits for a reply.
                        writer.AutoFlush = true;
                        await writer.WriteLineAsync(request);
                        // The reply is one line; if the server closes the pipe before sending one,
                        // ReadLineAsync yields null.
                        return await reader.ReadLineAsync();
                    }
                    finally
                    {
                        if (writer != null)
                            writer.Dispose();
                    }
                }
                finally
                {
                    if (pipeClient != null)
                        pipeClient.Dispose();
                }
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
    }
}
