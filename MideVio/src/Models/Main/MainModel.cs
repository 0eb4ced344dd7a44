using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Presenters.Common;
using EltaZa.Service;
using EltaZa.Service.Applications;
using EltaZa.Service.Services;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Main
{
    /// <summary>
    /// Model of the main window and the login: the app version and the service keys on the vendor
    /// API, the version in the registry, and the schema files of the local database.
    /// </summary>
    public class MainModel : BaseModel, IMainModel
    {
        public MainModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel, IBaseCommonModel commonModel)
            : base(transferModel, cryptoModel, commonModel)
        {
        }

        public async Task<ApplicationVersionResponse> GetAppVersionFromServer(string appName)
        {
            try
            {
                using var client = new HttpClient();
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                var apiRepository = new ApiRepository(client);
                var url = ApiEndPoint.GetApplicationVersion.ReplaceIpAddressWithNameAddress() + $"?appName={Uri.EscapeDataString(appName)}";
                return (await apiRepository.GetAsync<ApplicationVersionResponse>(url))!;
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetAppVersionFromServer))}"); }
        }

        public object? GetValueOnCurrentUserRegistry(string registryKeyPath, string valueName)
        {
            using var key = Registry.CurrentUser.OpenSubKey(registryKeyPath);
            return key?.GetValue(valueName);
        }

        /// <summary>
        /// Sends the key pair of a newly loaded service to the vendor API.
        /// </summary>
        public async Task<UpdateKeysResponse> UpdateKeys(string serviceId, string publicKey, string privateKey)
        {
            try
            {
                using var client = new HttpClient();
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                var apiRepository = new ApiRepository(client);
                var request = new
                {
                    ServiceId = serviceId,
                    PublicKey = publicKey,
                    PrivateKey = privateKey
                };
                return (await apiRepository.PostAsync<UpdateKeysResponse>(ApiEndPoint.UpdateKeys.ReplaceIpAddressWithNameAddress(), request))!;
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(UpdateKeys))}"); }
        }

        /// <summary>
        /// Reads the ALTER TABLE ... ADD COLUMN statements of the file (each ended by ';') with the
        /// table and the column each adds.
        /// </summary>
        public async Task<IEnumerable<(string FinalCommand, string Tablename, string ColumnName)>> GetAppDbAlterCommand(string appDbAlterFilePath)
        {
            var commands = new List<(string FinalCommand, string Tablename, string ColumnName)>();
            foreach (var command in await GetAppDbCreateCommand(appDbAlterFilePath))
            {
                var match = Regex.Match(command, @"ALTER\s+TABLE\s+""?(\w+)""?\s+ADD\s+(?:COLUMN\s+)?""?(\w+)""?", RegexOptions.IgnoreCase);
                if (match.Success) commands.Add((command, match.Groups[1].Value, match.Groups[2].Value));
            }
            return commands;
        }

        /// <summary>
        /// Reads the SQL statements of the file, each ended by ';'.
        /// </summary>
        public async Task<IEnumerable<string>> GetAppDbCreateCommand(string appDbCreateFilePath)
        {
            using var reader = File.OpenText(appDbCreateFilePath);
            var text = await reader.ReadToEndAsync();
            return text.Split(';').Select(command => command.Trim()).Where(command => command != string.Empty).ToList();
        }
    }
}
