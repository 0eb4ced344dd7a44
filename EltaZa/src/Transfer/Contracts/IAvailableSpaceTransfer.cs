using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    /// <summary>
    /// Optional capability for targets that can report remaining space.
    /// </summary>
    public interface IAvailableSpaceTransfer
    {
        /// <summary>
        /// This method gets the available space on destination
        /// </summary>
        Task<long> GetAvailableSpaceOnServerAsync();
    }
}
