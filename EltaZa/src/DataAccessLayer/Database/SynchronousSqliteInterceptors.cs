using System.Data.Common;
using System.Threading;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace EltaZa.DataAccessLayer.Database;

// Under Mono, System.Data's own async DbConnection methods return a ValueTask type other than the
// one EF Core 3.1 is built against, so EF Core's async close and async begin-transaction fail with
// an ArgumentException. SQLite does both synchronously in any case; these two interceptors do them
// synchronously in EF Core's place.

/// <summary>
/// Closes the connection synchronously where EF Core would close it asynchronously.
/// </summary>
public class SynchronousSqliteConnectionInterceptor : DbConnectionInterceptor
{
    public override Task<InterceptionResult> ConnectionClosingAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
    {
        connection.Close();
        return Task.FromResult(InterceptionResult.Suppress());
    }
}

/// <summary>
/// Begins a transaction synchronously where EF Core would begin it asynchronously.
/// </summary>
public class SynchronousSqliteTransactionInterceptor : DbTransactionInterceptor
{
    public override Task<InterceptionResult<DbTransaction>> TransactionStartingAsync(DbConnection connection, TransactionStartingEventData eventData,
        InterceptionResult<DbTransaction> result, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(InterceptionResult<DbTransaction>.SuppressWithResult(connection.BeginTransaction(eventData.IsolationLevel)));
    }
}
