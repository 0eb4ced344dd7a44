/*
 * Declares storage for LogEmailDto records; AddAfterInsertLog, which takes a LogType, is its only
 * synchronous member.
 */
using MideVio.Models.DTO.LogEmail;
using EltaZa.Logging.Enums;

namespace MideVio.Models.LogEmails
{
    public interface ILogEmailRepository
    {
        Task<bool> EditAsync(LogEmailDto logEmailDto);
        void AddAfterInsertLog(LogType logType);
        Task<List<LogEmailDto>> GetAllForSendEmailAsync();
    }
}
