using EltaZa.Transfer.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    /// <summary>
    /// Optional capability; one method lists files and directories, the other files only.
    /// </summary>
    public interface IGetListTransfer
    {
        /// <summary>
        /// This method gets file and directory on search path
        /// </summary>
        Task<List<TransferItem>> GetFileAndDirectoryAsync(string path);

        /// <summary>
        /// This method gets all files on search path (ignores all directories)
        /// </summary>
        Task<List<TransferItem>> GetAllFilesAsync(string path);
        
    }
}
