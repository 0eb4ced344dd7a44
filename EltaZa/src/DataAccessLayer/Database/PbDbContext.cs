using System.IO;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using EltaZa.Domain;
using EltaZa.Domain.Agent;
using EltaZa.Domain.Description;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Emails;
using EltaZa.Domain.Extensions;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Logs;
using EltaZa.Domain.RemoteSettings;
using EltaZa.Domain.Servers;
using EltaZa.Domain.Sources;

namespace EltaZa.DataAccessLayer.Database;

/// <summary>
/// The local SQLite database PBDB.db in the folder of the running program (the file the desktop
/// app creates from AppDbCreate.txt and backs up). Each table is named after its entity class.
/// </summary>
public class PbDbContext : DbContext
{
    public DbSet<Job> Jobs { get; set; } = null!;
    public DbSet<JobPolicy> JobPolicies { get; set; } = null!;
    public DbSet<JobLog> JobLogs { get; set; } = null!;
    public DbSet<JobDestination> JobDestinations { get; set; } = null!;
    public DbSet<Destination> Destinations { get; set; } = null!;
    public DbSet<Source> Sources { get; set; } = null!;
    public DbSet<MonitorBackup> MonitorBackups { get; set; } = null!;
    public DbSet<Log> Logs { get; set; } = null!;
    public DbSet<ActionType> ActionTypes { get; set; } = null!;
    public DbSet<LogEmail> LogEmails { get; set; } = null!;
    public DbSet<EmailPermission> EmailPermissions { get; set; } = null!;
    public DbSet<Domain.Services.Service> Services { get; set; } = null!;
    public DbSet<Domain.Services.Email> Emails { get; set; } = null!;
    public DbSet<VersionApp> VersionApps { get; set; } = null!;
    public DbSet<Domain.MainService.MainService> MainServices { get; set; } = null!;
    public DbSet<Remote> Remotes { get; set; } = null!;
    public DbSet<ServerList> ServerLists { get; set; } = null!;
    public DbSet<Agent> Agents { get; set; } = null!;
    public DbSet<DescriptionApp> DescriptionApps { get; set; } = null!;
    public DbSet<ExtensionGroup> ExtensionGroups { get; set; } = null!;
    public DbSet<ExtensionItem> ExtensionItems { get; set; } = null!;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        var databaseFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!, "PBDB.db");
        optionsBuilder.UseSqlite("Data Source=" + databaseFilePath)
            .AddInterceptors(new SynchronousSqliteConnectionInterceptor(), new SynchronousSqliteTransactionInterceptor());
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<ServerList>().HasKey(p => p.NameAddress);
        modelBuilder.Entity<Agent>().HasKey(p => p.ID);
        // The remote id is the machine's remote-desktop id, not a generated number.
        modelBuilder.Entity<Remote>().Property(p => p.RemoteId).ValueGeneratedNever();

        // The raw SQL of the callers names the tables in the singular (JobLog, Agent, Service).
        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            entityType.SetTableName(entityType.ClrType.Name);
        }
    }
}
