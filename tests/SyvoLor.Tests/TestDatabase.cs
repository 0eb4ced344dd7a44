using EltaZa.DataAccessLayer.Repositories;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Main;
using MideVio.Repository;

namespace SyvoLor.Tests;

internal static class TestDatabase
{
    /// <summary>
    /// A fresh PBDB.db beside the program, made from the shipped AppDbCreate.txt as the desktop app
    /// makes it at start (MainModel reads the statements, MainRepository runs them in one transaction).
    /// </summary>
    public static async Task CreateFreshAsync()
    {
        var outputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;
        File.Delete(Path.Combine(outputFolder, "PBDB.db"));
        var mainModel = new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel());
        await new MainRepository().ExecuteBatchSqlAsync(await mainModel.GetAppDbCreateCommand(Path.Combine(outputFolder, "AppDbCreate.txt")));
    }
}
