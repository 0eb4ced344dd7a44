using System.Diagnostics;
using System.ServiceProcess;

namespace MideVio.Models.RemoteSetting
{
    /// <summary>
    /// The RustDesk remote-support client on this machine: its id and password through its command
    /// line, its Windows service, and the rendezvous server in its settings file.
    /// </summary>
    public class RemoteSettingModel : IRemoteSettingModel
    {
        private static string RustDeskPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "RustDesk", "rustdesk.exe");

        private static string? RunRustDesk(string arguments)
        {
            if (!File.Exists(RustDeskPath)) return null;
            using var process = Process.Start(new ProcessStartInfo(RustDeskPath, arguments)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var output = process!.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return process.ExitCode == 0 ? output.Trim() : null;
        }

        public bool SavePasswordRustDesk(string password) => RunRustDesk($"--password \"{password}\"") != null;

        public string? GetRustDeskId() => RunRustDesk("--get-id");

        public ServiceController ServiceExists(string serviceName) =>
            ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.Equals(serviceName, StringComparison.OrdinalIgnoreCase))!;

        public bool StopService(ServiceController service, TimeSpan timeout)
        {
            try
            {
                if (service.Status != ServiceControllerStatus.Stopped) service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool StartService(ServiceController service, TimeSpan timeout)
        {
            try
            {
                if (service.Status != ServiceControllerStatus.Running) service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets custom-rendezvous-server in the [options] table of the TOML file, adding the table
        /// or the file when missing.
        /// </summary>
        public void UpsertCustomRendezvousServer(string filePath, string serverAddress)
        {
            var setting = $"custom-rendezvous-server = '{serverAddress}'";
            var lines = File.Exists(filePath) ? File.ReadAllLines(filePath).ToList() : new List<string>();
            var optionsIndex = lines.FindIndex(l => l.Trim() == "[options]");
            if (optionsIndex < 0)
            {
                lines.Add("[options]");
                lines.Add(setting);
            }
            else
            {
                var end = lines.FindIndex(optionsIndex + 1, l => l.Trim().StartsWith("["));
                if (end < 0) end = lines.Count;
                var existing = lines.FindIndex(optionsIndex + 1, end - optionsIndex - 1, l => l.Trim().StartsWith("custom-rendezvous-server"));
                if (existing >= 0) lines[existing] = setting;
                else lines.Insert(optionsIndex + 1, setting);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(filePath)!);
            File.WriteAllLines(filePath, lines);
        }
    }
}
