using System.IO;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using EltaZa.Logging.Enums;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.Main;
using MideVio.Presenters.Common;
using MideVio.Repository;
using DestinationRepository = MideVio.Repository.DestinationRepository;
using JobRepository = MideVio.Repository.JobRepository;
using LogRepository = MideVio.Repository.LogRepository;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// Jobs, their schedule and the log through MideVio's repositories, on a fresh PBDB.db made the way
/// the desktop app makes it at start (MainModel reads AppDbCreate.txt, MainRepository runs it).
/// </summary>
[Collection("PBDB")]
public class JobRepositoryTests
{
    private static readonly string OutputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;

    private static async Task<(int SourceId, string DestinationId)> AddSourceAndDestinationAsync()
    {
        var destinationId = Guid.NewGuid();
        await new DestinationRepository().AddDestinationsAsync([new AddDestinationDto { Id = destinationId, Name = "Store", Type = "WeldetorCloud", Selectable = true }]);
        using var unitOfWork = new UnitOfWork();
        var source = new Source { Name = "Documents", Type = "File", Address = @"C:\Users\Public\Documents" };
        await unitOfWork.SourceRepository.InsertAsync(source);
        await unitOfWork.SaveAsync();
        return (source.SourceId, destinationId.ToString());
    }

    /// <summary>
    /// A daily full job with a weekly incremental child for today, both at the current minute, as
    /// the job wizard saves them.
    /// </summary>
    private static async Task<int> AddFileJobDueNowAsync(JobRepository repository, int sourceId, string destinationId)
    {
        if (DateTime.Now.Second > 55) await Task.Delay(TimeSpan.FromSeconds(6));
        var now = DateTime.Now.ToString("HH:mm");
        return await repository.AddAsync(new JobDto
        {
            JobName = "Documents", SourceId = sourceId, DestinationId = destinationId, FoldersOfSource = @"C:\Users\Public\Documents",
            BackupType = 0, IntervalFull = "Daily", TimeOfNextExecutionJob = now, KeepForNumber = 7, KeepForRule = "Day", RepeatWeeks = 0,
            BackupTypeInc = 1, IntervalInc = "Weekly", DaysOfWeekInc = DateTime.Now.DayOfWeek + ",", TimeOfNextExecutionJobInc = now,
            KeepForNumberInc = 7, KeepForRuleInc = "Day", RepeatWeeksInc = 0
        }, addIncrementalJob: true);
    }

    [Fact]
    public async Task FileJobWithIncrementalChildIsDueAtItsMinuteOncePerDestination()
    {
        await TestDatabase.CreateFreshAsync();
        var (sourceId, destinationId) = await AddSourceAndDestinationAsync();
        var repository = new JobRepository();
        var jobId = await AddFileJobDueNowAsync(repository, sourceId, destinationId);
        // A second destination of the full job: the job is then due once for each.
        var secondDestinationId = (await AddSourceAndDestinationAsync()).DestinationId;
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = jobId, DestinationId = secondDestinationId });
            await unitOfWork.SaveAsync();
        }

        var due = await repository.GetAllJobExecuteAsync();

        Assert.Equal(new[] { destinationId, secondDestinationId }.OrderBy(d => d), due.Where(j => j.JobId == jobId).Select(j => j.DestinationId).OrderBy(d => d));
        var child = Assert.Single(due, j => j.ParentJobId == jobId);
        Assert.Equal("Documents-Inc", child.JobName);
        Assert.Equal(1, child.BackupType);
        Assert.Equal(destinationId, child.DestinationId);
        Assert.All(due, j => Assert.Equal("File", j.JobType));
    }

    [Fact]
    public async Task JobIsDeactivatedActivatedAndDeletedWithItsChildAsTheJobScreenDoes()
    {
        await TestDatabase.CreateFreshAsync();
        var (sourceId, destinationId) = await AddSourceAndDestinationAsync();
        var repository = new JobRepository();
        var jobId = await AddFileJobDueNowAsync(repository, sourceId, destinationId);

        async Task SetActiveAsync(bool isActive)
        {
            foreach (var job in await repository.GetByValueForActivationAsync(jobId))
            {
                job.IsActive = isActive;
                job.DateOfLastModifiedJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                await repository.ActivationAsync(job);
            }
        }

        await SetActiveAsync(false);
        Assert.False(Assert.Single(await repository.GetAllAsync()).ActiveStatus);
        Assert.Empty(await repository.GetAllJobExecuteAsync());

        await SetActiveAsync(true);
        Assert.True(Assert.Single(await repository.GetAllAsync()).ActiveStatus);
        Assert.Equal(2, (await repository.GetAllJobExecuteAsync()).Count);

        var jobsForDelete = (await repository.GetByValueForDeleteAsync(jobId)).ToList();
        Assert.Equal(2, jobsForDelete.Count);
        foreach (var job in jobsForDelete)
            Assert.True(await repository.DeleteAsync(job.JobId, DateTime.Now.ToString("MM/dd/yyyy HH:mm")));
        Assert.Empty(await repository.GetAllAsync());
        Assert.Empty(await repository.GetAllJobExecuteAsync());
    }

    /// <summary>
    /// A custom-week job runs on the date the policy computes from its day list: the next such
    /// weekday (a week ahead when it is today), RepeatWeeks - 1 weeks later. The scheduling pages
    /// write the list with a trailing comma.
    /// </summary>
    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public async Task CustomWeekJobIsScheduledOnTheNextOfItsDay(int repeatWeeks)
    {
        await TestDatabase.CreateFreshAsync();
        var (sourceId, destinationId) = await AddSourceAndDestinationAsync();
        var day = DateTime.Now.AddDays(2).DayOfWeek;
        var jobId = await new JobRepository().AddAsync(new JobDto
        {
            JobName = "Weekly", SourceId = sourceId, DestinationId = destinationId, IntervalFull = "Custom", DaysOfWeek = day + ",",
            RepeatWeeks = repeatWeeks, TimeOfNextExecutionJob = "02:00", KeepForNumber = 2, KeepForRule = "Week"
        });

        using var unitOfWork = new UnitOfWork();
        var job = (await unitOfWork.JobRepository.GetAsync(p => p.JobId == jobId, null, "JobPolicy")).Single();
        Assert.Equal(DateTime.Now.Date.AddDays(2 + (repeatWeeks - 1) * 7).ToString("yyyy-MM-dd"), job.JobPolicy.DateOfNextExecutionJob);
    }

    /// <summary>
    /// An hourly job is due at its minute; its run's record moves it on by its Duration, so it is
    /// not due again in that minute.
    /// </summary>
    [Fact]
    public async Task HourlyJobIsDueAtItsMinuteThenMovesOnByItsDuration()
    {
        await TestDatabase.CreateFreshAsync();
        var (sourceId, destinationId) = await AddSourceAndDestinationAsync();
        var repository = new JobRepository();
        if (DateTime.Now.Second > 55) await Task.Delay(TimeSpan.FromSeconds(6));
        var jobId = await repository.AddAsync(new JobDto
        {
            JobName = "Hourly", SourceId = sourceId, DestinationId = destinationId, IntervalFull = "Hourly", Duration = "01:00",
            DaysOfWeek = string.Empty, RepeatWeeks = 0, TimeOfNextExecutionJob = DateTime.Now.ToString("HH:mm"), KeepForNumber = 2, KeepForRule = "Day"
        });

        Assert.Equal(jobId, Assert.Single(await repository.GetAllJobExecuteAsync()).JobId);
        await repository.UpdateJobExecuteAsync(new UpdateJobExecuteDto { JobId = jobId, DateOfLastExecutionJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm"), LastExecutionStatus = "Success", ExecutionType = "Automatically" });

        Assert.Empty(await repository.GetAllJobExecuteAsync());
        using var unitOfWork = new UnitOfWork();
        Assert.Equal(DateTime.Now.AddHours(1).ToString("HH:mm"), (await unitOfWork.JobPolicyRepository.GetAsync()).Single().TimeOfNextExecutionJob);
    }

    [Fact]
    public async Task LogWrittenThroughLoggerIsReadBackForSendingToTheServer()
    {
        await TestDatabase.CreateFreshAsync();

        Logger.Log(LogType.Error, "Message:Upload failed\nClass:FileJob", "697c14af-22f8-42d1-8e3e-65e26df90687");

        var log = Assert.Single(await new LogRepository().GetAllLogAsync());
        Assert.Equal("Message:Upload failed", log.Description);
        Assert.Equal("Message:Upload failed\nClass:FileJob", log.Details);
        Assert.Equal((byte)LogType.Error, log.LogType);
        Assert.Equal("697c14af-22f8-42d1-8e3e-65e26df90687", log.ActionTypeId);
        Assert.False(log.IsSendToServer);
    }
}
