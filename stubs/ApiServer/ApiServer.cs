// Stand-in for the vendor's HTTP API: the remote server behind SelbeRio.Common.ApiEndPoint that
// EltaZa.Service.ApiRepository, the desktop app (MideVio) and the service (DorvoTix) call. It is no
// part of the product and listens on 127.0.0.1 only.
// - As a licence-server stand-in it always refuses the licence-bearing endpoints (the service
//   settings and the folder size, whose answer carries the subscription's expiry): 403 Forbidden.
// - Sign-in by phone code (SendVerificationCodePhone) answers success and sends nothing.
// - The rest keep what they are sent in the data folder and answer from it; GetChecksumFile hashes
//   the named file under the root folder; GetApplicationVersion answers the version given at start
//   and, with --update, that file under the root folder as its DownloadPath;
//   GetFormTicket and GetAllAgency answer from ApiServerData.json beside the program.
// Start: mono ApiServer.exe --port 5081 --root <folder> --version <v> [--data <folder>] [--update <file>]

using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Arg(string name, string? fallback)
            {
                var index = Array.IndexOf(args, name);
                return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
            }

            var version = Arg("--version", null);
            if (version == null || !int.TryParse(Arg("--port", "5081"), out var port))
            {
                Console.Error.WriteLine("Usage: ApiServer.exe --port <port> --root <folder> --version <version> [--data <folder>] [--update <file>]");
                return 1;
            }

            var exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            using var server = new StandInApiServer(port, Path.GetFullPath(Arg("--root", ".")), version,
                Path.GetFullPath(Arg("--data", Path.Combine(exeFolder, "data"))), Path.Combine(exeFolder, "ApiServerData.json"), Arg("--update", null));
            server.Start();
            Console.WriteLine($"API stand-in listening on {server.BaseUrl} (root {server.RootFolder}, data {server.DataFolder})");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            return 0;
        }
    }

    /// <summary>
    /// Answers the endpoints the programs call, in the BaseResponse shape they read:
    /// { IsSuccess, Messages, Errors, Data }.
    /// </summary>
    public sealed class StandInApiServer : IDisposable
    {
        private readonly HttpListener listener = new();
        private readonly object storeLock = new();
        private readonly string version;
        private readonly string releaseDate = DateTime.Now.ToString("yyyy-MM-dd");
        private readonly JObject catalogue;
        private readonly string? updateFile;

        public StandInApiServer(int port, string rootFolder, string version, string dataFolder, string catalogueFile, string? updateFile = null)
        {
            BaseUrl = $"http://127.0.0.1:{port}";
            RootFolder = rootFolder;
            DataFolder = dataFolder;
            this.version = version;
            this.updateFile = updateFile;
            catalogue = JObject.Parse(File.ReadAllText(catalogueFile));
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public string BaseUrl { get; }
        public string RootFolder { get; }
        public string DataFolder { get; }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(context));
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        #region Routing

        private void Handle(HttpListenerContext context)
        {
            (int status, JObject body) answer;
            try { answer = Route(context.Request); }
            catch (Exception ex) { answer = Fail(500, ex.Message); }

            try
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer.body));
                context.Response.StatusCode = answer.status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            // The listener has already answered this request itself (e.g. 411 for a body-less
            // POST or PUT without Content-Length), or the client has gone.
            catch (Exception) { }
        }

        private (int, JObject) Route(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var query = request.QueryString;
            bool Is(string area, string endpoint) => path.Equals($"/api/v1/{area}/{endpoint}", StringComparison.OrdinalIgnoreCase);
            bool Under(string endpoint) => path.StartsWith($"/api/v1/DesktopApp/{endpoint}/", StringComparison.OrdinalIgnoreCase);
            string Tail() => Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1));

            // The licence-bearing endpoints: a licence-server stand-in grants nothing.
            if (Is("DesktopApp", "Service/GetSettingsForDesktopApp") || Is("DesktopApp", "Service/GetSettingsForRecoverDesktopApp")
                || Is("DesktopApp", "Service/GetSettingsWithServiceId")
                || Is("DesktopApp", "Application/CalculateDirectorySize") || Under("Application/CalculateDirectorySize"))
                return Fail(403, "No subscription is granted by this server.");

            if (Is("WebApp", "Auth/SendVerificationCodePhone")) return Ok(new JObject { ["IsSend"] = true });

            if (Is("DesktopApp", "Application/GetApplicationVersion") || Under("Application/GetApplicationVersion"))
            {
                var name = Under("Application/GetApplicationVersion") ? Tail() : query.Count > 0 ? query[0] : "";
                return Ok(new JObject
                {
                    ["Id"] = NameGuid(name), ["Name"] = name, ["Code"] = version, ["ReleaseDate"] = releaseDate,
                    ["IsUpdateForcible"] = false, ["DownloadPath"] = updateFile == null ? null : "/" + updateFile
                });
            }

            if (Is("DesktopApp", "Application/GetChecksumFile") || Under("Application/GetChecksumFile"))
                return Checksum(Value(null, query, "filePath") ?? Value(null, query, "path"));

            if (Is("DesktopApp", "Ticket/GetFormTicket")) return Ok(new JObject { ["Result"] = catalogue["Forms"] });
            if (Is("DesktopApp", "Ticket/GetAllAgency")) return Agencies(query);
            if (Is("DesktopApp", "Ticket/AddTicketConversation")) return AddConversation(request, query);

            var body = ReadBody(request);
            lock (storeLock)
            {
                if (Is("DesktopApp", "Log/InsertLogs")) return Keep("Logs", body, query, "logs", "LogNumber");
                if (Is("DesktopApp", "Job/InsertJobs")) return Keep("Jobs", body, query, "Jobs", null);
                if (Is("DesktopApp", "JobLog/InsertJobLogs")) return Keep("JobLogs", body, query, "JobLogs", "JobLogId");
                if (Is("DesktopApp", "Service/UpdateKeys")) return UpdateKeys(body, query);
                if (Is("DesktopApp", "Application/UpdateLastDateChangedStorage")) return UpdateStorageDate(body, query);
                if (Is("DesktopApp", "Contact")) return Contact(body, query);
                if (Is("DesktopApp", "Ticket")) return NewTicket(body, query);
            }

            return Fail(404, $"No endpoint {request.HttpMethod} {path}.");
        }

        #endregion

        #region Endpoints

        /// <summary>
        /// Adds the items to what the service sent before, one item per key (the latest wins); with
        /// no key the list replaces the earlier one, as the caller sends its whole list each time.
        /// </summary>
        private (int, JObject) Keep(string collection, JObject body, NameValueCollection query, string listName, string? key)
        {
            var serviceId = Value(body, query, "serviceId");
            if (serviceId == null || Property(body, listName) is not JArray items) return Fail(400, $"serviceId and {listName} are required.");

            var file = StoreFile(collection, serviceId);
            var kept = key != null ? ReadStore<JArray>(file) ?? new JArray() : new JArray();
            foreach (var item in items)
            {
                var id = item[key ?? ""]?.ToString();
                if (id != null) kept.Where(k => k[key!]?.ToString() == id).ToList().ForEach(k => k.Remove());
                kept.Add(item);
            }
            WriteStore(file, kept);
            return Ok(new JObject { ["Received"] = items.Count, ["Total"] = kept.Count });
        }

        private (int, JObject) UpdateKeys(JObject body, NameValueCollection query)
        {
            var serviceId = Value(body, query, "serviceId");
            if (serviceId == null) return Fail(400, "serviceId is required.");
            var keys = new JObject { ["ServiceId"] = serviceId };
            foreach (var name in new[] { "PublicKey", "PrivateKey" })
                keys[name] = Value(body, query, name);
            WriteStore(StoreFile("Keys", serviceId), keys);
            return Ok(keys);
        }

        private (int, JObject) UpdateStorageDate(JObject body, NameValueCollection query)
        {
            var destinationId = Value(body, query, "destinationId");
            if (destinationId == null) return Fail(400, "destinationId is required.");
            var storage = new JObject { ["DestinationId"] = destinationId, ["LastDateChanged"] = DateTime.Now };
            WriteStore(StoreFile("Storages", destinationId), storage);
            return Ok(storage);
        }

        /// <summary>
        /// One contact per full name within a service: a known name answers its earlier id.
        /// </summary>
        private (int, JObject) Contact(JObject body, NameValueCollection query)
        {
            var serviceId = Value(body, query, "serviceId");
            var fullName = Value(body, query, "fullName");
            if (serviceId == null || fullName == null) return Fail(400, "ServiceId and FullName are required.");

            var file = StoreFile("Contacts", serviceId);
            var contacts = ReadStore<JArray>(file) ?? new JArray();
            var contact = contacts.FirstOrDefault(c => (string?)c["FullName"] == fullName);
            if (contact == null)
            {
                contact = new JObject { ["TicketContactId"] = Guid.NewGuid().ToString(), ["FullName"] = fullName };
                contacts.Add(contact);
                WriteStore(file, contacts);
            }
            return Ok(new JObject { ["TicketContactId"] = contact["TicketContactId"] });
        }

        private (int, JObject) NewTicket(JObject body, NameValueCollection query)
        {
            var ticket = new JObject { ["TicketId"] = Guid.NewGuid() };
            foreach (var name in new[] { "ServiceId", "Title", "TicketContactId", "FormId", "AgencyId" })
                ticket[name] = Value(body, query, name);
            if (ticket["ServiceId"]?.Type != JTokenType.String || ticket["TicketContactId"]?.Type != JTokenType.String)
                return Fail(400, "ServiceId and TicketContactId are required.");

            var folder = Path.Combine(DataFolder, "Tickets");
            ticket["TicketNumber"] = ((Directory.Exists(folder) ? Directory.GetDirectories(folder).Length : 0) + 1).ToString();
            ticket["Date"] = DateTime.Now;
            ticket["Conversations"] = new JArray();
            WriteStore(TicketFile((string)ticket["TicketId"]!), ticket);
            return Ok(new JObject { ["TicketId"] = ticket["TicketId"], ["TicketNumber"] = ticket["TicketNumber"] });
        }

        /// <summary>
        /// TicketId and Message come in the query string, the attachments as multipart parts; the
        /// files are kept beside the ticket and the conversation lists their names.
        /// </summary>
        private (int, JObject) AddConversation(HttpListenerRequest request, NameValueCollection query)
        {
            var ticketId = Value(null, query, "TicketId");
            var parts = new List<(string name, byte[] bytes)>();
            if (request.HasEntityBody)
            {
                var content = new StreamContent(request.InputStream);
                content.Headers.TryAddWithoutValidation("Content-Type", request.ContentType);
                foreach (var part in content.ReadAsMultipartAsync().GetAwaiter().GetResult().Contents)
                {
                    var fileName = part.Headers.ContentDisposition?.FileName ?? part.Headers.ContentDisposition?.FileNameStar ?? "attachment";
                    parts.Add((Path.GetFileName(fileName.Trim('"')), part.ReadAsByteArrayAsync().GetAwaiter().GetResult()));
                }
            }

            lock (storeLock)
            {
                var file = ticketId == null ? null : TicketFile(ticketId);
                var ticket = file == null ? null : ReadStore<JObject>(file);
                if (ticket == null) return Fail(400, "Ticket not found.");

                var conversations = (JArray)ticket["Conversations"]!;
                var folder = Path.Combine(Path.GetDirectoryName(file)!, (conversations.Count + 1).ToString());
                if (parts.Count > 0) Directory.CreateDirectory(folder);
                foreach (var (name, bytes) in parts) File.WriteAllBytes(Path.Combine(folder, name), bytes);
                conversations.Add(new JObject
                {
                    ["Message"] = Value(null, query, "Message"), ["Date"] = DateTime.Now,
                    ["Attachments"] = new JArray(parts.Select(p => p.name))
                });
                WriteStore(file!, ticket);
                return Ok(new JObject { ["TicketId"] = ticketId, ["Conversations"] = conversations.Count });
            }
        }

        /// <summary>
        /// One page of the agencies in ApiServerData.json, ordered by the Sorting field when one is
        /// named (with " desc" for descending); PageIndex starts at 1.
        /// </summary>
        private (int, JObject) Agencies(NameValueCollection query)
        {
            IEnumerable<JToken> agencies = (JArray)catalogue["Agencies"]!;
            var sorting = (query["Sorting"] ?? "").Trim().Split(' ');
            if (sorting[0] != "")
                agencies = sorting.Length > 1 && sorting[1].Equals("desc", StringComparison.OrdinalIgnoreCase)
                    ? agencies.OrderByDescending(a => (string?)a[sorting[0]])
                    : agencies.OrderBy(a => (string?)a[sorting[0]]);
            var list = agencies.ToList();
            int.TryParse(query["PageIndex"], out var pageIndex);
            if (!int.TryParse(query["PageSize"], out var pageSize) || pageSize <= 0) pageSize = list.Count;
            var page = list.Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize);
            return Ok(new JObject { ["Result"] = new JArray(page), ["TotalRecords"] = list.Count });
        }

        /// <summary>
        /// Lowercase hex MD5, the form Utils.CalculateMd5 gives for the local copy.
        /// </summary>
        private (int, JObject) Checksum(string? filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return Fail(400, "filePath is required.");
            var fullPath = Path.GetFullPath(Path.Combine(RootFolder, filePath!.TrimStart('/', '\\')));
            if (!fullPath.StartsWith(RootFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) || !File.Exists(fullPath))
                return Fail(400, $"File {filePath} not found.");

            using var md5 = MD5.Create();
            using var stream = File.OpenRead(fullPath);
            var checksum = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            return Ok(new JObject { ["FilePath"] = filePath, ["Checksum"] = checksum });
        }

        #endregion

        #region Helpers

        private static (int, JObject) Ok(JToken data) =>
            (200, new JObject { ["IsSuccess"] = true, ["Messages"] = new JArray(), ["Errors"] = new JArray(), ["Data"] = data });

        private static (int, JObject) Fail(int status, string error) =>
            (status, new JObject { ["IsSuccess"] = false, ["Messages"] = new JArray(), ["Errors"] = new JArray(error), ["Data"] = null });

        private static JObject ReadBody(HttpListenerRequest request)
        {
            if (!request.HasEntityBody) return new JObject();
            using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
            var text = reader.ReadToEnd();
            return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        }

        private static JToken? Property(JObject? body, string name) =>
            body?.GetValue(name, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// A named value from the JSON body or else from the query string, either in any letter case.
        /// </summary>
        private static string? Value(JObject? body, NameValueCollection query, string name)
        {
            var token = Property(body, name);
            if (token != null && token.Type != JTokenType.Null) return token.ToString();
            var key = query.AllKeys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            return key == null ? null : query[key];
        }

        private static Guid NameGuid(string name)
        {
            using var md5 = MD5.Create();
            return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
        }

        private string StoreFile(string collection, string id) =>
            Path.Combine(DataFolder, collection, SafeName(id) + ".json");

        private string TicketFile(string ticketId) =>
            Path.Combine(DataFolder, "Tickets", SafeName(ticketId), "Ticket.json");

        private static string SafeName(string id) =>
            string.Concat(id.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '.' ? '_' : c));

        private static T? ReadStore<T>(string file) where T : JToken =>
            File.Exists(file) ? (T)JToken.Parse(File.ReadAllText(file)) : null;

        private static void WriteStore(string file, JToken value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            File.WriteAllText(file, value.ToString(Formatting.Indented));
        }

        #endregion
    }
}
