using Dropbox.Api;
using EltaZa.Transfer;
using EltaZa.Transfer.ArvanCloudTransfer;
using EltaZa.Transfer.BackblazeTransfer;
using EltaZa.Transfer.Creators;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using EltaZa.Transfer.OneDriveTransfer;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using SelbeRio.Backup.Enums;

namespace MideVio.Presenters.Common;

public static class FileTransfer
{
    /// <summary>
    /// Opens a transfer to the storage the options describe: builds the connection of that storage
    /// type and hands it to TransferFacadeFactory. An FTP address may carry its port ("host:2121").
    /// </summary>
    public static ITransferFacade FileTransferMethod(FileTransferOptions options)
    {
        var context = new TransferContext { DestinationType = options.DestinationType };
        switch (options.DestinationType)
        {
            case DestinationType.WeldetorCloud:
                var address = options.Address ?? string.Empty;
                var portIndex = address.LastIndexOf(':');
                var hasPort = portIndex > 0 && int.TryParse(address.Substring(portIndex + 1), out _);
                context.Ftp = new FtpOptions
                {
                    Server = hasPort ? address.Substring(0, portIndex) : address,
                    Port = hasPort ? int.Parse(address.Substring(portIndex + 1)) : 21,
                    Username = options.Username ?? string.Empty,
                    Password = options.Password ?? string.Empty
                };
                break;
            case DestinationType.ArvanCloud:
                context.ArvanS3Client = new ArvanAuthentication().Authenticate(options.AccessKey!, options.SecretKey!, options.EndpointUrl!);
                break;
            case DestinationType.BackBlaze:
                context.BackblazeB2Client = new BackblazeAuthentication(options.KeyId!, options.MasterApplicationKey!).Authenticate().GetAwaiter().GetResult();
                break;
            case DestinationType.Dropbox:
                context.DropboxTokens = new DropboxTokens { AccessToken = options.AccessToken!, RefreshToken = options.RefreshToken!, FileStorageRootPath = options.FileStorageRootPath! };
                context.DropboxClientProvider = () => Task.FromResult(new DropboxClient(options.AccessToken));
                break;
            case DestinationType.FilesIr:
                context.FilesIrAccessToken = options.AccessToken;
                break;
            case DestinationType.GoogleDrive:
                context.GoogleDriveTokens = new GoogleDriveTokens
                {
                    AccessToken = options.AccessToken!,
                    RefreshToken = options.RefreshToken!,
                    TokenType = options.TokenType!,
                    Scope = options.Scope!,
                    ExpiresIn = options.ExpiresIn
                };
                context.GoogleDriveServiceProvider = () => Task.FromResult<DriveService?>(new DriveService(new BaseClientService.Initializer { HttpClientInitializer = GoogleCredential.FromAccessToken(options.AccessToken) }));
                break;
            case DestinationType.OneDrive:
                context.OneDriveTokens = new OneDriveTokens
                {
                    access_token = options.AccessToken!,
                    refresh_token = options.RefreshToken!,
                    token_type = options.TokenType!,
                    scope = options.Scope!,
                    expires_in = options.ExpiresIn
                };
                context.OneDriveAccessTokenProvider = new OneDriveAuthentication(context.OneDriveTokens).GetAccessTokenAsync;
                break;
        }
        return new TransferFacadeFactory().Create(context);
    }
}
