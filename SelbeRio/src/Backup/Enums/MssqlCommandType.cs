/*
 * Names the two SQL Server agent commands: Backup at zero, HealthCheck at one.
 */
namespace SelbeRio.Backup.Enums;

public enum MssqlCommandType
{
    Backup = 0,
    HealthCheck = 1,
}
