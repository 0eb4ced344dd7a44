/*
 * Checks and renews OneDrive OAuth tokens against the Microsoft identity platform and Microsoft
 * Graph. IsAccessTokenValid probes Graph /me with the access token, and the two refresh-token
 * methods post the same refresh_token grant to the token endpoint. RenewAccessToken keeps the new
 * access token, while IsRefreshTokenValidAsync keeps only the status code. The methods hold no
 * instance state; they share one static HttpClient.
 */
using Newtonsoft.Json;
using EltaZa.Transfer.Models;
using System.Net.Http.Headers;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public class OneDriveRequirements
    {
        private const string TokenEndpoint = "https://login.microsoftonline.com/common/oauth2/v2.0/token";
        /// <summary>
        /// /me serves as a cheap authenticated probe: any success status means the bearer token was
        /// accepted.
        /// </summary>
        private const string GraphMeEndpoint = "https://graph.microsoft.com/v1.0/me";

        /// <summary>
        /// A null token or a blank access token returns false without any request; no refresh is
        /// attempted here.
        /// </summary>
        public async Task<bool> IsAccessTokenValid(OneDriveTokens driveToken)
        {
            try
            {
                if (driveToken == null || string.IsNullOrWhiteSpace(driveToken.access_token))
                    return false;

                // There are at most two attempts. A first HttpRequestException, which is a network
                // failure and not an HTTP error status, waits 500 ms and retries once. A second
                // one reaches the general catch and is rethrown wrapped.
                int attempt = 0;

                while (attempt < 2)
                {
                    try
                    {
                        using HttpRequestMessage request = new(HttpMethod.Get, GraphMeEndpoint);
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", driveToken.access_token);

                        var response = await HttpClient.SendAsync(request).ConfigureAwait(false);
                        // Any non-success status, such as 401 for an expired token, returns false
                        // at once without a retry.
                        return response.IsSuccessStatusCode;
                    }
                    catch (HttpRequestException) when (attempt == 0)
                    {
                        await Task.Delay(500);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Error in IsAccessTokenValid: {ex.Message}", ex);
                    }
                    attempt++;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception($"Error in IsAccessTokenValid: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Returns only the new access token string. A rotated refresh token in the response is not
        /// stored, so tokens.refresh_token stays unchanged.
        /// </summary>
        public async Task<string> RenewAccessToken(OneDriveTokens tokens, string clientId, string clientSecret)
        {
            try
            {
                // Missing input throws here, whereas the two validity checks return false for it.
                if (tokens == null || string.IsNullOrWhiteSpace(tokens.refresh_token))
                    throw new Exception("Invalid tokens or missing refresh token.");

                using FormUrlEncodedContent content = new(new Dictionary<string, string>

                {
                    { "client_id", clientId },
                    { "client_secret", clientSecret },
                    { "refresh_token", tokens.refresh_token },
                    { "grant_type", "refresh_token" }
                });

                using HttpResponseMessage response = await HttpClient.PostAsync(TokenEndpoint, content)
                                                                     .ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    OneDriveTokens tokenResponse = JsonConvert.DeserializeObject<OneDriveTokens>(json);
                    // If the response body lacks access_token, the result is null.
                    return tokenResponse.access_token;
                }
                else
                {
                    // The response body is put into the message so the token endpoint's error JSON
                    // reaches the caller.
                    string error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new Exception($"Failed to renew access token. " +
                                        $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}. " +
                                        $"Response: {error}");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the exceptions thrown above, leaves as a new Exception
                // with a prefixed message and the original as InnerException.
                throw new Exception($"Error in RenewAccessToken: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Tests the refresh token by redeeming it at the token endpoint. Only the status is
        /// returned, and any tokens issued in the response are not read.
        /// </summary>
        public async Task<bool> IsRefreshTokenValidAsync(OneDriveTokens driveToken, string clientId, string clientSecret)
        {
            try
            {
                if (driveToken == null || string.IsNullOrWhiteSpace(driveToken.refresh_token))
                    return false;

                using FormUrlEncodedContent content = new(new Dictionary<string, string>
            {
                { "client_id", clientId },
                { "client_secret", clientSecret },
                { "refresh_token", driveToken.refresh_token },
                { "grant_type", "refresh_token" }
            });

                using HttpResponseMessage response = await HttpClient.PostAsync(TokenEndpoint, content)
                                                                     .ConfigureAwait(false);
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                throw new Exception($"Error in IsRefreshTokenValidAsync: {ex.Message}", ex);
            }
        }
        /// <summary>
        /// One static client serves every instance and method. With an infinite Timeout and no
        /// cancellation token passed, a stalled request waits until the server or network ends it.
        /// </summary>
        private static readonly HttpClient HttpClient = new()
        {
            Timeout = Timeout.InfiniteTimeSpan
        };
    }

}
