/*
 * Saves a job built in a wizard dialog, either as a new job or as an update, and reports the
 * outcome through the dialog's IsSuccess and Message and the public IsSaveDone flag. The
 * constructor attaches both handlers and then shows the dialog. Adding first looks on the chosen
 * destination for a folder already named after the job and, if one exists, renames the job with a
 * timestamp suffix before saving.
 */
#region

using MideVio.Models.Destination;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Views.JobWizard;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

#endregion

namespace MideVio.Presenters;

public class JobWizardPresenter
{
	private readonly IDestinationRepository _destinationRepository;
	private readonly IJobModel _jobModel;
	private readonly IJobRepository _jobRepository;
	private readonly IJobWizardView _jobWizardView;

	public JobWizardPresenter(IJobRepository jobRepository, IJobWizardView jobWizardView,
		IJobModel jobModel, IDestinationRepository destinationRepository)
	{
		_jobRepository = jobRepository;
		_jobWizardView = jobWizardView;
		_jobModel = jobModel;
		_destinationRepository = destinationRepository;
		_jobWizardView.AddJob += AddJob;
		_jobWizardView.UpdateJob += UpdateJob;

		_jobWizardView.ShowDialog();
	}

	/// <summary>
	/// Set from the result of each save that completes; a save that throws before returning leaves
	/// the previous value.
	/// </summary>
	public bool IsSaveDone { get; set; }

	/// <summary>
	/// The flag passed to UpdateAsync is whether the job has a parent job id.
	/// GetAwaiter().GetResult() rethrows the task's own exception without wrapping it, so the catch
	/// blocks below see PbException directly.
	/// </summary>
	private void UpdateJob(object? sender, EventArgs e)
	{
		try
		{
			// Cleared before the save so that a failed or thrown save leaves IsSuccess false.
			_jobWizardView.IsSuccess = false;
			Task.Run(async () =>
			{
				var result = await _jobRepository.UpdateAsync(_jobWizardView.JobDto,
					_jobWizardView.JobDto.ParentJobId.HasValue);
				IsSaveDone = result;
				if (IsSaveDone)
				{
					_jobWizardView.IsSuccess = true;
					_jobWizardView.Message = "Job updated successfully!";
				}
			}).GetAwaiter().GetResult();
		}
		catch (PbException ex)
		{
			_jobWizardView.Message = ex.Message;
			Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
				"697c14af-22f8-42d1-8e3e-65e26df90687");
		}
		catch (Exception ex)
		{
			_jobWizardView.Message = ex.Message;
			Logger.Log(LogType.Error,
				$"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
				"697c14af-22f8-42d1-8e3e-65e26df90687");
		}
	}

	/// <summary>
	/// Loads the destination by DestinationId, using an empty string when none is set, and builds a
	/// transfer client from its settings to look for the job's folder.
	/// </summary>
	private void AddJob(object? sender, EventArgs e)
	{
		try
		{
			_jobWizardView.IsSuccess = false;
			Task.Run(async () =>
			{
				var destinationAll = await _destinationRepository.GetByValueAsync(_jobWizardView.JobDto.DestinationId ?? string.Empty);
				var fileTransfer = FileTransfer.FileTransferMethod(new FileTransferOptions
				{
					DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), destinationAll.Type),
					Address = destinationAll.Address,
					Username = destinationAll.Username,
					Password = destinationAll.Password,
					AccessKey = destinationAll.AccessKey,
					SecretKey = destinationAll.SecretKey,
					EndpointUrl = destinationAll.Endpoint,
					AccessToken = destinationAll.AccessToken,
					RefreshToken = destinationAll.RefreshToken,
					TokenType = destinationAll.TokenType,
					Scope = destinationAll.Scope,
					ExpiresIn = destinationAll.ExpiresIn,
					KeyId = destinationAll.KeyId,
					MasterApplicationKey = destinationAll.MasterApplicationKey
				});
				if (await _jobModel.IsDirectoryExists(
					    fileTransfer,
					    destinationAll.FileStorageRootPath + "/" + _jobWizardView.JobDto.JobName))
				{
					// The suffix uses the pattern month-day-year hour-minute-second, so "Daily"
					// becomes "Daily-" followed by that timestamp.
					_jobWizardView.JobDto.JobName =
						$"{_jobWizardView.JobDto.JobName}-{DateTime.Now:MM-dd-yyyy HH-mm-ss}";
				}

				// The second argument is whether BackupTypeInc has a value; a result above zero
				// counts as saved.
				var result = await _jobRepository.AddAsync(_jobWizardView.JobDto,
					_jobWizardView.JobDto.BackupTypeInc.HasValue);
				IsSaveDone = result > 0;
				if (IsSaveDone)
				{
					_jobWizardView.IsSuccess = true;
					_jobWizardView.Message = "Job saved successfully!";
				}
			}).GetAwaiter().GetResult();
		}
		catch (PbException ex)
		{
			_jobWizardView.Message = ex.Message;
			Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
				"697c14af-22f8-42d1-8e3e-65e26df90687");
		}
		catch (Exception ex)
		{
			_jobWizardView.Message = ex.Message;
			Logger.Log(LogType.Error,
				$"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
				"697c14af-22f8-42d1-8e3e-65e26df90687");
		}
	}
}
