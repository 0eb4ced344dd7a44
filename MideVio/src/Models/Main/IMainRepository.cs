/*
 * Declares two asynchronous calls, one that runs a batch of SQL strings and one that checks a
 * table for a column, both returning bool.
 */
namespace MideVio.Models.Main
{
    public interface IMainRepository
    {
        Task<bool> ExecuteBatchSqlAsync(IEnumerable<string> sqlCommands);
        Task<bool> CheckColumnExistsAsync(string tableName, string columnName);
    }
}
