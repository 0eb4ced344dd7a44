/*
 * Puts every transfer operation behind one object by holding an optional implementation for each
 * capability interface and passing each call on to it. Callers build it with a destination type, a
 * required base transfer and whichever capability objects that destination supports. The fields
 * are readonly, so the set of capabilities stays fixed for the facade's lifetime. Each public
 * method checks only its own field. When that field is set, the arguments go straight through and
 * the delegate's task is returned without being awaited, so results, cancellation and exceptions
 * reach the caller exactly as the delegate produces them.
 */
#nullable enable
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using System.IO;

namespace EltaZa.Transfer
{
    public sealed class TransferFacade : ITransferFacade
    {
        #region Members

        /// <summary>
        /// Used only by the DestinationType property; no method below reads it, so routing depends
        /// only on which capability fields are non-null.
        /// </summary>
        private readonly DestinationType _destinationType;
        private readonly IChecksumTransfer? _checksumTransfer;
        private readonly ICreateDirectoryTransfer? _createDirectoryTransfer;
        private readonly IDeleteTransfer? _deleteTransfer;
        private readonly IExistenceTransfer? _existenceTransfer;
        private readonly IGetListTransfer? _getListTransfer;
        /// <summary>
        /// The one capability the constructor requires; all upload and download calls are passed to
        /// it.
        /// </summary>
        private readonly IBaseTransfer _baseTransfer;
        /// <summary>
        /// Space used comes in two forms: the FTP form takes a destination id, a token and an API
        /// base URL, while the cloud form takes no arguments.
        /// </summary>
        private readonly ISpaceUsedFtpTransfer? _spaceUsedFtpTransfer;
        private readonly ISpaceUsedCloudTransfer? _spaceUsedCloudTransfer;
        private readonly IAvailableSpaceTransfer? _availableSpaceTransfer;
        /// <summary>
        /// Can hold an OneDriveAuthentication instance; it is read only by
        /// IsRefreshTokenValidAsync.
        /// </summary>
        private readonly IRefreshTokenValidation? _refreshTokenValidation;
        private readonly ITokenValidation? _tokenValidation;

        #endregion

        #region Constructor

        /// <summary>
        /// Every optional parameter defaults to null, which marks that capability as unsupported,
        /// so a destination can pass just the ones it implements by using named arguments. Nothing
        /// stops the same object being passed for several parameters when it implements several
        /// interfaces.
        /// </summary>
        public TransferFacade(
            DestinationType destinationType,
            IBaseTransfer baseTransfer,
            IChecksumTransfer? checksumTransfer = null,
            ICreateDirectoryTransfer? createDirectoryTransfer = null,
            IDeleteTransfer? deleteTransfer = null,
            IExistenceTransfer? existenceTransfer = null,
            IGetListTransfer? getListTransfer = null,
            ISpaceUsedFtpTransfer? spaceUsedFtpTransfer = null,
            ISpaceUsedCloudTransfer? spaceUsedCloudTransfer = null,
            IAvailableSpaceTransfer? availableSpaceTransfer = null,
            IRefreshTokenValidation? refreshTokenValidation = null,
            ITokenValidation? tokenValidation = null
            )
        {
            _destinationType = destinationType;
            _checksumTransfer = checksumTransfer;
            _createDirectoryTransfer = createDirectoryTransfer;
            _deleteTransfer = deleteTransfer;
            _existenceTransfer = existenceTransfer;
            _getListTransfer = getListTransfer;
            _spaceUsedFtpTransfer = spaceUsedFtpTransfer;
            _spaceUsedCloudTransfer = spaceUsedCloudTransfer;
            _availableSpaceTransfer = availableSpaceTransfer;
            _refreshTokenValidation = refreshTokenValidation;
            _tokenValidation = tokenValidation;
            _baseTransfer = baseTransfer;
        }

        #endregion

        #region Public Properties

        public DestinationType DestinationType => _destinationType;

        #endregion

        #region Public API — IBaseTransfer

        /// <summary>
        /// Iteratively uploads files/dirs from <paramref name="uploadItem"/> yielding per-file details as they complete.
        /// Transfers without a base transfer throw <see cref="NotSupportedException"/>.
        /// </summary>
        public IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(
            UploadItem uploadItem,
            CancellationToken cancellationToken)
        {
            // This method is not an async iterator, so when it throws, it does so at the call,
            // before any enumeration. When it delegates, the sequence returned is the base
            // transfer's own, with that transfer's streaming and cancellation behaviour.
            if (_baseTransfer != null)
                return _baseTransfer.UploadIterativeAsync(uploadItem, cancellationToken);

            throw new NotSupportedException("UploadIterative is not supported by this transfer.");
        }

        /// <summary>
        /// Uploads <paramref name="uploadItem"/> and returns materialized details.
        /// Transfers without a base transfer throw <see cref="NotSupportedException"/>.
        /// </summary>
        public Task<List<FileBackupDetails>> UploadBatchAsync(
            UploadItem uploadItem,
            CancellationToken cancellationToken)
        {
            // The delegate's task is returned directly, so the list is whatever the base transfer
            // builds, and any fault shows up when that task is awaited.
            if (_baseTransfer != null)
                return _baseTransfer.UploadBatchAsync(uploadItem, cancellationToken);

            throw new NotSupportedException("UploadBatchAsync is not supported by this transfer.");
        }

        /// <summary>
        /// Downloads a file from <paramref name="remotePath"/> to <paramref name="localPath"/>.
        /// Some transfers are not base-backed and will throw <see cref="NotSupportedException"/>.
        /// </summary>
        public Task<ExecutionStatus> DownloadFileAsync(string localPath,
                                                       string remotePath,
                                                       byte[]? aesKey = null)
        {
            // aesKey is passed on as given, null included; what a null key means is decided by the
            // base transfer.
            if (_baseTransfer != null)
                return _baseTransfer.DownloadFileAsync(localPath, remotePath, aesKey);

            throw new NotSupportedException("DownloadFileAsync is not supported by this transfer.");
        }

        /// <summary>
        /// Downloads a file from <paramref name="remotePath"/> and returns its content as a <see cref="Stream"/>.
        /// Some transfers are not base-backed and will throw <see cref="NotSupportedException"/>.
        /// </summary>
        public Task<Stream> DownloadStreamAsync(string remotePath)
        {
            // The facade keeps no reference to the returned stream, so disposing it is left to the
            // caller.
            if (_baseTransfer != null)
                return _baseTransfer.DownloadStreamAsync(remotePath);

            throw new NotSupportedException("DownloadStreamAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — IChecksumTransfer

        public Task<string> GetChecksumFileAsync(
            string filePath,
            CancellationToken cancellationToken,
            string destinationId = "",
            string staticToken = "",
            string apiBaseUrl = "")
        {
            // The three optional strings are passed on unchanged, defaults included, so the
            // checksum implementation decides how to treat them.
            if (_checksumTransfer != null)
                return _checksumTransfer.GetChecksumFileAsync(filePath, cancellationToken, destinationId, staticToken, apiBaseUrl);

            throw new NotSupportedException("GetChecksumFileAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — ICreateDirectoryTransfer

        public Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            if (_createDirectoryTransfer != null)
                return _createDirectoryTransfer.CreateDirectoryAsync(directoryPath);

            throw new NotSupportedException("CreateDirectoryAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — IExistenceTransfer

        public Task<bool> IsFileExistsAsync(string filePath)
        {
            // IsFileExistsAsync and IsDirectoryExistsAsync read the same field, so a destination
            // supports both checks or neither.
            if (_existenceTransfer != null)
                return _existenceTransfer.IsFileExistsAsync(filePath);

            throw new NotSupportedException("IsFileExistsAsync is not supported by this transfer.");
        }

        public Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
        {
            if (_existenceTransfer != null)
                return _existenceTransfer.IsDirectoryExistsAsync(usernameForCheck);

            throw new NotSupportedException("IsDirectoryExistsAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — IGetListTransfer

        public Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
        {
            // Both listing methods share _getListTransfer, so supplying that one object enables
            // both of them.
            if (_getListTransfer != null)
                return _getListTransfer.GetFileAndDirectoryAsync(path);

            throw new NotSupportedException("GetFileAndDirectoryAsync is not supported by this transfer.");
        }

        public Task<List<TransferItem>> GetAllFilesAsync(string path)
        {
            if (_getListTransfer != null)
                return _getListTransfer.GetAllFilesAsync(path);

            throw new NotSupportedException("GetAllFilesAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — IDeleteTransfer

        /// <summary>
        /// Deletes a file or directory according to the specified action.
        /// </summary>
        public Task<bool> DeleteFileAndDirectoryAsync(
            DeleteAction actionDelete,
            string path,
            CancellationToken cancellationToken)
        {
            // The DeleteAction and the token are passed on unchanged; the delete implementation
            // decides what each action removes.
            if (_deleteTransfer != null)
                return _deleteTransfer.DeleteFileAndDirectoryAsync(actionDelete, path, cancellationToken);

            throw new NotSupportedException("DeleteFileAndDirectoryAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — ISpaceUsedTransfer

        /// <summary>
        /// Returns the available free space on the server, in bytes.
        /// </summary>
        public Task<long> GetAvailableSpaceOnServerAsync()
        {
            // This field is separate from the two space-used fields, so a destination may report
            // free space without used space, or used space without free space.
            if (_availableSpaceTransfer != null)
                return _availableSpaceTransfer.GetAvailableSpaceOnServerAsync();

            throw new NotSupportedException("GetAvailableSpaceAsync is not supported by this transfer.");
        }

        /// <summary>
        /// Gets the space used on the FTP destination.
        /// </summary>
        public Task<long> GetSpaceUsedOnFtpAsync(string destinationId, string staticToken, string apiBaseUrl)
        {
            if (_spaceUsedFtpTransfer != null)
                return _spaceUsedFtpTransfer.GetSpaceUsedOnFtpAsync(destinationId, staticToken, apiBaseUrl);

            throw new NotSupportedException("GetSpaceUsedOnFtpAsync is not supported by this transfer.");
        }

        /// <summary>
        /// Gets the space used on the cloud destination.
        /// </summary>
        public Task<long> GetSpaceUsedOnCloudAsync()
        {
            if (_spaceUsedCloudTransfer != null)
                return _spaceUsedCloudTransfer.GetSpaceUsedOnCloudAsync();

            throw new NotSupportedException("GetSpaceUsedOnCloudAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API — IRefreshTokenValidation

        public Task<bool> IsRefreshTokenValidAsync()
        {
            // When the delegate is OneDriveAuthentication, its failures arrive here wrapped in
            // PbException rather than as the original exception type.
            if (_refreshTokenValidation != null)
                return _refreshTokenValidation.IsRefreshTokenValidAsync();

            throw new NotSupportedException("IsRefreshTokenValidAsync is not supported by this transfer.");
        }

        #endregion

        #region Public API - ITokenValidation

        public Task<bool> CheckValidationAsync()
        {
            // _tokenValidation is a separate field from _refreshTokenValidation, so a destination
            // may support one of these checks and not the other.
            if (_tokenValidation != null)
                return _tokenValidation.CheckValidationAsync();

            // As in every method here, the exception is thrown directly from a method that is not
            // async rather than placed in a task, so code that calls now and awaits later receives
            // it at the call.
            throw new NotSupportedException("CheckValidationAsync is not supported by this transfer.");
        }

        #endregion
    }
}
