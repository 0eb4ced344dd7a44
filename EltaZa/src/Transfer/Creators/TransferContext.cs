using Amazon.S3;
using B2Net;
using Dropbox.Api;
using Google.Apis.Drive.v3;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;

namespace EltaZa.Transfer.Creators;

/// <summary>
/// What TransferFacadeFactory needs to build a facade: the destination type and the connection of
/// that destination. Only the members of the chosen destination are read.
/// </summary>
public class TransferContext
{
    public DestinationType DestinationType { get; set; }

    public FtpOptions? Ftp { get; set; }

    public IAmazonS3? ArvanS3Client { get; set; }

    public B2Client? BackblazeB2Client { get; set; }

    public Func<Task<DropboxClient>>? DropboxClientProvider { get; set; }

    public DropboxTokens? DropboxTokens { get; set; }

    public string? FilesIrAccessToken { get; set; }

    public Func<Task<DriveService?>>? GoogleDriveServiceProvider { get; set; }

    public GoogleDriveTokens? GoogleDriveTokens { get; set; }

    public Func<Task<string>>? OneDriveAccessTokenProvider { get; set; }

    public OneDriveTokens? OneDriveTokens { get; set; }
}
