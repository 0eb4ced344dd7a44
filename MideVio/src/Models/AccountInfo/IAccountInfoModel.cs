using MideVio.Models.Base;

namespace MideVio.Models.AccountInfo
{
    public interface IAccountInfoModel : IBaseModel
    {
    }
}
