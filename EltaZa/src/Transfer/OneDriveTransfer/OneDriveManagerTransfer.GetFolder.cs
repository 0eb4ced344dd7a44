/*
 * Finds a folder by its exact name in a paged JSON listing, sending bearer-authenticated GET
 * requests and following each page's next link until a folder entry matches; it returns that item,
 * or null.
 */
using Newtonsoft.Json;
using EltaZa.Transfer.Contracts;
using System.Linq;
using System.Net;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
    {

        internal async Task<dynamic?> GetFolderAsync(string folderName, string endpoint)
        {
            // This sets the protocol list for the whole process, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            // The token is fetched once and reused for every page.
            _currentAccessToken = await _accessTokenProvider();
            while (endpoint != null)
            {
            // Configure the HTTP request
            using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, endpoint);
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _currentAccessToken);

            var response = await HttpClient.SendAsync(request);
            if (!response.IsSuccessStatusCode)
                return null;

            var content = await response.Content.ReadAsStringAsync();
            dynamic data = JsonConvert.DeserializeObject(content);
            // A failed request, or any empty page, ends the search with null before later pages
            // are read.
            if (data == null || data.value == null || data.value.Count == 0)
                return null;

            // An item counts only if it has a folder facet, so a file with the same name is
            // skipped.
            var matchedFolder = ((IEnumerable<dynamic>)data.value).FirstOrDefault(f => f.name == folderName && f.folder != null);

            if (matchedFolder != null)
                return matchedFolder;

            // On the last page there is no next link, so the endpoint becomes null and the loop
            // ends.
            endpoint = (string)data["@odata.nextLink"];
            }
            return null;

        }
    }
}
