/*
 * Declares a model with no members of its own, exposing what it inherits from BaseModel as
 * IAccountInfoModel.
 */
using MideVio.Models.Base;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Base.Common;

namespace MideVio.Models.AccountInfo
{
    public class AccountInfoModel : BaseModel, IAccountInfoModel
    {
        /// <summary>
        /// Passes the transfer, crypto and common dependencies unchanged to the BaseModel
        /// constructor.
        /// </summary>
        public AccountInfoModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel baseCommonModel) : base(transferModel, cryptoModel, baseCommonModel)
        {
        }
    }
}
