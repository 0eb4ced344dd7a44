/*
 * Single-method contract returning cloud space used as a long.
 */
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    public interface ISpaceUsedCloudTransfer
    {
        Task<long> GetSpaceUsedOnCloudAsync();
    }
}
