using EltaZa.Transfer.Contracts;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer;

/// <summary>
/// Checks a stored refresh token by redeeming it at the storage's OAuth token endpoint.
/// </summary>
public abstract class OAuthRefreshTokenValidation : IRefreshTokenValidation
{
    private const string ClientId = "YOUR_CLIENT_ID";
    private const string SecretId = "YOUR_CLIENT_SECRET";

    private static readonly HttpClient HttpClient = new();
    private readonly string _tokenEndpoint;
    private readonly Func<string?> _refreshToken;

    protected OAuthRefreshTokenValidation(string tokenEndpoint, Func<string?> refreshToken)
    {
        _tokenEndpoint = tokenEndpoint;
        _refreshToken = refreshToken;
    }

    /// <summary>
    /// Redeems the refresh token to test it; a missing token is invalid.
    /// </summary>
    public async Task<bool> IsRefreshTokenValidAsync()
    {
        try
        {
            var refreshToken = _refreshToken();
            if (string.IsNullOrWhiteSpace(refreshToken))
                return false;

            using FormUrlEncodedContent content = new(new Dictionary<string, string>
            {
                { "client_id", ClientId },
                { "client_secret", SecretId },
                { "refresh_token", refreshToken },
                { "grant_type", "refresh_token" }
            });

            using var response = await HttpClient.PostAsync(_tokenEndpoint, content).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:IsRefreshTokenValidAsync\nMethod: " + Utils.GetActualAsyncMethodName("IsRefreshTokenValidAsync"));
        }
    }
}
