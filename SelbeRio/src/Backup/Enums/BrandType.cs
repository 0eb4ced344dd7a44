/*
 * Lists the supported network device brands as fixed integer codes zero to two.
 */
namespace SelbeRio.Backup.Enums;

public enum BrandType
{
    Cisco = 0,
    MikroTik = 1,
    Fortigate = 2
}
