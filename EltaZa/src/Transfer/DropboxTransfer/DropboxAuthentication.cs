using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.DropboxTransfer;

/// <summary>
/// Token side of Dropbox: checks the stored refresh token against Dropbox's token endpoint.
/// </summary>
public class DropboxAuthentication : OAuthRefreshTokenValidation
{
    public DropboxAuthentication(DropboxTokens dropboxTokens)
        : base("https://api.dropboxapi.com/oauth2/token", () => dropboxTokens?.RefreshToken)
    {
    }
}
