using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.DropboxTransfer;

/// <summary>
/// Token side of Dropbox: checks the stored refresh token against Dropbox's token endpoint.
/// </summary>
public class DropboxAuthentication : IRefreshTokenValidation
{
    private const string TokenEndpoint = "https://api.dropboxapi.com/oauth2/token";
    private const string ClientId = "YOUR_CLIENT_ID";
    private const string SecretId = "YOUR_CLIENT_SECRET";

    private static readonly HttpClient HttpClient = new();
    private readonly DropboxTokens _dropboxTokens;

    public DropboxAuthentication(DropboxTokens dropboxTokens)
    {
        _dropboxTokens = dropboxTokens;
    }

    /// <summary>
    /// Redeems the refresh token to test it; a missing token is invalid.
    /// </summary>
    public async Task<bool> IsRefreshTokenValidAsync()
    {
        try
        {
            if (_dropboxTokens == null || string.IsNullOrWhiteSpace(_dropboxTokens.RefreshToken))
                return false;

            using FormUrlEncodedContent content = new(new Dictionary<string, string>
            {
                { "client_id", ClientId },
                { "client_secret", SecretId },
                { "refresh_token", _dropboxTokens.RefreshToken },
                { "grant_type", "refresh_token" }
            });

            using var response = await HttpClient.PostAsync(TokenEndpoint, content).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:IsRefreshTokenValidAsync\nMethod: " + Utils.GetActualAsyncMethodName("IsRefreshTokenValidAsync"));
        }
    }
}
