/*
 * Lists the MySQL databases of a chosen source as a checklist and holds the job's retry, verify
 * and encryption options. On Load, one BackgroundWorker reads the backup service settings and then
 * enables or disables the encryption panel. ListDatabase stores a source id and a string of
 * previously selected names, then a second worker fetches the database names; its completed
 * handler fills the checklist and ticks names found in that string. GetListOfSelectedDatabases
 * writes the checked names back in the same '།'-separated form. The fields are written on worker
 * threads and read in the completed handlers on the UI thread.
 */
using DevExpress.XtraEditors.Controls;
using MideVio.Models.DTO.Service;
using MideVio.Models.Job;
using MideVio.Models.Settings;
using MideVio.Models.Source;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.ComponentModel;
using System.Text;

namespace MideVio.Views.UserControls.Job.Database.MySql;

public partial class UcMySqlDatabasePolicy : UserControl
{
    private readonly ISettingRepository _settingRepository;

    private readonly IJobModel _jobModel;

    private readonly ISourceRepository _sourceRepository;

    /// <summary>
    /// Stays false if the settings are null or the lookup fails, which leaves encryption disabled.
    /// </summary>
    private bool _isGeneratedKey;

    private int _sourceId;

    private List<string> _listDatabase = [];

    /// <summary>
    /// Names from an earlier save, each followed by '།', compared exactly with the fetched names.
    /// </summary>
    private string _listOfSelectDatabase;

    /// <summary>
    /// Only one rerun is remembered, so several calls during a fetch collapse into one fetch.
    /// </summary>
    private bool _isListDatabasePending;

    private readonly BackgroundWorker _bwCheckGeneratedKey;

    private readonly BackgroundWorker _bwGetListDatabase;

    public UcMySqlDatabasePolicy(
        ISettingRepository settingRepository,
        IJobModel jobModel,
        ISourceRepository sourceRepository)
    {
        _settingRepository = settingRepository;
        _jobModel = jobModel;
        _sourceRepository = sourceRepository;
        _bwCheckGeneratedKey = new BackgroundWorker();
        _bwGetListDatabase = new();

        InitializeComponent();

        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        // Task.Run(...).GetResult() blocks DoWork until the async lookup ends, so
        // RunWorkerCompleted sees the final _isGeneratedKey.
        _bwCheckGeneratedKey.DoWork += (_, _) =>
        {
            CheckGeneratedKey();
        };

        _bwCheckGeneratedKey.RunWorkerCompleted += CheckGeneratedKeyCompleted;

        Load += (_, _) =>
        {
            progressPanelPb.Visible = true;

            _bwCheckGeneratedKey.RunWorkerAsync();
        };

        // The number picker follows this checkbox, which the designer sets to checked at start.
        chbRetryAttempts.CheckedChanged += (_, _) =>
        {
            npRetryAttempts1.Enabled = chbRetryAttempts.Checked;
        };

        _bwGetListDatabase.DoWork += (_, _) =>
        {
            Task.Run(async () =>
            {
                // Cleared first so a failed fetch does not show the previous source's databases.
                _listDatabase = [];

                try
                {
                    // On any exception the error is only logged, and _listDatabase stays
                    // empty, so the completed handler shows no databases.
                    var sourceInfo = await _sourceRepository.GetByValueAsync(_sourceId);

                    // A null port falls back to 3306, and a null username or password is sent as
                    // an empty string.
                    _listDatabase = await _jobModel.GetListMySqlDatabase(sourceInfo!.Address, sourceInfo.Port ?? 3306, sourceInfo.Username ?? string.Empty, await sourceInfo.GetPassword() ?? string.Empty);
                }
                catch (PbException ex)
                {
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }
            }).GetAwaiter().GetResult();
        };

        _bwGetListDatabase.RunWorkerCompleted += GetListDatabaseCompleted;
    }

    public void ListDatabase(int? sourceId, string? listOfSelectDatabase = default)
    {
        // A null source id becomes 0.
        _sourceId = sourceId ?? 0;

        _listOfSelectDatabase = listOfSelectDatabase ?? string.Empty;

        progressPanelPb.Visible = true;
        // BackgroundWorker throws if RunWorkerAsync is called while it is still busy, so a second
        // call is deferred and run once the previous fetch finishes.
        if (_bwGetListDatabase.IsBusy)
        {
            _isListDatabasePending = true;
            return;
        }

        _bwGetListDatabase.RunWorkerAsync();
    }

    private void GetListDatabaseCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // The finished result is dropped and the spinner stays visible; the rerun reads the latest
        // _sourceId and _listOfSelectDatabase. For example, calls for sources 4 and 7 during one
        // fetch give one fetch for 4, then a fetch for 7.
        if (_isListDatabasePending)
        {
            _isListDatabasePending = false;
            _bwGetListDatabase.RunWorkerAsync();
            return;
        }

        // "a།b།" splits into "a", "b" and a trailing empty entry.
        var listSelectDatabases = _listOfSelectDatabase.Split('།');

        progressPanelPb.Visible = false;

        chlbDatabases.Items.Clear();

        foreach (var database in _listDatabase.ToList())
        {
            chlbDatabases.Items.Add(database, listSelectDatabases.Any(p => p.Equals(database)));
        }
    }

    private void CheckGeneratedKey()
    {
        Task.Run(async () =>
        {
            try
            {
                var backupRs = await _settingRepository.GetBackupServiceInfoAsync();

                if (backupRs != null)
                    _isGeneratedKey = backupRs.IsGenerateCrypto;
            }
            catch (PbException ex)
            {
                Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details);
            }
            catch (Exception ex)
            {
                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }).GetAwaiter().GetResult();
    }

    private void CheckGeneratedKeyCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // Disabling the panel also disables chbEncryption inside it.
        pnlEncrypted.Enabled =_isGeneratedKey;
        lblDescriptionEncrpted.Text = _isGeneratedKey ? "If selected, all files will be encrypted before sending to the destination server" : "To encrypt your backup, you need to enable the private key from the setting section";
        progressPanelPb.Visible = false;
    }

    public string GetListOfSelectedDatabases()
    {
        var selectDatabase = new StringBuilder();

        foreach (var database in chlbDatabases.CheckedItems)
        {
            // Every name, the last included, gets a trailing '།', so two checks give "a།b།" and
            // none gives an empty string.
            selectDatabase.Append($"{database}།");
        }

        return selectDatabase.ToString();
    }
}
