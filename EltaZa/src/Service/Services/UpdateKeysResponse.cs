using EltaZa.Service.Base;

namespace EltaZa.Service.Services
{
    /// <summary>
    /// Adds no fields beyond BaseResponse.
    /// </summary>
    public class UpdateKeysResponse : BaseResponse
    {
    }
}
