using MideVio.Models.Base;

namespace MideVio.Models.BackupRestore
{
    public interface IBackupRestoreModel : IBaseModel
    {
    }
}
