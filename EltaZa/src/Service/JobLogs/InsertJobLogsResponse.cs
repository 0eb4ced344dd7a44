using EltaZa.Service.Base;

namespace EltaZa.Service.JobLogs
{
    /// <summary>
    /// Adds no fields beyond BaseResponse.
    /// </summary>
    public class InsertJobLogsResponse : BaseResponse
    {
    }
}
