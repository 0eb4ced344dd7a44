using System.Reflection;
using DorvoTix;
using Dropbox.Api;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using SelbeRio.Backup.Enums;

namespace SyvoLor.Tests;

/// <summary>
/// A job stored as the job wizard stores it, and its run as the service runs it once the
/// subscription gate in ExecuteEachJob has let it through (ExecuteJobsWorker.RunJobAsync, with the
/// services DorvoTix's Program registers).
/// </summary>
internal static class ServiceJobRun
{
    public static async Task<int> InsertJobAsync(Source source, Destination destination, JobPolicy jobPolicy, string jobName)
    {
        using var unitOfWork = new UnitOfWork();
        await unitOfWork.SourceRepository.InsertAsync(source);
        await unitOfWork.DestinationRepository.InsertAsync(destination);
        await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
        await unitOfWork.SaveAsync();
        var job = new Job { JobName = jobName, SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
        await unitOfWork.JobRepository.InsertAsync(job);
        await unitOfWork.SaveAsync();
        await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = destination.DestinationId });
        await unitOfWork.SaveAsync();
        return job.JobId;
    }

    /// <summary>
    /// The storage these jobs write to: the Dropbox stand-in's account in the given folder, with a
    /// 100 MB upload limit stored encrypted as login stores it (the backup keys must be loaded).
    /// </summary>
    public static async Task<Destination> DropboxDestinationAsync(string accountFolder)
    {
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, accountFolder);
        return new Destination { DestinationId = "d1", Name = "Dropbox", Type = "Dropbox", AccessToken = "access-token", RefreshToken = "refresh-token", FileStorageRootPath = "/Backups", MaximumUploadSpace = await TestDatabase.EncryptAsync("100"), Selectable = true };
    }

    public static async Task RunAsync(int jobId)
    {
        using var host = Program.CreateHostBuilder(new string[0]).Build();
        var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "ExecuteJobsWorker");
        var runJob = worker.GetType().GetMethod("RunJobAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;
        var job = await new MideVio.Repository.JobRepository().GetJobExecuteAsync(jobId);
        await (Task)runJob.Invoke(worker, new object[] { job, "055b607c-bed4-4ef4-8528-9a3bf8645846", CancellationToken.None, ExecutionType.Manually })!;
    }
}
