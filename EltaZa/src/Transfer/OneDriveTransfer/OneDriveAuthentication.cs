using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.OneDriveTransfer;

/// <summary>
/// Renews the access token in place on the OneDriveTokens object it was given, so every holder of
/// that same object sees the new token.
/// </summary>
public class OneDriveAuthentication : IRefreshTokenValidation
{
    private readonly OneDriveTokens _driveTokens;

    private const string ClientId = "YOUR_CLIENT_ID";
    private const string SecretId = "YOUR_CLIENT_SECRET";

    /// <summary>
    /// Static, so one instance is shared by every OneDriveAuthentication.
    /// </summary>
    private static readonly OneDriveRequirements Requirements = new();
    private readonly SemaphoreSlim _semaphore;

    public OneDriveAuthentication(OneDriveTokens driveTokens)
    {
        _driveTokens = driveTokens;
        // A count of one lets a single caller per instance renew at a time. Another instance
        // wrapping the same tokens has its own semaphore.
        _semaphore = new SemaphoreSlim(1, 1);
    }

    /// <summary>
    /// Automatically manage refresh token based on OneDrive
    /// </summary>
    /// <returns>Activated AccessToken</returns>
    public async Task<string> GetAccessTokenAsync()
    {
        try
        {
            if (await Requirements.IsAccessTokenValid(_driveTokens))
                return _driveTokens.access_token;

            // If the access token is expired,
            // the semaphore should be used to prevent multiple threads from accessing the token.
            // Renewing tokens can have unwanted consequences
            await _semaphore.WaitAsync();

            try
            {
                // Checked again after the wait because a caller queued earlier may already have
                // renewed the token. Without this check, each waiter would renew once more.
                if (!await Requirements.IsAccessTokenValid(_driveTokens))
                {
                    var access_token = await Requirements.RenewAccessToken(_driveTokens, ClientId, SecretId);
                    _driveTokens.access_token = access_token;
                }
            }
            finally
            {
                _semaphore.Release();
            }

            return _driveTokens.access_token;
        }
        catch (Exception e)
        {
            // Every failure, renewal included, becomes a PbException that carries only the
            // original message.
            throw new PbException(e.Message,
                "Class:GetAccessTokenAsync\nMethod: " +
                Utils.GetActualAsyncMethodName("GetAccessTokenAsync"));
        }
    }

    /// <summary>
    /// Checks if the refresh token is valid or not
    /// </summary>
    public async Task<bool> IsRefreshTokenValidAsync()
    {
        try
        {
            return await Requirements.IsRefreshTokenValidAsync(_driveTokens, ClientId, SecretId);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:IsRefreshTokenValidAsync\nMethod: " + Utils.GetActualAsyncMethodName("IsRefreshTokenValidAsync"));
        }
    }
}
