/*
 * Single-method contract returning the boolean result of an asynchronous validation check.
 */
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    public interface ITokenValidation
    {
        Task<bool> CheckValidationAsync();
    }
}
