/*
 * Connects a job list view to job storage and to a worker reached through SendRequestPipeAsync
 * under the name ExecuteJobsWorkerPipe. The constructor wires seven view events to handlers and
 * then shows the view, so each user action arrives as an event. Handlers read inputs such as
 * SelectedJobId, JobRequest and ActivationStatusJob from the view, run the async work on the
 * thread pool, and write results back into view properties like JobList, Message, IsSuccess and
 * JobResponse. Loading the list and the checker event both refresh each job's running flag by
 * asking the worker for its status, and deleting also removes the job's folder on each linked
 * destination.
 */
#region

using MideVio.Enums;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Views.Job;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

#endregion

namespace MideVio.Presenters;

public class JobPresenter
{
	private readonly IDestinationRepository _destinationRepository;
	private readonly IJobModel _jobModel;
	private readonly IJobRepository _jobRepository;
	private readonly IJobView _jobView;

	public JobPresenter(IJobView jobView,
		IJobModel jobModel, IJobRepository jobRepository, IDestinationRepository destinationRepository)
	{
		_jobView = jobView;
		_jobModel = jobModel;
		_jobRepository = jobRepository;
		_destinationRepository = destinationRepository;
		// Handlers are attached before Show is called, so events the view raises while showing
		// already reach them.
		_jobView.LoadJobs += LoadJobs;
		_jobView.DeleteJob += DeleteJob;
		_jobView.InactiveJob += InactiveJob;
		_jobView.ShowJobActionItems += ShowJobActionItems;
		_jobView.StartJob += StartJob;
		_jobView.CheckerRunningJobs += CheckerRunningJobs;
		_jobView.LoadUpdateJob += LoadUpdateJob;

		_jobView.Show();
	}

	/// <summary>
	/// Fetches the selected job into EditJobDto for editing. The handler blocks until the pool task
	/// ends, so EditJobDto or Message is set when it returns; because the work runs on the thread
	/// pool, the inner await does not need the blocked caller's thread to resume.
	/// </summary>
	private void LoadUpdateJob(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			try
			{
				_jobView.EditJobDto = await _jobRepository.GetByValueAsync(_jobView.SelectedJobId);
			}
			catch (PbException ex)
			{
				// PbException carries Details, which goes into the log; any other exception is
				// logged with this class's name and the async method name instead, and both show
				// their message through the view.
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
			catch (Exception ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error,
					$"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
		}).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Re-checks the running state of every listed job through SetRunningJobStatus.
	/// </summary>
	private void CheckerRunningJobs(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			try
			{
				await SetRunningJobStatus();
			}
			catch (PbException ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
			catch (Exception ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error,
					$"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
		}).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Sends "request:id" built from JobRequest and SelectedJobId to the worker. Unlike the other
	/// handlers this task is not waited on, so the handler returns at once and JobResponse and
	/// IsRunningJob change later from a pool thread.
	/// </summary>
	private void StartJob(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			try
			{
				var responseSendRequest =
					await _jobModel.SendRequestPipeAsync(".", "ExecuteJobsWorkerPipe",
						$"{_jobView.JobRequest}:{_jobView.SelectedJobId}");
				// A null reply leaves the view untouched; otherwise Enum.Parse maps the reply text
				// onto ExecuteJobResponse.
				if (responseSendRequest != null)
				{
					_jobView.JobResponse =
						(ExecuteJobResponse)Enum.Parse(typeof(ExecuteJobResponse),
							responseSendRequest);

					switch (_jobView.JobResponse)
					{
						case ExecuteJobResponse.JobStarted:
							_jobView.JobList
								.First(p => p.JobId == _jobView.SelectedJobId)
								.IsRunningJob = true;
							break;
						// default(ExecuteJobResponse) is the member whose value is zero; that
						// reply clears the running flag, and any reply other than it or JobStarted
						// leaves the flag as it was.
						case default(ExecuteJobResponse):
							_jobView.JobList
								.First(p => p.JobId == _jobView.SelectedJobId)
								.IsRunningJob = false;
							break;
					}
				}
			}
			catch (PbException ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
				_jobView.IsSuccess = false;
			}
		});
	}

	/// <summary>
	/// Asks the worker about the selected job so the view can act on JobResponse. IsSuccess is
	/// cleared first and set only once a non-null reply parses, so a null reply or a PbException
	/// leaves it false.
	/// </summary>
	private void ShowJobActionItems(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			_jobView.IsSuccess = false;
			try
			{
				var responseSendRequest =
					await _jobModel.SendRequestPipeAsync(".", "ExecuteJobsWorkerPipe",
						$"{_jobView.JobRequest}:{_jobView.SelectedJobId}");
				if (responseSendRequest != null)
				{
					_jobView.JobResponse =
						(ExecuteJobResponse)Enum.Parse(typeof(ExecuteJobResponse), responseSendRequest);
					_jobView.IsSuccess = true;
				}
			}
			catch (PbException ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
		}).GetAwaiter().GetResult();
	}

	private void InactiveJob(object? sender, EventArgs e)
	{
		// Blocks like the other handlers, so the view's completion handler reads IsSuccess and
		// Message once they are set.
		Task.Run(InactiveJobAsync).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Loads the jobs tied to the selected id, sets each one's active flag and modified time, saves
	/// them one at a time, then reloads the whole list so the view shows the new flags.
	/// </summary>
	private async Task InactiveJobAsync()
	{
		try
		{
			var jobsForActivation =
				await _jobRepository.GetByValueForActivationAsync(_jobView.SelectedJobId);
			foreach (var job in jobsForActivation)
			{
				// Every status other than Inactive activates the job. The success text below says
				// "activated" only for Active.
				job.IsActive = _jobView.ActivationStatusJob != ActiveStatus.Inactive;
				// The invariant-culture pattern gives month/day/year with slashes and 24-hour
				// time, so 2:05 pm is stored as 14:05 whatever the machine's locale.
				job.DateOfLastModifiedJob = DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
				await _jobRepository.ActivationAsync(job);
				Logger.Log(LogType.Info,
					job.JobName + " job " +
					(_jobView.ActivationStatusJob == ActiveStatus.Active ? "activated" : "deactivated") +
					" successfully", "89f8292b-a677-4a66-8856-16d799f684ea");
			}

			_jobView.Message = "Job " +
			                   (_jobView.ActivationStatusJob == ActiveStatus.Active
				                   ? "activated"
				                   : "deactivated") +
			                   " successfully";
			_jobView.IsSuccess = true;
			_jobView.JobList = await _jobRepository.GetAllAsync();
		}
		catch (PbException ex)
		{
			_jobView.Message = ex.Message;
			Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
				"697c14af-22f8-42d1-8e3e-65e26df90687");
			_jobView.IsSuccess = false;
		}
	}

	/// <summary>
	/// Deletes every job returned for the selected id. For each delete that storage reports as
	/// done, it builds a transfer client per destination linked to the selected job, removes the
	/// folder named after the job under that destination's root if present, and logs the job; the
	/// list is reloaded at the end.
	/// </summary>
	private void DeleteJob(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			try
			{
				var jobsForDelete = await _jobRepository.GetByValueForDeleteAsync(_jobView.SelectedJobId);
				foreach (var job in jobsForDelete)
				{
					if (await _jobRepository.DeleteAsync(job.JobId, DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture)))
					{
						var destinations = await _destinationRepository.GetDestinationsJobAsync(_jobView.SelectedJobId);
						foreach (var destination in destinations)
						{
							// The stored Type text is parsed by name into DestinationType; for one
							// destination type the user name gets a fixed suffix, while the others
							// pass it unchanged.
							var fileTransferOptions = new FileTransferOptions
							{
								DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), destination.Type),
								Address = destination.ServerAddress,
								Username = destination.Type == "WeldetorCloud" ? destination.UserName + "_PB" : destination.UserName,
								Password = destination.Password,
								AccessKey = destination.AccessKey,
								SecretKey = destination.SecretKey,
								EndpointUrl = destination.Endpoint,
								AccessToken = destination.AccessToken,
								RefreshToken = destination.RefreshToken,
								TokenType = destination.TokenType,
								Scope = destination.Scope,
								ExpiresIn = destination.ExpiresIn,
								KeyId = destination.KeyId,
								MasterApplicationKey = destination.MasterApplicationKey
							};
							var fileTransfer = FileTransfer.FileTransferMethod(fileTransferOptions);
							// With root "/backups" and job "Daily" the folder checked is
							// "/backups/Daily".
							var remotePath = destination.FileStorageRootPath + "/" + job.JobName;

							// Checking first means a destination that lacks the folder is skipped
							// instead of being sent a delete.
							if (await _jobModel.IsDirectoryExists(fileTransfer, remotePath))
							{
								await _jobModel.DeleteFileOrDirectoryOnServerAsync(fileTransfer,
									EltaZa.Transfer.Enums.DeleteAction.DeleteDirectory, remotePath,
									CancellationToken.None);
							}
						}

						Logger.Log(LogType.Info, job.JobName + " job deleted successfully",
							"f6174147-679f-4164-9638-187c56d3bc5e");
					}
				}

				_jobView.Message = "Jobs deleted successfully";
				_jobView.IsSuccess = true;
				_jobView.JobList = await _jobRepository.GetAllAsync();
			}
			catch (PbException ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
				_jobView.IsSuccess = false;
			}
		}).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Replaces JobList with all stored jobs, then asks the worker for each one's running state;
	/// the status pass walks JobList, so it has to run after the reload.
	/// </summary>
	private void LoadJobs(object? sender, EventArgs e)
	{
		Task.Run(async () =>
		{
			try
			{
				_jobView.JobList = await _jobRepository.GetAllAsync();
				await SetRunningJobStatus();
			}
			catch (PbException ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
			catch (Exception ex)
			{
				_jobView.Message = ex.Message;
				Logger.Log(LogType.Error,
					$"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
					"697c14af-22f8-42d1-8e3e-65e26df90687");
			}
		}).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Walks an array copy of JobList and sends "Status:id" per job, for example "Status:7" for job
	/// 7. JobRunning sets the running flag, JobNotRunning clears it, and a null or other reply
	/// changes nothing; an exception for one job is ignored so the loop moves on to the next.
	/// </summary>
	private async Task SetRunningJobStatus()
	{
		foreach (var jobDto in _jobView.JobList.ToArray())
			try
			{
				var responseSendRequest =
					await _jobModel.SendRequestPipeAsync(".", "ExecuteJobsWorkerPipe",
						$"{ExecuteJobRequest.Status}:{jobDto.JobId}");
				if (responseSendRequest != null)
				{
					var jobResponse =
						(ExecuteJobResponse)Enum.Parse(typeof(ExecuteJobResponse),
							responseSendRequest);
					switch (jobResponse)
					{
						case ExecuteJobResponse.JobRunning:
							_jobView.JobList
								.First(p => p.JobId == jobDto.JobId)
								.IsRunningJob = true;
							break;
						case ExecuteJobResponse.JobNotRunning:
							_jobView.JobList
								.First(p => p.JobId == jobDto.JobId)
								.IsRunningJob = false;
							break;
					}
				}
			}
			catch (Exception)
			{
			}
	}
}
