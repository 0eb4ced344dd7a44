/*
 * Returns used space as a long from endpoint, token and base URL.
 */
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    public interface ISpaceUsedFtpTransfer
    {
        Task<long> GetSpaceUsedOnFtpAsync(string apiEndPointUrl, string staticToken, string apiBaseUrl);
    }
}
