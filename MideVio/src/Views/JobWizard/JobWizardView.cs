using System.ComponentModel;
using System.Net;
using MideVio.Enums;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.UserControls.Job;
using MideVio.Views.UserControls.Job.Database.MsSql;
using MideVio.Views.UserControls.Job.Database.MySql;
using MideVio.Views.UserControls.Job.Device;
using MideVio.Views.UserControls.Job.Docker;
using MideVio.Views.UserControls.Job.Email;
using MideVio.Views.UserControls.Job.File;
using MideVio.Views.UserControls.Job.Ippbx;
using MideVio.Views.UserControls.Job.PbAgent;
using MideVio.Views.WizardViews;
using PB_Components;
using SelbeRio.Backup.Enums;

namespace MideVio.Views.JobWizard;

/// <summary>
/// Wizard for adding or editing one backup job. The first page (UcJobFirst) names the job and
/// picks its type, and Next on it rebuilds the pages that follow for that type: the source, what
/// to back up, the policy, the schedule and the destination. Each Next reads the current page into
/// JobDto; the last page saves through AddJob or UpdateJob on a background worker.
/// </summary>
public class JobWizardView : BaseWizardView, IJobWizardView
{
    #region Properties

    private BackgroundWorker _bwAddJob;
    private BackgroundWorker _bwUpdateJob;
    private readonly ActionWizardType _actionWizardType;

    private const string TitleSelectSource = "Select Source";
    private const string DescSelectSource = "Select the source of the backup";
    private const string TitleSelectDirectory = "Select Directory";
    private const string DescSelectDirectory = "Select the folders to back up";
    private const string TitleFileType = "File Type";
    private const string DescFileType = "Select the file types to back up or to skip";
    private const string TitleSelectDatabase = "Select Database";
    private const string DescSelectDatabase = "Select the databases to back up and the policy of the backup";
    private const string TitleSelectDockerItem = "Select Docker Items";
    private const string DescSelectDockerItem = "Select the images, volumes and swarm items to back up";
    private const string TitlePolicy = "Policy";
    private const string DescPolicy = "Backup policy";
    private const string TitleScheduling = "Scheduling";
    private const string DescScheduling = "When the backup runs and how long it is kept";
    private const string TitleSelectDestination = "Select Destination";
    private const string DescSelectDestination = "Select the destination of the backup";

    private IContainer components = null;

    /// <summary>
    /// Message and IsSuccess are set by the presenter's save handler and read in SaveCompleted.
    /// </summary>
    public string Message { get; set; }

    public bool IsSuccess { get; set; }

    public JobDto JobDto { get; set; }

    #endregion

    #region Event Handling

    public event EventHandler AddJob;
    public event EventHandler UpdateJob;

    #endregion

    /// <summary>
    /// Starts an empty add wizard with a new JobDto.
    /// </summary>
    public JobWizardView(List<WizardPagePb> pages, string textButtonInFinishStep)
    {
        JobDto = new JobDto();
        _actionWizardType = ActionWizardType.Add;
        AllInitialize(pages, textButtonInFinishStep);
    }

    /// <summary>
    /// Opens the given job for editing: the name is prefilled and the type is locked.
    /// </summary>
    public JobWizardView(List<WizardPagePb> pages, string textButtonInFinishStep, JobDto jobDto)
    {
        JobDto = jobDto;
        _actionWizardType = ActionWizardType.Edit;
        AllInitialize(pages, textButtonInFinishStep);

        if (WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0] is UcJobFirst first)
        {
            first.txtJobName.Text = JobDto.JobName;
            foreach (Control control in first.sidePanelType.Controls)
            {
                if (control is RadioButtonPb radioButton)
                    radioButton.Checked = radioButton.Name == "rb" + JobDto.SourceType;
            }

            first.sidePanelType.Enabled = false;
        }
    }

    private void AllInitialize(List<WizardPagePb> pages, string textButtonInFinishStep)
    {
        _bwAddJob = new BackgroundWorker();
        _bwUpdateJob = new BackgroundWorker();
        Pages = pages;
        TextButtonInFinishStep = textButtonInFinishStep;
        InitializeComponent();
        InitializeWizard();
        InitializeEventHandlers();
    }

    /// <summary>
    /// Validates the page first and stays on it if validation set ErrorMessage. On the last page it
    /// starts the save instead of moving on; the save completion handler then closes the wizard.
    /// </summary>
    protected override void Next()
    {
        var currentPage = WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0];
        ValidationPages(currentPage);
        if (ErrorMessage != null) return;

        if (WizardControl.SelectedPageIndex == Pages.Count - 1)
        {
            // Next is disabled so that the save cannot be started twice while the worker runs.
            NextButton.Enabled = false;
            if (_actionWizardType == ActionWizardType.Edit)
                _bwUpdateJob.RunWorkerAsync();
            else
                _bwAddJob.RunWorkerAsync();
        }
        else
        {
            base.Next();
            PreparePage(WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0]);
        }
    }

    protected override void Back()
    {
        ErrorMessage = null;
        base.Back();
    }

    /// <summary>
    /// Reads the current page into JobDto and sets ErrorMessage to the first validation failure, or
    /// leaves it null. The first page rebuilds every page after it.
    /// </summary>
    private void ValidationPages(Control control)
    {
        ErrorMessage = null;
        switch (control)
        {
            case UcJobFirst first:
            {
                JobDto.JobName = first.txtJobName.Text.Trim();
                if (JobDto.JobName == string.Empty)
                {
                    ErrorMessage = "Job name is required";
                    return;
                }

                var sourceType = GetSourceType(first);
                if (sourceType == null)
                {
                    ErrorMessage = "Select the type of the backup";
                    return;
                }

                // The pages after page 0 are dropped and built again for the chosen type, from the
                // end so that the indices still to be removed stay valid.
                for (var i = WizardControl.Pages.Count - 1; i > 0; i--)
                {
                    WizardControl.Pages.Remove(WizardControl.Pages[i]);
                    Pages.RemoveAt(i);
                }

                JobDto.SourceType = sourceType.ToString();
                AddPages(sourceType.Value);
                break;
            }

            case UcJobSelectSource ucJobSelectSource:
                if (ucJobSelectSource.SelectedSource.SourceId == 0)
                {
                    ErrorMessage = "Select a source";
                    return;
                }

                JobDto.SourceId = ucJobSelectSource.SelectedSource.SourceId;
                break;

            case UcFileSelectDirectory ucFileSelectDirectory:
                JobDto.FoldersOfSource = ucFileSelectDirectory.GetAllCheckedNodeValues();
                if (string.IsNullOrEmpty(JobDto.FoldersOfSource))
                    ErrorMessage = "Select at least one folder";
                break;

            case UcFileNetworkSelectDirectory ucFileNetworkSelectDirectory:
                JobDto.FoldersOfSource = ucFileNetworkSelectDirectory.GetAllCheckedNodeValues();
                if (string.IsNullOrEmpty(JobDto.FoldersOfSource))
                    ErrorMessage = "Select at least one folder";
                break;

            case UcPbAgentSelectDirectory ucPbAgentSelectDirectory:
                JobDto.FoldersOfSource = ucPbAgentSelectDirectory.GetAllCheckedNodeValues();
                if (string.IsNullOrEmpty(JobDto.FoldersOfSource))
                    ErrorMessage = "Select at least one folder";
                break;

            case UcEmailSelectDirectory ucEmailSelectDirectory:
                JobDto.FoldersOfSource = ucEmailSelectDirectory.GetAllCheckedNodeValues();
                if (string.IsNullOrEmpty(JobDto.FoldersOfSource))
                    ErrorMessage = "Select at least one folder";
                break;

            case UcInsertFileType ucInsertFileType:
                JobDto.FileTypes = ucInsertFileType.txtInsertFileType.Text.Trim();
                JobDto.IsDoNotFileTypes = ucInsertFileType.rbDontBackupFilesOfSpecifiedBelow.Checked;
                break;

            case UcJobPolicy ucJobPolicy:
                JobDto.RetryAttempt = ucJobPolicy.chbRetryAttempts.Checked ? (byte)ucJobPolicy.npRetryAttempts.Value : (byte)0;
                JobDto.IsVerifying = ucJobPolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucJobPolicy.chbEncryption.Checked;
                JobDto.SkipFolders = ucJobPolicy.txtSkipFolders.Text.Trim();
                JobDto.StateFileFromFolder = ucJobPolicy.rbAllDirectoryInSelectedSource.Checked
                    ? (int)StateFileFromFolder.AllDirectories
                    : (int)StateFileFromFolder.TopDirectoryOnly;
                // The size limit is entered in megabytes; the backup compares it with file lengths
                // in bytes.
                JobDto.DoNotFileBackupLargerThan = ucJobPolicy.chbDontBackupFilesLargerThan.Checked
                    ? (long)ucJobPolicy.npMegabyte.Value * 1024 * 1024
                    : null;
                JobDto.FileBackupObjectsModifiedDays = ucJobPolicy.chbBackupObjectsModified.Checked
                    ? (short)ucJobPolicy.npDaysAgo.Value
                    : null;
                JobDto.FileBackupObjectsModifiedSince = ucJobPolicy.chbBackupObjectsModifiedSince.Checked
                    ? ucJobPolicy.dpBackupObjectsModifiedSince.Value.ToString("yyyy-MM-dd")
                    : null;
                JobDto.FileBackupObjectsModifiedTime = ucJobPolicy.chbBackupObjectsModifiedSince.Checked
                    ? ucJobPolicy.tpBackupObjectsModifiedSince.Value.ToString("HH:mm")
                    : null;
                JobDto.DoNotBackupSystemAndHiddenFiles = ucJobPolicy.chbBackupSystemHiddenFile.Checked;
                break;

            case UcMsSqlDatabasePolicy ucMsSqlDatabasePolicy:
                JobDto.SqlDatabasesName = ucMsSqlDatabasePolicy.GetListOfSelectedDatabases();
                if (string.IsNullOrEmpty(JobDto.SqlDatabasesName))
                {
                    ErrorMessage = "Select at least one database";
                    return;
                }

                JobDto.RetryAttempt = ucMsSqlDatabasePolicy.chbRetryAttempts.Checked ? (byte)ucMsSqlDatabasePolicy.npRetryAttempts1.Value : (byte)0;
                JobDto.IsVerifying = ucMsSqlDatabasePolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucMsSqlDatabasePolicy.chbEncryption.Checked;
                JobDto.IsCompressSql = ucMsSqlDatabasePolicy.chbCompress.Checked;
                break;

            case UcMySqlDatabasePolicy ucMySqlDatabasePolicy:
                JobDto.SqlDatabasesName = ucMySqlDatabasePolicy.GetListOfSelectedDatabases();
                if (string.IsNullOrEmpty(JobDto.SqlDatabasesName))
                {
                    ErrorMessage = "Select at least one database";
                    return;
                }

                JobDto.RetryAttempt = ucMySqlDatabasePolicy.chbRetryAttempts.Checked ? (byte)ucMySqlDatabasePolicy.npRetryAttempts1.Value : (byte)0;
                JobDto.IsVerifying = ucMySqlDatabasePolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucMySqlDatabasePolicy.chbEncryption.Checked;
                break;

            case UcDevicePolicy ucDevicePolicy:
                JobDto.RetryAttempt = ucDevicePolicy.chbRetryAttempts.Checked ? (byte)ucDevicePolicy.npRetryAttempts1.Value : (byte)0;
                JobDto.IsVerifying = ucDevicePolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucDevicePolicy.chbEncryption.Checked;
                break;

            case UcDockerPolicy ucDockerPolicy:
                JobDto.RetryAttempt = ucDockerPolicy.chbRetryAttempts.Checked ? (byte)ucDockerPolicy.npRetryAttempts1.Value : (byte)0;
                JobDto.IsVerifying = ucDockerPolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucDockerPolicy.chbEncryption.Checked;
                break;

            case UcEmailPolicy ucEmailPolicy:
                JobDto.RetryAttempt = ucEmailPolicy.chbRetryAttempts.Checked ? (byte)ucEmailPolicy.npRetryAttempts1.Value : (byte)0;
                JobDto.IsVerifying = ucEmailPolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucEmailPolicy.chbEncryption.Checked;
                break;

            case UcIppbxPolicy ucIppbxPolicy:
                JobDto.RetryAttempt = ucIppbxPolicy.chbRetryAttempts.Checked ? (byte)ucIppbxPolicy.npRetryAttempts.Value : (byte)0;
                JobDto.IsVerifying = ucIppbxPolicy.chbIsVerifying.Checked;
                JobDto.IsEncryption = ucIppbxPolicy.chbEncryption.Checked;
                JobDto.ConfigurationBackup = ucIppbxPolicy.chbConfiguration.Checked;
                JobDto.FaxBackup = ucIppbxPolicy.chbFax.Checked;
                JobDto.EmailBackup = ucIppbxPolicy.chbEmail.Checked;
                JobDto.VoicemailBackup = ucIppbxPolicy.chbVoicemail.Checked;
                JobDto.MonitorBackup = ucIppbxPolicy.chbMonitor.Checked;
                break;

            case UcDockerBackupItem ucDockerBackupItem:
                JobDto.ImageOfDocker = ucDockerBackupItem.ReturnSelectItemImage();
                JobDto.VolumeOfDocker = ucDockerBackupItem.ReturnSelectItemVolume();
                JobDto.IsBackupDockerDaemon = ucDockerBackupItem.chbDaemonFile.Checked;
                JobDto.IsBackupDockerService = ucDockerBackupItem.chbService.Checked;
                JobDto.IsBackupDockerSecret = ucDockerBackupItem.chbSecret.Checked;
                JobDto.IsBackupDockerNode = ucDockerBackupItem.chbNode.Checked;
                JobDto.IsBackupDockerInspectSwarm = ucDockerBackupItem.chbInspectSwarm.Checked;
                JobDto.IsBackupDockerNetwork = ucDockerBackupItem.chbNetwork.Checked;
                JobDto.IsBackupDockerConfig = ucDockerBackupItem.chbConfig.Checked;
                break;

            case UcJobScheduling ucJobScheduling:
                ReadFullScheduling(ucJobScheduling.ucJobBaseSchedulingFull, ucJobScheduling.DaysOfWeekFull(),
                    ucJobScheduling.tpTimeOfJobsExecutions, ucJobScheduling.rbKeepForDay, ucJobScheduling.npKeepFor1);
                if (ucJobScheduling.chbIncremental.Checked)
                    ReadIncrementalScheduling(ucJobScheduling.ucJobBaseSchedulingInc, ucJobScheduling.DaysOfWeekIncremental(),
                        ucJobScheduling.tpTimeOfJobsExecutionsInc, ucJobScheduling.rbKeepForDayInc, ucJobScheduling.npKeepForInc1);
                else
                    ClearIncrementalScheduling();
                break;

            case UcEmailJobScheduling ucEmailJobScheduling:
                ReadFullScheduling(ucEmailJobScheduling.ucJobBaseSchedulingFull, ucEmailJobScheduling.DaysOfWeekFull(),
                    ucEmailJobScheduling.tpTimeOfJobsExecutions, ucEmailJobScheduling.rbKeepForDay, ucEmailJobScheduling.npKeepFor1);
                if (ucEmailJobScheduling.chbIncremental.Checked)
                    ReadIncrementalScheduling(ucEmailJobScheduling.ucJobBaseSchedulingInc, ucEmailJobScheduling.DaysOfWeekIncremental(),
                        ucEmailJobScheduling.tpTimeOfJobsExecutionsInc, ucEmailJobScheduling.rbKeepForDayInc, ucEmailJobScheduling.npKeepForInc1);
                else
                    ClearIncrementalScheduling();
                break;

            case UcIppbxScheduling ucIppbxScheduling:
                ReadFullScheduling(ucIppbxScheduling.ucJobBaseSchedulingFull, ucIppbxScheduling.DaysOfWeekFull(),
                    ucIppbxScheduling.tpTimeOfJobsExecutions, ucIppbxScheduling.rbKeepForDay, ucIppbxScheduling.npKeepFor);
                if (ucIppbxScheduling.chbIncremental.Checked)
                    ReadIncrementalScheduling(ucIppbxScheduling.ucJobBaseSchedulingInc, ucIppbxScheduling.DaysOfWeekIncremental(),
                        ucIppbxScheduling.tpTimeOfJobsExecutionsInc, ucIppbxScheduling.rbKeepForDayInc, ucIppbxScheduling.npKeepForInc);
                else
                    ClearIncrementalScheduling();
                break;

            case UcMsSqlDatabaseScheduling ucMsSqlDatabaseScheduling:
                ReadFullScheduling(ucMsSqlDatabaseScheduling.ucJobBaseScheduling1, ucMsSqlDatabaseScheduling.DaysOfWeek(),
                    ucMsSqlDatabaseScheduling.tpTimeOfJobsExecutions, ucMsSqlDatabaseScheduling.rbKeepForDay, ucMsSqlDatabaseScheduling.npKeepFor1);
                JobDto.BackupType = ucMsSqlDatabaseScheduling.rbDifferential.Checked ? (int)BackupType.Differential : (int)BackupType.Full;
                ClearIncrementalScheduling();
                break;

            case UcMySqlDatabaseScheduling ucMySqlDatabaseScheduling:
                ReadFullScheduling(ucMySqlDatabaseScheduling.ucJobBaseScheduling1, ucMySqlDatabaseScheduling.DaysOfWeek(),
                    ucMySqlDatabaseScheduling.tpTimeOfJobsExecutions, ucMySqlDatabaseScheduling.rbKeepForDay, ucMySqlDatabaseScheduling.npKeepFor1);
                ClearIncrementalScheduling();
                break;

            case UcDeviceScheduling ucDeviceScheduling:
                ReadFullScheduling(ucDeviceScheduling.ucJobBaseScheduling1, ucDeviceScheduling.DaysOfWeek(),
                    ucDeviceScheduling.tpTimeOfJobsExecutions, ucDeviceScheduling.rbKeepForDay, ucDeviceScheduling.npKeepFor1);
                ClearIncrementalScheduling();
                break;

            case UcDockerScheduling ucDockerScheduling:
                ReadFullScheduling(ucDockerScheduling.ucJobBaseScheduling1, ucDockerScheduling.DaysOfWeek(),
                    ucDockerScheduling.tpTimeOfJobsExecutions, ucDockerScheduling.rbKeepForDay, ucDockerScheduling.npKeepFor1);
                ClearIncrementalScheduling();
                break;

            case UcJobSelectDestination ucJobSelectDestination:
                if (string.IsNullOrEmpty(ucJobSelectDestination.SelectedDestinationId))
                {
                    ErrorMessage = "Select a destination";
                    return;
                }

                JobDto.DestinationId = ucJobSelectDestination.SelectedDestinationId;
                break;
        }
    }

    /// <summary>
    /// The type is the name of the checked radio button on the first page, without its "rb"
    /// prefix; the names follow the SourceType members.
    /// </summary>
    private static SourceType? GetSourceType(UcJobFirst first)
    {
        foreach (Control control in first.sidePanelType.Controls)
        {
            if (control is RadioButtonPb { Checked: true } radioButton &&
                Enum.TryParse(radioButton.Name.Substring(2), out SourceType sourceType))
                return sourceType;
        }

        return null;
    }

    /// <summary>
    /// Appends the pages of the given job type after the first page. Every type starts with the
    /// source and ends with the destination.
    /// </summary>
    private void AddPages(SourceType sourceType)
    {
        var edit = _actionWizardType == ActionWizardType.Edit;
        var baseCommonModel = new BaseCommonModel();
        var jobModel = new JobModel(new BaseTransferModel(), new BaseCryptoModel(), baseCommonModel);
        var sourceRepository = new SourceRepository();
        var settingRepository = new SettingRepository();

        AddPageToWizardControl(TitleSelectSource, DescSelectSource,
            new UcJobSelectSource(sourceRepository, jobModel, sourceType, edit ? JobDto.SourceId : null) { Dock = DockStyle.Fill });

        switch (sourceType)
        {
            case SourceType.File:
            case SourceType.NetworkFileShare:
            case SourceType.PbAgent:
            {
                Control selectDirectory = sourceType switch
                {
                    SourceType.File => new UcFileSelectDirectory(),
                    SourceType.NetworkFileShare => new UcFileNetworkSelectDirectory(),
                    _ => new UcPbAgentSelectDirectory(jobModel)
                };
                selectDirectory.Dock = DockStyle.Fill;
                AddPageToWizardControl(TitleSelectDirectory, DescSelectDirectory, selectDirectory);

                var ucInsertFileType = new UcInsertFileType(new ExtensionRepository()) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleFileType, DescFileType, ucInsertFileType);

                var ucJobPolicy = new UcJobPolicy(settingRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitlePolicy, DescPolicy, ucJobPolicy);

                var ucJobScheduling = new UcJobScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucJobScheduling);

                if (edit)
                {
                    ucInsertFileType.txtInsertFileType.Text = JobDto.FileTypes ?? string.Empty;
                    ucInsertFileType.rbDontBackupFilesOfSpecifiedBelow.Checked = JobDto.IsDoNotFileTypes;
                    ucInsertFileType.rbBackupFilesOfSpecifiedBelow.Checked = !JobDto.IsDoNotFileTypes;
                    ucJobPolicy.chbRetryAttempts.Checked = JobDto.RetryAttempt > 0;
                    if (JobDto.RetryAttempt > 0) ucJobPolicy.npRetryAttempts.Value = JobDto.RetryAttempt;
                    ucJobPolicy.chbIsVerifying.Checked = JobDto.IsVerifying;
                    ucJobPolicy.chbEncryption.Checked = JobDto.IsEncryption;
                    ucJobPolicy.txtSkipFolders.Text = JobDto.SkipFolders ?? string.Empty;
                    ucJobPolicy.rbAllDirectoryInSelectedSource.Checked = JobDto.StateFileFromFolder == (int)StateFileFromFolder.AllDirectories;
                    ucJobPolicy.chbDontBackupFilesLargerThan.Checked = JobDto.DoNotFileBackupLargerThan.HasValue;
                    if (JobDto.DoNotFileBackupLargerThan.HasValue) ucJobPolicy.npMegabyte.Value = JobDto.DoNotFileBackupLargerThan.Value / 1024 / 1024;
                    ucJobPolicy.chbBackupObjectsModified.Checked = JobDto.FileBackupObjectsModifiedDays.HasValue;
                    if (JobDto.FileBackupObjectsModifiedDays.HasValue) ucJobPolicy.npDaysAgo.Value = JobDto.FileBackupObjectsModifiedDays.Value;
                    ucJobPolicy.chbBackupObjectsModifiedSince.Checked = JobDto.FileBackupObjectsModifiedSince != null;
                    if (DateTime.TryParse(JobDto.FileBackupObjectsModifiedSince + " " + JobDto.FileBackupObjectsModifiedTime, out var since))
                        ucJobPolicy.dpBackupObjectsModifiedSince.Value = ucJobPolicy.tpBackupObjectsModifiedSince.Value = since;
                    ucJobPolicy.chbBackupSystemHiddenFile.Checked = JobDto.DoNotBackupSystemAndHiddenFiles;
                    SetFullScheduling(ucJobScheduling.ucJobBaseSchedulingFull, ucJobScheduling.SetDaysOfWeekFull,
                        ucJobScheduling.tpTimeOfJobsExecutions, ucJobScheduling.rbKeepForDay, ucJobScheduling.rbKeepForWeek, ucJobScheduling.npKeepFor1);
                    if (JobDto.ParentJobId.HasValue)
                    {
                        ucJobScheduling.chbIncremental.Checked = true;
                        SetIncrementalScheduling(ucJobScheduling.ucJobBaseSchedulingInc, ucJobScheduling.SetDaysOfWeekInc,
                            ucJobScheduling.tpTimeOfJobsExecutionsInc, ucJobScheduling.rbKeepForDayInc, ucJobScheduling.rbKeepForWeekInc, ucJobScheduling.npKeepForInc1);
                    }
                }

                break;
            }

            case SourceType.MsSqlDatabase:
            {
                var ucPolicy = new UcMsSqlDatabasePolicy(settingRepository, jobModel, sourceRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleSelectDatabase, DescSelectDatabase, ucPolicy);
                var ucScheduling = new UcMsSqlDatabaseScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts1, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    ucPolicy.chbCompress.Checked = JobDto.IsCompressSql == true;
                    SetFullScheduling(ucScheduling.ucJobBaseScheduling1, ucScheduling.SetDaysOfWeek,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor1);
                    ucScheduling.rbDifferential.Checked = JobDto.BackupType == (int)BackupType.Differential;
                    ucScheduling.rbFull.Checked = JobDto.BackupType != (int)BackupType.Differential;
                }

                break;
            }

            case SourceType.MySqlDatabase:
            {
                var ucPolicy = new UcMySqlDatabasePolicy(settingRepository, jobModel, sourceRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleSelectDatabase, DescSelectDatabase, ucPolicy);
                var ucScheduling = new UcMySqlDatabaseScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts1, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    SetFullScheduling(ucScheduling.ucJobBaseScheduling1, ucScheduling.SetDaysOfWeek,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor1);
                }

                break;
            }

            case SourceType.Device:
            {
                var ucPolicy = new UcDevicePolicy(settingRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitlePolicy, DescPolicy, ucPolicy);
                var ucScheduling = new UcDeviceScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts1, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    SetFullScheduling(ucScheduling.ucJobBaseScheduling1, ucScheduling.SetDaysOfWeek,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor1);
                }

                break;
            }

            case SourceType.Ippbx:
            {
                var ucPolicy = new UcIppbxPolicy(settingRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitlePolicy, DescPolicy, ucPolicy);
                var ucScheduling = new UcIppbxScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    ucPolicy.chbConfiguration.Checked = JobDto.ConfigurationBackup == true;
                    ucPolicy.chbFax.Checked = JobDto.FaxBackup == true;
                    ucPolicy.chbEmail.Checked = JobDto.EmailBackup == true;
                    ucPolicy.chbVoicemail.Checked = JobDto.VoicemailBackup == true;
                    ucPolicy.chbMonitor.Checked = JobDto.MonitorBackup == true;
                    SetFullScheduling(ucScheduling.ucJobBaseSchedulingFull, ucScheduling.SetDaysOfWeekFull,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor);
                    if (JobDto.ParentJobId.HasValue)
                    {
                        ucScheduling.chbIncremental.Checked = true;
                        SetIncrementalScheduling(ucScheduling.ucJobBaseSchedulingInc, ucScheduling.SetDaysOfWeekInc,
                            ucScheduling.tpTimeOfJobsExecutionsInc, ucScheduling.rbKeepForDayInc, ucScheduling.rbKeepForWeekInc, ucScheduling.npKeepForInc);
                    }
                }

                break;
            }

            case SourceType.Email:
            {
                var ucSelectDirectory = new UcEmailSelectDirectory(sourceRepository, jobModel) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleSelectDirectory, DescSelectDirectory, ucSelectDirectory);
                var ucPolicy = new UcEmailPolicy(settingRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitlePolicy, DescPolicy, ucPolicy);
                var ucScheduling = new UcEmailJobScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts1, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    SetFullScheduling(ucScheduling.ucJobBaseSchedulingFull, ucScheduling.SetDaysOfWeekFull,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor1);
                    if (JobDto.ParentJobId.HasValue)
                    {
                        ucScheduling.chbIncremental.Checked = true;
                        SetIncrementalScheduling(ucScheduling.ucJobBaseSchedulingInc, ucScheduling.SetDaysOfWeekInc,
                            ucScheduling.tpTimeOfJobsExecutionsInc, ucScheduling.rbKeepForDayInc, ucScheduling.rbKeepForWeekInc, ucScheduling.npKeepForInc1);
                    }
                }

                break;
            }

            case SourceType.Docker:
            {
                var ucBackupItem = new UcDockerBackupItem(jobModel, sourceRepository) { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleSelectDockerItem, DescSelectDockerItem, ucBackupItem);
                var ucPolicy = new UcDockerPolicy { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitlePolicy, DescPolicy, ucPolicy);
                var ucScheduling = new UcDockerScheduling { Dock = DockStyle.Fill };
                AddPageToWizardControl(TitleScheduling, DescScheduling, ucScheduling);
                if (edit)
                {
                    ucBackupItem.chbDaemonFile.Checked = JobDto.IsBackupDockerDaemon;
                    ucBackupItem.chbService.Checked = JobDto.IsBackupDockerService;
                    ucBackupItem.chbSecret.Checked = JobDto.IsBackupDockerSecret;
                    ucBackupItem.chbNode.Checked = JobDto.IsBackupDockerNode;
                    ucBackupItem.chbInspectSwarm.Checked = JobDto.IsBackupDockerInspectSwarm;
                    ucBackupItem.chbNetwork.Checked = JobDto.IsBackupDockerNetwork;
                    ucBackupItem.chbConfig.Checked = JobDto.IsBackupDockerConfig;
                    SetPolicy(ucPolicy.chbRetryAttempts, ucPolicy.npRetryAttempts1, ucPolicy.chbIsVerifying, ucPolicy.chbEncryption);
                    SetFullScheduling(ucScheduling.ucJobBaseScheduling1, ucScheduling.SetDaysOfWeek,
                        ucScheduling.tpTimeOfJobsExecutions, ucScheduling.rbKeepForDay, ucScheduling.rbKeepForWeek, ucScheduling.npKeepFor1);
                }

                break;
            }
        }

        AddPageToWizardControl(TitleSelectDestination, DescSelectDestination,
            new UcJobSelectDestination(new DestinationRepository(), baseCommonModel, edit ? JobDto.DestinationId : null) { Dock = DockStyle.Fill });
    }

    /// <summary>
    /// Runs when a page is entered: the pages that list what to back up need the source chosen on
    /// the source page, so they are loaded only now. In edit mode the stored selection is checked.
    /// </summary>
    private async void PreparePage(Control control)
    {
        var selected = _actionWizardType == ActionWizardType.Edit ? JobDto.FoldersOfSource : null;
        try
        {
            switch (control)
            {
                case UcFileSelectDirectory ucFileSelectDirectory:
                    ucFileSelectDirectory.InitializeTreeView(selected);
                    break;
                case UcFileNetworkSelectDirectory ucFileNetworkSelectDirectory:
                {
                    var source = await new SourceRepository().GetByValueAsync(JobDto.SourceId.GetValueOrDefault());
                    ucFileNetworkSelectDirectory.InitializeTreeView(source.Address,
                        new NetworkCredential(source.Username, await source.GetPassword()), selected);
                    break;
                }
                case UcPbAgentSelectDirectory ucPbAgentSelectDirectory:
                {
                    var source = await new SourceRepository().GetByValueAsync(JobDto.SourceId.GetValueOrDefault());
                    await ucPbAgentSelectDirectory.InitializeTreeView(source.Address, selected);
                    break;
                }
                case UcEmailSelectDirectory ucEmailSelectDirectory:
                    ucEmailSelectDirectory.ListEmail(JobDto.SourceId, selected);
                    ucEmailSelectDirectory.InitializeTreeView(selected);
                    break;
                case UcMsSqlDatabasePolicy ucMsSqlDatabasePolicy:
                    ucMsSqlDatabasePolicy.ListDatabase(JobDto.SourceId, JobDto.SqlDatabasesName);
                    break;
                case UcMySqlDatabasePolicy ucMySqlDatabasePolicy:
                    ucMySqlDatabasePolicy.ListDatabase(JobDto.SourceId, JobDto.SqlDatabasesName);
                    break;
                case UcDockerBackupItem ucDockerBackupItem:
                    ucDockerBackupItem.DockerList(JobDto.SourceId,
                        _actionWizardType == ActionWizardType.Edit ? JobDto.ImageOfDocker + "།" + JobDto.VolumeOfDocker : null);
                    ucDockerBackupItem.InitializeListImage();
                    ucDockerBackupItem.InitializeListVolume();
                    break;
            }
        }
        catch (Exception exception)
        {
            UtilsDesktopApp.ShowMessage(exception.Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }

    #region Scheduling

    /// <summary>
    /// The interval is the name of the checked radio button as an Interval member; Hourly repeats
    /// by the duration ("HH:mm") and Custom every given number of weeks.
    /// </summary>
    private static (string Interval, string? Duration, int RepeatWeeks) ReadBaseScheduling(UcJobBaseScheduling scheduling)
    {
        var interval = scheduling.rbPbHourly.Checked ? Interval.Hourly
            : scheduling.rbPbWeekly.Checked ? Interval.Weekly
            : scheduling.rbPbCoustomWeek.Checked ? Interval.Custom
            : Interval.Daily;
        return (interval.ToString(),
            interval == Interval.Hourly ? scheduling.tpDuration.Value.ToString("HH:mm") : null,
            interval == Interval.Custom ? (int)scheduling.npPbCoustomWeek.Value : 0);
    }

    private void ReadFullScheduling(UcJobBaseScheduling scheduling, string daysOfWeek, TimePickerPb timeOfJobsExecutions,
        RadioButtonPb keepForDay, NumberPickerPb keepFor)
    {
        (JobDto.IntervalFull, JobDto.Duration, var repeatWeeks) = ReadBaseScheduling(scheduling);
        JobDto.RepeatWeeks = repeatWeeks;
        JobDto.DaysOfWeek = daysOfWeek;
        JobDto.TimeOfNextExecutionJob = timeOfJobsExecutions.Value.ToString("HH:mm");
        JobDto.KeepForRule = keepForDay.Checked ? KeepFor.Day.ToString() : KeepFor.Week.ToString();
        JobDto.KeepForNumber = (int)keepFor.Value;
        JobDto.BackupType = (int)BackupType.Full;
    }

    private void ReadIncrementalScheduling(UcJobBaseScheduling scheduling, string daysOfWeek, TimePickerPb timeOfJobsExecutions,
        RadioButtonPb keepForDay, NumberPickerPb keepFor)
    {
        var (interval, duration, repeatWeeks) = ReadBaseScheduling(scheduling);
        JobDto.IntervalInc = interval;
        JobDto.DurationInc = duration;
        JobDto.RepeatWeeksInc = repeatWeeks;
        JobDto.DaysOfWeekInc = daysOfWeek;
        JobDto.TimeOfNextExecutionJobInc = timeOfJobsExecutions.Value.ToString("HH:mm");
        JobDto.KeepForRuleInc = keepForDay.Checked ? KeepFor.Day.ToString() : KeepFor.Week.ToString();
        JobDto.KeepForNumberInc = (int)keepFor.Value;
        JobDto.BackupTypeInc = (int)BackupType.Incremental;
    }

    private void ClearIncrementalScheduling()
    {
        JobDto.BackupTypeInc = null;
        JobDto.IntervalInc = null;
        JobDto.DurationInc = null;
        JobDto.RepeatWeeksInc = null;
        JobDto.DaysOfWeekInc = null;
        JobDto.TimeOfNextExecutionJobInc = null;
        JobDto.KeepForRuleInc = null;
        JobDto.KeepForNumberInc = null;
    }

    private static void SetBaseScheduling(UcJobBaseScheduling scheduling, string? interval, string? duration, int? repeatWeeks)
    {
        scheduling.rbPbHourly.Checked = interval == nameof(Interval.Hourly);
        scheduling.rbPbWeekly.Checked = interval == nameof(Interval.Weekly);
        scheduling.rbPbCoustomWeek.Checked = interval == nameof(Interval.Custom);
        scheduling.rbPbDaily.Checked = interval == nameof(Interval.Daily);
        if (duration != null && TimeSpan.TryParse(duration, out var durationTime))
            scheduling.tpDuration.Value = DateTime.Today.Add(durationTime);
        if (repeatWeeks > 0)
            scheduling.npPbCoustomWeek.Value = repeatWeeks.Value;
    }

    private void SetFullScheduling(UcJobBaseScheduling scheduling, Action<string> setDaysOfWeek, TimePickerPb timeOfJobsExecutions,
        RadioButtonPb keepForDay, RadioButtonPb keepForWeek, NumberPickerPb keepFor)
    {
        SetBaseScheduling(scheduling, JobDto.IntervalFull, JobDto.Duration, JobDto.RepeatWeeks);
        setDaysOfWeek(JobDto.DaysOfWeek ?? string.Empty);
        if (TimeSpan.TryParse(JobDto.TimeOfNextExecutionJob, out var time))
            timeOfJobsExecutions.Value = DateTime.Today.Add(time);
        keepForDay.Checked = JobDto.KeepForRule == nameof(KeepFor.Day);
        keepForWeek.Checked = JobDto.KeepForRule == nameof(KeepFor.Week);
        keepFor.Value = JobDto.KeepForNumber;
    }

    private void SetIncrementalScheduling(UcJobBaseScheduling scheduling, Action<string> setDaysOfWeek, TimePickerPb timeOfJobsExecutions,
        RadioButtonPb keepForDay, RadioButtonPb keepForWeek, NumberPickerPb keepFor)
    {
        SetBaseScheduling(scheduling, JobDto.IntervalInc, JobDto.DurationInc, JobDto.RepeatWeeksInc);
        setDaysOfWeek(JobDto.DaysOfWeekInc ?? string.Empty);
        if (TimeSpan.TryParse(JobDto.TimeOfNextExecutionJobInc, out var time))
            timeOfJobsExecutions.Value = DateTime.Today.Add(time);
        keepForDay.Checked = JobDto.KeepForRuleInc == nameof(KeepFor.Day);
        keepForWeek.Checked = JobDto.KeepForRuleInc == nameof(KeepFor.Week);
        if (JobDto.KeepForNumberInc.HasValue)
            keepFor.Value = JobDto.KeepForNumberInc.Value;
    }

    private void SetPolicy(CheckBoxPb retryAttempts, NumberPickerPb retryAttemptsNumber, CheckBoxPb isVerifying, CheckBoxPb encryption)
    {
        retryAttempts.Checked = JobDto.RetryAttempt > 0;
        if (JobDto.RetryAttempt > 0)
            retryAttemptsNumber.Value = JobDto.RetryAttempt;
        isVerifying.Checked = JobDto.IsVerifying;
        encryption.Checked = JobDto.IsEncryption;
    }

    #endregion

    #region Initialize Event Handlers

    /// <summary>
    /// DoWork raises AddJob or UpdateJob on a worker thread; the completion handler runs back on the
    /// UI thread.
    /// </summary>
    private void InitializeEventHandlers()
    {
        if (_actionWizardType == ActionWizardType.Add)
        {
            _bwAddJob.DoWork += (_, _) => { AddJob?.Invoke(this, EventArgs.Empty); };
            _bwAddJob.RunWorkerCompleted += SaveCompleted;
        }
        else
        {
            _bwUpdateJob.DoWork += (_, _) => { UpdateJob?.Invoke(this, EventArgs.Empty); };
            _bwUpdateJob.RunWorkerCompleted += SaveCompleted;
        }

        Closed += (_, _) =>
        {
            _bwAddJob.Dispose();
            _bwUpdateJob.Dispose();
        };
    }

    /// <summary>
    /// Reports the outcome from IsSuccess and Message, which the presenter fills in. A saved job
    /// closes the wizard; a failed save leaves it open on the last page.
    /// </summary>
    private void SaveCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        NextButton.Enabled = true;
        if (IsSuccess)
        {
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            base.Next();
        }
        else
        {
            UtilsDesktopApp.ShowMessage(Message + " Job not saved.", "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
    }

    #endregion

    #region Add Page To WizardControl

    /// <summary>
    /// Every page is added through here, so that Pages and WizardControl.Pages stay the same length
    /// and in the same order.
    /// </summary>
    private void AddPageToWizardControl(string titleOfPage, string descriptionOfPage, Control control)
    {
        var item = new WizardPagePb
        {
            Title = titleOfPage,
            Description = descriptionOfPage
        };

        item.Controls.Add(control);

        Pages.Add(item);
        WizardControl.Pages.Add(item);
    }

    #endregion

    void IJobWizardView.ShowDialog()
    {
        ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ((ISupportInitialize)WizardControl).BeginInit();
        SuspendLayout();
        // 
        // NextButton
        // 
        NextButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        NextButton.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        NextButton.Appearance.Options.UseBackColor = true;
        NextButton.Appearance.Options.UseFont = true;
        // 
        // BackButton
        // 
        BackButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        BackButton.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        BackButton.Appearance.Options.UseBackColor = true;
        BackButton.Appearance.Options.UseFont = true;
        // 
        // JobWizardView
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1000, 850);
        Name = "JobWizardView";
        ((ISupportInitialize)WizardControl).EndInit();
        ResumeLayout(false);
    }
}
