/*
 * Builds a single Transfer from the two given collaborators when constructed, so every
 * FactoryMethod call returns that same shared instance rather than a new one.
 */
using EltaZa.Transfer;

namespace EltaZa.Transfer.Creators
{
    public class FtpTransferCreator : TransferCreator
    {
        private readonly Transfer _transfer;
        public FtpTransferCreator(IFileTransfer ftpFileTransfer , IManagerTransfer ftpManagerTransfer)
        {
           
            _transfer = new Transfer(ftpFileTransfer, ftpManagerTransfer);
        }

        public override ITransfer FactoryMethod()
        {
            return this._transfer;
        }
    }
}
