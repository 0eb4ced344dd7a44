/*
 * Names the file agent commands, from drive and folder listings to health checks.
 */
namespace SelbeRio.Backup.Enums;

public enum FileCommandType
{
    PartitionList = 0,
    DirectoryList = 1,
    UserProfileList = 2,
    FileList = 3,
    ReceiveFile = 4,
    HealthCheck = 5,
}
