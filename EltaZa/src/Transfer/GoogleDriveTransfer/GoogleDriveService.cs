using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.GoogleDriveTransfer;

/// <summary>
/// Token side of Google Drive: checks the stored refresh token against Google's token endpoint.
/// </summary>
public class GoogleDriveService : OAuthRefreshTokenValidation
{
    public GoogleDriveService(GoogleDriveTokens driveTokens)
        : base("https://oauth2.googleapis.com/token", () => driveTokens?.RefreshToken)
    {
    }
}
