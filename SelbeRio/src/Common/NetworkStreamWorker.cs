/*
 * Moves files over an already open stream in both directions and writes text messages to it.
 * ReceivedFileAsync copies incoming bytes into a local file until a text trailer ends it, turns
 * error phrases into PbException, and deletes the partial file on any failure. SendFileAsync
 * streams a local file out; when another process holds the file, it retries from a diskshadow
 * snapshot through ShadowCopy and then deletes that snapshot. Send failures come back as
 * FileSendResult values, while the receive and write methods throw.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SelbeRio.Backup.Models;
using SelbeRio.Exceptions;

namespace SelbeRio.Common;

public class NetworkStreamWorker
{
    private const int BufferSize = 65536;

    /// <summary>
    /// The target file is created or truncated first, and the stream is read until the success
    /// trailer appears or the sender closes. On success the method returns the fixed text "Receive
    /// completed".
    /// </summary>
    public async Task<string> ReceivedFileAsync(
        Stream networkStream,
        string filePath,
        CancellationToken stoppingToken)
    {
        try
        {
            using var fileStream = new FileStream(
                filePath,
                FileMode.Create,
                FileAccess.Write,
                FileShare.None,
                BufferSize,
                useAsync: true);

            var buffer = new byte[BufferSize];

            var accumulator = new StringBuilder();

            while (true)
            {
                var bytesRead = await networkStream.ReadAsync(buffer, 0, buffer.Length, stoppingToken);

                if (bytesRead == 0)
                {
                    // The sender closed without the marker: the held-back tail is file data too.
                    var tail = Encoding.GetEncoding(28591).GetBytes(accumulator.ToString());
                    await fileStream.WriteAsync(tail, 0, tail.Length, stoppingToken);
                    break;
                }

                // Every chunk is decoded as Latin-1 (one character per byte) and re-encoded before
                // writing, so the file's bytes are kept as sent and the ASCII markers are still found.
                var chunk = Encoding.GetEncoding(28591).GetString(buffer, 0, bytesRead);
                accumulator.Append(chunk);

                var fullData = accumulator.ToString();

                // Detect backend failure
                if (fullData.Contains("Backup operation failed"))
                    throw CreateException("Backup operation failed");

                if (fullData.Contains("Syvolor exception"))
                    throw CreateException(fullData);

                // Bytes that follow the marker in the same read are dropped, neither written nor
                // kept.
                var endIndex = fullData.IndexOf("File sent successfully", StringComparison.Ordinal);

                if (endIndex >= 0)
                {
                    var firstPart = fullData.Substring(0, endIndex);

                    var    bytes = Encoding.GetEncoding(28591).GetBytes(firstPart);

                    await fileStream.WriteAsync(bytes, 0, bytes.Length, stoppingToken);

                    break;
                }
                else
                {
                    // No marker yet: everything except the last marker-length characters is
                    // written, and that tail is held back in case the marker is split across
                    // reads. Example: the marker has 22 characters, so a 100-character accumulator
                    // writes 78 and keeps 22; with 22 or fewer held, nothing is written.
                    var safeLength = fullData.Length - "File sent successfully".Length;

                    if (safeLength > 0)
                    {
                        var flushText = fullData.Substring(0, safeLength);

                        var    bytes = Encoding.GetEncoding(28591).GetBytes(flushText);

                        await fileStream.WriteAsync(bytes, 0, bytes.Length, stoppingToken);

                        accumulator.Clear();
                        accumulator.Append(fullData.Substring(safeLength));
                    }
                }

                if (accumulator.Length > 1024 * 1024)
                {
                    accumulator.Clear();
                }
            }

            await fileStream.FlushAsync(stoppingToken);

            return "Receive completed";
        }
        catch
        {
            // The partial file is removed before the exception goes on, including for cancellation
            // and for the PbException raised above.
            SafeDelete(filePath);
            throw;
        }
    }

    /// <summary>
    /// Checks the path, then tries a direct read. Only exceptions that IsFileLocked recognises take
    /// the snapshot route; every other failure becomes a Fail result carrying the exception
    /// message.
    /// </summary>
    public async Task<FileSendResult> SendFileAsync(Stream networkStream, string filePath,
        CancellationToken stoppingToken)
    {
        if (string.IsNullOrWhiteSpace(filePath))
            return Fail(filePath, "filePath is null or empty.");

        try
        {
            await SendInternalAsync(networkStream, filePath, stoppingToken);
            return Success(filePath);
        }
        catch (Exception ex) when (IsFileLocked(ex))
        {
            // An exception thrown from here, such as a failed snapshot deletion, escapes
            // SendFileAsync, because the next catch clause does not cover exceptions raised inside
            // this one.
            return await HandleLockedFileAsync(networkStream, filePath, stoppingToken);
        }
        catch (Exception ex)
        {
            return Fail(filePath, ex.Message);
        }
    }

    private async Task SendInternalAsync(Stream networkStream, string filePath, CancellationToken ct)
    {
        using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, BufferSize, true);

        await CopyToAsync(fileStream, networkStream, ct);
    }

    /// <summary>
    /// Snapshots the file's volume, rewrites the path onto the snapshot device and sends the copy,
    /// but reports the original path. Example: for D:\data\a.bak the root is D:\, the relative part
    /// is data\a.bak, and the file is read from the shadow path joined with data\a.bak.
    /// </summary>
    private async Task<FileSendResult> HandleLockedFileAsync(Stream networkStream, string filePath, CancellationToken ct)
    {
        ShadowCopyInfo? shadowInfo = null;

        try
        {
            var volume = ShadowCopy.GetVolumeLetter(filePath);
            shadowInfo = await ShadowCopy.ExecuteDiskShadowSnapshotCreationAndExtractInfo(volume);

            var root = Path.GetPathRoot(filePath)!;
            var relative = filePath.Substring(root.Length);
            var shadowFile = Path.Combine(shadowInfo.ShadowPath, relative.TrimStart('\\'));

            await SendInternalAsync(networkStream, shadowFile, ct);
            return Success(filePath);
        }
        catch (Exception ex)
        {
            return Fail(filePath, ex.Message);
        }
        finally
        {
            // shadowInfo stays null when snapshot creation threw, so deletion runs only for a
            // snapshot that was made and has a non-empty id.
            if (shadowInfo is { ShadowId: not null and not { Length: 0 } })
            {
                await ShadowCopy.DeleteShadowCopyById(shadowInfo.ShadowId);
            }
        }
    }

    /// <summary>
    /// Sends raw data with an EOF marker.
    /// </summary>
    public async Task WriteStreamWithEofAsync(Stream stream, string input, CancellationToken stoppingToken)
    {
        try
        {
            // The marker is appended before encoding, so it follows the payload bytes directly as
            // UTF-8 text, with no separator.
            var data = Encoding.UTF8.GetBytes(input + "<EOF>");
            var offset = 0;

            // Write data but do not flush yet
            while (offset < data.Length)
            {
                var bytesToWrite = Math.Min(BufferSize, data.Length - offset);
                await stream.WriteAsync(data, offset, bytesToWrite, stoppingToken);
                offset += bytesToWrite;
            }
        }
        catch (Exception e)
        {
            // Every failure, cancellation included, is rethrown as PbException carrying only the
            // original message.
            throw CreateException(e.Message);
        }
    }

    /// <summary>
    /// Sends raw data to the client.
    /// </summary>
    public async Task WriteStreamAsync(Stream stream, string input, CancellationToken stoppingToken)
    {
        try
        {
            var data = Encoding.UTF8.GetBytes(input);

            await stream.WriteAsync(data, 0, data.Length, stoppingToken);
        }
        catch (Exception e)
        {
            throw CreateException(e.Message);
        }
    }

    private static async Task CopyToAsync(Stream source, Stream destination, CancellationToken ct)
    {
        var buffer = new byte[BufferSize];
        int read;
        while ((read = await source.ReadAsync(buffer, 0, buffer.Length, ct)) > 0)
        {
            await destination.WriteAsync(buffer, 0, read, ct);
        }

        await destination.FlushAsync(ct);
    }

    private static bool IsFileLocked(Exception ex)
    {
        // Matches on the exception text, so only a message containing that phrase counts as
        // locked; a null message yields false.
        return ex.Message?.IndexOf("being used by another process", StringComparison.OrdinalIgnoreCase) >= 0;
    }

    private static void SafeDelete(string path)
    {
        try
        {
            if (File.Exists(path)) File.Delete(path);
        }
        catch
        {
        }
    }
    
    /// <summary>
    /// Details records the class name and the method name supplied by Utils, separated by a
    /// newline.
    /// </summary>
    private PbException CreateException(string message)
    {
        return new PbException(message, "Class:" + this.GetType().Name + "\nMethod:" + Utils.GetActualAsyncMethodName());
    }

    private static FileSendResult Success(string path) => new() { FilePath = path, Success = true };

    private static FileSendResult Fail(string path, string error) => new()
        { FilePath = path, Success = false, ErrorMessage = error };
}
