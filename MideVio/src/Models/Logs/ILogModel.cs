/*
 * Extends IBaseModel with one call that sends a list of GetLogDto for a serviceId and returns an
 * InsertLogsResponse.
 */
using MideVio.Models.DTO.Log;
using MideVio.Models.Base;
using EltaZa.Service.Logs;

namespace MideVio.Models.Logs
{
    public interface ILogModel : IBaseModel
    {
        Task<InsertLogsResponse> SendLog(List<GetLogDto> logs, string serviceId);
    }
}
