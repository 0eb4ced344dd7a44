using EltaZa.Service.Base;

namespace EltaZa.Service.Applications
{
    /// <summary>
    /// Adds no fields beyond BaseResponse.
    /// </summary>
    public class UpdateLastDateChangedStorageResponse : BaseResponse
    {
    }
}
