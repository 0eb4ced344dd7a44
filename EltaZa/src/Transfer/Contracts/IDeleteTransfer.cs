using EltaZa.Transfer.Enums;
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    /// <summary>
    /// Optional capability; the delete action selects whether a file or an empty directory is
    /// removed.
    /// </summary>
    public interface IDeleteTransfer
    {
        /// <summary>
        /// This method is for deleting a file or an empty directory
        /// </summary>
        /// <param name="actionDelete">input type of DeleteAction enum</param>
        /// <param name="path">file name or empty directory on destination</param>
        /// <returns>if the file or directory deleted</returns>
        Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path, CancellationToken cancellationToken);

    }
}
