/*
 * Records which email permissions should be told about each log, and reads those pending
 * notifications back as ready-to-send messages. AddAfterInsertLog runs in the background. It pairs
 * every unflagged log of one type with every active permission that accepts that type, inserts one
 * unsent LogEmail row per pair and flags the log. GetAllForSendEmailAsync joins the unsent rows
 * with their log and permission to build address, subject and body, and EditAsync overwrites one
 * row from a DTO. Each method opens its own UnitOfWork. Writing methods run inside a transaction
 * that is rolled back on failure, and every error is rethrown as PbException.
 */
using MideVio.Models.LogEmails;
using MideVio.Models.DTO.LogEmail;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Emails;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Logging.Enums;
using EltaZa.Domain.Logs;

namespace MideVio.Repository
{
    public class LogEmailRepository : ILogEmailRepository
    {
        /// <summary>
        /// Builds a fresh entity from the DTO instead of loading the stored one, so every mapped
        /// column takes the DTO's value; it returns true only after commit, and failures surface as
        /// PbException, never as false.
        /// </summary>
        public async Task<bool> EditAsync(LogEmailDto logEmailDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                var logEmail = new LogEmail()
                {
                    LogEmailId = logEmailDto.LogEmailId,
                    EmailPermissionId = logEmailDto.EmailPermissionId,
                    LogId = logEmailDto.LogId,
                    IsSendToEmail = logEmailDto.IsSendToEmail,
                };

                unitOfWork.LogEmailRepository.Update(logEmail);
                // SaveAsync flushes inside the open transaction before Commit; a throw from either
                // jumps to the catch, which rolls back.
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Rollback undoes anything already flushed; the original message is kept and the
                // class and method name are added as context.
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(EditAsync))}");
            }
        }
        /// <summary>
        /// Returns at once and gives the caller no task to await, so the work creates its own
        /// UnitOfWork inside the task rather than sharing one with the caller.
        /// </summary>
        public void AddAfterInsertLog(LogType logType)
        {
            //This task runs in the background separately and does not disrupt the existing process.
            _ = Task.Run(async () =>
            {
                using var unitOfWork = new UnitOfWork();
                try
                {
                    // A permission matches only if its email is active and its flag for the given
                    // type is set, e.g. LogType.Warn needs IsSendWarningMsg; a type other than
                    // Error, Info or Warn matches no permission, yet its logs are still flagged
                    // below with no LogEmail rows.
                    var emailPermissions = await unitOfWork.EmailPermissionRepository.GetAsync(p =>
                        p.IsActiveEmail == true &&
                        (logType == LogType.Error && p.IsSendErrorMsg == true ||
                         logType == LogType.Info && p.IsSendInformationMsg == true ||
                         logType == LogType.Warn && p.IsSendWarningMsg == true));
                    //Extracting the information of saved logs in the Log table
                    var listlogInfo = await unitOfWork.LogRepository.GetAsync(p =>
                        p.IsInsertToLogEmail == false && p.LogType == (long)logType);
                    // The transaction starts after both reads, so only the inserts and flag
                    // updates are atomic; e.g. 3 unflagged logs and 2 matching permissions give 6
                    // inserts and 3 log updates in one commit.
                    unitOfWork.BeginTransaction();
                    foreach (var log in listlogInfo)
                    {
                        // One unsent row per matching permission for this log.
                        foreach (var logEmail in emailPermissions.Select(emailPermission => new LogEmail
                                 {
                                     EmailPermissionId = emailPermission.EmailPermissionId,
                                     LogId = log.LogId,
                                     IsSendToEmail = false,
                                 }))
                        {
                            await unitOfWork.LogEmailRepository.InsertAsync(logEmail);
                        }

                        //This log was recorded in the DB according to user settings
                        log.IsInsertToLogEmail = true;
                        // Flagging keeps a later call from pairing this log again, because the
                        // query above only selects logs whose IsInsertToLogEmail is false.
                        unitOfWork.LogRepository.Update(log);
                    }

                    await unitOfWork.SaveAsync();
                    unitOfWork.Commit();
                }
                catch (Exception ex)
                {
                    unitOfWork.Rollback();
                    throw new PbException(ex.Message,
                        $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(AddAfterInsertLog))}");
                }
            });
        }


        /// <summary>
        /// This method retrieves a list of incomplete processes.
        /// </summary>
        /// <returns></returns>
        public async Task<List<LogEmailDto>> GetAllForSendEmailAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                // Only rows not yet sent are read, while logs and permissions are loaded in full
                // and joined in memory.
                var listLogEmails = await unitOfWork.LogEmailRepository.GetAsync(p => p.IsSendToEmail == false);
                var listLog = await unitOfWork.LogRepository.GetAsync();
                // Inner join: a LogEmail whose LogId has no stored log is dropped from the result.
                var listLogEmailLog = listLogEmails.Join(listLog,
                    logEmail => logEmail.LogId,
                    log => log.LogId,
                    (logEmail, log) => new
                    {
                        LogEmail = logEmail,
                        Log = log
                    });

                var emailPermissions = await unitOfWork.EmailPermissionRepository.GetAsync();

                // A second inner join drops rows whose permission is missing; the subject carries
                // the log's type text, and the HTML body its description, date and IP address.
                return listLogEmailLog.Join(emailPermissions,
                        le => le.LogEmail.EmailPermissionId,
                        emailPermission => emailPermission.EmailPermissionId,
                        (le, emailPermission) => new LogEmailDto
                        {
                            LogEmailId = le.LogEmail.LogEmailId,
                            EmailPermissionId = le.LogEmail.EmailPermissionId,
                            LogId = le.LogEmail.LogId,
                            AddressEmail = emailPermission.AddressEmail,
                            Subject = $"Email sent from Contoso Backup-{le.Log.LogTypeString}",
                            Body =
                                $"<b>{le.Log.Description}</b><br />Date: {le.Log.Date}<br />Ip DestinationAddress: {le.Log.IpAddress}",
                            IsSendToEmail = le.LogEmail.IsSendToEmail,
                        })
                    .ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetAllForSendEmailAsync))}");
            }
        }
    }
}
