using System.IO;
using System.Reflection;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Logs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// SendLogToServerWorker's sending step (behind its subscription gate) against the API stand-in.
/// </summary>
[Collection("PBDB")]
public class SendLogToServerWorkerTests
{
    [Fact]
    public async Task Unsent_logs_go_to_the_server_once()
    {
        await TestDatabase.CreateFreshAsync();
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.LogRepository.InsertAsync(new Log { LogId = 1, LogType = 1, LogTypeString = "Error", Date = "01/02/2024 10:00:00", Description = "Disk full", IsInsertToLogEmail = true });
            await unitOfWork.LogRepository.InsertAsync(new Log { LogId = 2, LogType = 4, LogTypeString = "Warn", Date = "01/02/2024 10:05:00", Description = "Retrying upload" });
            await unitOfWork.LogRepository.InsertAsync(new Log { LogId = 3, LogType = 1, LogTypeString = "Error", Date = "01/01/2024 09:00:00", Description = "Sent before", IsSendToServer = true });
            await unitOfWork.SaveAsync();
        }
        using var api = new ApiStandIn();
        using var host = Program.CreateHostBuilder(new string[0]).Build();
        var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "SendLogToServerWorker");
        var send = worker.GetType().GetMethod("SendUnsentLogsAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;
        var serviceId = Guid.NewGuid().ToString();

        Assert.True(await (Task<bool>)send.Invoke(worker, [serviceId])!);

        var kept = JArray.Parse(File.ReadAllText(Path.Combine(api.DataFolder, "Logs", serviceId + ".json")));
        Assert.Equal(new[] { "Disk full", "Retrying upload" }, kept.Select(l => (string)l["Description"]!).OrderBy(d => d));
        // The next pass finds nothing unsent.
        Assert.False(await (Task<bool>)send.Invoke(worker, [serviceId])!);
        // A log already queued for email stays queued, so its email isn't queued again.
        using (var unitOfWork = new UnitOfWork())
            Assert.True((await unitOfWork.LogRepository.GetAsync(l => l.LogId == 1)).Single().IsInsertToLogEmail);
    }
}
