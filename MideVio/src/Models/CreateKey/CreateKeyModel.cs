using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;

namespace MideVio.Models.CreateKey
{
    public class CreateKeyModel : BaseModel, ICreateKeyModel
    {
        public CreateKeyModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel baseCommonModel) : base(transferModel, cryptoModel, baseCommonModel)
        {
        }
    }
}
