/*
 * Factory contract that produces an ITransferFacade from a given TransferContext.
 */
using System.Collections.Concurrent;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using EltaZa.Transfer.Enums;

namespace EltaZa.Transfer.Creators;
public interface ITransferFacadeFactory
{
    ITransferFacade Create(TransferContext ctx);
}
