/*
 * Lists the device connection protocols: SSH, Telnet and ApiMikroTik at zero to two.
 */
namespace SelbeRio.Backup.Enums;

public enum ProtocolType
{
    SSH = 0,
    Telnet = 1,
    ApiMikroTik = 2,
}
