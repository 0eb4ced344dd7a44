/*
 * Computes the total byte size of a directory tree in parallel and skips files and folders that
 * cannot be read.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace SelbeRio.Common;

public class FileManagement
{
    /// <summary>
    /// Returns 0 for a missing root. One worker per processor drains a shared queue of directories.
    /// A worker that finds the queue empty stops, but the worker that enqueued children keeps
    /// looping, so every queued directory is still read.
    /// </summary>
    public async Task<long> CalculateDirectorySizeAsync(string rootPath, CancellationToken cancellationToken)
    {
        if (!Directory.Exists(rootPath))
            return 0;

        var        totalSize = 0L;
        var        dirQueue  = new ConcurrentQueue<string>();
        dirQueue.Enqueue(rootPath);

        var        threads = Environment.ProcessorCount;
        var        tasks   = new List<Task>();

        for (var i = 0; i < threads; i++)
        {
            tasks.Add(Task.Run(() =>
            {
                while (dirQueue.TryDequeue(out var dir))
                {
                    var localSize = 0L;
                    cancellationToken.ThrowIfCancellationRequested();

                    // A failure while listing drops the rest of that directory, including its
                    // subfolders, yet the bytes already counted in localSize are still added
                    // below. A cancellation seen inside this block is absorbed the same way and
                    // surfaces at the check at the top of the next loop.
                    try
                    {
                        foreach (var file in Directory.EnumerateFiles(dir))
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            try
                            {
                                var fi = new FileInfo(file);
                                localSize += fi.Length;
                            }
                            catch
                            {
                                // Can't access file, just skip it ////
                            }
                        }

                        foreach (var subDir in Directory.EnumerateDirectories(dir))
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            dirQueue.Enqueue(subDir);
                        }
                    }
                    catch
                    {
                        // Unauthorized access, just ignore ////
                    }

                    Interlocked.Add(ref totalSize, localSize);
                }
            }, cancellationToken));
        }

        await Task.WhenAll(tasks);

        return totalSize;
    }
}
