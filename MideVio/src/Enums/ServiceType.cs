/*
 * Service kinds numbered from 1, so default zero matches no member.
 */
namespace MideVio.Enums;

public enum ServiceType
{
    Backup_Subscription = 1,
    Backup_WeldetorCloud = 2,
    Backup_Blockchain = 3,
    Support = 4
}
