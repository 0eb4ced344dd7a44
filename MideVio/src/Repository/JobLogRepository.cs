/*
 * Stores and reads job log rows, one per transferred file, and each method creates and disposes
 * its own UnitOfWork. Writes open a transaction, insert or delete, then commit, and roll back when
 * an exception is thrown; reads map entities to DTOs. Every failure is rethrown as PbException,
 * which carries the original message plus the class and method name. Several queries take a backup
 * run's timestamp from a RemoteRootFilePath segment in the form "MM-dd-yyyy HH-mm-ss", and use it
 * to find the newest run, list run dates, or keep only the newest run's rows. Client-mode methods
 * list rows not yet sent to a server and then update their IsSendToServer flags.
 */
using Microsoft.EntityFrameworkCore;
using MideVio.Models.DTO.JobLog;
using MideVio.Models.JobLogs;
using MideVio.Presenters.Common;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Jobs;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;

namespace MideVio.Repository;

/// <summary>
/// Has no fields. Each call builds its own UnitOfWork, so calls never share a context or a
/// transaction.
/// </summary>
public class JobLogRepository : IJobLogRepository
{
    /// <summary>
    /// Copies the DTO's fields onto a new JobLog and commits it in one transaction. IsSendToServer
    /// and JobLogId are not set here. The method returns true on success and never returns false,
    /// because failures come out as PbException.
    /// </summary>
    public async Task<bool> AddAsync(AddJobLogDto jobLogDto)
    {
        using UnitOfWork unitOfWork = new ();
        try
        {
            unitOfWork.BeginTransaction();
            var jobLogDomain = new JobLog
            {
                JobId = jobLogDto.JobId,
                DateOfEndSendFile = jobLogDto.DateOfEndSendFile,
                DurationSendFile = jobLogDto.DurationSendFile,
                RemoteFileName = jobLogDto.RemoteFileName,
                RemoteFilePath = jobLogDto.RemoteFilePath,
                RemoteRootFilePath = jobLogDto.RemoteRootFilePath,
                FileSize = jobLogDto.FileSize,
                ExecutionStatus = jobLogDto.ExecutionStatus,
                MessageStatus = jobLogDto.MessageStatus,
                Key = jobLogDto.Key
            };
            await unitOfWork.JobLogRepository.InsertAsync(jobLogDomain);
            // The pending insert is saved inside the open transaction before Commit, so the row is
            // part of what gets committed.
            await unitOfWork.SaveAsync();
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            // Rollback undoes whatever the transaction wrote before the exception. Only e.Message
            // is passed on to the new PbException, not the original exception object.
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Queues one insert per DTO, then calls SaveAsync and Commit once, so on any failure the
    /// rollback leaves none of the batch stored. An empty sequence still commits and returns true.
    /// </summary>
    public async Task<bool> AddManyAsync(IEnumerable<AddJobLogDto> listJobLogDto)
    {
        using UnitOfWork unitOfWork = new();
        try
        {
            unitOfWork.BeginTransaction();
            foreach (var jobLogModel in listJobLogDto)
            {
                var jobLogDomain = new JobLog
                {
                    JobId = jobLogModel.JobId,
                    DateOfEndSendFile = jobLogModel.DateOfEndSendFile,
                    DurationSendFile = jobLogModel.DurationSendFile,
                    RemoteFileName = jobLogModel.RemoteFileName,
                    RemoteFilePath = jobLogModel.RemoteFilePath,
                    RemoteRootFilePath = jobLogModel.RemoteRootFilePath,
                    FileSize = jobLogModel.FileSize,
                    ExecutionStatus = jobLogModel.ExecutionStatus,
                    MessageStatus = jobLogModel.MessageStatus,
                    Key = jobLogModel.Key
                };
                await unitOfWork.JobLogRepository.InsertAsync(jobLogDomain);
            }

            await unitOfWork.SaveAsync();
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Deletes every row whose RemoteRootFilePath equals the argument, using raw SQL. Single quotes
    /// are doubled, so a'b is written as 'a''b'. A null argument concatenates to '', which matches
    /// rows with an empty root path.
    /// </summary>
    public async Task<bool> DeleteAsync(string rootFilePathTransferred)
    {
        using UnitOfWork unitOfWork = new ();
        try
        {
            unitOfWork.BeginTransaction();
            await unitOfWork.ExecuteSqlRawAsync("DELETE FROM JobLog WHERE RemoteRootFilePath = '" + rootFilePathTransferred?.Replace("'", "''") + "'");
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Same pattern as DeleteAsync, keyed on JobLogID. The id is written as a quoted string
    /// literal, and a null id becomes ''.
    /// </summary>
    public async Task<bool> DeleteByJobLogIdAsync(string jobLogId)
    {
        using UnitOfWork unitOfWork = new ();
        try
        {
            unitOfWork.BeginTransaction();
            await unitOfWork.ExecuteSqlRawAsync($"DELETE FROM JobLog WHERE JobLogID = '{jobLogId?.Replace("'", "''")}'");
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Lists the distinct root paths of a job's rows whose ExecutionStatus is exactly "Success".
    /// Rows are de-duplicated by the last '/' segment of RemoteRootFilePath, and DistinctBy keeps
    /// only the first row seen for each segment.
    /// </summary>
    public async Task<List<GetRootJobLogDto>> GetRootJobLogForRestoreAsync(int jobId)
    {

        try
        {
            using UnitOfWork unitOfWork = new();
            // For example, "/a/b/r1" and "/c/r1" share the segment "r1", so only whichever comes
            // first survives. The survivors are then sorted descending by the full path string.
            var list = (await unitOfWork.JobLogRepository.GetAsync(p => p.JobId == jobId && p.ExecutionStatus == "Success")).DistinctBy(p =>
            {
                return p.RemoteRootFilePath.Split('/').Last();
            })
                    .OrderByDescending(p => p.RemoteRootFilePath).ToList();

            Converter<JobLog, GetRootJobLogDto> converter = input => new GetRootJobLogDto
            {
                RemoteRootFilePath = input.RemoteRootFilePath,
            };
            return list.ConvertAll(converter);

        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Returns every successful row of the job, ordered descending by RemoteRootFilePath. The file
    /// size is turned into a display string, and the entity's other fields not set in the converter
    /// are not carried over.
    /// </summary>
    public async Task<List<GetJobLogDto>> GetAllForRestoreAsync(int jobId)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            var getListJobLog =
                await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId && p.ExecutionStatus == "Success"),
                    q => q.OrderByDescending(p => p.RemoteRootFilePath));
            Converter<JobLog, GetJobLogDto> converter = input => new GetJobLogDto
            {
                JobLogId = input.JobLogId,
                RemoteFilePath = input.RemoteFilePath,
                RemoteFileName = input.RemoteFileName,
                RemoteRootFilePath = input.RemoteRootFilePath,
                FileSize = UtilsDesktopApp.ConvertFileSizeToString(input.FileSize),
                Key = input.Key
            };
            var list = getListJobLog.ToList().ConvertAll(converter);
            return list;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Unlike GetAllForRestoreAsync, this keeps rows of any ExecutionStatus and also carries
    /// DateOfEndSendFile.
    /// </summary>
    public async Task<List<GetJobLogDto>> GetAllForDeleteAsync(int jobId)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            var getListJobLog = await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId), q => q.OrderByDescending(p => p.RemoteRootFilePath));
            Converter<JobLog, GetJobLogDto> converter = input => new GetJobLogDto
            {
                JobLogId = input.JobLogId,
                RemoteFilePath = input.RemoteFilePath,
                RemoteFileName = input.RemoteFileName,
                RemoteRootFilePath = input.RemoteRootFilePath,
                DateOfEndSendFile = input.DateOfEndSendFile,
                FileSize = UtilsDesktopApp.ConvertFileSizeToString(input.FileSize),
                Key = input.Key
            };
            var list = getListJobLog.ToList().ConvertAll(converter);
            return list;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    #region Fileté

    /// <summary>
    /// Returns the files of the job's newest successful run. The run is found by parsing the
    /// timestamp held in the fourth '/'-separated segment of RemoteRootFilePath.
    /// </summary>
    public async Task<List<FileBackupDetails>> GetLastJobLogFileBackupDetails(int? jobId)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            // The query is materialized with ToList, because the path parsing below runs in memory
            // and the list is enumerated twice.
            var jobLogList = (await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId&& p.ExecutionStatus == "Success"))).ToList();
            if (!jobLogList.Any())
            {
                return new List<FileBackupDetails>();
            }

            var lastDate = jobLogList
                .Select(x =>
                {
                    // A path such as "/x/y/<stamp>/..." splits into "", "x", "y", "<stamp>", so
                    // parts[3] is the stamp only when the path starts with '/'. Shorter paths and
                    // unparseable segments yield null and are skipped.
                    var parts = x.RemoteRootFilePath.Split('/');
                    if (parts.Length <= 3)
                        return (DateTime?)null;
                    // With a null provider, TryParseExact uses the current culture, whereas
                    // DeleteOldJobLogsAsync uses the invariant culture.
                    return DateTime.TryParseExact(parts[3], "MM-dd-yyyy HH-mm-ss", null, System.Globalization.DateTimeStyles.None, out var parsedDate)
                        ? parsedDate
                        : (DateTime?)null;
                })
                .Where(x => x.HasValue)
                .Max() ?? DateTime.MinValue;

            // If no row had a parseable stamp, lastDate is DateTime.MinValue, and a row is kept
            // only if its own stamp equals that value.
            return jobLogList
                .Where(x =>
                {
                    var parts = x.RemoteRootFilePath.Split('/');
                    return parts.Length > 3 && DateTime.TryParseExact(parts[3], "MM-dd-yyyy HH-mm-ss", null, System.Globalization.DateTimeStyles.None, out var parsedDate) && parsedDate == lastDate;
                })
                .Select(jobLog => new FileBackupDetails()
                {
                    RemoteFilePath = jobLog.RemoteFilePath,
                    FileSize = jobLog.FileSize,
                    RemoteRootFilePath = jobLog.RemoteRootFilePath,
                })
                .ToList();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Takes the maximum over DateOfEndSendFile, not over the path stamp. Rows whose root path is
    /// empty or contains "---" are excluded before parsing.
    /// </summary>
    public async Task<DateTime?> GetLastDateAsync(int? jobId)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            var jobLogList =( await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId && !p.RemoteRootFilePath.Contains("---") && !p.RemoteRootFilePath.Equals(string.Empty)))).ToList();
            // DateOfEndSendFile must be exactly "MM/dd/yyyy HH:mm:ss", or ParseExact throws. A job
            // with no matching entries gives null.
            var lastDateString = jobLogList.Select(x=>(DateTime?)(DateTime.ParseExact(x.DateOfEndSendFile, "MM/dd/yyyy HH:mm:ss", null))).Max();
            return lastDateString;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// The date argument must match "MM-dd-yyyy HH-mm-ss" exactly, or ParseExact throws and the
    /// error surfaces as PbException.
    /// </summary>
    public async Task<List<GetDetailsJobLogDto>> GetJobLogsForDetailsByDateAsync(int jobId, string date)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            var jobLogList = (await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId && !p.RemoteRootFilePath.Contains("---") && !p.RemoteRootFilePath.Equals(string.Empty)))).ToList();
            if (!jobLogList.Any())
            {
                return new List<GetDetailsJobLogDto>();
            }

            var parsedDate = DateTime.ParseExact(date, "MM-dd-yyyy HH-mm-ss", null);

            return jobLogList
                .Where(x =>
                {
                    // Picks the same stamp segment from both path forms: index 3 for
                    // "/x/y/<stamp>" and index 2 for "x/y/<stamp>". Any row whose segment is
                    // missing or unparseable throws, which fails the whole call.
                    var path = x.RemoteRootFilePath.StartsWith('/') ? x.RemoteRootFilePath.Split('/')[3] : x.RemoteRootFilePath.Split('/')[2];
                    // Compares the parsed DateTime values rather than the strings, so two
                    // spellings of the same instant still match.
                    return DateTime.ParseExact(path, "MM-dd-yyyy HH-mm-ss", null) == parsedDate;
                })
                .Select(MapToDto)
                .ToList();

        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Returns the distinct raw stamp segments of the job's runs, without parsing them, in the
    /// order met after reversing the rows as returned by the query.
    /// </summary>
    public async Task<List<string?>> GetJobLogsDatesAsync(int jobId)
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            // Reverse flips the query's own order, so the first stamp in the result belongs to the
            // last row returned.
            var jobLogList = (await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId && !p.RemoteRootFilePath.Contains("---") && !p.RemoteRootFilePath.Equals(string.Empty)))).AsEnumerable().Reverse().ToList();
            var hashSet = new List<string?>();
            if (!jobLogList.Any())
            {
                return new List<string?>();
            }
            foreach (var item in jobLogList)
            {
                var remoteRootPath = item.RemoteRootFilePath.StartsWith('/') ? item.RemoteRootFilePath.Split('/')[3] : item.RemoteRootFilePath.Split('/')[2];
                // Uniqueness is kept by checking Contains on a list, which preserves first-seen
                // order at a linear cost per lookup.
                if (!hashSet.Contains(remoteRootPath)) hashSet.Add(remoteRootPath);
            }
            return hashSet;

        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Keeps only the newest run of a job and deletes the job's other rows. It returns false only
    /// when the job has no rows at all. Unlike GetLastJobLogFileBackupDetails, rows of every
    /// ExecutionStatus count toward the newest stamp.
    /// </summary>
    public async Task<bool> DeleteOldJobLogsAsync(int jobId)
    {
        using UnitOfWork unitOfWork = new();
        try
        {
            var jobLogList = (await unitOfWork.JobLogRepository.GetAsync((p => p.JobId == jobId))).ToList();
            if (!jobLogList.Any())
            {
                return false;
            }
            // Rows are read and the newest stamp is computed before the transaction starts; only
            // the DELETE runs inside it.
            var lastDate = jobLogList
               .Select(x =>
               {
                   var parts = x.RemoteRootFilePath.Split('/');
                   if (parts.Length <= 3)
                       return (DateTime?)null;
                   return DateTime.TryParseExact(parts[3], "MM-dd-yyyy HH-mm-ss", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var parsedDate)
                       ? parsedDate
                       : (DateTime?)null;
               })
               .Where(x => x.HasValue)
               .Max() ?? DateTime.MinValue;
            unitOfWork.BeginTransaction();
            // The stamp is written back in the path's own format and matched with NOT LIKE
            // '%stamp%', so any row whose root path lacks that text is removed. If no stamp
            // parsed, lastDate is MinValue, and the pattern uses its formatted text.
            await unitOfWork.ExecuteSqlRawAsync($"DELETE FROM JobLog WHERE JobId = '{jobId}' AND RemoteRootFilePath NOT LIKE '%{lastDate:MM-dd-yyyy HH-mm-ss}%' ");
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Keeps FileSize both as the raw value and as a display string, and formats DurationSendFile
    /// for display.
    /// </summary>
    private static GetDetailsJobLogDto MapToDto(JobLog jobLog)
    {
        return new GetDetailsJobLogDto
        {
            DateOfEndSendFile = jobLog.DateOfEndSendFile,
            DurationSendFile = UtilsDesktopApp.ConvertToFormatDuration(jobLog.DurationSendFile),
            RemoteFileName = jobLog.RemoteFileName,
            FileSize = jobLog.FileSize,
            FileSizeStr = UtilsDesktopApp.ConvertFileSizeToString(jobLog.FileSize),
            RemoteFilePath = jobLog.RemoteFilePath,
            MessageStatus = jobLog.MessageStatus,
            ExecutionStatus = jobLog.ExecutionStatus
        };
    }
    #endregion

    #region BusinessMode

    #region Client

    /// <summary>
    /// Lists rows from every job whose IsSendToServer is false, ordered descending by root path.
    /// JobId is exposed as ClientJobId and a null MessageStatus becomes an empty string.
    /// </summary>
    public async Task<List<GetJobLogsForSendToServerDto>> GetAllJobLogsForSendToServerAsync()
    {
        try
        {
            using UnitOfWork unitOfWork = new();
            var getListJobLog =
                await unitOfWork.JobLogRepository.GetAsync((p => p.IsSendToServer == false),
                    q => q.OrderByDescending(p => p.RemoteRootFilePath));
            Converter<JobLog, GetJobLogsForSendToServerDto> converter = input => new GetJobLogsForSendToServerDto
            {
                ClientJobId = input.JobId,
                RemoteFilePath = input.RemoteFilePath,
                RemoteFileName = input.RemoteFileName,
                RemoteRootFilePath = input.RemoteRootFilePath,
                FileSize = input.FileSize,
                ExecutionStatus = input.ExecutionStatus,
                DateOfEndSendFile = input.DateOfEndSendFile,
                MessageStatus = input.MessageStatus ?? string.Empty,
                DurationSendFile = input.DurationSendFile,
                IsSendToServer = input.IsSendToServer,
                JobLogId = input.JobLogId
            };
            var list = getListJobLog.ToList().ConvertAll(converter);
            return list;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// For each DTO, loads the row by JobLogId and copies the DTO's IsSendToServer onto it. Ids
    /// with no matching row are skipped without error. An empty list still commits.
    /// </summary>
    public async Task EditAllJobLogAsync(List<GetJobLogsForSendToServerDto> listJobLog)
    {
        using UnitOfWork unitOfWork = new();
        try
        {
            unitOfWork.BeginTransaction();
            foreach (var dto in listJobLog)
            {
                var jobLog = await unitOfWork.JobLogRepository.GetByIdAsync(dto.JobLogId);
                if (jobLog is null)
                {
                    continue;
                }
                // The change is made on the loaded entity and written by SaveAsync below, within
                // the same transaction.
                jobLog.IsSendToServer = dto.IsSendToServer;
            }
            await unitOfWork.SaveAsync();
            await unitOfWork.SaveAsync();
            unitOfWork.Commit();
        }
        catch (Exception e)
        {
            unitOfWork.Rollback();
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    #endregion

    #endregion

}
