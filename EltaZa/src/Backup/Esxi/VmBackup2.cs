/*
 * Backs up the blocks of a VM's virtual disks that changed since an earlier run. It uses vSphere
 * changed block tracking and then restores those blocks onto a copy of a disk image. Each backup
 * method finds the VM through VmManager and takes a quiesced, disk-only snapshot. It asks
 * QueryChangedDiskAreas for changed byte ranges per disk, using the caller's previous ChangeId or
 * "*", and copies those ranges either over HTTPS from the host's /folder endpoint or by opening
 * the VMDK with DiscUtils. It reads each disk's new ChangeId from the snapshot config, removes the
 * snapshot and returns the ChangeIds for the caller to store for the next run.
 * ApplyBinChangesToVmdk reads the block_<start>_<length>.bin files written by the DiscUtils-based
 * methods and writes them back at their offsets.
 */
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Encodings.Web;
using Docker.DotNet;
using Docker.DotNet.Models;
using SelbeRio.Exceptions;
using VMware.Vim;

namespace EltaZa.Backup.Esxi
{
    /// <summary>
    /// Holds one host's address and login, shared by the vSphere calls made through _client and
    /// _manager and by the HTTP Basic header on the datastore downloads.
    /// </summary>
    public class VmBackup2
    {
        private readonly string _ipAddress;
        private readonly string _username;
        /// <summary>
        /// Sent in clear form inside the Base64 Basic authorization header of each range download.
        /// </summary>
        private readonly string _password;
        private readonly VimClient _client;
        /// <summary>
        /// Helper built over the same client, used to find VMs, enable CBT and create, find and
        /// remove snapshots.
        /// </summary>
        private readonly VmManager _manager;
        private ServiceContent _sic;
        private readonly NetworkCredential _httpCredential;

        /// <summary>
        /// Nothing is contacted here; the client must already be logged in before any backup method
        /// is called.
        /// </summary>
        public VmBackup2(string ipAddress, string username, string password, VimClientImpl client)
        {
            _ipAddress = ipAddress;
            _username = username;
            _password = password;
            _client = client;
            _manager = new VmManager(client);
            _httpCredential = new NetworkCredential(username, password);
        }

        /// <summary>
        /// Returns a map from device key to the ChangeId read from the new snapshot, which the
        /// caller passes back as previousChangeIds next time. Each changed range of each disk is
        /// downloaded into
        /// backupDir/disk&lt;key&gt;/&lt;vm&gt;_disk&lt;key&gt;_off&lt;offset&gt;_len&lt;length&gt;.bin.
        /// The snapshot is removed in the finally block, so it is removed on both success and
        /// failure.
        /// </summary>
        public Dictionary<int, string> IncrementalBackup2(
            string datastoreName,
            string vmName,
            Dictionary<int, string> previousChangeIds,
            string backupDir)
        {
            // CreateDirectory does nothing if the folder exists, so reruns into the same folder
            // are allowed and files with identical names are overwritten.
            Directory.CreateDirectory(backupDir);

            // 1) Find the base VM (current state)
            VirtualMachine baseVm = _manager.FindVirtualMachine(vmName);
            // The check happens before any snapshot exists, so a missing VM leaves nothing to
            // clean up.
            if (baseVm == null)
            {
                throw new Exception($"VM '{vmName}' not found.");
            }

            // 2) Create a new snapshot for incremental backup
            string snapshotName = $"IncBackup-{DateTime.Now:yyyyMMdd-HHmmss}";
            // createMemory=false, quiesced=true (often recommended for disk-only backups)
            var task = baseVm.CreateSnapshot_Task(snapshotName, "Incremental backup snapshot", false, true);
            // Blocks until the snapshot task finishes; without the wait, the tree lookup below
            // could run before the snapshot appears.
            _client.WaitForTask(task);

            // 3) Refresh & find the new snapshot
            baseVm.UpdateViewData("Snapshot");
            // Snapshots form a tree, so the new one may sit under older children;
            // FindSnapshotTreeByName searches it depth first.
            VirtualMachineSnapshotTree[] rootTrees = baseVm.Snapshot.RootSnapshotList;
            // The name carries the time to the second, so only another snapshot created with the
            // same name in the same second could be matched by mistake.
            var newSnapshotTree = FindSnapshotTreeByName(rootTrees, snapshotName);
            if (newSnapshotTree == null)
            {
                // This throw happens before the try block, so a snapshot created but not found
                // here is not removed by this method.
                throw new Exception($"Incremental snapshot '{snapshotName}' not found in snapshot tree.");
            }

            // Snapshot managed object
            var newSnapshotMor = (VirtualMachineSnapshot)_client.GetView(newSnapshotTree.Snapshot, null);

            // Return dictionary: diskKey -> new ChangeId
            var changeIdsOut = new Dictionary<int, string>();

            // 4) For each disk on the base VM, do the incremental query
            baseVm.UpdateViewData("Config.Hardware.Device");

            baseVm.UpdateViewData("Snapshot"); // to ensure we can call QueryChangedDiskAreas
            // Disks come from the live VM's config while their ChangeIds come from the snapshot's
            // config; the two are paired by device key.
            var baseDisks = baseVm.Config.Hardware.Device.OfType<VirtualDisk>();

            // Also pull the snapshot's config to read back updated ChangeIds:
            newSnapshotMor.UpdateViewData("Config.Hardware.Device");
            var snapshotDisks = newSnapshotMor.Config.Hardware.Device.OfType<VirtualDisk>();

            try
            {
                // Any exception in this loop skips the return and goes straight to the finally
                // block, so the caller gets no partial ChangeId map.
                foreach (var disk in baseDisks)
                {
                    int diskKey = disk.Key;

                    // Look up the previous changeId from the dictionary
                    // If none found, treat as a full backup region: "*"
                    string previousChangeId =
                        previousChangeIds.ContainsKey(diskKey) ? previousChangeIds[diskKey] : "*";

                    // Query the base VM for the areas changed between previousChangeId and the new snapshot
                    DiskChangeInfo changedAreas = baseVm.QueryChangedDiskAreas(
                        newSnapshotTree.Snapshot,
                        diskKey,
                        0, // start from offset 0
                        previousChangeId
                    );

                    // Now read the updated changeId from the snapshot's config
                    var snapDisk = snapshotDisks.FirstOrDefault(d => d.Key == diskKey);
                    // A key present on the live VM but not in the snapshot aborts the whole run
                    // instead of skipping that disk.
                    if (snapDisk == null)
                    {
                        throw new Exception($"Snapshot does not contain disk key {diskKey}.");
                    }

                    string newChangeId;
                    // We check to see if it's a sparse or flat or something else:
                    if (snapDisk.Backing is VirtualDiskSparseVer2BackingInfo sparseBacking)
                    {
                        // Only sparse version 2 and flat version 2 backings carry a readable
                        // ChangeId here; any other backing type throws below.
                        newChangeId = sparseBacking.ChangeId;
                    }
                    else if (snapDisk.Backing is VirtualDiskFlatVer2BackingInfo flatBacking)
                    {
                        newChangeId = flatBacking.ChangeId;
                    }
                    else
                    {
                        throw new Exception($"Unknown backing type for disk {diskKey}: {snapDisk.Backing.GetType().Name}");
                    }

                    // The ChangeId is recorded before the download, but it reaches the caller only
                    // if every disk finishes without an exception.
                    changeIdsOut[diskKey] = newChangeId;

                    // Now read the changed sectors from the new snapshot if any
                    if (changedAreas != null && changedAreas.ChangedArea != null && changedAreas.ChangedArea.Length > 0)
                    {
                        var diskFolder = Path.Combine(backupDir, $"disk{diskKey}");
                        Directory.CreateDirectory(diskFolder);

                        // Determine the data file of this disk from the snapshot disk's backing.
                        // For flat backings the sesparse data file beside the descriptor is used.
                        string diskFilePath;
                        // Sparse backings are read straight from their own file name; the pattern
                        // checks repeat the ones above because the earlier variables belong to the
                        // ChangeId step.
                        if (snapDisk.Backing is VirtualDiskSparseVer2BackingInfo ssPath)
                        {
                            diskFilePath = ssPath.FileName;
                        }
                        else if (snapDisk.Backing is VirtualDiskFlatVer2BackingInfo flatPath)
                        {
                            if (flatPath.FileName.EndsWith(".vmdk", StringComparison.OrdinalIgnoreCase))
                            {
                                // FileName is the path to the flat .vmdk (descriptor).
                                // Construct the path to the sesparse data file by adding "-sesparse".
                                diskFilePath = flatPath.FileName.Substring(0, flatPath.FileName.Length - ".vmdk".Length) + "-sesparse.vmdk";
                            }
                            else
                            {
                                // Error if FileName isn't a .vmdk as expected
                                throw new Exception($"Flat backing descriptor file name '{flatPath.FileName}' for disk key {diskKey} does not end with .vmdk. Cannot reliably determine sesparse data file path.");
                            }
                        }
                        else
                        {
                            throw new Exception($"Cannot determine data file for diskKey {diskKey}, backing type {snapDisk.Backing.GetType().Name}");
                        }

                        // The URL is:
                        // https://<ESXi-IP>/folder/<path-to-disk>?dcPath=<datacenter-name>&dsName=<datastore-name>

                        string relativePath = diskFilePath; // Start with the original full path

                        // Turns a datastore path into a path relative to the datastore root, which
                        // is the form the /folder URL expects.
                        if (!string.IsNullOrEmpty(diskFilePath))
                        {
                            // Handle datastore path format like "[DatastoreName] VMFolder/disk.vmdk"
                            var spaceIndex = diskFilePath.IndexOf("] ");
                            if (spaceIndex != -1 && diskFilePath.StartsWith("["))
                            {
                                // For "[ds1] vm/disk-sesparse.vmdk", "] " is found at index 4, so
                                // the substring from index 6 gives "vm/disk-sesparse.vmdk".
                                relativePath = diskFilePath.Substring(spaceIndex + 2);
                            }
                        }

                        // Ensure relativePath is not empty after potential parsing
                        if (string.IsNullOrEmpty(relativePath))
                        {
                            // A path such as "[ds1] " leaves an empty relative path after the
                            // bracket is stripped, so the method stops rather than request the
                            // folder root.
                            throw new Exception($"Could not determine relative data path from '{diskFilePath}' for disk key {diskKey}.");
                        }

                        // Each changed area becomes its own HTTP request and its own output file,
                        // so a disk with many small changes produces many small files.
                        foreach (var range in changedAreas.ChangedArea)
                        {
                            long offset = range.Start;
                            long length = range.Length;
                            // A zero-length area would give a Range end one byte before its start,
                            // so it is skipped.
                            if (length == 0) continue;

                            // Offset and length in the name are the only record of where the bytes
                            // belong on the disk; nothing else stores that position.
                            string filename = $"{vmName}_disk{diskKey}_off{offset}_len{length}.bin";
                            string localFile = Path.Combine(diskFolder, filename);

                            // Each path segment is escaped on its own so that the '/' separators
                            // survive; the datacenter is fixed to "ha-datacenter", the name a
                            // standalone host uses.
                            StringBuilder sb = new StringBuilder()
                                .Append($"https://{_ipAddress}/folder/")
                                .Append(string.Join("/", relativePath.Split('/').Select(Uri.EscapeDataString)))
                                .Append("?dcPath=ha-datacenter&dsName=")
                                .Append(Uri.EscapeDataString(datastoreName));
                            string url = sb.ToString();
                            var request = (HttpWebRequest)WebRequest.Create(url);
                            request.Method = "GET";
                            // Basic credentials are "user:password" as ASCII bytes in Base64,
                            // built again for each request.
                            string authHeaderValue = "Basic " + Convert.ToBase64String(
                                System.Text.Encoding.ASCII.GetBytes(_username + ":" + _password)
                            );
                            request.Headers["Authorization"] = authHeaderValue;

                            // Only the changed area is downloaded; offset and length also name the local output file.
                            request.AddRange(offset, offset + length - 1);
                            // For example, offset 4096 and length 1024 request bytes 4096-5119,
                            // both ends inclusive.
                            Console.WriteLine($"Starting download of area offset {offset}, length {length} of {diskFilePath} to {localFile}");
                            try
                            {
                                using (var response = (HttpWebResponse)request.GetResponse())
                                {
                                    using (Stream responseStream = response.GetResponseStream())
                                    {
                                        if (responseStream == null)
                                        {
                                            Console.WriteLine($"Warning: Null response stream for {diskFilePath} (associated with area offset {offset}). Status: {response.StatusCode}");
                                            // Inside the loop, continue moves to the next area;
                                            // the using blocks still dispose the response, and no
                                            // local file is created for this area.
                                            continue;
                                        }
                                        using (var localFileStream = File.Create(localFile))
                                        {
                                            byte[] buffer = new byte[81920]; // 80KB buffer
                                            int bytesRead;
                                            long totalBytesRead = 0;
                                            // Copies until the server closes the stream; the byte
                                            // count is logged but not compared with the requested
                                            // length.
                                            while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                                            {
                                                localFileStream.Write(buffer, 0, bytesRead);
                                                totalBytesRead += bytesRead;
                                            }
                                            Console.WriteLine($"Finished downloading {totalBytesRead} bytes for {diskFilePath} to {localFile}");
                                        }
                                    }
                                }
                            }
                            catch (WebException we)
                            {
                                // Non-success status codes arrive here as WebException; the
                                // server's error body is read only to be logged.
                                HttpWebResponse httpResponse = we.Response as HttpWebResponse;
                                string responseBody = "";
                                if (httpResponse != null)
                                {
                                    try
                                    {
                                        using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                                        {
                                            responseBody = reader.ReadToEnd();
                                        }
                                    }
                                    catch { /* Ignore errors reading error response body */ }
                                }
                                Console.WriteLine($"Error downloading {diskFilePath} (associated with area offset {offset}): {we.Message}. Status: {httpResponse?.StatusCode.ToString() ?? "N/A"}. URL: {url}. Response: {responseBody}");
                                // Rethrowing ends the disk loop; the finally block still removes
                                // the snapshot before the exception reaches the caller.
                                throw;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Remove the snapshot once done.
                var removeTask = newSnapshotMor.RemoveSnapshot_Task(false, true);
                // Arguments (false, true): children are not removed, and consolidation is
                // requested so the snapshot's delta is merged back into the base disk.
                _client.WaitForTask(removeTask);
            }

            return changeIdsOut;
        }
        /// <summary>
        /// Unlike the other methods, all changed areas of a disk go into one file,
        /// &lt;label&gt;.delta.bin, at the same offsets they have on the disk, so gaps between
        /// areas stay in that file. It returns int-keyed ChangeIds, and only for flat version 2
        /// disks. Any failure is rethrown as PbException after an attempt to remove the snapshot.
        /// </summary>
        public Dictionary<int, string> PerformIncrementalBackup(
string datastoreName, string vmFolder,
string vmName,
string localDirectory,
Dictionary<int, string> previousChangeIds)
        {
            // Stays null until the snapshot is found, so the catch block removes a snapshot only
            // after this method located it.
            ManagedObjectReference snapShotMor = null;
            try
            {
                var vm = _manager.FindVirtualMachine(vmName);
                // "hh" is the 12-hour hour, so the name holds only hour and minute.
                string snapshotName = $"incre-{DateTime.Now:hhmm}";

                var task = vm.CreateSnapshot_Task(snapshotName, "Incremental backup", false, true);
                _client.WaitForTask(task);
                vm.UpdateViewData("snapshot");
                snapShotMor = _manager.FindSnapshot(vm.Snapshot.RootSnapshotList, snapshotName);
                // Only the config property is fetched, which is all the disk loop reads.
                var snapshot = _client.GetView(snapShotMor, new[] { "config" }) as VirtualMachineSnapshot;

                Dictionary<int, string> currentChangeIds = new Dictionary<int, string>();

                foreach (var disk in snapshot.Config.Hardware.Device.OfType<VirtualDisk>())
                {
                    // Disks with any other backing type are skipped entirely and do not appear in
                    // the returned map.
                    if (disk.Backing is VirtualDiskFlatVer2BackingInfo backing)
                    {
                        currentChangeIds[disk.Key] = backing.ChangeId;

                        // TryGetValue leaves prevChangeId null on a miss, so it is set to "*" to
                        // request every allocated area.
                        if (!previousChangeIds.TryGetValue(disk.Key, out var prevChangeId))
                        {
                            Console.WriteLine($"Warning: No previous ChangeId for disk key {disk.Key}. Backing up all allocated areas.");
                            prevChangeId = "*";
                        }

                        var changedAreas = vm.QueryChangedDiskAreas(
                            snapShotMor,
                            disk.Key,
                            0,
                            prevChangeId);

                        // A '/' in the device label is replaced so the label stays one file name;
                        // for example, "Hard disk 1" gives "Hard disk 1.delta.bin".
                        var diskFileName = $"{disk.DeviceInfo.Label.Replace("/", "_")}.delta.bin";
                        // The file is created or truncated before the areas are read, so a disk
                        // with an empty ChangedArea array still leaves an empty file.
                        using var outputFile = new FileStream(Path.Combine(localDirectory, diskFileName), FileMode.Create, FileAccess.Write);

                        foreach (var range in changedAreas.ChangedArea)
                        {
                            long offset = range.Start;
                            long length = range.Length;

                            // Moving past the end before writing extends the file, and the skipped
                            // bytes read as zero, so each area lands at its true disk offset.
                            outputFile.Position = offset;
                            // Holds a file path despite its name: "[ds1] vm/disk.vmdk" becomes
                            // "[ds1] vm/disk-flat.vmdk", and GetFileName below keeps only
                            // "disk-flat.vmdk" to join with vmFolder.
                            var changeId = backing.FileName.EndsWith(".vmdk", StringComparison.OrdinalIgnoreCase)
                                ? backing.FileName.Substring(0, backing.FileName.Length - ".vmdk".Length) + "-flat.vmdk"
                                : backing.FileName;
                            StringBuilder sb = new StringBuilder()
                                .Append($"https://{_ipAddress}/folder/")
                                .Append(Uri.EscapeDataString(vmFolder)).Append("/")
                                .Append(Uri.EscapeDataString(Path.GetFileName(changeId)))
                                .Append($"?dcPath=ha-datacenter&dsName={Uri.EscapeDataString(datastoreName)}");

                            var url = sb.ToString();
                            var request = (HttpWebRequest)WebRequest.Create(url);
                            request.Method = "GET";
                            // Asks for bytes offset through offset+length-1; for example, Start
                            // 65536 and Length 65536 request 65536-131071.
                            request.AddRange(offset, offset + length - 1);
                            string authHeaderValue = "Basic " + Convert.ToBase64String(
                                System.Text.Encoding.ASCII.GetBytes(_username + ":" + _password)
                            );
                            request.Headers["Authorization"] = authHeaderValue;

                            // برای حل مشکل گواهی، در صورت خود‌امضاء، فقط برای همین درخواست:
                            request.ServerCertificateValidationCallback =
                                (sender, cert, chain, errors) => true;

                            using (var response = (HttpWebResponse)request.GetResponse())
                            using (var stream = response.GetResponseStream())
                            {
                                byte[] buffer = new byte[8192];
                                int bytesRead;
                                long totalRead = 0;
                                // Never copies more than the area's length, even if the server
                                // sends more; a stream that ends early leaves the rest of the area
                                // unwritten.
                                while (totalRead < length && (bytesRead = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length - totalRead))) > 0)
                                {
                                    outputFile.Write(buffer, 0, bytesRead);
                                    totalRead += bytesRead;
                                }
                            }
                        }
                    }
                }

                // Removal with (false, false) does not request consolidation, unlike
                // IncrementalBackup2.
                var takeSnap = new VirtualMachineSnapshot(_client, snapShotMor);
                var remove = takeSnap.RemoveSnapshot_Task(false, false);
                _client.WaitForTask(remove);
                return currentChangeIds;
            }
            catch (Exception e)
            {
                // Cleanup errors are swallowed here so that the original failure, not the removal
                // failure, is what gets rethrown.
                if (snapShotMor != null)
                {
                    try { _client.WaitForTask(new VirtualMachineSnapshot(_client, snapShotMor).RemoveSnapshot_Task(false, false)); }
                    catch (Exception) { }
                }
                // Only the message is carried into PbException; the original exception object is
                // not attached.
                throw new PbException(e.Message, "Incremental backup failed: " + e.Message);
            }
        }
        /// <summary>
        /// Searches in pre-order: each node is checked before its children, and the first
        /// case-insensitive match wins. Null child lists on leaf nodes end that branch.
        /// </summary>
        private VirtualMachineSnapshotTree FindSnapshotTreeByName(
            VirtualMachineSnapshotTree[] trees,
            string snapshotName)
        {
            if (trees == null) return null;

            foreach (var tree in trees)
            {
                if (tree.Name.Equals(snapshotName, StringComparison.OrdinalIgnoreCase))
                {
                    return tree;
                }
                var result = FindSnapshotTreeByName(tree.ChildSnapshotList, snapshotName);
                if (result != null) return result;
            }
            return null;
        }


        /// <summary>
        /// Creates a disk-only snapshot (no memory) with CBT enabled.
        /// Uses QueryChangedDiskAreas to find changed disk blocks since the previous ChangeId.
        /// Reads the changed blocks from a local VMDK and writes each one to a local file.
        /// </summary>
        public Dictionary<string, string> PerformIncrementalBackup2(
     string vmName,
     string backupRoot,                             // destination root folder
     IReadOnlyDictionary<string, string> previousChangeIds = null)
        {
            // ────────── basic validation ──────────
            if (string.IsNullOrWhiteSpace(vmName)) throw new ArgumentException("VM name required", nameof(vmName));
            // Both checks run before the VM is touched, so bad arguments never create a snapshot.
            if (string.IsNullOrWhiteSpace(backupRoot)) throw new ArgumentException("Backup path required", nameof(backupRoot));

            // A null map becomes empty, so every disk falls back to "*" and is backed up in full.
            previousChangeIds ??= new Dictionary<string, string>();
            var newChangeIds = new Dictionary<string, string>();

            var srcVm = _manager.FindVirtualMachine(vmName)
                         ?? throw new InvalidOperationException($"VM '{vmName}' not found");

            _manager.EnableCBT(srcVm);      // sets useCBT = true in its config

            // The snapshot name is fixed, so an existing snapshot with the same name is not told
            // apart by name; later calls use only the returned reference.
            var snap = _manager.CreateSnapshot(srcVm,
                                               snapshotName: $"CBT_Inc_Backup",
                                               description: $"Auto snapshot",
                                               memory: false,             // disk-only snapshot – no memory state
                                               quiesce: true);

            try
            {
                // Passing null fetches all properties of the snapshot view.
                var snapCfg = (VirtualMachineSnapshot)_client.GetView(snap, null);
                var snapDisks = snapCfg.Config.Hardware.Device
                                        .OfType<VirtualDisk>()
                                        .ToDictionary(d => d.Key);

                // Disks are enumerated from the live VM's file layout and matched to snapshot
                // disks by key; layout entries with no snapshot counterpart are skipped.
                foreach (VirtualMachineFileLayoutExDiskLayout diskLayout in srcVm.LayoutEx.Disk)
                { // ❶ match this physical VMDK to THE EXACT disk in the snapshot ⭣
                    if (!snapDisks.TryGetValue(diskLayout.Key, out var disk)) continue;
                    var key = diskLayout.Key.ToString();
                    // For example, with previousChangeIds {"2000": id}, disk 2000 sends id and
                    // disk 2001 sends "*".
                    string prevChangeId = previousChangeIds.TryGetValue(key, out var k) ? k : "*";
                    DiskChangeInfo changes = srcVm.QueryChangedDiskAreas(snap, disk.Key, 0, prevChangeId);
                    // This continue also skips the ChangeId recording at the end of the loop, so a
                    // disk with no changes is left out of the returned map.
                    if (changes?.ChangedArea == null || changes.ChangedArea.Length == 0) continue;

                    // The datastore-style file name from the snapshot backing is passed to
                    // DiscUtils as is, so it has to resolve as a path on the machine running this
                    // code.
                    string datastorePath = ((VirtualDeviceFileBackingInfo)disk.Backing).FileName;

                    string outDir = Path.Combine(backupRoot, $"disk_{key}");
                    Directory.CreateDirectory(outDir);
                    // DiscUtils finds disk formats only in registered assemblies, so this must run
                    // before OpenDisk can recognise a .vmdk; repeating it for each disk is
                    // harmless.
                    DiscUtils.Setup.SetupHelper.RegisterAssembly(typeof(DiscUtils.Vmdk.Disk).Assembly);

                    using var vmdk = DiscUtils.VirtualDisk.OpenDisk(datastorePath, FileAccess.Read);
                    // Content exposes the virtual disk's logical bytes, so the CBT byte offsets
                    // can be used directly as stream positions.
                    using var stream = vmdk.Content;

                    foreach (var area in changes.ChangedArea)
                    {
                        long off = area.Start;
                        long len = area.Length;

                        stream.Position = off;
                        // For example, Start 1048576 and Length 65536 give
                        // block_1048576_65536.bin.
                        var outPath = Path.Combine(outDir, $"block_{area.Start}_{area.Length}.bin");

                        using var ms = File.Create(outPath);
                        long remaining = len;
                        var buf = new byte[1 << 20];                            // 1MiB
                        while (remaining > 0)
                        {
                            int toRead = (int)Math.Min(buf.Length, remaining);
                            int read = stream.Read(buf, 0, toRead);
                            // A read of zero bytes means the stream ended early; the loop stops
                            // and the size check below reports the shortfall.
                            if (read == 0) break;
                            ms.Write(buf, 0, read);
                            remaining -= read;
                        }

                        ms.Flush();
                        // A short file is only warned about; it is kept and still applied later.
                        if (ms.Length != len)
                            Console.WriteLine($"Warning: expected {len} bytes, wrote {ms.Length} bytes to {outPath}");
                    }

                    // ❹ record *this* disk’s new CBT ID ⭣ -- Get ChangeId from the snapshot config
                    foreach (var snapDisk in ((VirtualMachineSnapshot)_client.GetView(snap, new[] { "config" })).Config.Hardware.Device.OfType<VirtualDisk>())
                    {
                        // Only flat version 2 backings with a non-empty ChangeId are recorded.
                        if (snapDisk.Key == disk.Key && snapDisk.Backing is VirtualDiskFlatVer2BackingInfo fb)
                        {
                            if (!string.IsNullOrEmpty(fb.ChangeId))
                            {
                                newChangeIds[key] = fb.ChangeId;
                                Console.WriteLine("   New ChangeId for disk " + key + ": " + fb.ChangeId);
                            }
                        }
                    }
                }
                return newChangeIds;                                      // caller stores these for next run
            }
            finally
            {
                // Runs on success and on exception, so the fixed-name snapshot does not stay
                // behind after a run.
                _manager.RemoveSnapshot(snap);
            }
        }
        /// <summary>
        /// Follows the same steps and output layout as PerformIncrementalBackup2, including the
        /// fixed snapshot name and the string keys. The one difference is that a short read leaves
        /// a smaller block file with no warning.
        /// </summary>
        public Dictionary<string, string> PerformIncrementalBackup(
     string vmName,
     string backupRoot,                             // destination root folder
     IReadOnlyDictionary<string, string> previousChangeIds = null)
        {
            // ────────── basic validation ──────────
            if (string.IsNullOrWhiteSpace(vmName)) throw new ArgumentException("VM name required", nameof(vmName));
            if (string.IsNullOrWhiteSpace(backupRoot)) throw new ArgumentException("Backup path required", nameof(backupRoot));

            previousChangeIds ??= new Dictionary<string, string>();
            var newChangeIds = new Dictionary<string, string>();

            var srcVm = _manager.FindVirtualMachine(vmName)
                         ?? throw new InvalidOperationException($"VM '{vmName}' not found");

            _manager.EnableCBT(srcVm);      // sets useCBT = true in its config

            var snap = _manager.CreateSnapshot(srcVm,
                                snapshotName: "CBT_Inc_Backup",
                                            description: "Auto snapshot",
                                            memory: false,             // disk-only snapshot – no memory state
                                            quiesce: true);

            try
            {
                var snapCfg = (VirtualMachineSnapshot)_client.GetView(snap, null);
                var snapDisks = snapCfg.Config.Hardware.Device
                                        .OfType<VirtualDisk>()
                                        .ToDictionary(d => d.Key);

                foreach (var diskLayout in srcVm.LayoutEx.Disk)
                {
                    // ❶ match this physical VMDK to THE EXACT disk in the snapshot ⭣

                    if (!snapDisks.TryGetValue(diskLayout.Key, out var disk)) continue;


                    var key = diskLayout.Key.ToString();
                    string prevChangeId = previousChangeIds.TryGetValue(key, out var k) ? k : "*";
                    // "*" is used for keys that are not in previousChangeIds, which gives a full
                    // read of the allocated areas.
                    DiskChangeInfo changes = srcVm.QueryChangedDiskAreas(snap, disk.Key, 0, prevChangeId);
                    // As in PerformIncrementalBackup2, an unchanged disk skips both the block
                    // files and the ChangeId recording.
                    if (changes?.ChangedArea == null || changes.ChangedArea.Length == 0) continue;


                    string datastorePath = ((VirtualDeviceFileBackingInfo)disk.Backing).FileName;



                    string outDir = Path.Combine(backupRoot, $"disk_{key}");
                    Directory.CreateDirectory(outDir);
                    DiscUtils.Setup.SetupHelper.RegisterAssembly(typeof(DiscUtils.Vmdk.Disk).Assembly);

                    using var vmdk = DiscUtils.VirtualDisk.OpenDisk(datastorePath, FileAccess.Read);
                    using var stream = vmdk.Content;

                    foreach (var area in changes.ChangedArea)
                    {
                        long off = area.Start;
                        long len = area.Length;

                        // Each area seeks the same stream, so the areas can be read in any order.
                        stream.Position = off;
                        var outPath = Path.Combine(outDir, $"block_{area.Start}_{area.Length}.bin");

                        using var ms = File.Create(outPath);
                        long remaining = len;
                        var buf = new byte[1 << 20];                            // 1MiB
                        while (remaining > 0)
                        {
                            int toRead = (int)Math.Min(buf.Length, remaining);
                            int read = stream.Read(buf, 0, toRead);
                            // Stopping on a zero-byte read keeps the loop from spinning when the
                            // disk content ends before the area does.
                            if (read == 0) break;
                            ms.Write(buf, 0, read);
                            remaining -= read;
                        }
                    }

                    // ❹ record *this* disk’s new CBT ID ⭣ -- Get ChangeId from the snapshot config
                    foreach (var snapDisk in ((VirtualMachineSnapshot)_client.GetView(snap, new[] { "config" })).Config.Hardware.Device.OfType<VirtualDisk>())
                    {
                        if (snapDisk.Key == disk.Key && snapDisk.Backing is VirtualDiskFlatVer2BackingInfo fb)
                        {
                            if (!string.IsNullOrEmpty(fb.ChangeId))
                            {
                                newChangeIds[key] = fb.ChangeId;
                                Console.WriteLine("   New ChangeId for disk " + key + ": " + fb.ChangeId);
                            }
                        }
                    }
                }
                // Keys are device keys as strings, matching what the next call looks up.
                return newChangeIds;                                      // caller stores these for next run
            }
            finally
            {
                _manager.RemoveSnapshot(snap);
            }
        }
        /// <summary>
        /// Same flow as PerformIncrementalBackup2, with cancellation checks per disk, per area and
        /// per 1 MiB chunk. Areas are written to a .tmp file and then copied to the final name. The
        /// key is cleaned with Sanitize, and a short read throws instead of leaving a truncated
        /// file. Only flat version 2 disks are read; other disks are skipped with a warning.
        /// </summary>
        public Dictionary<string, string> PerformIncrementalBackup21(
    string vmName,
    string backupRoot,
    IReadOnlyDictionary<string, string> previousChangeIds = null,
    CancellationToken cancellation = default)
        {
            if (string.IsNullOrWhiteSpace(vmName)) throw new ArgumentException("VM name required", nameof(vmName));
            if (string.IsNullOrWhiteSpace(backupRoot)) throw new ArgumentException("Backup path required", nameof(backupRoot));

            previousChangeIds ??= new Dictionary<string, string>();
            var newChangeIds = new Dictionary<string, string>();

            // → Find live VM and ensure CBT
            var srcVm = _manager.FindVirtualMachine(vmName)
                        ?? throw new InvalidOperationException($"VM '{vmName}' not found");
            // Enabling CBT comes before the snapshot, since change tracking is needed for
            // QueryChangedDiskAreas to answer for that snapshot.
            _manager.EnableCBT(srcVm);

            // → Snapshot (disk‐only, quiesce)
            var snap = _manager.CreateSnapshot(srcVm,
                snapshotName: "CBT_Inc_Backup",
                description: "Auto snapshot",
                memory: false,
                quiesce: true);
            // The reference value is logged so a snapshot left behind after a failure can be found
            // on the host.
            Console.WriteLine($"[Info] Created snapshot MoRef: {snap.Value}");

            try
            {
                // fetch snapshot config
                var snapView = (VirtualMachineSnapshot)_client.GetView(snap, new[] { "config" });
                // Keyed by the string form of the device key, so lookups use the same string that
                // names the output folder and the returned map entry.
                var snapDisks = snapView.Config.Hardware.Device
                                    .OfType<VirtualDisk>()
                                    .ToDictionary(d => d.Key.ToString());

                // iterate over each top‐level disk in LayoutEx
                foreach (var diskLayout in srcVm.LayoutEx.Disk)
                {
                    // Throwing OperationCanceledException here still runs the finally block, so
                    // the snapshot is removed when the run is cancelled.
                    cancellation.ThrowIfCancellationRequested();
                    var key = diskLayout.Key.ToString();

                    // match to snapshot disk
                    if (!snapDisks.TryGetValue(key, out var snapDisk))
                        continue;

                    // if we have a previous ChangeId for this disk, pass it; otherwise full snapshot
                    var diskChangedAreaFilter =
                        previousChangeIds.TryGetValue(key, out var prevId)
                        ? prevId
                        : "*";

                    // query CBT
                    var changes = srcVm.QueryChangedDiskAreas(
                        snap,
                        snapDisk.Key,
                        0L,                // read from beginning
                        diskChangedAreaFilter);

                    // An unchanged disk gets no folder and no new ChangeId, so it is missing from
                    // the returned map.
                    if (changes?.ChangedArea == null || changes.ChangedArea.Length == 0)
                        continue;

                    // → At this point you know exactly which disk (snapDisk) changed
                    var backing = snapDisk.Backing as VirtualDiskFlatVer2BackingInfo;
                    // A non-flat backing makes the cast give null, and backing?.FileName then
                    // gives null, so both cases are skipped here.
                    if (string.IsNullOrEmpty(backing?.FileName))
                    {
                        Console.WriteLine($"Warning: can’t locate backing file for disk {key}, skipping.");
                        continue;
                    }

                    // create output directory for this disk’s blocks
                    string diskFolder = Path.Combine(backupRoot, $"disk_{Sanitize(key)}");
                    Directory.CreateDirectory(diskFolder);

                    // local path of the disk image the blocks are read from
                    string localVmdkPath = backing.FileName;

                    // Registration has to happen before OpenDisk so the VMDK format is recognised.
                    DiscUtils.Setup.SetupHelper.RegisterAssembly(typeof(DiscUtils.Vmdk.Disk).Assembly);

                    // open that VMDK and extract only the changed extents
                    using (var vdisk = DiscUtils.VirtualDisk.OpenDisk(localVmdkPath, FileAccess.Read))
                    using (var stream = vdisk.Content)
                    {
                        // This continue also skips the ChangeId step for this disk.
                        if (stream == null) continue;

                        foreach (var area in changes.ChangedArea)
                        {
                            cancellation.ThrowIfCancellationRequested();

                            long offset = area.Start;
                            long length = area.Length;

                            // An area reaching past the end of the content, for example Start 10
                            // GiB - 4 KiB with Length 8 KiB on a 10 GiB disk, is skipped without a
                            // file or a warning.
                            if (offset + length > stream.Length)
                                continue;

                            // Write each extent to a temp file, then rename atomically
                            var tempPath = Path.Combine(diskFolder, $"block_{area.Start}_{area.Length}.bin.tmp");
                            var finalPath = Path.Combine(diskFolder, $"block_{area.Start}_{area.Length}.bin");

                            // 1) Write to .tmp
                            using (var outFs = new FileStream(
                                tempPath, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize: 65536, options: FileOptions.SequentialScan))
                            {
                                stream.Position = offset;
                                long remaining = length;
                                var buf = new byte[1 << 20]; // 1MiB

                                while (remaining > 0)
                                {
                                    cancellation.ThrowIfCancellationRequested();

                                    int toRead = (int)Math.Min(buf.Length, remaining);
                                    int bytesRead = stream.Read(buf, 0, toRead);
                                    // A short read throws rather than leave a partial block, so
                                    // the finally block removes the snapshot and no ChangeIds are
                                    // returned.
                                    if (bytesRead == 0)
                                        throw new EndOfStreamException($"Unexpected end of VMDK stream at offset {stream.Position}");

                                    outFs.Write(buf, 0, bytesRead);
                                    remaining -= bytesRead;
                                }
                                // Passing true makes Flush write the data through to the storage
                                // device before the file is closed.
                                outFs.Flush(flushToDisk: true);
                            }

                            // 2) Atomic move to final name (overwrites if re-run)
                            File.Copy(tempPath, finalPath, true);
                            File.Delete(tempPath);
                        }
                    }

                    // → grab new ChangeId for this disk from the snapshot config
                    var snapCfg2 = (VirtualMachineSnapshot)_client.GetView(snap, new[] { "config" });
                    foreach (var sd in snapCfg2.Config.Hardware.Device.OfType<VirtualDisk>())
                    {
                        if (sd.Key != snapDisk.Key) continue;

                        // An empty ChangeId is not recorded, so that disk will be queried with "*"
                        // next time.
                        if (sd.Backing is VirtualDiskFlatVer2BackingInfo fb && !string.IsNullOrEmpty(fb.ChangeId))
                            newChangeIds[key] = fb.ChangeId;
                    }
                }

                return newChangeIds;
            }
            finally
            {
                // ALWAYS remove snapshot in finally
                try
                {
                    // Snapshot removal is delegated to the manager, in the same way as creation.
                    _manager.RemoveSnapshot(snap);
                }
                catch (Exception)
                {
                    // An exception thrown in a finally block replaces any exception already
                    // propagating from the try block, including a cancellation.
                    throw new PbException($"Failed to remove snapshot {snap.Value}");
                }
            }
        }


        /// <summary>
        /// Copies the base image to outputVmdkPath, overwriting any file there. It then writes each
        /// block_&lt;start&gt;_&lt;length&gt;.bin from binFolder straight into the copy's bytes at
        /// &lt;start&gt;. The offsets are logical disk offsets, so they line up with the file's
        /// bytes only when the file's layout is the disk content itself.
        /// </summary>
        public void ApplyBinChangesToVmdk(string baseVmdkPath, string binFolder, string outputVmdkPath)
        {
            File.Copy(baseVmdkPath, outputVmdkPath, true);

            // FileShare.None keeps other writers out of the output file while the blocks are
            // applied.
            using var fs = new FileStream(outputVmdkPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);

            // GetFiles returns no defined order, so when two blocks overlap, whichever is applied
            // last decides the bytes.
            foreach (var binFile in Directory.GetFiles(binFolder, "block_*.bin"))
            {
                // For example, "block_1048576_65536" splits into ["block", "1048576", "65536"];
                // names with any other number of parts or non-numeric fields are skipped silently.
                var parts = Path.GetFileNameWithoutExtension(binFile).Split('_');
                if (parts.Length == 3 &&
                    long.TryParse(parts[1], out var sector) &&
                    long.TryParse(parts[2], out var length))
                {
                    long offset = sector;
                    long doubleLength = length;

                    using (var src = new FileStream(binFile, FileMode.Open, FileAccess.Read))
                    {
                        // A size mismatch is only logged, and the file's actual length is written,
                        // not the length in its name.
                        if (src.Length != doubleLength)
                        {
                            Console.WriteLine($"Warning: {binFile} size mismatch. Expected {doubleLength}, got {src.Length}");
                        }

                        // Setting Position past the end of the copy and then writing extends the
                        // file with zero bytes in between.
                        fs.Position = offset;

                        byte[] buffer = new byte[1 << 20];
                        long remaining = src.Length;

                        while (remaining > 0)
                        {
                            int toRead = (int)Math.Min(buffer.Length, remaining);
                            int bytesRead = src.Read(buffer, 0, toRead);
                            if (bytesRead == 0) break;
                            fs.Write(buffer, 0, bytesRead);
                            remaining -= bytesRead;
                        }
                    }

                    // The logged "sector" value is the byte offset taken from the file name.
                    Console.WriteLine($"Applied {binFile} at sector {sector} (len={length})");
                }
            }
            Console.WriteLine("All .bin blocks applied. New VMDK ready: " + outputVmdkPath);
        }
        /// <summary>
        /// Replaces each character that is invalid in a file name on the current platform with '_';
        /// for example, "a/b" gives "a_b" on any platform, because '/' is invalid in file names
        /// there.
        /// </summary>
        static string Sanitize(string input)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                input = input.Replace(c, '_');
            return input;
        }
    }
}
