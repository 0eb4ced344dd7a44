/*
 * Lists the backup destinations, with codes running from zero to seven without gaps.
 */
namespace SelbeRio.Backup.Enums;

public enum DestinationType
{
    WeldetorCloud = 0,
    BlockChain = 1,
    GoogleDrive = 2,
    OneDrive = 3,
    ArvanCloud = 4,
    BackBlaze = 5,
    Dropbox = 6,
    FilesIr = 7,
}
