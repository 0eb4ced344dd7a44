/*
 * Collects file, folder and drive information for picking backup sources. GetListFileInfoAsync
 * walks each source folder through EnumerateFilesParallel and filters paths by extension and
 * skipped folder names. It then reads attributes, dates and sizes with at most eight files checked
 * at once, and returns a summary for each file that passes the FileAccessPolicy rules. The other
 * methods list ready drives by type flags, the visible subfolders of a path, and the visible user
 * profile folders of a Windows install. FixBidirectional marks path separators for display. Errors
 * outside the per-file checks are rethrown as PbException.
 */
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace SelbeRio.Backup.Files
{
    public class BackupFile
    {
        /// <summary>
        /// Unreadable files and folders are skipped, not fatal. A null SkipFolders list or an
        /// unparsable date fails the whole call as PbException.
        /// </summary>
        public async Task<List<FileInfoSummary>> GetListFileInfoAsync(FileAccessPolicy accessPolicy)
        {
            // ".*" turns off extension filtering. Otherwise the '|'-separated list is lower-cased
            // and dotted, e.g. "PDF|docx" becomes {".pdf", ".docx"}, and is matched against the
            // lower-cased file extension.
            try
            {
                // ایجاد لیست پسوندهای مجاز (در صورت وجود فیلتر)
                HashSet<string> allowedExtensions = accessPolicy.FileTypesPattern == ".*"
                    ? null
                    : accessPolicy.FileTypesPattern
                        .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(ext => "." + ext.ToLowerInvariant())
                        .ToHashSet();

                // Wrapping each name in separators matches whole folder segments only. On Windows
                // "bin" becomes "\bin\", which skips "C:\src\bin\a.dll" but not
                // "C:\src\binary\a.dll", and never matches the file's own name.
                var skipFolders = accessPolicy.SkipFolders
                    .Select(folder => Path.DirectorySeparatorChar + folder + Path.DirectorySeparatorChar)
                    .ToList();

                // تاریخ حد تغییر فایل (در صورت وجود تنظیم)
                DateTime? cutoffDate = accessPolicy.FileBackupObjectsModifiedDays.HasValue
                    ? DateTime.Now.AddDays(-accessPolicy.FileBackupObjectsModifiedDays.Value)
                    : null;

                // cutoffDate above is now minus N days. Here both strings must be non-empty; they
                // are joined with a space and parsed with the current culture.
                DateTime? sinceDate = (string.IsNullOrEmpty(accessPolicy.FileBackupObjectsModifiedSince)
                    || string.IsNullOrEmpty(accessPolicy.FileBackupObjectsModifiedTime))
                    ? null : DateTime.Parse(accessPolicy.FileBackupObjectsModifiedSince + " " + accessPolicy.FileBackupObjectsModifiedTime);

                // --- استفاده از روش ترکیبی: موازی‌سازی پیمایش + IO asynchronous ---
                // نکته: در اینجا ابتدا از متد موازی پیمایش استفاده کرده و سپس لیست مسیرها را پردازش می‌کنیم.
                var allFilePaths = accessPolicy.FoldersOfSource
                    .SelectMany(folder => EnumerateFilesParallel(folder, accessPolicy.DirectorySearchOption))
                    .Where(path =>
                    {
                        // GetExtension gives "" for a file without extension, and the set never
                        // holds "". Such files are therefore dropped under a keep-list and kept
                        // under an exclude-list.
                        string ext = System.IO.Path.GetExtension(path)?.ToLowerInvariant() ?? "";
                        if (allowedExtensions == null)
                        {
                            // فقط بررسی پوشه‌های Skip
                            return !skipFolders.Any(skip => path.IndexOf(skip, StringComparison.OrdinalIgnoreCase) >= 0);
                        }
                        bool extensionMatches = allowedExtensions.Contains(ext);
                        // IsDoNotFileTypes true drops files whose extension is listed; false keeps
                        // only those.
                        if (accessPolicy.IsDoNotFileTypes ? extensionMatches : !extensionMatches)
                            return false;
                        return !skipFolders.Any(skip => path.IndexOf(skip, StringComparison.OrdinalIgnoreCase) >= 0);
                    })
                    .Distinct()
                    .ToList();

                // --- پردازش فایل‌ها با حداکثر ۸ عملیات هم‌زمان ---
                var semaphore = new SemaphoreSlim(8);
                // Distinct above removes exact duplicate paths, e.g. when one source folder lies
                // inside another. This Select is lazy: WhenAll enumerates it and starts one task
                // per path. Each task waits on the semaphore, so at most eight run their checks at
                // once.
                var tasks = allFilePaths.Select(async path =>
                {
                    await semaphore.WaitAsync();
                    try
                    {
                        FileAttributes attributes;
                        try
                        {
                            // Reading attributes also probes access; a failure here or in building
                            // FileInfo drops the file with null instead of failing the batch.
                            attributes = File.GetAttributes(path);
                        }
                        catch
                        {
                            return null; // دسترسی نداشت؛ فایل نادیده گرفته می‌شود
                        }
                        if (accessPolicy.DoNotBackupSystemAndHiddenFiles)
                        {
                            if ((attributes & FileAttributes.Hidden) != 0 || (attributes & FileAttributes.System) != 0)
                                return null;
                        }

                        FileInfo fi;
                        try
                        {
                            fi = new FileInfo(path);
                        }
                        catch
                        {
                            return null;
                        }
                        // When both limits are set, a file must meet the later one; e.g. a 7-day
                        // cutoff with a since-date a month ago acts as the 7-day cutoff.
                        if (cutoffDate.HasValue && fi.LastWriteTime < cutoffDate.Value)
                            return null;
                        if (sinceDate.HasValue && fi.LastWriteTime < sinceDate.Value)
                            return null;
                        // Compared in bytes; a file exactly at the limit is kept.
                        if (accessPolicy.DoNotFileBackupLargerThan.HasValue)
                        {
                            if (fi.Length > accessPolicy.DoNotFileBackupLargerThan.Value)
                                return null;
                        }

                        return new FileInfoSummary
                        {
                            Attributes = fi.Attributes,
                            CreationTime = fi.CreationTime,
                            ModifiedTime = fi.LastWriteTime,
                            DirectoryName = fi.DirectoryName,
                            Exists = fi.Exists,
                            Extension = fi.Extension,
                            FullName = fi.FullName,
                            IsReadOnly = fi.IsReadOnly,
                            Length = fi.Length,
                            Name = fi.Name
                        };
                    }
                    finally
                    {
                        // Released in finally so the early null returns also free their slot;
                        // otherwise waiting tasks would never start.
                        semaphore.Release();
                    }
                });

                // WhenAll keeps input order, so results follow allFilePaths; the nulls are skipped
                // files.
                return (await Task.WhenAll(tasks))
                       .Where(x => x != null)
                       .ToList();
            }
            catch (Exception e)
            {
                throw new PbException(e.Message + "\n" + e.InnerException,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetListFileInfoAsync))}");
            }
        }

        /// <summary>
        /// متدی برای پیمایش موازی مسیر های فایل (برای جایگزینی EnumerateFiles ترد-اسلیپ)
        /// </summary>
        private static IEnumerable<string> EnumerateFilesParallel(string rootPath, SearchOption searchOption)
        {
            // Breadth-first walk shared through one queue by ProcessorCount workers. A worker
            // stops as soon as it finds the queue empty, so workers that start before the root has
            // been expanded exit at once. A worker that enqueues subfolders always loops again, so
            // every queued folder is still visited.
            var fileBag = new ConcurrentBag<string>();
            // صف حاوی فولدرهای جدید برای پیمایش
            var dirQueue = new ConcurrentQueue<string>();
            dirQueue.Enqueue(rootPath);

            // ایجاد چند ترد موازی برای پیمایش سریع‌تر
            int threadCount = Environment.ProcessorCount; // می‌توانید این تعداد را تنظیم کنید
            var tasks = new List<Task>();

            for (int i = 0; i < threadCount; i++)
            {
                tasks.Add(Task.Run(() =>
                {
                    // Each dequeued folder adds its direct files; with TopDirectoryOnly no
                    // subfolders are queued, so only the root's files are listed.
                    while (dirQueue.TryDequeue(out string currentPath))
                    {
                        try
                        {
                            // جمع‌آوری فایل‌های موجود در پوشه فعلی
                            foreach (var file in Directory.EnumerateFiles(currentPath))
                            {
                                fileBag.Add(file);
                            }
                        }
                        catch (Exception)
                        {
                            // خطاها را نادیده می‌گیریم (مثلاً دسترسی محدود)
                        }

                        // در صورت نیاز به پیمایش زیرمجموعه‌ها (AllDirectories)
                        if (searchOption == SearchOption.AllDirectories)
                        {
                            try
                            {
                                foreach (var subDir in Directory.EnumerateDirectories(currentPath))
                                {
                                    dirQueue.Enqueue(subDir);
                                }
                            }
                            catch (Exception)
                            {
                                // نادیده گرفتن خطاها
                            }
                        }
                    }
                }));
            }
            // Blocks the calling thread until the whole tree is listed; the bag yields paths in no
            // defined order.
            Task.WaitAll(tasks.ToArray());
            return fileBag;
        }

        /// <summary>
        /// Inserts U+200E, the Unicode left-to-right mark, after every backslash so the segments
        /// keep left-to-right order inside right-to-left text. The marks become part of the string,
        /// so the result no longer names the same path.
        /// </summary>
        public static string FixBidirectional(string path)
        {
            return path.Replace(@"\", @"\" + '\u200E');
        }

        /// <summary>
        /// DriveType.Unknown is 0 and has no flag bit, hence its explicit exclusion. E.g. a
        /// partitionType with only the Fixed bit (4) keeps a Fixed drive (3) because 4 &amp; (1
        /// &lt;&lt; 2) is nonzero.
        /// </summary>
        public List<DriveInfoSummary> GetPartitionList(PartitionType partitionType)
        {
            try
            {
                // PartitionType holds one flag per DriveType member of the same name (Fixed, the
                // third, is 1 << 2); drives not ready are left out, since their size properties
                // would throw.
                var drives = DriveInfo.GetDrives()
                    .Where(drive => drive.IsReady && drive.DriveType != DriveType.Unknown &&
                                    ((int)partitionType & (1 << ((int)drive.DriveType - 1))) != 0)
                    .Select(drive => new DriveInfoSummary
                    {
                        AvailableFreeSpace = drive.AvailableFreeSpace,
                        DriveType = drive.DriveType,
                        Name = drive.Name,
                        DriveFormat = drive.DriveFormat,
                        IsReady = drive.IsReady,
                        TotalFreeSpace = drive.TotalFreeSpace,
                        TotalSize = drive.TotalSize,
                        VolumeLabel = drive.VolumeLabel
                    })
                    .ToList();
                return drives;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message + "\n" + e.InnerException,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
            }
        }
        /// <summary>
        /// Lists only the immediate subfolders and leaves out hidden ones; a missing or unreadable
        /// sourcePath fails as PbException.
        /// </summary>
        public List<DirectoryInfoSummary> GetListDirectory(string sourcePath)
        {
            try
            {
                var getListDirectory = Directory.GetDirectories(sourcePath)
                    .Where(path => !new DirectoryInfo(path).Attributes.HasFlag(FileAttributes.Hidden))
                    .Select(path => new DirectoryInfo(path))
                    .Select(directory => new DirectoryInfoSummary
                    {
                        Attributes = directory.Attributes,
                        CreationTime = directory.CreationTime,
                        Exists = directory.Exists,
                        FullName = directory.FullName,
                        Name = directory.Name
                    }).ToList();

                return getListDirectory;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message + "\n" + e.InnerException,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
            }
        }
        /// <summary>
        /// Picks the profile root from the Windows version and the drive of SystemRoot; any other
        /// platform or version leaves path empty.
        /// </summary>
        public List<DirectoryInfoSummary> GetUsersProfile()
        {
            try
            {
                var os = Environment.OSVersion;
                var vs = os.Version;
                string path = string.Empty;

                string systemRoot = Environment.GetEnvironmentVariable("SystemRoot");
                if (string.IsNullOrEmpty(systemRoot))
                {
                    throw new PbException("Unable to determine the Windows installation directory.",
                        $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
                }

                if (os.Platform == PlatformID.Win32NT)
                {
                    if (vs.Major >= 6)
                    {
                        // The first three characters of SystemRoot give the drive root, e.g.
                        // "C:\Windows" becomes "C:\Users" on version 6 and later.
                        path = Path.Combine(systemRoot.Substring(0, 3), "Users");
                    }
                    else if (vs.Major == 5)
                    {
                        // Only 5.1 and 5.2 are mapped; other 5.x minors leave path empty.
                        if (vs.Minor == 1 || vs.Minor == 2)
                        {
                            path = Path.Combine(systemRoot.Substring(0, 3), "Documents and Settings");
                        }
                    }
                }
                // Directory.Exists is false for the empty path, so unmapped systems end here. Like
                // the exception above, this one is caught below and wrapped a second time.
                if (!Directory.Exists(path))
                {
                    throw new PbException("Not found users profiles!",
                        $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
                }

                var getListDirectory = Directory.GetDirectories(path)
                    .Where(path => !new DirectoryInfo(path).Attributes.HasFlag(FileAttributes.Hidden))
                    .Select(path => new DirectoryInfo(path))
                    .Select(directory => new DirectoryInfoSummary
                    {
                        Attributes = directory.Attributes,
                        CreationTime = directory.CreationTime,
                        Exists = directory.Exists,
                        FullName = directory.FullName,
                        Name = directory.Name
                    }).ToList();

                return getListDirectory;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message + "\n" + e.InnerException,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
            }
        }
    }
}
