using System.IO;
using System.Reflection;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Emails;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The local database PBDB.db through UnitOfWork, as the desktop app and the service use it. The
/// context opens PBDB.db in the folder of the running program (here the test output folder), so
/// every test starts from a fresh file made from the shipped AppDbCreate.txt.
/// </summary>
[Collection("PBDB")]
public class LocalDatabaseTests
{
    private static readonly string OutputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;

    [Fact]
    public async Task JobSavedInOneTransactionIsReadBackWithItsPolicySourceAndDestination()
    {
        await TestDatabase.CreateFreshAsync();
        var destinationId = Guid.NewGuid().ToString();

        using (var unitOfWork = new UnitOfWork())
        {
            unitOfWork.BeginTransaction();
            var source = new Source { Name = "Documents", Type = "File", Address = @"C:\Users\Public\Documents" };
            await unitOfWork.SourceRepository.InsertAsync(source);
            await unitOfWork.DestinationRepository.InsertAsync(new Destination { DestinationId = destinationId, Name = "Store", Type = "FTP", Selectable = true });
            var jobPolicy = new JobPolicy { Interval = "Daily", DaysOfWeek = string.Empty, TimeOfNextExecutionJob = "02:00", KeepForNumber = 3, KeepForRule = "Day" };
            await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
            await unitOfWork.SaveAsync();

            var job = new Job { JobName = "Nightly", DateOfCreateJob = "01/02/2024 10:00", SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
            await unitOfWork.JobRepository.InsertAsync(job);
            await unitOfWork.SaveAsync();

            await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = destinationId });
            await unitOfWork.SaveAsync();
            unitOfWork.Commit();
        }

        using (var unitOfWork = new UnitOfWork())
        {
            // The scheduler's query (JobRepository.GetAllJobExecuteAsync): a new job and its link
            // are active, so the job is due at its time.
            var due = (await unitOfWork.JobDestinationRepository.GetAsync(p => p.IsActive && !p.Job.IsDeleteJob && p.Job.IsActive
                                                                              && p.Job.JobPolicy.TimeOfNextExecutionJob == "02:00"
                                                                              && (p.Job.JobPolicy.Interval == "Daily"
                                                                                  || p.Job.JobPolicy.Interval == "Weekly" && p.Job.JobPolicy.DaysOfWeek.Contains("Monday"))
                                                                              && !p.Destination.IsDeleteDestination,
                includeProperties: "Job,Job.JobPolicy,Job.Source,Destination")).ToList();

            var jobDestination = Assert.Single(due);
            Assert.Equal("Nightly", jobDestination.Job.JobName);
            Assert.Equal("Day", jobDestination.Job.JobPolicy.KeepForRule);
            Assert.Equal(@"C:\Users\Public\Documents", jobDestination.Job.Source.Address);
            Assert.Equal(destinationId, jobDestination.Destination.DestinationId);
            Assert.Equal("FTP", jobDestination.Destination.Type);
        }
    }

    [Fact]
    public async Task RolledBackTransactionLeavesNoRows()
    {
        await TestDatabase.CreateFreshAsync();

        using (var unitOfWork = new UnitOfWork())
        {
            unitOfWork.BeginTransaction();
            var source = new Source { Name = "Documents", Type = "File" };
            await unitOfWork.SourceRepository.InsertAsync(source);
            var jobPolicy = new JobPolicy { Interval = "Daily", TimeOfNextExecutionJob = "02:00", KeepForRule = "Day" };
            await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
            await unitOfWork.SaveAsync();
            await unitOfWork.JobRepository.InsertAsync(new Job { JobName = "Nightly", SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId });
            await unitOfWork.SaveAsync();
            unitOfWork.Rollback();
        }

        using (var unitOfWork = new UnitOfWork())
        {
            Assert.Empty(await unitOfWork.SourceRepository.GetAsync());
            Assert.Empty(await unitOfWork.JobPolicyRepository.GetAsync());
            Assert.Empty(await unitOfWork.JobRepository.GetAsync());
        }
    }

    [Fact]
    public async Task EmailRecipientIsAddedOnceAndDeletedByItsId()
    {
        await TestDatabase.CreateFreshAsync();

        // As SettingRepository.AddEmailPermission and DeleteEmailAsync (which passes a long id).
        using (var unitOfWork = new UnitOfWork())
        {
            foreach (var address in new[] { "ops@example.com", "ops@example.com" })
            {
                await unitOfWork.EmailPermissionRepository.InsertWithCheckExistingAsync(new EmailPermission { AddressEmail = address },
                    p => p.AddressEmail == address);
                await unitOfWork.SaveAsync();
            }
        }

        long emailId;
        using (var unitOfWork = new UnitOfWork())
        {
            emailId = Assert.Single(await unitOfWork.EmailPermissionRepository.GetAsync()).EmailPermissionId;
            unitOfWork.EmailPermissionRepository.Delete(emailId);
            await unitOfWork.SaveAsync();
        }

        using (var unitOfWork = new UnitOfWork())
        {
            Assert.Empty(await unitOfWork.EmailPermissionRepository.GetAsync());
            // The start-up check of AppDbAlter.txt columns (MainRepository.CheckColumnExistsAsync).
            Assert.True(await unitOfWork.CheckColumnExistsAsync("JobLog", "RemoteRootFilePath"));
        }
        using (var unitOfWork = new UnitOfWork())
        {
            Assert.False(await unitOfWork.CheckColumnExistsAsync("JobLog", "NoSuchColumn"));
        }
    }
}
