/*
 * Tells Windows and Linux Docker hosts apart by integer code zero or one.
 */
namespace SelbeRio.Backup.Enums;

    public enum DockerType
    {
        Windows = 0,
        Linux = 1

    }
