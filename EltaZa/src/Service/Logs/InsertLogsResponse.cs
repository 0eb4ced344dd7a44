using EltaZa.Service.Base;

namespace EltaZa.Service.Logs
{
    /// <summary>
    /// Adds no fields beyond BaseResponse.
    /// </summary>
    public class InsertLogsResponse : BaseResponse
    {
    }
}
