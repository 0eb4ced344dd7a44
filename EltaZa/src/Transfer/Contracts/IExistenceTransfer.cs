using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    /// <summary>
    /// Optional capability for checking whether a directory or file is present on the destination.
    /// </summary>
    public interface IExistenceTransfer
    {

        /// <summary>
        /// This method is for checking if a directory existed or not
        /// </summary>
        /// <param name="usernameForCheck">the username you want to check if exist</param>
        /// <returns>if the directory is existed or not</returns>
        Task<bool> IsDirectoryExistsAsync(string usernameForCheck);

        /// <summary>
        /// This method is for checking if a file existed or not
        /// </summary>
        /// <param name="filePath">path of the file to check</param>
        /// <returns>if the file is existed or not</returns>
        Task<bool> IsFileExistsAsync(string filePath);
    }
}
