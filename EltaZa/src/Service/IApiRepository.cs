/*
 * Asynchronous contract for four endpoint operations; each result is nullable, so callers must
 * handle null.
 */
using System.Threading.Tasks;

namespace EltaZa.Service;


public interface IApiRepository
{
    Task<T?> GetAsync<T>(string endpoint);
    Task<T?> PostAsync<T>(string endpoint, object data);
    Task<T?> PutAsync<T>(string endpoint, object data);
    Task<T?> DeleteAsync<T>(string endpoint);
}
