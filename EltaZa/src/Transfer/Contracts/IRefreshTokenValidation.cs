/*
 * Single-method contract that asynchronously answers a refresh-token validity check.
 */
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    public interface IRefreshTokenValidation
    {
        Task<bool> IsRefreshTokenValidAsync();

    }
}
