using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.GoogleDriveTransfer;

/// <summary>
/// Token side of Google Drive: checks the stored refresh token against Google's token endpoint.
/// </summary>
public class GoogleDriveService : IRefreshTokenValidation
{
    private const string TokenEndpoint = "https://oauth2.googleapis.com/token";
    private const string ClientId = "YOUR_CLIENT_ID";
    private const string SecretId = "YOUR_CLIENT_SECRET";

    private static readonly HttpClient HttpClient = new();
    private readonly GoogleDriveTokens _driveTokens;

    public GoogleDriveService(GoogleDriveTokens driveTokens)
    {
        _driveTokens = driveTokens;
    }

    /// <summary>
    /// Redeems the refresh token to test it; a missing token is invalid.
    /// </summary>
    public async Task<bool> IsRefreshTokenValidAsync()
    {
        try
        {
            if (_driveTokens == null || string.IsNullOrWhiteSpace(_driveTokens.RefreshToken))
                return false;

            using FormUrlEncodedContent content = new(new Dictionary<string, string>
            {
                { "client_id", ClientId },
                { "client_secret", SecretId },
                { "refresh_token", _driveTokens.RefreshToken },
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
