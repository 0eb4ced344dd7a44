/*
 * Abstract factory for device backup services: ConfigBackupCreator assembles one DeviceBackup from
 * the FortiGate, storage and non-storage backups at construction, and FactoryMethod returns that
 * same instance on every call.
 */
using EltaZa.Backup.Devices.Firewall;

namespace EltaZa.Backup.Devices.Creators;

public abstract class DeviceBackupCreator
{
    public abstract IDeviceBackup FactoryMethod();
}

public class ConfigBackupCreator : DeviceBackupCreator
{
    private readonly DeviceBackup _deviceBackup;

    public ConfigBackupCreator(IFortigateBackup fortigateBackup,IStorageDeviceBackup storageDeviceBackup,INonStorageDeviceBackup nonStorageDeviceBackup)
    {
        _deviceBackup = new DeviceBackup(fortigateBackup, storageDeviceBackup, nonStorageDeviceBackup);
    }

    public override IDeviceBackup FactoryMethod()
    {
        return _deviceBackup;
    }
}
