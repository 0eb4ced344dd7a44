/*
 * A factory-method pair: the concrete creator builds one Ippbx from the given backup and manager
 * in its constructor and returns that same instance on every FactoryMethod call.
 */
using EltaZa.Backup.Ippbx.IppbxManager;

namespace EltaZa.Backup.Ippbx.Creators;

public abstract class IppbxBackupCreator
{
    public abstract IIppbx FactoryMethod();
}

public class SshIppbxBackupCreator : IppbxBackupCreator
{
    private readonly Ippbx _ippbx;

    public SshIppbxBackupCreator(IIppbxBackup ippbxBackup, IIppbxManager ippbxManager)
    {
        _ippbx = new Ippbx(ippbxBackup, ippbxManager);
    }

    public override IIppbx FactoryMethod()
    {
        return _ippbx;
    }
}
