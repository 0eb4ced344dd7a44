/*
 * Checksum contract returning a string; the destination, token and base URL parameters default to
 * empty.
 */
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer.Contracts
{
    public interface IChecksumTransfer
    {
        Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "", string apiBaseUrl = "");
    }
}
