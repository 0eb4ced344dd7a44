/*
 * Turns a TransferContext into an ITransferFacade for one destination type. It does this by
 * building that provider's file-transfer and manager objects, plus an authentication object for
 * three providers, and passing them into a twelve-argument TransferFacade constructor. Each
 * provider fills a different set of constructor slots and leaves the rest null. The context must
 * already hold the credentials or client that the chosen branch reads.
 */
using EltaZa.Transfer.ArvanCloudTransfer;
using EltaZa.Transfer.BackblazeTransfer;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.DropboxTransfer;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.FilesIrTransfer;
using EltaZa.Transfer.FtpTransfer;
using EltaZa.Transfer.GoogleDriveTransfer;
using EltaZa.Transfer.OneDriveTransfer;

namespace EltaZa.Transfer.Creators;

public sealed class TransferFacadeFactory : ITransferFacadeFactory
{
    /// <summary>
    /// Picks a builder method from ctx.DestinationType. Any destination type not listed in the
    /// switch throws NotSupportedException, and that message includes the unsupported value.
    /// </summary>
    public ITransferFacade Create(TransferContext ctx)
    {
        // Checked first, because every branch below reads from ctx.
        if (ctx is null)
        {
            throw new ArgumentNullException(nameof(ctx));
        }

        return ctx.DestinationType switch
        {
            SelbeRio.Backup.Enums.DestinationType.WeldetorCloud => CreateFtp(ctx),
            SelbeRio.Backup.Enums.DestinationType.ArvanCloud => CreateArvanCloud(ctx),
            SelbeRio.Backup.Enums.DestinationType.BackBlaze => CreateBackblaze(ctx),
            SelbeRio.Backup.Enums.DestinationType.Dropbox => CreateDropbox(ctx),
            SelbeRio.Backup.Enums.DestinationType.FilesIr => CreateFilesIr(ctx),
            SelbeRio.Backup.Enums.DestinationType.GoogleDrive => CreateGoogleDrive(ctx),
            SelbeRio.Backup.Enums.DestinationType.OneDrive => CreateOneDrive(ctx),
            _ => throw new NotSupportedException($"Provider '{ctx.DestinationType}' is not supported.")
        };
    }

    /// <summary>
    /// WeldetorCloud destinations are served over FTP. ctx.Ftp must be non-null here: the ! only
    /// silences the compiler, so a null Ftp throws NullReferenceException on the first property
    /// access.
    /// </summary>
    private static ITransferFacade CreateFtp(TransferContext ctx)
    {
        var fileTransfer = new FtpFileTransfer.Builder()
            .Server(ctx.Ftp!.Server)
            .Username(ctx.Ftp!.Username)
            .Password(ctx.Ftp!.Password)
            .Port(ctx.Ftp!.Port)
            .Build();

        // Built from the same four settings as the file transfer but as a separate object, so the
        // two do not share one instance.
        var managerTransfer = new FtpManagerTransfer.Builder()
            .Server(ctx.Ftp!.Server)
            .Username(ctx.Ftp!.Username)
            .Password(ctx.Ftp!.Password)
            .Port(ctx.Ftp!.Port)
            .Build();

        // The one file-transfer object fills both file slots and the manager fills five slots,
        // while the last four slots are null. This is the only branch that passes the manager in
        // the eighth slot.
        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.WeldetorCloud,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            null,
            null,
            null
        );
    }

    /// <summary>
    /// The manager is built first because the Arvan file transfer takes it twice, and both objects
    /// share the same S3 client. The ! does not check for null, so a null client is passed on as
    /// is.
    /// </summary>
    private static ITransferFacade CreateArvanCloud(TransferContext ctx)
    {
        var managerTransfer = new ArvanManagerTransfer(ctx.ArvanS3Client!);
        var fileTransfer = new ArvanFileTransfer(managerTransfer, managerTransfer, ctx.ArvanS3Client!);

        // Unlike the other providers, the second slot is null here. The manager also fills the
        // final slot, which only Arvan and FilesIr populate.
        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.ArvanCloud,
            fileTransfer,
            null,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            null,
            null,
            managerTransfer
        );
    }

    /// <summary>
    /// Both objects receive the same B2 client from the context, and the two slots after the
    /// manager slots stay null.
    /// </summary>
    private static ITransferFacade CreateBackblaze(TransferContext ctx)
    {
        var fileTransfer = new BackblazeFileTransfer(ctx.BackblazeB2Client!);
        var managerTransfer = new BackblazeManagerTransfer(ctx.BackblazeB2Client!);

        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.BackBlaze,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            null,
            null,
            null
        );
    }

    /// <summary>
    /// Dropbox gets a client provider delegate rather than a client, so each manager call fetches
    /// its client when it runs. The manager is passed into the file transfer twice, and
    /// authentication is built from the context's tokens.
    /// </summary>
    private static ITransferFacade CreateDropbox(TransferContext ctx)
    {
        var managerTransfer = new DropboxManagerTransfer(ctx.DropboxClientProvider);
        var fileTransfer = new DropboxFileTransfer(managerTransfer, managerTransfer, ctx.DropboxClientProvider);
        var authentication = new DropboxAuthentication(ctx.DropboxTokens);

        // Dropbox fills the ninth slot with the manager and the tenth with authentication. Google
        // Drive uses the same layout.
        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.Dropbox,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            managerTransfer,
            authentication,
            null
        );
    }

    /// <summary>
    /// Both objects are built from the same access token. Their slot layout matches Backblaze,
    /// except that the manager also fills the final slot.
    /// </summary>
    private static ITransferFacade CreateFilesIr(TransferContext ctx)
    {
        var fileTransfer = new FilesIrFileTransfer(ctx.FilesIrAccessToken!);
        var managerTransfer = new FilesIrManagerTransfer(ctx.FilesIrAccessToken!);

        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.FilesIr,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            null,
            null,
            managerTransfer
        );
    }

    /// <summary>
    /// GoogleDriveService, built from the tokens, fills the authentication slot. The file and
    /// manager objects share one service provider from the context.
    /// </summary>
    private static ITransferFacade CreateGoogleDrive(TransferContext ctx)
    {
        var fileTransfer = new GoogleDriveFileTransfer(ctx.GoogleDriveServiceProvider);
        var managerTransfer = new GoogleDriveManagerTransfer(ctx.GoogleDriveServiceProvider);
        var authentication = new GoogleDriveService(ctx.GoogleDriveTokens!);

        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.GoogleDrive,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            managerTransfer,
            authentication,
            null
        );
    }

    /// <summary>
    /// OneDrive passes authentication but leaves the ninth slot null, unlike Dropbox and Google
    /// Drive.
    /// </summary>
    private static ITransferFacade CreateOneDrive(TransferContext ctx)
    {
        var fileTransfer = new OneDriveFileTransfer(ctx.OneDriveAccessTokenProvider);
        var managerTransfer = new OneDriveManagerTransfer(ctx.OneDriveAccessTokenProvider);
        var authentication = new OneDriveAuthentication(ctx.OneDriveTokens!);

        return new TransferFacade(
            SelbeRio.Backup.Enums.DestinationType.OneDrive,
            fileTransfer,
            fileTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            managerTransfer,
            null,
            managerTransfer,
            null,
            authentication,
            null
        );
    }
}
