/*
 * Deploys and checks an agent on a remote Windows host. MapNetworkDrive authenticates to the
 * host's c$ admin share with net.exe, and CopySetupFiles then copies an installer there. CheckOS,
 * IsOldWindows and CheckOldOSUpdate inspect the host through WMI. InstallAgent starts the
 * installer remotely with Win32_Process.Create, choosing its switches from the exact "New Version
 * OS" string that CheckOS returns. HealthCheckAsync sends a JSON request over TCP and reads until
 * the reply parses as JSON.
 */
using System.Diagnostics;
using System.Management;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Agent;
using SelbeRio.Common;
using SelbeRio.ConnectToMain.Command;
using SelbeRio.Exceptions;

namespace MideVio.Models.InstallAgent
{
    /// <summary>
    /// Passes all three injected dependencies straight to BaseModel and adds no state of its own,
    /// so every method works only from its arguments.
    /// </summary>
    public class InstallAgentModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel,
            IBaseCommonModel baseCommonModel)
        : BaseModel(transferModel, cryptoModel, baseCommonModel), IInstallAgentModel
    {
        public async Task<(bool, string)> CopySetupFiles(string ipAddress, string username, string password,
            string rootDestinationPath, string sourceFilePath)
        {
            try
            {
                var fileInfo = new FileInfo(sourceFilePath);
                // The share path puts a space between "PbAgent" and rootDestinationPath, so host
                // "srv", root "v2" and file "setup.exe" give \\srv\c$\PbAgent v2\setup.exe.
                var destinationFilePath = @"\\" + ipAddress + @"\c$\PbAgent " + rootDestinationPath +
                                          @"\" + fileInfo.Name;
                var destinationPath = @"\\" + ipAddress + @"\c$\PbAgent " + rootDestinationPath;
                // The share must be authenticated before the Directory and File calls, because
                // they run under the local process identity and would otherwise be refused by the
                // remote c$.
                await MapNetworkDrive(ipAddress, username, password);

                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                }

                File.Copy(sourceFilePath, destinationFilePath, true);

                return (true, destinationFilePath);
            }
            catch (Exception e)
            {
                // Failures from mapping, directory creation or copying, including the PbException
                // from MapNetworkDrive, come back as (false, message) rather than being thrown.
                return (IsOk: false, e.Message);
            }
        }

        public (bool, string) InstallAgent(string ipAddress, string username, string password, string installerPath, string version)
        {
            try
            {
                var options = new ConnectionOptions
                {
                    Username = username,
                    Password = password,
                    Impersonation = ImpersonationLevel.Impersonate,
                    EnablePrivileges = true
                };

                var scope = new ManagementScope(@"\\" + ipAddress + @"\root\cimv2", options);
                scope.Connect();

                var processPath = new ManagementPath("Win32_Process");
                var processClass = new ManagementClass(scope, processPath, null);

                // Create's parameter object is filled by name, and only CommandLine is set, so the
                // process starts with the remote host's defaults for working directory and
                // environment.
                var inputParams = processClass.GetMethodParameters("Create");

                // The string must match CheckOS's first item exactly; any other value, including
                // "Old Version OS" or an empty string, falls to the /passive branch.
                if (version.Equals("New Version OS"))
                {
                    inputParams["CommandLine"] = "\"" + installerPath + "\" /silent /norestart";
                }
                else
                {
                    inputParams["CommandLine"] = "\"" + installerPath + "\" /passive /norestart";
                }

                // Win32_Process.Create only launches the process, so a zero returnValue means the
                // installer started, not that it finished or succeeded.
                var outParams = processClass.InvokeMethod("Create", inputParams, null);
                if (outParams == null)
                {
                    return (IsOk: false, "Failed to start setup.");
                }

                var returnValue = (uint)outParams["returnValue"];
                return returnValue == 0 ? (IsOk: true, "Success") : (IsOk: false, "Failed to start setup.");
            }
            catch (Exception ex)
            {
                return (IsOk: false, "Error: " + ex.Message);
            }
        }


        /// <summary>
        /// Runs the text through cmd /C in a hidden window and blocks until it exits. No data
        /// handlers are attached, so the begun reads drain the redirected pipes and drop their
        /// lines.
        /// </summary>
        public void ExecuteCommand(string command)
        {
            var processInfo = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = "/C " + command,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            var process = new Process { StartInfo = processInfo };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.WaitForExit();
        }

        private async Task MapNetworkDrive(string ip, string username, string password)
        {
            try
            {
                var netUseInfo = new ProcessStartInfo
                {
                    FileName = "net.exe",
                    Arguments = $@"use ""\\{ip}\c$"" ""/USER:{username}"" ""{password}""",
                    RedirectStandardOutput = true,
                    Verb = "runas",
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                var process = Process.Start(netUseInfo);
                // Stdout is read but never awaited, so the pipe keeps draining and net.exe cannot
                // stall on a full buffer. Stderr is kept for the error message.
                _ = process.StandardOutput.ReadToEndAsync();
                var errorTask = process.StandardError.ReadToEndAsync();
                await process.WaitForExitAsync();

                if (process.ExitCode != 0)
                {
                    var error = await errorTask;
                    // This exception is caught just below and rewrapped, so callers see a
                    // PbException carrying "Failed to map network drive: ..." and the class and
                    // method names.
                    throw new Exception("Failed to map network drive: " + error);
                }
            }
            catch (Exception e)
            {
                throw new PbException(e.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }


        /// <summary>
        /// Returns ("New Version OS", "") or ("Old Version OS", caption) from the first
        /// Win32_OperatingSystem object, or two empty strings if the query yields none.
        /// </summary>
        public (string, string) CheckOS(string ip, string username, string password)
        {
            try
            {
                var options = new ConnectionOptions
                {
                    Username = username,
                    Password = password,
                    Impersonation = ImpersonationLevel.Impersonate,
                    Authentication = AuthenticationLevel.PacketPrivacy,
                    EnablePrivileges = true
                };

                var scope = new ManagementScope(@"\\" + ip + @"\root\cimv2", options);
                scope.Connect();

                var query = new ObjectQuery("SELECT Caption, Version FROM Win32_OperatingSystem");
                var searcher = new ManagementObjectSearcher(scope, query);

                foreach (ManagementObject os in searcher.Get())
                {
                    var version = os["Version"]?.ToString() ?? "0.0";
                    var caption = os["Caption"]?.ToString() ?? "Unknown";

                    // A missing Version becomes "0.0", which parses to Major 0 and therefore
                    // counts as old. A malformed string makes the Version constructor throw, which
                    // ends as a PbException.
                    var versionObj = new Version(version);
                    var isNewer = false;

                    // Traced: 6.3.x and 10.0.x both set isNewer, while 6.1.x reaches the final
                    // else and stays old.
                    if (versionObj is { Major: 6, Minor: >= 3 })
                    {
                        isNewer = true;
                    }
                    else if (versionObj.Major >= 10)
                    {
                        isNewer = true;
                    }
                    else
                    {
                        isNewer = false;
                    }

                    // Caption overrides version, so a host reporting 6.3 whose caption contains
                    // either string is still classed as old.
                    if (caption.Contains("Microsoft Windows Server 2012 R2") || caption.Contains("Windows 8"))
                    {
                        isNewer = false;
                    }

                    if (isNewer)
                    {
                        return ("New Version OS", String.Empty);
                    }
                    else
                    {
                        return ("Old Version OS", caption);
                    }
                }
                return (string.Empty,string.Empty);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Matching is case-insensitive because the caption is lowercased first. Null, empty or
        /// whitespace input is treated as not old.
        /// </summary>
        public bool IsOldWindows(string caption)
        {
            if (string.IsNullOrWhiteSpace(caption))
                return false;

            caption = caption.ToLowerInvariant();

            bool isOldOs = caption.Contains("windows 7") ||
                           caption.Contains("server 2008 r2");

            return isOldOs;
        }

        public bool CheckOldOSUpdate(string ipAdress, string username, string password)
        {
            var options = new ConnectionOptions
            {
                Username = username,
                Password = password,
                EnablePrivileges = true,
                Impersonation = ImpersonationLevel.Impersonate
            };

            var scope = new ManagementScope(@"\\" + ipAdress + @"\root\cimv2", options);

            try
            {
                scope.Connect();

                var query = new ObjectQuery("SELECT HotFixID, InstalledOn FROM Win32_QuickFixEngineering");

                var searcher = new ManagementObjectSearcher(scope, query);
                bool kb4474419Exists = false;

                foreach (ManagementObject qfe in searcher.Get())
                {
                    string hotfixId = qfe["HotFixID"]?.ToString() ?? "";

                    // The comparison ignores case and returns on the first matching entry, so the
                    // rest of the hotfix list is not read.
                    if (hotfixId.Equals("KB4474419", StringComparison.OrdinalIgnoreCase))
                    {
                        kb4474419Exists = true;
                        return true;
                    }
                }

                if (!kb4474419Exists)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }


        public async Task<(AgentDto, string)> HealthCheckAsync(string destinationAddress)
        {
            try
            {
                var healthCheckShowSetting = JsonConvert.SerializeObject(new MainHealthCheckDetails()
                    { HealthCheckCommandType = SelbeRio.ConnectToMain.Enum.MainHealthCheckCommandType.HealthCheck });


                // Connects to the given host on the port in AgentSpecifications.MainHealthCheck
                // and disposes both the client and the stream on every exit path.
                using (var client = new TcpClient(destinationAddress, AgentSpecifications.MainHealthCheck))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] buffer = Encoding.UTF8.GetBytes(healthCheckShowSetting);
                    await stream.WriteAsync(buffer, 0, buffer.Length);

                    byte[] responseData = new byte[65536];
                    var received = new MemoryStream();
                    string response;
                    while (true)
                    {
                        // Reads 64 KiB chunks into a growing buffer and decodes the whole buffer
                        // each pass. A multi-byte UTF-8 character split across two chunks is
                        // therefore decoded once both halves arrive.
                        int bytesRead = await stream.ReadAsync(responseData, 0, responseData.Length);
                        received.Write(responseData, 0, bytesRead);
                        response = Encoding.UTF8.GetString(received.ToArray());
                        // Stops when the accumulated text parses, or when the peer closes (0
                        // bytes). In the close case, the last decoded text is deserialized even if
                        // incomplete.
                        if (bytesRead == 0 || IsCompleteJson(response)) break;
                    }

                    // The reply is expected as {"Model": {...}, "Message": "..."}. The anonymous
                    // template supplies that shape, and only Version, PcName and
                    // InstalledAgentType are copied out.
                    var responseObject = JsonConvert.DeserializeAnonymousType(
                        response,
                        new { Model = new MainHealthCheckDetails(), Message = string.Empty });

                    var model = new AgentDto
                    {
                        IpAddress = destinationAddress,
                        Version = responseObject.Model.Version,
                        PcName = responseObject.Model.PcName,
                        AgentType = responseObject.Model.InstalledAgentType.ToString()
                    };

                    return (Agent: model, responseObject.Message);
                }
            }
            catch (Exception e)
            {
                // Connection, parse and mapping errors are all rethrown as PbException with the
                // class and resolved async method name, so callers need only one catch.
                throw new PbException(e.Message,
                    "Class:" + GetType().Name + "\nMethod:" + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Used as the "message finished" test. A truncated body such as {"Model":{ raises
        /// JsonReaderException and yields false. Any other exception type is not caught here.
        /// </summary>
        private static bool IsCompleteJson(string text)
        {
            try
            {
                JToken.Parse(text);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }
    }
}
