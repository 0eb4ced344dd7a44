/*
 * Names the Docker agent commands as fixed integer codes zero to six.
 */
namespace SelbeRio.Backup.Enums;

public enum DockerCommandType
{
    ImageList = 0,
    VolumeList = 1,
    CheckSwarm = 2,
    Backup = 3,
    TestConnection = 4,
    HealthCheck = 5,
    ReceiveFile = 6,
}
