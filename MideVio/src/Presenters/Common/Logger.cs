using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Logs;
using EltaZa.Logging.Enums;
using MideVio.Repository;

namespace MideVio.Presenters.Common;

/// <summary>
/// The app's and the service's log: each call writes a row of the Log table (sent later to the
/// vendor API by SendLogToServerWorker) and queues the e-mail alerts its type asks for.
/// </summary>
public static class Logger
{
    /// <summary>
    /// actionTypeId names the place in the code that logs (a fixed GUID per call site). A failure
    /// to write the log is swallowed, so logging never breaks the caller.
    /// </summary>
    public static void Log(LogType logType, string message, string actionTypeId = "")
    {
        try
        {
            Task.Run(async () =>
            {
                using var unitOfWork = new UnitOfWork();
                try
                {
                    unitOfWork.BeginTransaction();
                    if (!(await unitOfWork.ActionTypeRepository.GetAsync(p => p.ActionTypeId == actionTypeId)).Any())
                        await unitOfWork.ActionTypeRepository.InsertAsync(new ActionType { ActionTypeId = actionTypeId });

                    var service = (await unitOfWork.ServiceRepository.GetAsync(p => p.IsDefault)).FirstOrDefault();
                    await unitOfWork.LogRepository.InsertAsync(new EltaZa.Domain.Logs.Log
                    {
                        LogType = (byte)logType,
                        LogTypeString = logType.ToString(),
                        ActionTypeId = actionTypeId,
                        Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        Description = message.Split('\n')[0],
                        Details = message,
                        IpAddress = EltaZa.Common.Utils.GetIpAddress(),
                        ServiceId = service?.Id ?? string.Empty
                    });
                    await unitOfWork.SaveAsync();
                    unitOfWork.Commit();
                }
                catch
                {
                    unitOfWork.Rollback();
                    throw;
                }
            }).GetAwaiter().GetResult();

            new MideVio.Repository.LogEmailRepository().AddAfterInsertLog(logType);
        }
        catch (Exception)
        {
            // The log is best effort.
        }
    }
}
