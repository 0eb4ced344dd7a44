/*
 * Declares a model that adds no members beyond what BaseModel provides, and exposes it as
 * IBackupRestoreModel.
 */
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;


namespace MideVio.Models.BackupRestore
{
    public class BackupRestoreModel : BaseModel, IBackupRestoreModel
    {
        /// <summary>
        /// Forwards all three dependencies to BaseModel in the same order and does no setup of its
        /// own.
        /// </summary>
        public BackupRestoreModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel baseCommonModel) : base(transferModel, cryptoModel, baseCommonModel)
        {
        }
    }
}
