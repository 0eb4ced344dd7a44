using EltaZa.Service.Base;

namespace EltaZa.Service.Jobs
{
    /// <summary>
    /// Adds no fields beyond BaseResponse.
    /// </summary>
    public class InsertJobsResponse : BaseResponse
    {
    }
}
