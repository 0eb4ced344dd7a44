using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    /// <summary>
    /// Optional capability for targets that support creating folders.
    /// </summary>
    public interface ICreateDirectoryTransfer
    {
        /// <summary>
        /// This method is for creating a new directory
        /// </summary>
        /// <param name="directoryPath">example "Test"</param>
        /// <returns>if the directory is created successfully</returns>
        Task<bool> CreateDirectoryAsync(string directoryPath);
    }
}
