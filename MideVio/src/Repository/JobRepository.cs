/*
 * Stores and reads backup jobs through a UnitOfWork, where each job is a Job row tied to its own
 * JobPolicy row and linked to a destination by a JobDestination row. A job may have one child job
 * whose ParentJobId points at it. AddAsync and UpdateAsync write the parent and the child in one
 * transaction. The child's policy copies the shared settings and takes its schedule and retention
 * from the Inc-suffixed DTO fields. GetAllJobExecuteAsync finds due jobs by comparing the stored
 * HH:mm time and yyyy-MM-dd date with now, and UpdateJobExecuteAsync records a run and then
 * recomputes those two values, the date through GetDateOfWeekDay. Each public method opens its own
 * UnitOfWork and rethrows a failure as a PbException carrying the message and the method name.
 */
using Microsoft.EntityFrameworkCore;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MideVio.Repository
{
    /// <summary>
    /// Has no fields and keeps no state between calls, because each method creates its own
    /// UnitOfWork.
    /// </summary>
    public class JobRepository : IJobRepository
    {
        /// <summary>
        /// Creates a job from jobDto and returns the new parent JobId. Rows are inserted in
        /// dependency order, policy then job then destination link, with a save after each, because
        /// each later row needs the key that the earlier save filled in. With addIncrementalJob the
        /// same three rows are added for a child job. A null SourceId or DestinationId, or for the
        /// child a null Inc field, throws inside the transaction, so every row written so far is
        /// rolled back.
        /// </summary>
        public async Task<int> AddAsync(JobDto jobDto, bool addIncrementalJob = false)
        {
            // The using declaration disposes the unit of work when the method exits, whether it
            // returns or throws.
            using var unitOfWork = new UnitOfWork();
            try
            {
                // The transaction spans all the saves below, so several SaveAsync calls can run to
                // obtain keys while the whole job still commits or rolls back as one.
                unitOfWork.BeginTransaction();

                // Copies the full-backup settings, with IntervalFull stored as the policy's
                // Interval and a null DaysOfWeek stored as an empty string. DateOfNextExecutionJob
                // is null when RepeatWeeks is 0 and otherwise a yyyy-MM-dd date from
                // GetDateOfWeekDay. A null RepeatWeeks is not equal to 0 under lifted comparison,
                // so it still reaches GetDateOfWeekDay, as 0 weeks.
                var jobPolicy = new JobPolicy
                {
                    BackupType = jobDto.BackupType,
                    DaysOfWeek = jobDto.DaysOfWeek ?? string.Empty,
                    DoNotBackupSystemAndHiddenFiles = jobDto.DoNotBackupSystemAndHiddenFiles,
                    DoNotFileBackupLargerThan = jobDto.DoNotFileBackupLargerThan,
                    FileBackupObjectsModifiedDays = jobDto.FileBackupObjectsModifiedDays,
                    FileBackupObjectsModifiedSince = jobDto.FileBackupObjectsModifiedSince,
                    FileBackupObjectsModifiedTime = jobDto.FileBackupObjectsModifiedTime,
                    FileTypes = jobDto.FileTypes,
                    FoldersOfSource = jobDto.FoldersOfSource,
                    Interval = jobDto.IntervalFull,
                    IsCompressSql = jobDto.IsCompressSql,
                    IsDoNotFileTypes = jobDto.IsDoNotFileTypes,
                    IsEncryption = jobDto.IsEncryption,
                    IsVerifying = jobDto.IsVerifying,
                    KeepForNumber = jobDto.KeepForNumber,
                    RetryAttempt = jobDto.RetryAttempt,
                    KeepForRule = jobDto.KeepForRule,
                    SkipFolders = jobDto.SkipFolders,
                    SqlDatabasesName = jobDto.SqlDatabasesName,
                    StateFileFromFolder = jobDto.StateFileFromFolder,
                    TimeOfNextExecutionJob = jobDto.TimeOfNextExecutionJob,
                    MonitorBackup = jobDto.MonitorBackup,
                    FaxBackup = jobDto.FaxBackup,
                    EmailBackup = jobDto.EmailBackup,
                    VoicemailBackup = jobDto.VoicemailBackup,
                    ConfigurationBackup = jobDto.ConfigurationBackup,
                    Duration = jobDto.Duration,
                    RepeatWeeks = jobDto.RepeatWeeks,
                    ImageOfDocker = jobDto.ImageOfDocker,
                    VolumeOfDocker = jobDto.VolumeOfDocker,
                    IsBackupDockerDaemon = jobDto.IsBackupDockerDaemon,
                    IsBackupDockerService = jobDto.IsBackupDockerService,
                    IsBackupDockerConfig = jobDto.IsBackupDockerConfig,
                    IsBackupDockerSecret = jobDto.IsBackupDockerSecret,
                    IsBackupDockerNode = jobDto.IsBackupDockerNode,
                    IsBackupDockerInspectSwarm = jobDto.IsBackupDockerInspectSwarm,
                    IsBackupDockerNetwork = jobDto.IsBackupDockerNetwork,
                    DateOfNextExecutionJob = jobDto.RepeatWeeks == 0 ? null : GetDateOfWeekDay(jobDto.DaysOfWeek, jobDto.RepeatWeeks.GetValueOrDefault())
                };
                // Saved on its own so that jobPolicy.JobPolicyId holds its key before the Job row
                // below refers to it.
                await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
                await unitOfWork.SaveAsync();

                // DateOfCreateJob is stored as text in MM/dd/yyyy HH:mm with the invariant
                // culture, so the separators do not follow the machine's locale. The throw
                // expression for SourceId runs while the object is built, after the policy is
                // already saved, and the catch rolls that save back.
                var job = new Job
                {
                    DateOfCreateJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture),
                    JobName = jobDto.JobName,
                    SourceId = jobDto.SourceId ?? throw new Exception("Invalid Source Id"),
                    JobPolicyId = jobPolicy.JobPolicyId
                };
                // This save fills job.JobId, which both the destination link and the child's
                // ParentJobId need.
                await unitOfWork.JobRepository.InsertAsync(job);
                await unitOfWork.SaveAsync();

                // DestinationId is required. Its absence throws before the link is inserted.
                var jobDestination = new JobDestination
                {
                    JobId = job.JobId,
                    DestinationId = jobDto.DestinationId ?? throw new Exception("Invalid Destination Id")
                };
                await unitOfWork.JobDestinationRepository.InsertAsync(jobDestination);
                await unitOfWork.SaveAsync();

                // The child job is optional. Without it the method commits only the three rows
                // above.
                if (addIncrementalJob)
                {
                    // The child's policy takes its backup type, days, interval, time, retention,
                    // Duration and RepeatWeeks from the Inc fields, and every Inc field except the
                    // last two throws when null. The file, SQL, container and backup-category
                    // settings are copied from the parent's DTO values. Unlike the parent, a null
                    // DaysOfWeekInc is rejected instead of being replaced by an empty string. The
                    // next date is computed the same way, from DaysOfWeekInc and RepeatWeeksInc.
                    var jobPolicyInc = new JobPolicy
                    {
                        BackupType = jobDto.BackupTypeInc ?? throw new Exception("Invalid BackupTypeInc"),
                        DaysOfWeek = jobDto.DaysOfWeekInc ?? throw new Exception("Invalid DaysOfWeekInc"),
                        DoNotBackupSystemAndHiddenFiles = jobDto.DoNotBackupSystemAndHiddenFiles,
                        DoNotFileBackupLargerThan = jobDto.DoNotFileBackupLargerThan,
                        FileBackupObjectsModifiedDays = jobDto.FileBackupObjectsModifiedDays,
                        FileBackupObjectsModifiedSince = jobDto.FileBackupObjectsModifiedSince,
                        FileBackupObjectsModifiedTime = jobDto.FileBackupObjectsModifiedTime,
                        FileTypes = jobDto.FileTypes,
                        FoldersOfSource = jobDto.FoldersOfSource,
                        Interval = jobDto.IntervalInc ?? throw new Exception("Invalid IntervalInc"),
                        IsCompressSql = jobDto.IsCompressSql,
                        IsDoNotFileTypes = jobDto.IsDoNotFileTypes,
                        IsEncryption = jobDto.IsEncryption,
                        IsVerifying = jobDto.IsVerifying,
                        KeepForNumber = jobDto.KeepForNumberInc ?? throw new Exception("Invalid KeepForNumberInc"),
                        RetryAttempt = jobDto.RetryAttempt,
                        KeepForRule = jobDto.KeepForRuleInc ?? throw new Exception("Invalid KeepForRuleInc"),
                        SkipFolders = jobDto.SkipFolders,
                        SqlDatabasesName = jobDto.SqlDatabasesName,
                        StateFileFromFolder = jobDto.StateFileFromFolder,
                        TimeOfNextExecutionJob = jobDto.TimeOfNextExecutionJobInc ?? throw new Exception("Invalid TimeOfNextExecutionJobInc"),
                        MonitorBackup = jobDto.MonitorBackup,
                        FaxBackup = jobDto.FaxBackup,
                        EmailBackup = jobDto.EmailBackup,
                        VoicemailBackup = jobDto.VoicemailBackup,
                        ConfigurationBackup = jobDto.ConfigurationBackup,
                        Duration = jobDto.DurationInc,
                        RepeatWeeks = jobDto.RepeatWeeksInc,
                        ImageOfDocker = jobDto.ImageOfDocker,
                        VolumeOfDocker = jobDto.VolumeOfDocker,
                        IsBackupDockerDaemon = jobDto.IsBackupDockerDaemon,
                        IsBackupDockerService = jobDto.IsBackupDockerService,
                        IsBackupDockerConfig = jobDto.IsBackupDockerConfig,
                        IsBackupDockerSecret = jobDto.IsBackupDockerSecret,
                        IsBackupDockerNode = jobDto.IsBackupDockerNode,
                        IsBackupDockerInspectSwarm = jobDto.IsBackupDockerInspectSwarm,
                        IsBackupDockerNetwork = jobDto.IsBackupDockerNetwork,
                        DateOfNextExecutionJob = jobDto.RepeatWeeksInc == 0 ? null : GetDateOfWeekDay(jobDto.DaysOfWeekInc, jobDto.RepeatWeeksInc.GetValueOrDefault())
                    };
                    // Saved first for the same reason as the parent policy: the child Job row
                    // needs jobPolicyInc.JobPolicyId.
                    await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicyInc);
                    await unitOfWork.SaveAsync();

                    // The child points at the parent through ParentJobId and takes the parent's
                    // name with a -Inc suffix, so Nightly becomes Nightly-Inc. It shares the
                    // parent's SourceId, and below it also shares the parent's DestinationId.
                    var jobInc = new Job
                    {
                        ParentJobId = job.JobId,
                        DateOfCreateJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture),
                        JobName = jobDto.JobName + "-Inc",
                        SourceId = jobDto.SourceId ?? throw new Exception("Invalid Source Id"),
                        JobPolicyId = jobPolicyInc.JobPolicyId
                    };
                    await unitOfWork.JobRepository.InsertAsync(jobInc);
                    await unitOfWork.SaveAsync();

                    // Links the child to the same destination as the parent, using the JobId
                    // filled in by the save above.
                    var jobDestinationInc = new JobDestination
                    {
                        JobId = jobInc.JobId,
                        DestinationId = jobDto.DestinationId ?? throw new Exception("Invalid Destination Id")
                    };
                    await unitOfWork.JobDestinationRepository.InsertAsync(jobDestinationInc);
                    await unitOfWork.SaveAsync();
                }

                // The commit comes only after every row of the parent and, when requested, the
                // child is saved.
                unitOfWork.Commit();

                // Only the parent's JobId is returned. GetSubsetJobIdAsync finds the child later
                // from this id.
                return job.JobId;
            }
            catch (Exception ex)
            {
                // Undoes every save made inside the transaction, including a policy row written
                // before a missing id was detected.
                unitOfWork.Rollback();
                // Only the original message is passed on, with a text naming this class and
                // method, so callers receive a PbException for any failure.
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(AddAsync)));
            }
        }

        /// <summary>
        /// Rewrites an existing job from jobDto and returns true. jobDto must carry the stored
        /// JobPolicyId and JobId. With updateIncrementalJob it must also carry JobPolicyIdInc and
        /// ParentJobId, as GetByValueAsync fills them. Each lookup uses First, so a missing row
        /// throws and the whole update is rolled back. On the job row only SourceId and the
        /// modified time change, and JobName and JobPolicyId keep their stored values.
        /// </summary>
        public async Task<bool> UpdateAsync(JobDto jobDto, bool updateIncrementalJob = false)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                // The policy is found by jobDto.JobPolicyId directly, not through the job row, so
                // the caller must send the id that belongs to jobDto.JobId.
                var enumerableJobPolicy = await unitOfWork.JobPolicyRepository.GetAsync(p => p.JobPolicyId == jobDto.JobPolicyId);
                var jobPolicy = enumerableJobPolicy.First();
                jobPolicy.BackupType = jobDto.BackupType;
                jobPolicy.DaysOfWeek = jobDto.DaysOfWeek ?? string.Empty;
                jobPolicy.DoNotBackupSystemAndHiddenFiles = jobDto.DoNotBackupSystemAndHiddenFiles;
                jobPolicy.DoNotFileBackupLargerThan = jobDto.DoNotFileBackupLargerThan;
                jobPolicy.FileBackupObjectsModifiedDays = jobDto.FileBackupObjectsModifiedDays;
                jobPolicy.FileBackupObjectsModifiedSince = jobDto.FileBackupObjectsModifiedSince;
                jobPolicy.FileBackupObjectsModifiedTime = jobDto.FileBackupObjectsModifiedTime;
                jobPolicy.FileTypes = jobDto.FileTypes;
                jobPolicy.FoldersOfSource = jobDto.FoldersOfSource;
                jobPolicy.Interval = jobDto.IntervalFull;
                jobPolicy.IsCompressSql = jobDto.IsCompressSql;
                jobPolicy.IsDoNotFileTypes = jobDto.IsDoNotFileTypes;
                jobPolicy.IsEncryption = jobDto.IsEncryption;
                jobPolicy.IsVerifying = jobDto.IsVerifying;
                jobPolicy.KeepForNumber = jobDto.KeepForNumber;
                jobPolicy.RetryAttempt = jobDto.RetryAttempt;
                jobPolicy.KeepForRule = jobDto.KeepForRule;
                jobPolicy.SkipFolders = jobDto.SkipFolders;
                jobPolicy.SqlDatabasesName = jobDto.SqlDatabasesName;
                jobPolicy.StateFileFromFolder = jobDto.StateFileFromFolder;
                jobPolicy.TimeOfNextExecutionJob = jobDto.TimeOfNextExecutionJob;
                jobPolicy.MonitorBackup = jobDto.MonitorBackup;
                jobPolicy.FaxBackup = jobDto.FaxBackup;
                jobPolicy.EmailBackup = jobDto.EmailBackup;
                jobPolicy.VoicemailBackup = jobDto.VoicemailBackup;
                jobPolicy.ConfigurationBackup = jobDto.ConfigurationBackup;
                jobPolicy.Duration = jobDto.Duration;
                jobPolicy.RepeatWeeks = jobDto.RepeatWeeks;
                jobPolicy.ImageOfDocker = jobDto.ImageOfDocker;
                jobPolicy.VolumeOfDocker = jobDto.VolumeOfDocker;
                jobPolicy.IsBackupDockerDaemon = jobDto.IsBackupDockerDaemon;
                jobPolicy.IsBackupDockerService = jobDto.IsBackupDockerService;
                jobPolicy.IsBackupDockerConfig = jobDto.IsBackupDockerConfig;
                jobPolicy.IsBackupDockerSecret = jobDto.IsBackupDockerSecret;
                jobPolicy.IsBackupDockerNode = jobDto.IsBackupDockerNode;
                jobPolicy.IsBackupDockerInspectSwarm = jobDto.IsBackupDockerInspectSwarm;
                jobPolicy.IsBackupDockerNetwork = jobDto.IsBackupDockerNetwork;
                // Reads RepeatWeeks and DaysOfWeek back from the entity just assigned, so the date
                // follows the new schedule. For example, DaysOfWeek "Friday," with RepeatWeeks 1
                // gives the first Friday after today.
                jobPolicy.DateOfNextExecutionJob = jobPolicy.RepeatWeeks == 0 ? null : GetDateOfWeekDay(jobPolicy.DaysOfWeek, jobPolicy.RepeatWeeks.GetValueOrDefault());
                // Update only marks the entity as changed. Nothing is written until the SaveAsync
                // below, after the job and the link are marked too.
                unitOfWork.JobPolicyRepository.Update(jobPolicy);

                // First throws when jobDto.JobId matches no job.
                var job = (await unitOfWork.JobRepository.GetAsync(p => p.JobId == jobDto.JobId)).First();
                // The modified time uses the same invariant MM/dd/yyyy HH:mm text as the create
                // time.
                job.DateOfLastModifiedJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                job.SourceId = jobDto.SourceId ?? throw new Exception("Invalid Source Id");
                unitOfWork.JobRepository.Update(job);

                // The link is found by JobId. If the job has several links, First takes the one
                // the query returns first, and only that link changes.
                var jobDestination = (await unitOfWork.JobDestinationRepository.GetAsync(p => p.JobId == jobDto.JobId)).First();
                jobDestination.DestinationId = jobDto.DestinationId ?? throw new Exception("Invalid Destination Id");
                unitOfWork.JobDestinationRepository.Update(jobDestination);

                // A single save writes the policy, job and link changes together.
                await unitOfWork.SaveAsync();

                if (updateIncrementalJob)
                {
                    // Needs an existing child policy at JobPolicyIdInc, because this branch
                    // updates the child but does not create one. With no child, First throws and
                    // the parent changes saved above are rolled back as well.
                    var jobPolicyInc = (await unitOfWork.JobPolicyRepository.GetAsync(p => p.JobPolicyId == jobDto.JobPolicyIdInc)).First();
                    jobPolicyInc.BackupType = jobDto.BackupTypeInc ?? throw new Exception("Invalid BackupTypeInc");
                    jobPolicyInc.DaysOfWeek = jobDto.DaysOfWeekInc ?? throw new Exception("Invalid DaysOfWeekInc");
                    jobPolicyInc.DoNotBackupSystemAndHiddenFiles = jobDto.DoNotBackupSystemAndHiddenFiles;
                    jobPolicyInc.DoNotFileBackupLargerThan = jobDto.DoNotFileBackupLargerThan;
                    jobPolicyInc.FileBackupObjectsModifiedDays = jobDto.FileBackupObjectsModifiedDays;
                    jobPolicyInc.FileBackupObjectsModifiedSince = jobDto.FileBackupObjectsModifiedSince;
                    jobPolicyInc.FileBackupObjectsModifiedTime = jobDto.FileBackupObjectsModifiedTime;
                    jobPolicyInc.FileTypes = jobDto.FileTypes;
                    jobPolicyInc.FoldersOfSource = jobDto.FoldersOfSource;
                    jobPolicyInc.Interval = jobDto.IntervalInc ?? throw new Exception("Invalid IntervalInc");
                    jobPolicyInc.IsCompressSql = jobDto.IsCompressSql;
                    jobPolicyInc.IsDoNotFileTypes = jobDto.IsDoNotFileTypes;
                    jobPolicyInc.IsEncryption = jobDto.IsEncryption;
                    jobPolicyInc.IsVerifying = jobDto.IsVerifying;
                    jobPolicyInc.KeepForNumber = jobDto.KeepForNumberInc ?? throw new Exception("Invalid KeepForNumberInc");
                    jobPolicyInc.RetryAttempt = jobDto.RetryAttempt;
                    jobPolicyInc.KeepForRule = jobDto.KeepForRuleInc ?? throw new Exception("Invalid KeepForRuleInc");
                    jobPolicyInc.SkipFolders = jobDto.SkipFolders;
                    jobPolicyInc.SqlDatabasesName = jobDto.SqlDatabasesName;
                    jobPolicyInc.StateFileFromFolder = jobDto.StateFileFromFolder;
                    jobPolicyInc.TimeOfNextExecutionJob = jobDto.TimeOfNextExecutionJobInc ?? throw new Exception("Invalid TimeOfNextExecutionJobInc");
                    jobPolicyInc.MonitorBackup = jobDto.MonitorBackup;
                    jobPolicyInc.FaxBackup = jobDto.FaxBackup;
                    jobPolicyInc.EmailBackup = jobDto.EmailBackup;
                    jobPolicyInc.VoicemailBackup = jobDto.VoicemailBackup;
                    jobPolicyInc.ConfigurationBackup = jobDto.ConfigurationBackup;
                    jobPolicyInc.Duration = jobDto.DurationInc;
                    jobPolicyInc.RepeatWeeks = jobDto.RepeatWeeksInc;
                    jobPolicyInc.ImageOfDocker = jobDto.ImageOfDocker;
                    jobPolicyInc.VolumeOfDocker = jobDto.VolumeOfDocker;
                    jobPolicyInc.IsBackupDockerDaemon = jobDto.IsBackupDockerDaemon;
                    jobPolicyInc.IsBackupDockerService = jobDto.IsBackupDockerService;
                    jobPolicyInc.IsBackupDockerConfig = jobDto.IsBackupDockerConfig;
                    jobPolicyInc.IsBackupDockerSecret = jobDto.IsBackupDockerSecret;
                    jobPolicyInc.IsBackupDockerNode = jobDto.IsBackupDockerNode;
                    jobPolicyInc.IsBackupDockerInspectSwarm = jobDto.IsBackupDockerInspectSwarm;
                    jobPolicyInc.IsBackupDockerNetwork = jobDto.IsBackupDockerNetwork;
                    // Same recomputation as for the parent, using the DaysOfWeekInc and
                    // RepeatWeeksInc values just assigned to the child's policy.
                    jobPolicyInc.DateOfNextExecutionJob = jobPolicyInc.RepeatWeeks == 0 ? null : GetDateOfWeekDay(jobPolicyInc.DaysOfWeek, jobPolicyInc.RepeatWeeks.GetValueOrDefault());
                    unitOfWork.JobPolicyRepository.Update(jobPolicyInc);

                    // The child job is found by a ParentJobId equal to the parent's JobId. Only
                    // its SourceId and modified time are changed.
                    var jobInc = (await unitOfWork.JobRepository.GetAsync(p => p.ParentJobId == jobDto.JobId)).First();
                    jobInc.DateOfLastModifiedJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    jobInc.SourceId = jobDto.SourceId ?? throw new Exception("Invalid Source Id");
                    unitOfWork.JobRepository.Update(jobInc);

                    // The child's destination link is looked up by jobDto.ParentJobId, which
                    // GetByValueAsync sets to the child's own JobId.
                    var jobDestinationInc = (await unitOfWork.JobDestinationRepository.GetAsync(p => p.JobId == jobDto.ParentJobId)).First();
                    jobDestinationInc.DestinationId = jobDto.DestinationId ?? throw new Exception("Invalid Destination Id");
                    unitOfWork.JobDestinationRepository.Update(jobDestinationInc);

                    // Writes the child's policy, job and link in one save before the shared
                    // commit.
                    await unitOfWork.SaveAsync();
                }

                // The commit covers both saves, so the parent and the child change together or not
                // at all.
                unitOfWork.Commit();

                return true;
            }
            catch (Exception ex)
            {
                // Rolls back both the parent and the child saves when any step fails, including a
                // row that First did not find.
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(UpdateAsync)));
            }
        }

        /// <summary>
        /// Lists the job with the given id and its direct children as id and name pairs. The filter
        /// tests only JobId or ParentJobId, so deleted and inactive jobs are included. An unknown
        /// id gives an empty list instead of an error.
        /// </summary>
        public async Task<IEnumerable<ActivationJobsDto>> GetByValueForActivationAsync(int id)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                // Matches the job itself by JobId and its children by ParentJobId. Jobs further
                // down, whose parent is a child, are not matched.
                var jobs = await unitOfWork.JobRepository.GetAsync(p => p.JobId == id || p.ParentJobId == id);
                // ToList runs the query once before mapping, and ConvertAll keeps the order in
                // which the rows came back.
                var resultJobsDto = jobs.ToList().ConvertAll(input =>
                                                            new ActivationJobsDto
                                                            {
                                                                JobId = input.JobId,
                                                                JobName = input.JobName
                                                            });
                return resultJobsDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetByValueForActivationAsync)));
            }
        }

        /// <summary>
        /// Records the outcome of a run on the job row and then recomputes its policy's next run
        /// time and date. All run fields, including the modified and last-run times, are copied
        /// from the DTO as given. First throws when the job id is unknown.
        /// </summary>
        public async Task<bool> UpdateJobExecuteAsync(UpdateJobExecuteDto updateJobExecuteDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                var jobEnumerable = await unitOfWork.JobRepository.GetAsync(p => p.JobId == updateJobExecuteDto.JobId);
                var job = jobEnumerable.First();
                // Nulls in the DTO are written as nulls. No field keeps its old value.
                job.ExecutionType = updateJobExecuteDto.ExecutionType;
                job.DateOfLastModifiedJob = updateJobExecuteDto.DateOfLastModifiedJob;
                job.DateOfLastExecutionJob = updateJobExecuteDto.DateOfLastExecutionJob;
                job.SizeTransferredLastExecutionJob = updateJobExecuteDto.SizeTransferredLastExecutionJob;
                job.LastFilePathTransferred = updateJobExecuteDto.LastFilePathTransferred;
                job.LastExecutionStatus = updateJobExecuteDto.LastExecutionStatus;
                unitOfWork.JobRepository.Update(job);
                await unitOfWork.SaveAsync();

                // The job change is committed here, before the policy step, which opens a separate
                // UnitOfWork and transaction. A failure in that step therefore leaves this job row
                // already written.
                unitOfWork.Commit();

                // Passes job.JobPolicyId. The callee compares its parameter with JobPolicyId.
                await UpdateJobPolicyExecuteAsync(job.JobPolicyId);

                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(UpdateJobExecuteAsync)));
            }
        }

        /// <summary>
        /// Recomputes a policy's next run after an execution. The parameter is compared with
        /// JobPolicyId. When the policy has a Duration, the time becomes now plus that span. The
        /// date is recomputed from DaysOfWeek and RepeatWeeks as in AddAsync.
        /// </summary>
        private async Task UpdateJobPolicyExecuteAsync(int jobId)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                var jobPolicyEnumerable = await unitOfWork.JobPolicyRepository.GetAsync(p => p.JobPolicyId == jobId);
                var jobPolicy = jobPolicyEnumerable.First();

                // Duration is parsed as a TimeSpan and added to the current time, and only hour
                // and minute are kept. With Duration "01:00", a run finishing at 14:30 stores
                // "15:30", and one at 23:30 stores "00:30" because the day is dropped. A null
                // Duration leaves the stored time unchanged. A Duration that TimeSpan.Parse cannot
                // read throws and is rethrown as PbException.
                jobPolicy.TimeOfNextExecutionJob = jobPolicy.Duration is null ? jobPolicy.TimeOfNextExecutionJob : DateTime.Now.Add(TimeSpan.Parse(jobPolicy.Duration)).ToString("HH:mm");

                // The date is recomputed for every interval, but GetAllJobExecuteAsync tests it
                // only for Custom policies. For example, DaysOfWeek "Monday," with RepeatWeeks 2,
                // run on a Wednesday, gives the Monday 12 days later.
                jobPolicy.DateOfNextExecutionJob = jobPolicy.RepeatWeeks == 0 ? null : GetDateOfWeekDay(jobPolicy.DaysOfWeek, jobPolicy.RepeatWeeks.GetValueOrDefault());
                unitOfWork.JobPolicyRepository.Update(jobPolicy);
                await unitOfWork.SaveAsync();

                unitOfWork.Commit();

                return;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(UpdateJobPolicyExecuteAsync)));
            }
        }

        /// <summary>
        /// Marks the job as deleted instead of removing its row, and stores the caller's modified
        /// time. Children are not touched here. GetByValueForDeleteAsync lists the job together
        /// with its children.
        /// </summary>
        public async Task<bool> DeleteAsync(int id, string dateOfLastModifiedJob)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                // When GetByIdAsync yields null the method returns false before any save.
                var job = await unitOfWork.JobRepository.GetByIdAsync(id);
                if (job is null)
                    return false;
                // With IsDeleteJob set, the job no longer appears in GetAllAsync,
                // GetAllJobExecuteAsync or GetAllForDeleteBackupAsync.
                // GetAllJobForSendToServerAsync still returns it, with the flag set.
                job.IsDeleteJob = true;
                job.DateOfLastModifiedJob = dateOfLastModifiedJob;
                unitOfWork.JobRepository.Update(job);
                await unitOfWork.SaveAsync();

                unitOfWork.Commit();

                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DeleteAsync)));
            }
        }

        /// <summary>
        /// Sets IsActive and the modified time on the single job named in the DTO and returns true.
        /// A missing job makes First throw, and the call fails as PbException. Children keep their
        /// own flag, so changing a child needs its own call with its JobId, which
        /// GetByValueForActivationAsync supplies.
        /// </summary>
        public async Task<bool> ActivationAsync(ActivationJobsDto activationJob)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                var job = (await unitOfWork.JobRepository.GetAsync(p => p.JobId == activationJob.JobId)).First();
                // An inactive job is skipped by GetAllJobExecuteAsync and
                // GetAllForDeleteBackupAsync, but GetAllAsync still lists it with its
                // ActiveStatus.
                job.IsActive = activationJob.IsActive;
                job.DateOfLastModifiedJob = activationJob.DateOfLastModifiedJob;
                unitOfWork.JobRepository.Update(job);
                await unitOfWork.SaveAsync();

                unitOfWork.Commit();

                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(ActivationAsync)));
            }
        }

        /// <summary>
        /// Builds a JobDto for one job from its own settings and destination and, when it has a
        /// child, fills the Inc fields from the child's policy. The link must be active and its
        /// destination not deleted. When no such link exists, First throws and the call fails as
        /// PbException instead of returning null.
        /// </summary>
        public async Task<JobDto?> GetByValueAsync(int jobId)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                // The include string loads the job with its policy and source, and the
                // destination, in the same query, so the navigation reads below need no further
                // loading. The job's own deleted flag is not tested.
                var jobsDestination = await unitOfWork.JobDestinationRepository.GetAsync(p => p.IsActive && p.Job.JobId == jobId && p.Destination.IsDeleteDestination == false,
                    null, "Job,Job.JobPolicy,Job.Source,Destination");

                // Each matching link becomes a full DTO but only the first is kept, so extra
                // active links are dropped. DestinationPassword is copied as stored.
                var resultJobDto = jobsDestination.ToList().ConvertAll(input =>
                                                            new JobDto
                                                            {
                                                                JobId = input.Job.JobId,
                                                                JobName = input.Job.JobName,
                                                                SourceId = input.Job.SourceId,
                                                                SourceType = input.Job.Source.Type,
                                                                JobPolicyId = input.Job.JobPolicy.JobPolicyId,
                                                                FoldersOfSource = input.Job.JobPolicy.FoldersOfSource,
                                                                StateFileFromFolder = input.Job.JobPolicy.StateFileFromFolder,
                                                                DoNotFileBackupLargerThan = input.Job.JobPolicy.DoNotFileBackupLargerThan,
                                                                FileBackupObjectsModifiedDays = input.Job.JobPolicy.FileBackupObjectsModifiedDays,
                                                                FileBackupObjectsModifiedSince = input.Job.JobPolicy.FileBackupObjectsModifiedSince,
                                                                FileBackupObjectsModifiedTime = input.Job.JobPolicy.FileBackupObjectsModifiedTime,
                                                                RetryAttempt = input.Job.JobPolicy.RetryAttempt,
                                                                DoNotBackupSystemAndHiddenFiles = input.Job.JobPolicy.DoNotBackupSystemAndHiddenFiles,
                                                                IsVerifying = input.Job.JobPolicy.IsVerifying,
                                                                IsEncryption = input.Job.JobPolicy.IsEncryption,
                                                                IsDoNotFileTypes = input.Job.JobPolicy.IsDoNotFileTypes,
                                                                FileTypes = input.Job.JobPolicy.FileTypes,
                                                                SkipFolders = input.Job.JobPolicy.SkipFolders,
                                                                Duration = input.Job.JobPolicy.Duration,
                                                                RepeatWeeks = input.Job.JobPolicy.RepeatWeeks,
                                                                IntervalFull = input.Job.JobPolicy.Interval,
                                                                DaysOfWeek = input.Job.JobPolicy.DaysOfWeek,
                                                                TimeOfNextExecutionJob = input.Job.JobPolicy.TimeOfNextExecutionJob,
                                                                KeepForNumber = input.Job.JobPolicy.KeepForNumber,
                                                                KeepForRule = input.Job.JobPolicy.KeepForRule,
                                                                BackupType = input.Job.JobPolicy.BackupType,
                                                                SqlDatabasesName = input.Job.JobPolicy.SqlDatabasesName,
                                                                IsCompressSql = input.Job.JobPolicy.IsCompressSql,
                                                                DestinationId = input.Destination.DestinationId,
                                                                DestinationType = input.Destination.Type,
                                                                DestinationAddress = input.Destination.Address,
                                                                DestinationUsername = input.Destination.Username,
                                                                DestinationPassword = input.Destination.Password,
                                                                MonitorBackup = input.Job.JobPolicy.MonitorBackup,
                                                                FaxBackup = input.Job.JobPolicy.FaxBackup,
                                                                EmailBackup = input.Job.JobPolicy.EmailBackup,
                                                                VoicemailBackup = input.Job.JobPolicy.VoicemailBackup,
                                                                ConfigurationBackup = input.Job.JobPolicy.ConfigurationBackup,
                                                                ImageOfDocker = input.Job.JobPolicy.ImageOfDocker,
                                                                VolumeOfDocker = input.Job.JobPolicy.VolumeOfDocker,
                                                                IsBackupDockerDaemon = input.Job.JobPolicy.IsBackupDockerDaemon,
                                                                IsBackupDockerService = input.Job.JobPolicy.IsBackupDockerService,
                                                                IsBackupDockerConfig = input.Job.JobPolicy.IsBackupDockerConfig,
                                                                IsBackupDockerSecret = input.Job.JobPolicy.IsBackupDockerSecret,
                                                                IsBackupDockerNode = input.Job.JobPolicy.IsBackupDockerNode,
                                                                IsBackupDockerInspectSwarm = input.Job.JobPolicy.IsBackupDockerInspectSwarm,
                                                                IsBackupDockerNetwork = input.Job.JobPolicy.IsBackupDockerNetwork
                                                            }).First();


                // Child jobs of this job, found by ParentJobId.
                var enumerableBackupPolicy = await unitOfWork.JobRepository.GetAsync(p => p.ParentJobId == jobId);
                // GetAsync with no filter loads every policy, and the join with the children then
                // runs in memory on JobPolicyId.
                var jobPolicyEnumerable = await unitOfWork.JobPolicyRepository.GetAsync();
                // Pairs each child with its policy. A child whose policy row is absent from the
                // loaded list drops out.
                var jobPolicyIncList = enumerableBackupPolicy.Join(jobPolicyEnumerable,
                        jobInc => jobInc.JobPolicyId,
                        jobPolicy => jobPolicy.JobPolicyId,
                        (jobInc, jobPolicy) => (jobInc, jobPolicy))
                    .ToList();
                // With no child, the DTO is returned with its Inc fields unset.
                if (!jobPolicyIncList.Any())
                    return resultJobDto;

                // ParentJobId receives the child's JobId, which UpdateAsync uses to find the
                // child's destination link. When there are several children, only the first is
                // read.
                resultJobDto.ParentJobId = jobPolicyIncList.First().jobInc.JobId;
                resultJobDto.JobPolicyIdInc = jobPolicyIncList.First().jobPolicy.JobPolicyId;
                resultJobDto.IntervalInc = jobPolicyIncList.First().jobPolicy.Interval;
                resultJobDto.DaysOfWeekInc = jobPolicyIncList.First().jobPolicy.DaysOfWeek;
                resultJobDto.TimeOfNextExecutionJobInc = jobPolicyIncList.First().jobPolicy.TimeOfNextExecutionJob;
                resultJobDto.KeepForNumberInc = jobPolicyIncList.First().jobPolicy.KeepForNumber;
                resultJobDto.KeepForRuleInc = jobPolicyIncList.First().jobPolicy.KeepForRule;
                resultJobDto.BackupTypeInc = jobPolicyIncList.First().jobPolicy.BackupType;
                // These five backup-category flags are overwritten, so for a job with a child they
                // come from the child's policy, not the parent's.
                resultJobDto.MonitorBackup = jobPolicyIncList.First().jobPolicy.MonitorBackup;
                resultJobDto.FaxBackup = jobPolicyIncList.First().jobPolicy.FaxBackup;
                resultJobDto.EmailBackup = jobPolicyIncList.First().jobPolicy.EmailBackup;
                resultJobDto.VoicemailBackup = jobPolicyIncList.First().jobPolicy.VoicemailBackup;
                resultJobDto.ConfigurationBackup = jobPolicyIncList.First().jobPolicy.ConfigurationBackup;
                // The child's Duration and RepeatWeeks go into DurationInc and RepeatWeeksInc,
                // which UpdateAsync writes back to the child's policy.
                resultJobDto.DurationInc = jobPolicyIncList.First().jobPolicy.Duration;
                resultJobDto.RepeatWeeksInc = jobPolicyIncList.First().jobPolicy.RepeatWeeks;

                return resultJobDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetByValueAsync)));
            }
        }

        /// <summary>
        /// Returns the JobId of the first job whose ParentJobId equals jobId, or null when there is
        /// none. Deleted and inactive children are included.
        /// </summary>
        public async Task<int?> GetSubsetJobIdAsync(int jobId)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var job = await unitOfWork.JobRepository.GetAsync(p => p.ParentJobId == jobId);
                return job.FirstOrDefault()?.JobId;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetSubsetJobIdAsync)));
            }
        }

        /// <summary>
        /// Lists one row per top-level job. Each row shows the job's own name, type, schedule,
        /// active flag and destination. LastExecutionStatus comes from whichever member of its
        /// family, the job or a child, ran most recently.
        /// </summary>
        public async Task<IEnumerable<GetJobDto>> GetAllAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();

                // Starts from links whose job is not deleted, with the job, destination, source
                // and policy loaded. The link's IsActive and the destination's deleted flag are
                // not tested, and a job with several links yields several rows.
                var destinationEnumerable = await unitOfWork.JobDestinationRepository.GetAsync(p => p.Job.IsDeleteJob == false, null,
                    "Job,Destination,Job.Source,Job.JobPolicy");
                // Flattens each link in memory. rootGroupId and jobParentId both hold the parent
                // id for a child and the job's own id for a top-level job. A job with no run date
                // gets a date a hundred years back, so it sorts after any real run. The stored
                // text is read with DateTime.Parse in the current culture.
                var jobs = destinationEnumerable.Select(jobDestination => 
                    new
                    {
                        jobId = jobDestination.JobId,
                        rootGroupId = jobDestination.Job.ParentJobId ?? jobDestination.JobId,
                        jobName = jobDestination.Job.JobName,
                        source = jobDestination.Job.Source,
                        jobPolicy = jobDestination.Job.JobPolicy,
                        jobParentId = jobDestination.Job.ParentJobId ?? jobDestination.JobId,
                        dateOfLastExecutionJob = jobDestination.Job.DateOfLastExecutionJob is null ? DateTime.Now.AddYears(-100) 
                            : DateTime.Parse(jobDestination.Job.DateOfLastExecutionJob),
                        isActive = jobDestination.Job.IsActive,
                        lastExecutionStatus = jobDestination.Job.LastExecutionStatus,
                        destinationType = jobDestination.Destination.Type,
                        destinationName = jobDestination.Destination.Name,
                        hourlyDuration = jobDestination.Job.JobPolicy.Duration
                    }).ToList();

                // Top-level jobs are those whose group id is their own id, which means jobs
                // without a ParentJobId.
                var rootJobs = jobs.Where(p => p.jobParentId == p.jobId).ToList();


                // For each top-level job, the family is the job plus its children, meaning every
                // record with rootGroupId equal to its id. The family holds at least the root
                // itself, so grouping on that single key yields exactly one group, and the outer
                // First has one to take. The member with the latest date supplies the status. For
                // example, a parent run two days ago and a child run today show the child's
                // status.
                var job = (from rootJob in rootJobs
                    let rootLastJob = jobs.Where(selectedJob => selectedJob.rootGroupId == rootJob.jobId)
                        .GroupBy(last => last.rootGroupId)
                        .Select(grp => grp.OrderByDescending(job => job.dateOfLastExecutionJob).First())
                        .First()
                    select new GetJobDto
                    {
                        // BackupType is cast to the BackupType enum to show its name, and a number
                        // with no member prints as the number. Interval shows "Hourly" whenever
                        // the policy has a Duration. Destination shows the bare type for the one
                        // type compared by name, and "Name(Type)" for all others, for example
                        // "Office(Ftp)".
                        JobId = rootJob.jobId,
                        JobName = rootJob.jobName,
                        JobType = rootJob.source.Type,
                        BackupType = ((BackupType)rootJob.jobPolicy.BackupType).ToString(),
                        Interval = rootJob.hourlyDuration is null ? rootJob.jobPolicy.Interval : "Hourly",
                        NextExecution = rootJob.jobPolicy.TimeOfNextExecutionJob,
                        ActiveStatus = rootJob.isActive,
                        LastExecutionStatus = rootLastJob.lastExecutionStatus,
                        Destination = rootJob.destinationType == "WeldetorCloud" ? (rootJob.destinationType ?? "") : $"{rootJob.destinationName}({rootJob.destinationType})"
                    }).ToList();

                return job;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllAsync)));
            }
        }

        /// <summary>
        /// Returns every link with its job and source, with no filter, so deleted and inactive jobs
        /// come with their flags. Nullable job fields get defaults: ParentJobId becomes 0, text
        /// fields become an empty string, and the transferred size becomes 0. A job with several
        /// links appears once per link.
        /// </summary>
        public async Task<List<GetJobsForSendToServerDto>> GetAllJobForSendToServerAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();

                // The include string loads only Job and Job.Source. Destination is neither loaded
                // nor read.
                var destinationEnumerable = await unitOfWork.JobDestinationRepository.GetAsync(null, null, "Job,Job.Source");
                var resultJobsDto = destinationEnumerable.ToList().ConvertAll(input =>
                                                            new GetJobsForSendToServerDto
                                                            {
                                                                ClientJobId = input.Job.JobId,
                                                                ClientJobParrentId = input.Job.ParentJobId ?? 0,
                                                                JobName = input.Job.JobName,
                                                                ExecutionType = input.Job.ExecutionType ?? string.Empty,
                                                                LastExecutionStatus = input.Job.LastExecutionStatus ?? string.Empty,
                                                                DateOfCreateJob = input.Job.DateOfCreateJob,
                                                                DateOfLastExecutionJob = input.Job.DateOfLastExecutionJob ?? string.Empty,
                                                                SizeTransferredLastExecutionJob = input.Job.SizeTransferredLastExecutionJob ?? 0,
                                                                IsActive = input.Job.IsActive,
                                                                IsDeleteJob = input.Job.IsDeleteJob,
                                                                SourceAddress = input.Job.Source.Address,
                                                                SourceName = input.Job.Source.Name,
                                                                SourceType = input.Job.Source.Type
                                                            });
                return resultJobsDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllJobForSendToServerAsync)));
            }
        }

        /// <summary>
        /// Returns the links that are due at this exact minute. The job and its link must be
        /// active, and neither the job nor the destination may be deleted. A Daily or Hourly interval
        /// matches every day (an Hourly job's time moves on by its Duration after each run). Weekly
        /// matches when today's English day name appears in DaysOfWeek. Custom matches when the
        /// stored next date equals today. Other interval values never match here.
        /// </summary>
        public async Task<List<GetJobExecuteDto>> GetAllJobExecuteAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();

                // Hour and minute in zero-padded 24-hour form, such as "09:05", the same shape
                // UpdateJobPolicyExecuteAsync writes, so the filter below compares plain strings.
                var dateTimeNow = DateTime.Now.ToString("HH:mm");
                var dayOfWeek = DateTime.Now.DayOfWeek.ToString();
                // Today's date in yyyy-MM-dd, the same form GetDateOfWeekDay returns, for the
                // Custom test.
                var date = DateTime.Now.ToString("yyyy-MM-dd");
                // && binds tighter than ||, so the day-list test applies only to Weekly and the
                // date test only to Custom, while Daily and Hourly need only the time.
                // DaysOfWeek.Contains is a substring test on the stored list, so "Monday,Friday,"
                // contains "Friday". A job whose minute passes without this method running is not
                // returned until its stored time comes round again.
                var jobs = await unitOfWork.JobDestinationRepository.GetAsync(p => p.IsActive && !p.Job.IsDeleteJob && p.Job.IsActive
                                           && p.Job.JobPolicy.TimeOfNextExecutionJob == dateTimeNow
                                           && (p.Job.JobPolicy.Interval == "Daily" || p.Job.JobPolicy.Interval == "Hourly"
                                               || p.Job.JobPolicy.Interval == "Weekly" && p.Job.JobPolicy.DaysOfWeek.Contains(dayOfWeek)
                                               || p.Job.JobPolicy.Interval == "Custom" && p.Job.JobPolicy.DateOfNextExecutionJob == date)
                                           && !p.Destination.IsDeleteDestination, null,
                    "Job,Job.JobPolicy,Job.Source,Destination");

                // FirstOrDefaultAsync gives null when the Service table has no row, and the ?.
                // below then leaves PublicKey null even for encrypted jobs. This query runs on a
                // new PbDbContext, not on the unit of work's context.
                var service = await Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions
                   .FirstOrDefaultAsync(new PbDbContext().Services.FromSqlRaw<EltaZa.Domain.Services.Service>("SELECT PublicKey FROM Service")
                   .Select(s => new { s.PublicKey })); // only PublicKey is read by the SQL query to reduce overhead

                 // Builds one DTO per due link, with source and destination credentials copied as
                 // stored. ExpiresIn falls back to 3599 when null. PublicKey is set only for
                 // policies with IsEncryption.
                 var resultJobsDto = jobs.ToList().ConvertAll(input =>
                                                               new GetJobExecuteDto
                                                               {
                                                                   JobId = input.Job.JobId,
                                                                   ParentJobId = input.Job.ParentJobId,
                                                                   JobName = input.Job.JobName,
                                                                   DateOfLastExecutionJob = input.Job.DateOfLastExecutionJob,
                                                                   SizeTransferredLastExecutionJob = input.Job.SizeTransferredLastExecutionJob,
                                                                   LastFilePathTransferred = input.Job.LastFilePathTransferred,
                                                                   LastExecutionStatus = input.Job.LastExecutionStatus,
                                                                   ExecutionType = input.Job.ExecutionType,
                                                                   JobType = input.Job.Source.Type,
                                                                   SourceAddress = input.Job.Source.Address,
                                                                   SourceUsername = input.Job.Source.Username,
                                                                   SourcePassword = input.Job.Source.Password,
                                                                   PasswordEnableCisco = input.Job.Source.PasswordEnableCisco,
                                                                   IsConnectToRemoteSql = input.Job.Source.IsConnectToRemoteSql,
                                                                   Brand = input.Job.Source.Brand,
                                                                   Protocol = input.Job.Source.Protocol,
                                                                   DockerType = input.Job.Source.DockerType,
                                                                   IsConnectToRemoteDocker = input.Job.Source.IsConnectToRemoteDocker,
                                                                   SourceLocalIp = input.Job.Source.LocalIp,
                                                                   BackupType = input.Job.JobPolicy.BackupType,
                                                                   IsVerifying = input.Job.JobPolicy.IsVerifying,
                                                                   RetryAttempt = input.Job.JobPolicy.RetryAttempt,
                                                                   FoldersOfSource = input.Job.JobPolicy.FoldersOfSource,
                                                                   StateFileFromFolder = input.Job.JobPolicy.StateFileFromFolder,
                                                                   FileTypes = input.Job.JobPolicy.FileTypes,
                                                                   IsDoNotFileTypes = input.Job.JobPolicy.IsDoNotFileTypes,
                                                                   SkipFolders = input.Job.JobPolicy.SkipFolders,
                                                                   FileBackupObjectsModifiedDays = input.Job.JobPolicy.FileBackupObjectsModifiedDays,
                                                                   FileBackupObjectsModifiedSince = input.Job.JobPolicy.FileBackupObjectsModifiedSince,
                                                                   FileBackupObjectsModifiedTime = input.Job.JobPolicy.FileBackupObjectsModifiedTime,
                                                                   DoNotFileBackupLargerThan = input.Job.JobPolicy.DoNotFileBackupLargerThan,
                                                                   DoNotBackupSystemAndHiddenFiles = input.Job.JobPolicy.DoNotBackupSystemAndHiddenFiles,
                                                                   SqlDatabasesName = input.Job.JobPolicy.SqlDatabasesName,
                                                                   IsCompressSql = input.Job.JobPolicy.IsCompressSql,
                                                                   ImageOfDocker = input.Job.JobPolicy.ImageOfDocker,
                                                                   VolumeOfDocker = input.Job.JobPolicy.VolumeOfDocker,
                                                                   IsBackupDockerDaemon = input.Job.JobPolicy.IsBackupDockerDaemon,
                                                                   IsBackupDockerService = input.Job.JobPolicy.IsBackupDockerService,
                                                                   IsBackupDockerConfig = input.Job.JobPolicy.IsBackupDockerConfig,
                                                                   IsBackupDockerSecret = input.Job.JobPolicy.IsBackupDockerSecret,
                                                                   IsBackupDockerNode = input.Job.JobPolicy.IsBackupDockerNode,
                                                                   IsBackupDockerInspectSwarm = input.Job.JobPolicy.IsBackupDockerInspectSwarm,
                                                                   IsBackupDockerNetwork = input.Job.JobPolicy.IsBackupDockerNetwork,
                                                                   DestinationType = input.Destination.Type,
                                                                   DestinationAddress = input.Destination.Address,
                                                                   DestinationId = input.DestinationId,
                                                                   DestinationUsername = input.Destination.Username,
                                                                   DestinationPassword = input.Destination.Password,
                                                                   DestinationAccessKey = input.Destination.AccessKey,
                                                                   DestinationSecretKey = input.Destination.SecretKey,
                                                                   DestinationEndpoint = input.Destination.EndpointUrl,
                                                                   DestinationAccessToken = input.Destination.AccessToken,
                                                                   DestinationTokenType = input.Destination.TokenType,
                                                                   DestinationExpiresIn = input.Destination.ExpiresIn ?? 3599,
                                                                   DestinationRefreshToken = input.Destination.RefreshToken,
                                                                   DestinationScope = input.Destination.Scope,
                                                                   DestinationKeyId = input.Destination.KeyId,
                                                                   DestinationMasterApplicationKey = input.Destination.MasterApplicationKey,
                                                                   FileStorageRootPath = input.Destination.FileStorageRootPath,
                                                                   MaximumUploadSpace = input.Destination.MaximumUploadSpace,
                                                                   SourcePort = input.Job.Source.Port,
                                                                   MonitorBackup = input.Job.JobPolicy.MonitorBackup,
                                                                   FaxBackup = input.Job.JobPolicy.FaxBackup,
                                                                   EmailBackup = input.Job.JobPolicy.EmailBackup,
                                                                   VoicemailBackup = input.Job.JobPolicy.VoicemailBackup,
                                                                   ConfigurationBackup = input.Job.JobPolicy.ConfigurationBackup,
                                                                   SourceDbPassword = input.Job.Source.DbPassword,
                                                                   PublicKey = input.Job.JobPolicy.IsEncryption ? service?.PublicKey : null
                                                               });
                 return resultJobsDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:" + GetType().Name + $"\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllJobExecuteAsync)));
            }
        }

        /// <summary>
        /// Builds the same execution DTO as GetAllJobExecuteAsync for one job id, but without the
        /// time, interval, active-job and deleted-job tests. Only the link must be active and its
        /// destination not deleted.
        /// </summary>
        public async Task<GetJobExecuteDto> GetJobExecuteAsync(int id)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();

                var jobs = await unitOfWork.JobDestinationRepository.GetAsync(p => p.IsActive && p.Job.JobId == id && !p.Destination.IsDeleteDestination,
                    null, "Job,Job.JobPolicy,Job.Source,Destination");

                // Loads every service row through the unit of work, with no filter and no
                // includes.
                var service = await unitOfWork.ServiceRepository.GetAsync(null,null,"");
                var serviceList = service.ToList();

                // Same mapping as in GetAllJobExecuteAsync, except that PublicKey comes from the
                // first service row. For an encrypted job with no service row, First throws and
                // the call fails as PbException.
                var resultJobsDto = jobs.ToList().ConvertAll(input =>
                                                               new GetJobExecuteDto
                                                               {
                                                                   JobId = input.Job.JobId,
                                                                   ParentJobId = input.Job.ParentJobId,
                                                                   JobName = input.Job.JobName,
                                                                   DateOfLastExecutionJob = input.Job.DateOfLastExecutionJob,
                                                                   SizeTransferredLastExecutionJob = input.Job.SizeTransferredLastExecutionJob,
                                                                   LastFilePathTransferred = input.Job.LastFilePathTransferred,
                                                                   LastExecutionStatus = input.Job.LastExecutionStatus,
                                                                   ExecutionType = input.Job.ExecutionType,
                                                                   JobType = input.Job.Source.Type,
                                                                   SourceAddress = input.Job.Source.Address,
                                                                   SourceUsername = input.Job.Source.Username,
                                                                   SourcePassword = input.Job.Source.Password,
                                                                   PasswordEnableCisco = input.Job.Source.PasswordEnableCisco,
                                                                   IsConnectToRemoteSql = input.Job.Source.IsConnectToRemoteSql,
                                                                   Brand = input.Job.Source.Brand,
                                                                   Protocol = input.Job.Source.Protocol,
                                                                   DockerType = input.Job.Source.DockerType,
                                                                   IsConnectToRemoteDocker = input.Job.Source.IsConnectToRemoteDocker,
                                                                   SourceLocalIp = input.Job.Source.LocalIp,
                                                                   BackupType = input.Job.JobPolicy.BackupType,
                                                                   IsVerifying = input.Job.JobPolicy.IsVerifying,
                                                                   RetryAttempt = input.Job.JobPolicy.RetryAttempt,
                                                                   FoldersOfSource = input.Job.JobPolicy.FoldersOfSource,
                                                                   StateFileFromFolder = input.Job.JobPolicy.StateFileFromFolder,
                                                                   FileTypes = input.Job.JobPolicy.FileTypes,
                                                                   IsDoNotFileTypes = input.Job.JobPolicy.IsDoNotFileTypes,
                                                                   SkipFolders = input.Job.JobPolicy.SkipFolders,
                                                                   FileBackupObjectsModifiedDays = input.Job.JobPolicy.FileBackupObjectsModifiedDays,
                                                                   FileBackupObjectsModifiedSince = input.Job.JobPolicy.FileBackupObjectsModifiedSince,
                                                                   FileBackupObjectsModifiedTime = input.Job.JobPolicy.FileBackupObjectsModifiedTime,
                                                                   DoNotFileBackupLargerThan = input.Job.JobPolicy.DoNotFileBackupLargerThan,
                                                                   DoNotBackupSystemAndHiddenFiles = input.Job.JobPolicy.DoNotBackupSystemAndHiddenFiles,
                                                                   SqlDatabasesName = input.Job.JobPolicy.SqlDatabasesName,
                                                                   IsCompressSql = input.Job.JobPolicy.IsCompressSql,
                                                                   ImageOfDocker = input.Job.JobPolicy.ImageOfDocker,
                                                                   VolumeOfDocker = input.Job.JobPolicy.VolumeOfDocker,
                                                                   IsBackupDockerDaemon = input.Job.JobPolicy.IsBackupDockerDaemon,
                                                                   IsBackupDockerService = input.Job.JobPolicy.IsBackupDockerService,
                                                                   IsBackupDockerConfig = input.Job.JobPolicy.IsBackupDockerConfig,
                                                                   IsBackupDockerSecret = input.Job.JobPolicy.IsBackupDockerSecret,
                                                                   IsBackupDockerNode = input.Job.JobPolicy.IsBackupDockerNode,
                                                                   IsBackupDockerInspectSwarm = input.Job.JobPolicy.IsBackupDockerInspectSwarm,
                                                                   IsBackupDockerNetwork = input.Job.JobPolicy.IsBackupDockerNetwork,
                                                                   DestinationType = input.Destination.Type,
                                                                   DestinationAddress = input.Destination.Address,
                                                                   DestinationId = input.DestinationId,
                                                                   DestinationUsername = input.Destination.Username,
                                                                   DestinationPassword = input.Destination.Password,
                                                                   DestinationAccessKey = input.Destination.AccessKey,
                                                                   DestinationSecretKey = input.Destination.SecretKey,
                                                                   DestinationEndpoint = input.Destination.EndpointUrl,
                                                                   DestinationAccessToken = input.Destination.AccessToken,
                                                                   DestinationTokenType = input.Destination.TokenType,
                                                                   DestinationExpiresIn = input.Destination.ExpiresIn ?? 3599,
                                                                   DestinationRefreshToken = input.Destination.RefreshToken,
                                                                   DestinationScope = input.Destination.Scope,
                                                                   DestinationKeyId = input.Destination.KeyId,
                                                                   DestinationMasterApplicationKey = input.Destination.MasterApplicationKey,
                                                                   FileStorageRootPath = input.Destination.FileStorageRootPath,
                                                                   MaximumUploadSpace = input.Destination.MaximumUploadSpace,
                                                                   SourcePort = input.Job.Source.Port,
                                                                   MonitorBackup = input.Job.JobPolicy.MonitorBackup,
                                                                   FaxBackup = input.Job.JobPolicy.FaxBackup,
                                                                   EmailBackup = input.Job.JobPolicy.EmailBackup,
                                                                   VoicemailBackup = input.Job.JobPolicy.VoicemailBackup,
                                                                   ConfigurationBackup = input.Job.JobPolicy.ConfigurationBackup,
                                                                   SourceDbPassword = input.Job.Source.DbPassword,
                                                                   PublicKey = input.Job.JobPolicy.IsEncryption ? serviceList.First().PublicKey : null
                                                               });
                // With no matching link the list is empty and First throws, so a successful call
                // returns a DTO and never null.
                return resultJobsDto.First();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:" + GetType().Name + $"\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetJobExecuteAsync)));
            }
        }

        /// <summary>
        /// Same family lookup as GetByValueForActivationAsync, mapped to DeleteJobsDto: the job
        /// with the given id and its direct children, including ones already marked deleted.
        /// </summary>
        public async Task<IEnumerable<DeleteJobsDto>> GetByValueForDeleteAsync(int id)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var jobs = await unitOfWork.JobRepository.GetAsync(p => p.JobId == id || p.ParentJobId == id);
                var resultDeleteJobsDto = jobs.ToList().ConvertAll(input =>
                                                            new DeleteJobsDto
                                                            {
                                                                JobId = input.JobId,
                                                                JobName = input.JobName
                                                            });
                return resultDeleteJobsDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetByValueForDeleteAsync)));
            }
        }

        public async Task<List<GetJobForDeleteBackupDto>> GetAllForDeleteBackupAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();

                // Active, non-deleted jobs with their policy and source loaded, whatever the state
                // of their destination links.
                var jobs = await unitOfWork.JobRepository.GetAsync(p => p.IsDeleteJob == false && p.IsActive == true, null, "JobPolicy,Source");
                // Carries the retention settings KeepForNumber and KeepForRule, together with the
                // source type and backup type. Children appear as separate entries with their own
                // policy values.
                var resultJobsDto = jobs.ToList().ConvertAll(input => new GetJobForDeleteBackupDto
                {
                    JobId = input.JobId,
                    JobPolicyId = input.JobPolicy.JobPolicyId,
                    JobName = input.JobName,
                    KeepForNumber = input.JobPolicy.KeepForNumber,
                    KeepForRule = input.JobPolicy.KeepForRule,
                    Type = input.Source.Type,
                    BackupType = input.JobPolicy.BackupType
                });

                return resultJobsDto;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllForDeleteBackupAsync)));
            }
        }

        /// <summary>
        /// Returns, as yyyy-MM-dd, the first occurrence of weekDay strictly after today, moved on
        /// by nextWeeks - 1 further weeks. AddAsync, UpdateAsync and UpdateJobPolicyExecuteAsync
        /// pass RepeatWeeks as nextWeeks. GetAllJobExecuteAsync compares the result with today's
        /// date for Custom policies.
        /// </summary>
        private string GetDateOfWeekDay(string weekDay, int nextWeeks)
        {
            // The scheduling pages write the day list with a trailing ',' ("Monday,"), which is
            // trimmed before the parse. The parse ignores case. When it fails, dayOfWeek keeps its
            // default, Sunday.
            Enum.TryParse(weekDay?.TrimEnd(','), true, out DayOfWeek dayOfWeek);
            // Date drops the time of day, so the AddDays calls below work on whole days and only
            // the date part is formatted.
            var today = DateTime.Now.Date;
            // Days forward to the target, in the range 0..6. Adding 7 keeps the difference
            // non-negative before the %. With today Wednesday (3) and target Monday (1), (1 - 3 +
            // 7) % 7 = 5.
            var daysUntilTargetDay = ((int)dayOfWeek - (int)today.DayOfWeek + 7) % 7;
            // Today itself does not count: when today is the target day, the result is the same
            // day next week, 7 days ahead.
            if (daysUntilTargetDay == 0)  daysUntilTargetDay = 7;
            var nextTargetDay = today.AddDays(daysUntilTargetDay);
            // nextWeeks 1 adds nothing and 2 adds a week, so Monday with RepeatWeeks 2, on a
            // Wednesday, gives 5 + 7 = 12 days ahead. A nextWeeks of 0, which is what a null
            // RepeatWeeks becomes, subtracts a week. That gives today when today is the target
            // day, and otherwise the target day's most recent past date.
            var calculatedTargetDay = nextTargetDay.AddDays((nextWeeks - 1) * 7);
            // This is the same yyyy-MM-dd form that GetAllJobExecuteAsync builds for today, so the
            // two values compare as strings.
            return calculatedTargetDay.ToString("yyyy-MM-dd");
        }
    }
}
