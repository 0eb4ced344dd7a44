/*
 * Reads all log records as GetLogDto and writes back an edited list of that same type.
 */
using MideVio.Models.DTO.Log;

namespace MideVio.Models.Logs
{
    public interface ILogRepository
    {
        Task<List<GetLogDto>> GetAllLogAsync();
        Task EditAllLogAsync(List<GetLogDto> listLog);
    }
}
