/*
 * Bundles one PbDbContext with a set of repositories that are created on first use and all share
 * that context, so changes made through any of them are written together by a single Save or
 * SaveAsync call. An explicit transaction is optional, but BeginTransaction must come before
 * Commit or Rollback. Raw SQL and the column check go through the same context's database
 * connection. Failures from saving or running SQL are rethrown as a plain Exception carrying the
 * message text. Disposing the unit of work disposes the context, so one instance serves one scope
 * of work.
 */
using System;
using System.Threading.Tasks;
using EltaZa.DataAccessLayer.Database;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
namespace EltaZa.DataAccessLayer.Repositories;

public class UnitOfWork : IDisposable
{
    private readonly PbDbContext _dbContext;
    /// <summary>
    /// Null until BeginTransaction runs; Commit and Rollback dereference it with the null-forgiving
    /// operator, so calling either first throws NullReferenceException.
    /// </summary>
    private IDbContextTransaction? _transaction;

    /// <summary>
    /// Each repository field stays null until its property is first read, then holds the one
    /// instance built on the shared context for the rest of this unit of work's life.
    /// </summary>
    private EmailPermissionRepository? _emailPermissionRepository;
    private VersionAppRepository? _versionAppRepository;
    private ServiceRepository? _serviceRepository;
    private ActionTypeRepository? _actionTypeRepository;
    private LogRepository? _logRepository;
    private LogEmailRepository? _logEmailRepository;
    private JobRepository? _jobRepository;
    private JobLogRepository? _jobLogRepository;
    private EmailRepository? _emailRepository;
    private SourceRepository? _sourceRepository;
    private JobPolicyRepository? _jobPolicyRepository;
    private DestinationRepository? _destinationRepository;
    private JobDestinationRepository? _jobDestinationRepository;
    private ExtensionGroupRepository? _extensionGroupRepository;
    private ExtensionItemRepository? _extensionItemRepository;
    private MonitorBackupRepository? _monitorBackupRepository;
    private MainServiceRepository? _mainServiceRepository;
    private DescriptionAppRepository? _descriptionAppRepository;
    private RemoteSettingRepository? _remoteSettingRepository;
    private AgentRepository? _agentRepository;
    private ServerRepository? _serverRepository;
    public UnitOfWork()
    {
        // The readonly field is always null when the constructor starts, so every UnitOfWork gets
        // its own new context.
        _dbContext ??= new PbDbContext();
    }
    public void BeginTransaction()
    {
        // Later SaveChanges and SaveChangesAsync calls on this context run inside this transaction
        // until it is committed or rolled back.
        _transaction = _dbContext.Database.BeginTransaction();
    }
    public void Commit()
    {
        _transaction!.Commit();
    }
    public void Rollback()
    {
        _transaction!.Rollback();
    }
    public async Task<bool> ExecuteSqlRawAsync(string sqlCommand)
    {
        try
        {
            // Runs directly against the database without change tracking; the affected row count
            // is discarded and success is reported only as true.
            await _dbContext.Database.ExecuteSqlRawAsync(sqlCommand);
            return true;
        }
        catch (Exception e)
        {
            // The new exception's message is the original message, a newline, then the inner
            // exception's text (empty when there is none); the original exception is not attached
            // as InnerException.
            throw new Exception(e.Message + "\n" + e.InnerException);
        }

    }
    public async Task<bool> CheckColumnExistsAsync(string tableName, string columnName)
    {
        try
        {
            var connection = _dbContext.Database.GetDbConnection();
            using (connection)
            {
                await connection.OpenAsync();
                var sql = $"PRAGMA table_info('{tableName?.Replace("'", "''")}');";
                var command = connection.CreateCommand();
                using (command)
                {
                    command.CommandText = sql;
                    using var reader = await command.ExecuteReaderAsync();
                    while (await reader.ReadAsync())
                    {
                        // Each row returned by table_info describes one column; the name is
                        // compared with exact, case-sensitive equality, returning true on the
                        // first match and false once every row has been read.
                        if (reader["name"].ToString() == columnName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        catch (Exception exception)
        {

            throw new Exception(exception.Message + "\n" + exception.InnerException);
        }
    }
    public async Task<int> SaveAsync()
    {
        try
        {
            // Returns the number of entries written, as reported by Entity Framework Core.
            return await _dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            throw new Exception(e.Message + "\n" + e.InnerException);
        }
    }
    public int Save()
    {
        try
        {
            return _dbContext.SaveChanges();
        }
        catch (Exception e)
        {
            // Unlike SaveAsync, only the outer message is kept here, so inner exception details
            // such as database constraint errors do not appear in the rethrown message.
            throw new Exception(e.Message);
        }
    }

    //The Repositories
    public EmailPermissionRepository EmailPermissionRepository
    {
        get
        {
            // The first read creates the repository and stores it, so two reads in one unit of
            // work return the same instance and both see the same tracked entities.
            return _emailPermissionRepository ??= new EmailPermissionRepository(_dbContext);
        }
    }
    public VersionAppRepository VersionAppRepository
    {
        get
        {
            return _versionAppRepository ??= new VersionAppRepository(_dbContext);
        }
    }
    public ServiceRepository ServiceRepository
    {
        get
        {
            return _serviceRepository ??= new ServiceRepository(_dbContext);
        }
    }
    public ActionTypeRepository ActionTypeRepository
    {
        get
        {
            return _actionTypeRepository ??= new ActionTypeRepository(_dbContext);
        }
    }
    public LogRepository LogRepository
    {
        get
        {
            return _logRepository ??= new LogRepository(_dbContext);
        }
    }
    public LogEmailRepository LogEmailRepository
    {
        get
        {
            return _logEmailRepository ??= new LogEmailRepository(_dbContext);
        }
    }
    public JobRepository JobRepository
    {
        get
        {
            return _jobRepository ??= new JobRepository(_dbContext);
        }
    }
    public JobLogRepository JobLogRepository
    {
        get
        {
            return _jobLogRepository ??= new JobLogRepository(_dbContext);
        }
    }
    public EmailRepository EmailRepository
    {
        get
        {
            return _emailRepository ??= new EmailRepository(_dbContext);
        }
    }
    public SourceRepository SourceRepository
    {
        get
        {
            return _sourceRepository ??= new SourceRepository(_dbContext);
        }
    }
    public JobPolicyRepository JobPolicyRepository
    {
        get
        {
            return _jobPolicyRepository ??= new JobPolicyRepository(_dbContext);
        }
    }
    public DestinationRepository DestinationRepository
    {
        get
        {
            return _destinationRepository ??= new DestinationRepository(_dbContext);
        }
    }
    public JobDestinationRepository JobDestinationRepository
    {
        get
        {
            return _jobDestinationRepository ??= new JobDestinationRepository(_dbContext);
        }
    }
    public ExtensionGroupRepository ExtensionGroupRepository
    {
        get
        {
            return _extensionGroupRepository ??= new ExtensionGroupRepository(_dbContext);
        }
    }
    public ExtensionItemRepository ExtensionItemRepository
    {
        get
        {
            return _extensionItemRepository ??= new ExtensionItemRepository(_dbContext);
        }
    }
    public MonitorBackupRepository MonitorBackupRepository
    {
        get
        {
            return _monitorBackupRepository ??= new MonitorBackupRepository(_dbContext);
        }
    }
    public MainServiceRepository MainServiceRepository
    {
        get
        {
            return _mainServiceRepository ??= new MainServiceRepository(_dbContext);
        }
    }
    public DescriptionAppRepository DescriptionAppRepository
    {
        get
        {
            return _descriptionAppRepository ??= new DescriptionAppRepository(_dbContext);
        }
    }
    public RemoteSettingRepository RemoteSettingRepository
    {
        get
        {
            return _remoteSettingRepository ??= new RemoteSettingRepository(_dbContext);
        }
    }
    public AgentRepository AgentRepository
    {
        get
        {
            return _agentRepository ??= new AgentRepository(_dbContext);
        }
    }
    public ServerRepository ServerRepository
    {
        get
        {
            return _serverRepository ??= new ServerRepository(_dbContext);
        }
    }


    private bool _disposed;
    /// <summary>
    /// The _disposed flag turns repeat calls into no-ops; the context is released only when
    /// disposing is true, meaning the call came from Dispose rather than a finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed) return;
        if (disposing)
        {
            _dbContext.Dispose();
        }
        _disposed = true;
    }

    public void Dispose()
    {
        Dispose(true);
        // Managed cleanup has already run, so any finalizer a derived class adds is skipped.
        GC.SuppressFinalize(this);
    }

}
