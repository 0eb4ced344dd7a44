/*
 * Base of a creator pattern: subclasses decide which ITransfer FactoryMethod returns.
 */
namespace EltaZa.Transfer.Creators
{
    public abstract class TransferCreator
    {
       
        public abstract ITransfer FactoryMethod();
    }
}
