using MideVio.Models.Main;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class MainRepository : IMainRepository
    {
        /// <summary>
        /// Execute a set of sql commands
        /// </summary>
        /// <param name="sqlCommands"></param>
        /// <returns></returns>
        public async Task<bool> ExecuteBatchSqlAsync(IEnumerable<string> sqlCommands)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // All commands run in one transaction; if any fails, earlier ones in the batch are
                // rolled back too.
                unitOfWork.BeginTransaction();
                foreach (var command in sqlCommands)
                {
                    // Each string is sent to the database as raw SQL with no parameters, so
                    // callers must pass complete, ready-to-run statements.
                    await unitOfWork.ExecuteSqlRawAsync(command);
                }

                // No SaveAsync is needed because raw commands execute immediately and bypass
                // change tracking.
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(ExecuteBatchSqlAsync))}");
            }
        }

        /// <summary>
        /// Checks if a specific column exists in a table.
        /// </summary>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="columnName">The name of the column to check.</param>
        /// <returns>True if the column exists, otherwise false.</returns>
        public async Task<bool> CheckColumnExistsAsync(string tableName, string columnName)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // The table and column names are handed straight through; the result depends
                // entirely on the unit of work's check.
                return await unitOfWork.CheckColumnExistsAsync(tableName, columnName);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckColumnExistsAsync))}");
            }
        }
    }
}
