/*
 * Wraps one injected HttpClient to call a JSON web API and return typed replies. GetAsync,
 * PostAsync, PutAsync and DeleteAsync all go through SendRequestAsync, which serializes any body
 * with Newtonsoft.Json, sends it and deserializes the reply. PostMultipartAsync uploads files and
 * reads its reply by the same rules. Only 200 and 400 replies are read, so error payloads sent
 * with 400 still reach the caller as T. Failures are rethrown as PbException carrying the class
 * and method name.
 */
using Newtonsoft.Json;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace EltaZa.Service;
public class ApiRepository : IApiRepository
{
    #region Dependency Injection

    /// <summary>
    /// Every request in this class is sent through this one client from the constructor, so headers
    /// or a base address set on it apply to all calls.
    /// </summary>
    private HttpClient httpClient;

    #endregion

    #region Constructor
    public ApiRepository(HttpClient httpClient)
    {
        this.httpClient = httpClient;
    }
    #endregion

    /// <summary>
    /// Builds one request, sends it and maps the reply to T. When data is null no body is attached,
    /// which is how GET and DELETE calls go out. For example, a 404 reply returns default without
    /// reading the body, while a 400 reply with a JSON body is deserialized just like a 200.
    /// </summary>
    private async Task<T?> SendRequestAsync<T>(HttpMethod method, string endpoint, object? data = null)
        
    {
        try
        {
            var request = new HttpRequestMessage(method, endpoint);

            if (data != null)
            {
                string json;
                try
                {
                    json = JsonConvert.SerializeObject(data);
                }
                catch (JsonSerializationException ex)
                {
                    // This PbException is thrown inside the outer try, so the catch-all below
                    // catches it and wraps its message in a new PbException.
                    throw new PbException("JSON Serialization failed: " + ex.Message,"Class: "+GetType().Name+"\nMethod: "+Utils.GetActualAsyncMethodName());
                }

                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            var response = await httpClient.SendAsync(request);
            
            // Any other status, such as 201, 401 or 500, counts as no result and returns default,
            // which is null for a reference T.
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode!= HttpStatusCode.BadRequest ) return default;

            var responseContent = await response.Content.ReadAsStringAsync();

            // Empty or whitespace bodies also return default instead of reaching the deserializer.
            if (string.IsNullOrWhiteSpace(responseContent)) return default;

            try
            {
                return JsonConvert.DeserializeObject<T>(responseContent);
            }
            catch (JsonException ex)
            {
                throw new PbException("JSON Deserialization failed: " + ex.Message, "Class: " + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }
        catch (HttpRequestException ex)
        {
            // Network and protocol failures from SendAsync land here; everything else falls to the
            // catch-all.
            throw new PbException("HTTP request failed: " + ex.Message, "Class: " + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class: " + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// The three lists are matched by index. The loop runs fileBytes.Count times, so fieldNames and
    /// fileNames need at least that many entries or indexing throws, and that error is rethrown as
    /// PbException.
    /// </summary>
    public async Task<T?> PostMultipartAsync<T>(
    string endpoint,
    Dictionary<string, string> queryParams,
    List<byte[]> fileBytes,
    List<string> fieldNames,
    List<string> fileNames) where T : class
    {
        try
        {
            // Values are escaped with Uri.EscapeDataString but keys are used as given. For
            // example, id mapped to 'a b' gives 'id=a%20b'. An empty dictionary still leaves a
            // trailing '?' on the endpoint.
            string queryString = string.Join("&", queryParams.Select(p => $"{p.Key}={Uri.EscapeDataString(p.Value)}"));
            string fullEndpoint = $"{endpoint}?{queryString}";

            using var content = new MultipartFormDataContent();

            for (int i = 0; i < fileBytes.Count; i++)
            {
                var fileContent = new ByteArrayContent(fileBytes[i]);
                fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                // Field and file names are wrapped in literal double quotes before being passed as
                // the part name and file name.
                content.Add(fileContent, $"\"{fieldNames[i]}\"", $"\"{fileNames[i]}\"");
            }

            var response = await httpClient.PostAsync(fullEndpoint, content);
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode!= HttpStatusCode.BadRequest ) return default;

            var responseContent = await response.Content.ReadAsStringAsync();

            if (string.IsNullOrWhiteSpace(responseContent)) return default;

            try
            {
                return JsonConvert.DeserializeObject<T>(responseContent);
            }
            catch (JsonException ex)
            {
                throw new PbException("JSON Deserialization failed: " + ex.Message, "Class: " + GetType().Name + "\nMethod: PostMultipartAsync");
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class: " + GetType().Name + "\nMethod: PostMultipartAsync");
        }
    }

    public Task<T?> GetAsync<T>(string endpoint)
    {
        return SendRequestAsync<T>(HttpMethod.Get, endpoint);
    }

    public Task<T?> PostAsync<T>(string endpoint, object data)
    {
        return SendRequestAsync<T>(HttpMethod.Post, endpoint, data);
    }

    public Task<T?> PutAsync<T>(string endpoint, object data)
    {
        return SendRequestAsync<T>(HttpMethod.Put, endpoint, data);
    }

    public Task<T?> DeleteAsync<T>(string endpoint)
    {
        return SendRequestAsync<T>(HttpMethod.Delete, endpoint);
    }
}
