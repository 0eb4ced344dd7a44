using EltaZa.Transfer.Contracts;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
    {
    }
}
