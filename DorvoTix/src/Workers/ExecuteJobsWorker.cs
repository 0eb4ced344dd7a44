/*
 * Runs as a hosted background service that starts an FTP server, then polls the job repository
 * every minute and launches each returned job on the thread pool. It keeps one JobOperation per
 * job id in a shared concurrent dictionary. A named pipe listener runs alongside the polling loop
 * and answers Start, Stop and Status commands for a job id against that same dictionary. Both
 * paths go through StartJob, which runs ExecuteEachJob with the operation's token and marks the
 * operation stopped when the task ends. On shutdown each stored operation is cancelled and
 * disposed.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MideVio.Enums;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.Ippbx;
using MideVio.Models.Job;
using MideVio.Models.JobLogs;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using DorvoTix.Helper;
using EltaZa.Backup.Devices;
using EltaZa.Backup.Ippbx;
using EltaZa.FtpServer.FubarFtpServer;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace DorvoTix.Workers
{
    public partial class ExecuteJobsWorker : BackgroundService
    {
        private readonly ILogger<ExecuteJobsWorker> _logger;
        /// <summary>
        /// Keyed by job id, with at most one entry per job. The polling loop and the pipe listener
        /// both read and write it from different threads.
        /// </summary>
        private readonly ConcurrentDictionary<int, JobOperation> _jobOperations = new();
        private readonly IJobRepository _jobRepository;
        private readonly ISettingRepository _settingRepository;
        private readonly IJobLogRepository _jobLogRepository;
        private readonly IDestinationRepository _destinationRepository;
        private readonly IJobModel _jobModel;
        private readonly IJobLogModel _jobLogModel;
        private readonly IDeviceBackup _deviceBackup;
        private readonly EltaZa.FtpServer.IFtpServer _ftpServer;
        private readonly IIppbx _ippbx;
        private readonly IMonitorBackupRepository _monitorBackupRepository;
        /// <summary>
        /// Folder handed to the FTP server when ExecuteAsync starts.
        /// </summary>
        private readonly string _ftpRootPath;

        /// <summary>
        /// Resolves each repository, model and service once from a service scope and keeps the
        /// instances for the worker's lifetime.
        /// </summary>
        public ExecuteJobsWorker(ILogger<ExecuteJobsWorker> logger, IServiceScopeFactory scopeFactory, IHost host)
        {
            _logger = logger;

            using IServiceScope scope = scopeFactory.CreateScope();
            _jobRepository = scope.ServiceProvider.GetRequiredService<IJobRepository>();
            _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
            _jobLogRepository = scope.ServiceProvider.GetRequiredService<IJobLogRepository>();
            _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
            _jobModel = scope.ServiceProvider.GetRequiredService<IJobModel>();
            _jobLogModel = scope.ServiceProvider.GetRequiredService<IJobLogModel>();
            _deviceBackup = scope.ServiceProvider.GetRequiredService<IDeviceBackup>();
            _ftpServer = scope.ServiceProvider.GetRequiredService<EltaZa.FtpServer.IFtpServer>();
            _ippbx = scope.ServiceProvider.GetRequiredService<IIppbx>();
            _monitorBackupRepository = scope.ServiceProvider.GetRequiredService<IMonitorBackupRepository>();
            _ftpServer = new FtpServerRunner(host);
            // The FTP root is the Ftp-Server folder beside the service assembly. For example,
            // C:\Service\SyvoLor-Service.dll gives C:\Service\Ftp-Server.
            _ftpRootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ftp-Server";
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("ExecuteJobsWorker running at: {time}", DateTimeOffset.Now);

            // Awaited before polling and without a try block, so an exception here ends
            // ExecuteAsync before any job or pipe request is handled.
            await _ftpServer.StartFtpServerAsync(_ftpRootPath, stoppingToken);

            // The listener task is not awaited. It stops by itself when stoppingToken is
            // cancelled, and it catches its own exceptions.
            _ = ListenForControlRequestsAsync(stoppingToken);

            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // The delay comes first, so the first poll happens one minute after start.
                    // Cancelling during the delay throws OperationCanceledException, which ends
                    // the loop.
                    await Task.Delay(TimeSpan.FromMinutes(1), stoppingToken);

                    var jobExecutes = await _jobRepository.GetAllJobExecuteAsync();
                    if (!jobExecutes.Any()) continue;

                    foreach (var job in jobExecutes)
                    {
                        // A new job id gets a fresh operation that is started at once. An existing
                        // operation is left alone while it runs; otherwise it is restarted. A job
                        // returned by every poll therefore runs at most once at a time.
                        _jobOperations.AddOrUpdate(
                            job.JobId,
                            _ =>
                            {
                                var jobOperation = new JobOperation();
                                StartJob(jobOperation, job, "d122719c-a35b-4e49-9410-04a05b7d9c97", ExecutionType.Automatically);
                                return jobOperation;
                            },
                            (_, existingOp) =>
                            {
                                if (existingOp.IsRunning)
                                    return existingOp;

                                // Gives the idle operation a new token source before it is reused,
                                // so a cancellation from an earlier Stop doesn't end the new run.
                                existingOp.ResetTokenSource();
                                StartJob(existingOp, job, "d122719c-a35b-4e49-9410-04a05b7d9c97", ExecutionType.Automatically);
                                return existingOp;
                            });
                    }
                }
                catch (OperationCanceledException)
                {
                    // Only cancellation leaves the loop. Any other exception is logged, and
                    // polling resumes after the next delay.
                    break;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.Message);
                    Logger.Log(LogType.Error, ex.Message, "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }

            // Cancels and disposes each stored operation. Exceptions from either call are
            // swallowed so that one failing operation doesn't stop the others being cleaned up.
            foreach (var op in _jobOperations)
            {
                try
                {
                    op.Value.Cancel();
                    op.Value.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs one job on the thread pool using the operation's token. If EnsureTokenSource leaves
        /// no token source, the job is not started and nothing is reported. Cancellation and other
        /// exceptions from ExecuteEachJob are caught inside the task, so they never reach the
        /// caller.
        /// </summary>
        private void StartJob(JobOperation op, GetJobExecuteDto job, string stateStartJob, ExecutionType executionType)
        {
            op.EnsureTokenSource();

            if (op.CancellationTokenSource == null) return;

            var cancellationToken = op.CancellationTokenSource.Token;

            // CancellationToken.None makes sure the task always starts. Cancellation is seen only
            // inside ExecuteEachJob through the job's own token.
            var task = Task.Run(async () =>
            {
                try
                {
                    await ExecuteEachJob(job, stateStartJob, cancellationToken, executionType).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Unhandled exception in job {JobId}", job.JobId);
                }
            }, CancellationToken.None);

            // The operation holds the task, and the continuation below clears its running state.
            op.SetRunningTask(task);

            task.ContinueWith(
                t =>
                {
                    if (t.IsFaulted && t.Exception != null)
                        _logger.LogError(t.Exception, "Job {JobId} finished with error", job.JobId);
                    // Runs whether the job completed, was cancelled or failed. This makes the job
                    // eligible again for the next poll or a Start request.
                    op.MarkAsStopped();
                },
                TaskScheduler.Default);
        }

        /// <summary>
        /// Serves one client at a time, with one command line per connection and one reply line.
        /// After each reply the pipe is disposed and a new server instance waits for the next
        /// client. The loop ends only on cancellation or on an exception that is not an
        /// IOException.
        /// </summary>
        private async Task ListenForControlRequestsAsync(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                    // Created anew each iteration. The limit of one server instance means a second
                    // client can't connect while this one is being served.
                    using var pipeServer = new NamedPipeServerStream(
                        "ExecuteJobsWorkerPipe",
                        PipeDirection.InOut,
                        1,
                        PipeTransmissionMode.Byte,
                        PipeOptions.Asynchronous);

                    // Cancellation here throws OperationCanceledException, which the outer catch
                    // turns into a quiet end of the listener.
                    await pipeServer.WaitForConnectionAsync(cancellationToken);

                    using var reader = new StreamReader(pipeServer);
                    using var writer = new StreamWriter(pipeServer);

                    // A command has the form Action:JobId. For example, "Stop:42" splits into
                    // "Stop" and "42", giving action Stop and job 42. "Stop", "Stop:4:2" and
                    // "Stop:x" are answered with InvalidRequest. If the client closes without
                    // sending a line, command is null and no reply is sent.
                    var command = await reader.ReadLineAsync();
                    if (command != null)
                    {
                        var parts = command.Split(':');
                        if (parts.Length != 2 || !int.TryParse(parts[1], out var jobId))
                        {
                            await writer.WriteLineAsync("InvalidRequest");
                            continue;
                        }

                        var action = parts[0];
                        // An unknown job id gets an empty operation, so Status answers
                        // JobNotRunning and Start creates a slot for the job.
                        var op = _jobOperations.GetOrAdd(jobId, _ => new JobOperation());

                        // The action must match an ExecuteJobRequest name such as Start, Stop or
                        // Status.
                        if (!Enum.TryParse<ExecuteJobRequest>(action, out var request))
                        {
                            await writer.WriteLineAsync("InvalidRequest");
                            continue;
                        }

                        switch (request)
                        {
                            case ExecuteJobRequest.Stop:
                                // Stop only requests cancellation, so JobStopped is sent before
                                // the job has actually ended. IsRunning stays set until the
                                // StartJob continuation marks the operation stopped.
                                if (op.IsRunning == true)
                                {
                                    _logger.LogInformation($"Stop request received for Job {jobId}.");
                                    op.Cancel();
                                    await writer.WriteLineAsync("JobStopped");
                                }
                                else
                                    await writer.WriteLineAsync("JobNotRunning");
                                break;

                            case ExecuteJobRequest.Start:
                                _logger.LogInformation($"Start request received for Job {jobId}.");
                                if (op.IsRunning != true)
                                {
                                    // A manual start reloads the job from the repository and
                                    // passes a different state label and execution type from the
                                    // ones used by automatic polling.
                                    var job = await _jobRepository.GetJobExecuteAsync(jobId);
                                    StartJob(op, job, "055b607c-bed4-4ef4-8528-9a3bf8645846", ExecutionType.Manually);
                                    await writer.WriteLineAsync("JobStarted");
                                }
                                else
                                    await writer.WriteLineAsync("JobAlreadyRunning");
                                break;

                            case ExecuteJobRequest.Status:
                                var isRunning = op.IsRunning == true ? "JobRunning" : "JobNotRunning";
                                await writer.WriteLineAsync(isRunning);
                                break;
                        }
                    }
                    }
                    catch (IOException ex)
                    {
                        // A pipe that can't be made yet is tried again after a pause.
                        _logger.LogError(ex.Message);
                        // The retry pause honours the token, so cancellation during it ends the
                        // listener through the outer catch.
                        await Task.Delay(TimeSpan.FromSeconds(1), cancellationToken);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Reaching this point ends the listener for good. Pipe control stays unavailable
                // until the service restarts, while polling continues.
                _logger.LogError(ex.Message);
            }
        }
    }
}
