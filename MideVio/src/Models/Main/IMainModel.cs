/*
 * Extends IBaseModel with server calls for the app version and for key updates, a current-user
 * registry read that returns a possibly null object, and two loaders that turn a file path into
 * SQL command sequences.
 */
using MideVio.Models.Base;
using EltaZa.Service.Applications;
using EltaZa.Service.Services;

namespace MideVio.Models.Main
{
    public interface IMainModel : IBaseModel
    {
        Task<ApplicationVersionResponse> GetAppVersionFromServer(string appName);
        object? GetValueOnCurrentUserRegistry(string registryKeyPath, string valueName);
        Task<UpdateKeysResponse> UpdateKeys(string serviceId, string publicKey, string privateKey);
        /// <summary>
        /// Each alter entry pairs the command text with a table name and a column name, the same
        /// two inputs that IMainRepository.CheckColumnExistsAsync takes.
        /// </summary>
        Task<IEnumerable<(string FinalCommand, string Tablename, string ColumnName)>> GetAppDbAlterCommand(string appDbAlterFilePath);
        Task<IEnumerable<string>> GetAppDbCreateCommand(string appDbCreateFilePath);
    }
}
