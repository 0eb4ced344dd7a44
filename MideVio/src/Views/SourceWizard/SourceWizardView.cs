/*
 * Runs a multi-page Windows Forms wizard that collects the settings for one backup source, either
 * adding a new one or editing an existing one. The first page picks a name and a type. Validating
 * that page removes every later page and appends a type-specific page plus a summary page. For the
 * VM agent type it appends login, selection and install pages instead, and more pages are added as
 * those are validated. Each press of Next copies the current page into the shared SourceDto, and
 * into SourceDtoList when one run creates several sources, and sets ErrorMessage; a non-null
 * message stops navigation. On the last page Next starts a BackgroundWorker that raises AddSource
 * or UpdateSource, and SaveCompleted then reports Message according to IsSuccess.
 */
using System.ComponentModel;
using MideVio.Enums;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Source;
using MideVio.Models.InstallAgent;
using MideVio.Models.Job;
using MideVio.Models.Main;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.UserControls.Source;
using MideVio.Views.UserControls.Source.Agent;
using MideVio.Views.UserControls.Source.Database;
using MideVio.Views.UserControls.Source.Device;
using MideVio.Views.UserControls.Source.Docker;
using MideVio.Views.UserControls.Source.Email;
using MideVio.Views.UserControls.Source.Ippbx;
using MideVio.Views.UserControls.Source.LocalSource;
using MideVio.Views.UserControls.Source.NetworkFileShare;
using MideVio.Views.UserControls.Source.VMAgent;
using MideVio.Views.WizardViews;
using EltaZa.Backup.Devices;
using EltaZa.Backup.Devices.Firewall;
using EltaZa.Backup.Devices.Router;
using EltaZa.Backup.Devices.Switch;
using EltaZa.Backup.Esxi;
using EltaZa.Backup.Ippbx;
using EltaZa.Backup.Ippbx.IppbxManager;
using EltaZa.Backup.Ippbx.SshIppbx;
using EltaZa.DataAccessLayer.Repositories;
using PB_Components;

namespace MideVio.Views.SourceWizard;

/// <summary>
/// Wizard form behind ISourceWizardView. It keeps Pages and WizardControl.Pages in the same order,
/// because indexes found in one list are used to read the other.
/// </summary>
public class SourceWizardView : BaseWizardView, ISourceWizardView
{
    #region Properties

    /// <summary>
    /// Save workers. Both are created in AllInitialize and both are disposed when the form closes,
    /// but only the one matching _actionWizardType gets DoWork and completion handlers.
    /// </summary>
    private BackgroundWorker _bwAddSource;
    private BackgroundWorker _bwUpdateSource;
    /// <summary>
    /// Set once by a constructor. Edit is only reached through the three-argument constructor when
    /// the finish-button text is anything other than "Add Source".
    /// </summary>
    private readonly ActionWizardType _actionWizardType;
    /// <summary>
    /// True when the three-argument constructor gets "Add Source": the mode stays Add, but fields
    /// are pre-filled from the passed dto. The PbAgent, MsSql and Windows Docker pages test "not
    /// Add or _addByAgent" to allow this, while the other pages pre-fill only in Edit mode.
    /// </summary>
    private readonly bool _addByAgent;

    /// <summary>
    /// Header texts passed to AddPageToWizardControl; every page of the VM agent flow shares the
    /// same VMAgent title and description.
    /// </summary>
    private const string TitleSourcePbAgent = "Pb Agent Source";
    private const string DescSourcePbAgent = "Data required for PbAgent resource selection and testing";
    private const string TitleSourceNetworkFileShare = "Network File Share Source";
    private const string DescSourceNetworkFileShare = "Data required for network file share resource selection and testing";
    private const string TitleSourceMsSqlDatabase = "MsSql Databse Source";
    private const string DescSourceMsSqlDatabase = "Data required for mssql databse resource selection and testing";
    private const string TitleSourceDevice = "Device Source";
    private const string DescSourceDevice = "Data required for device resource selection and testing";
    private const string TitleSourceDescription = "Summary";
    private const string DescSourceDescription = "Summary of choices";
    private const string TitleSourceIppbx = "Ippbx Source";
    private const string DescSourceIppbx = "Data required for ippbx resource selection and testing";
    private const string TitleSourceMySqlDatabase = "MySql Databse Source";
    private const string DescSourceMySqlDatabase = "Data required for mysql databse resource selection and testing";
    private const string TitleSourceEmail = "Email Source";
    private const string DescSourceEmail = "Data required for Email selection and testing";
    private const string TitleSourceDocker = "Docker Source";
    private const string DescSourceDocker = "Data required for Docker selection and testing";
    private const string TitleSourceVmAgent = "VMAgent Source";
    private const string DescSourceVmAgent = "Data required for VMAgent selection and testing";

    /// <summary>
    /// Released in Dispose when not null; this class itself never assigns it.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Result text filled in by whoever handles AddSource or UpdateSource; SaveCompleted shows it,
    /// with a suffix when IsSuccess is false.
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Read by SaveCompleted to choose an information or a warning message box; it must be set by
    /// the save handler before the worker completes.
    /// </summary>
    public bool IsSuccess { get; set; }

    /// <summary>
    /// One shared instance that every page writes into in turn, so later pages overwrite fields
    /// such as Address, Username and Password set by earlier ones.
    /// </summary>
    public SourceDto SourceDto { get; set; }

    /// <summary>
    /// Extra sources produced by the MsSql instance page and by the VM agent pages, one dto per
    /// instance or agent. The install page rebuilds it, each MsSql VM agent page adds to it, and
    /// ManageBackButton prunes it.
    /// </summary>
    public List<SourceDto> SourceDtoList { get; set; }

    #endregion

    #region Event Handling

    /// <summary>
    /// Raised from the worker's DoWork, so handlers run on a thread-pool thread rather than the UI
    /// thread.
    /// </summary>
    public event EventHandler AddSource;
    public event EventHandler UpdateSource;

    #endregion

    /// <summary>
    /// Add mode starting from an empty dto; nothing is pre-filled on the first page.
    /// </summary>
    public SourceWizardView(List<WizardPagePb> pages, string textButtonInFinishStep)
    {
        SourceDto = new SourceDto();

        _actionWizardType = ActionWizardType.Add;

        AllInitialize(pages, textButtonInFinishStep);
    }

    /// <summary>
    /// Pre-fills from an existing dto. The mode comes from the finish-button text: exactly "Add
    /// Source" (case-sensitive) means an agent-driven add, and any other text means edit.
    /// </summary>
    public SourceWizardView(List<WizardPagePb> pages, string textButtonInFinishStep, SourceDto sourceDto)
    {
        SourceDto = sourceDto;
        if (textButtonInFinishStep.Equals("Add Source"))
        {
            _actionWizardType = ActionWizardType.Add;
            _addByAgent = true;
        }
        else
        {
            _actionWizardType = ActionWizardType.Edit;
        }

        // Must run before the first page is touched, because InitializeComponent and
        // InitializeWizard set up WizardControl.
        AllInitialize(pages, textButtonInFinishStep);

        // Only acts if the selected page hosts UcSourceFirst. The name is restored only when
        // editing, so an agent-driven add keeps the stored type but starts with a blank name.
        if (WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0] is UcSourceFirst first)
        {
            first.txtName.Text = _actionWizardType == ActionWizardType.Edit ? SourceDto.Name : string.Empty;
            first.cmbType.Text = _actionWizardType != ActionWizardType.Add || _addByAgent
                ? SourceDto.Type
                : string.Empty;
            // In edit mode the type combo is locked, so the page set rebuilt from it always
            // matches the stored source's type.
            if (textButtonInFinishStep.Equals("Add Source")) return;
            first.cmbType.Enabled = false;
        }
    }

    /// <summary>
    /// The workers are created before InitializeEventHandlers subscribes to them and registers
    /// their disposal on Closed; Pages and the finish text are assigned before the wizard is built.
    /// </summary>
    private void AllInitialize(List<WizardPagePb> pages, string textButtonInFinishStep)
    {
        _bwAddSource = new BackgroundWorker();
        _bwUpdateSource = new BackgroundWorker();
        Pages = pages;
        TextButtonInFinishStep = textButtonInFinishStep;
        InitializeComponent();
        InitializeWizard();
        InitializeEventHandlers();
    }

    /// <summary>
    /// Validates the current page and moves forward only when validation leaves ErrorMessage null.
    /// For example, with type Email the pages are first, email and summary; on index 2 the
    /// summary's description is copied and the save starts instead of navigating.
    /// </summary>
    protected override async void Next()
    {
        var currentPage = WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0];
        // Awaiting here matters because several validation branches await password helpers or a
        // database query before they set ErrorMessage.
        await ValidationPages(currentPage);
        if (ErrorMessage != null) return;

        // The last page is detected by index against Pages.Count, so pages appended during
        // validation of the current page push the save further back.
        if (WizardControl.SelectedPageIndex == Pages.Count - 1)
        {
            if (currentPage is UcSourceDescription description)
            {
                description.prbPleaseWait.Visible = true;
                description.txtDescription.Enabled = false;
                description.lblDescription.Enabled = false;
            }

            // Stops a second click from calling RunWorkerAsync while the worker is busy, which
            // BackgroundWorker rejects with an InvalidOperationException.
            NextButton.Enabled = false;

            if (_actionWizardType == ActionWizardType.Edit)
                _bwUpdateSource.RunWorkerAsync();
            else
                _bwAddSource.RunWorkerAsync();
        }
        else
        {
            base.Next();
        }
    }

    /// <summary>
    /// ManageBackButton can veto leaving the page or undo its effects. On the first page, Back
    /// closes the form instead of navigating.
    /// </summary>
    protected override void Back()
    {
        var currentPage = WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0];
        ManageBackButton(currentPage);
        if (ErrorMessage != null) return;

        if (WizardControl.SelectedPageIndex == 0)
            Close();
        else
            base.Back();
    }

    /// <summary>
    /// Runs side effects before a backward move. It blocks leaving the install page while its
    /// download or install worker is busy. Leaving an MsSql VM agent page removes the SourceDtoList
    /// entries it had added, so moving forward again does not keep stale entries.
    /// </summary>
    private void ManageBackButton(Control control)
    {
        ErrorMessage = null;

        switch (control)
        {
            case UcSourceInstallVMAgent ucSourceInstallVmAgent:
            {
                // The non-short-circuit "|" checks both workers; either one being busy blocks
                // navigation.
                if (ucSourceInstallVmAgent.BwDownload.IsBusy | ucSourceInstallVmAgent.BwInstall.IsBusy)
                    ErrorMessage = "System is installing the agent. Please wait until the process is complete.";

                break;
            }
            case UcSourceMsSqlVmAgent { Cards: not null } ucSourceMsSqlVmAgent:
                // Matching is case-insensitive containment, not equality. Any entry whose name
                // contains a selected card's instance text and whose address contains the server
                // address is removed.
                foreach (var card in ucSourceMsSqlVmAgent.Cards.Where(card => card.IsSelected))
                    SourceDtoList.RemoveAll(p => p.Name.ToLower().Contains(card.txtInstanceName.Text.ToLower()) &
                                                 p.Address.ToLower()
                                                     .Contains(ucSourceMsSqlVmAgent.txtServerAddress.Text.ToLower()));
                break;
        }
    }

    /// <summary>
    /// Dispatches on the type of control hosted by the current page. Each branch copies its inputs
    /// into SourceDto, runs ModelDataValidation on just the properties that page owns, and updates
    /// the summary page's labels. A null ErrorMessage afterwards means the page passed.
    /// </summary>
    private async Task ValidationPages(Control control)
    {
        ErrorMessage = null;
        switch (control)
        {
            case UcSourceFirst first:
                SourceDto.Name = first.txtName.Text;
                // The combo's placeholder item counts as no type, so the "Type" validation rejects
                // it.
                SourceDto.Type = first.cmbType.Text == PB_Components.Project.Combobox_SelectItem
                    ? ""
                    : first.cmbType.Text;
                ErrorMessage = ModelDataValidation.Validate(SourceDto, new List<string> { "Name", "Type" });

                // Walks from the end down to index 1, removing the same index from both lists so
                // they stay parallel. This drops the pages of any previously chosen type, so
                // pressing Next again after a type change does not stack a second set.
                for (var i = WizardControl.Pages.Count - 1; i > 0; i--)
                {
                    WizardControl.Pages.Remove(WizardControl.Pages[i]);
                    Pages.RemoveAt(i);
                }

                // A single summary page is appended last for most types. Its description is
                // pre-filled only in edit mode; the VM agent flow builds its own summary later.
                var ucSourceDescription = new UcSourceDescription
                {
                    Dock = DockStyle.Fill,
                    txtDescription =
                    {
                        Text = _actionWizardType == ActionWizardType.Edit
                            ? SourceDto.Description
                            : string.Empty
                    }
                };

                // Types are compared exactly after trimming, so combo text with different casing
                // matches no branch and only the first page is left.
                if (first.cmbType.Text.Trim().Equals("PbAgent"))
                {
                    var ucSourceAgent = new UcSourceAgent(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        Dock = DockStyle.Fill,
                        txtAddress = { Text = _actionWizardType != ActionWizardType.Add || _addByAgent ? SourceDto.Address : string.Empty },
                        txtUsername =
                        {
                            Text = _actionWizardType != ActionWizardType.Add || _addByAgent
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType != ActionWizardType.Add || _addByAgent
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        }
                    };
                    AddPageToWizardControl(TitleSourcePbAgent, DescSourcePbAgent, ucSourceAgent);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("NetworkFileShare"))
                {
                    // Network share fields are pre-filled only in edit mode, even when an
                    // agent-driven add supplied a dto.
                    var ucSourceShareNetwork = new UcSourceNetworkFileShare(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        Dock = DockStyle.Fill,
                        txtAddress =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Address
                                : string.Empty
                        },
                        txtUsername =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        },
                    };
                    AddPageToWizardControl(TitleSourceNetworkFileShare, DescSourceNetworkFileShare,
                        ucSourceShareNetwork);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("MsSqlDatabase"))
                {
                    var ucSelectInstance = new UcSourceMsSqlDatabaseSelectInstances(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        Dock = DockStyle.Fill,
                        txtServerAddress =
                        {
                            Text = _actionWizardType != ActionWizardType.Add || _addByAgent
                                ? SourceDto.Address.Split('\\')[0]
                                : string.Empty
                        },
                        chbMsSql =
                        {
                            Checked = (_actionWizardType != ActionWizardType.Add || _addByAgent) &&
                                SourceDto.IsConnectToRemoteSql
                        }
                    };

                    // In edit mode the existing per-instance sources are found by the naming
                    // convention Name_instance_MsSql. For source "Acc", "Acc_SQLEXPRESS_MsSql"
                    // matches, while "Accounting_X_MsSql" does not, because it lacks the "Acc_"
                    // prefix.
                    if (_actionWizardType == ActionWizardType.Edit)
                    {
                        ucSelectInstance.SetEditMode(true);
                        var perInstanceDtos = new List<SourceDto>();
                        // The unit of work is disposed at the end of the block, after the matching
                        // rows have been copied into new dtos.
                        using (var uow = new UnitOfWork())
                        {
                            // Deleted sources and sources of other types are filtered out in the
                            // query before the name checks run.
                            var allMs = await uow.SourceRepository.GetAsync(
                                filter: p => !p.IsDeleteSource && p.Type == "MsSqlDatabase");

                            foreach (var s in allMs)
                            {
                                // Rows without a name are skipped so the prefix and suffix tests
                                // never run on null.
                                if (string.IsNullOrWhiteSpace(s.Name)) continue;

                                if (!s.Name.StartsWith(SourceDto.Name + "_", StringComparison.OrdinalIgnoreCase))
                                    continue;

                                if (!s.Name.EndsWith("_MsSql", StringComparison.OrdinalIgnoreCase))
                                    continue;

                                perInstanceDtos.Add(new SourceDto
                                {
                                    SourceId = s.SourceId,
                                    Name = s.Name,
                                    Type = s.Type,
                                    Address = s.Address,
                                    Username = s.Username,
                                    Password = s.Password
                                });
                            }
                        }

                        await ucSelectInstance.LoadFromSourceDtoAsync(SourceDto, perInstanceDtos);
                    }
                    else
                    {
                        ucSelectInstance.SetEditMode(false);
                    }

                    AddPageToWizardControl(TitleSourceMsSqlDatabase, DescSourceMsSqlDatabase, ucSelectInstance);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("Device"))
                {
                    // The device page gets a composite backup object built from three
                    // brand-specific backups along with the job model.
                    var ucSourceDevice = new UcSourceDevice(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DeviceBackup(new FortigateBackup(),
                        new MikrotikBackup(), new CiscoBackup()))
                    {
                        Dock = DockStyle.Fill,
                        txtAddress =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Address
                                : string.Empty
                        },
                        cmbBrand =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Brand
                                : string.Empty
                        },
                        txtUsername =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        },
                        ucPasswordEnable =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetEnablePassword()
                                    : string.Empty
                            }
                        },
                        cmbProtocol =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Protocol
                                : string.Empty
                        },
                        txtLocalIp =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.LocalIp
                                : string.Empty
                        }
                    };
                    AddPageToWizardControl(TitleSourceDevice, DescSourceDevice, ucSourceDevice);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("Ippbx"))
                {
                    // The Ippbx page gets an Ippbx object built from an SSH backup and an SFTP
                    // manager.
                    var ucSourceIppbx =
                        new UcSourceIppbx(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new Ippbx(new SshIssabelBackup(), new SftpIssabelManager()))
                        {
                            Dock = DockStyle.Fill,
                            txtAddress =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? SourceDto.Address
                                    : string.Empty
                            },
                            cmbBrand =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? SourceDto.Brand
                                    : string.Empty
                            },
                            txtUsername =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? SourceDto.Username
                                    : string.Empty
                            },
                            txtPort =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? SourceDto.Port.ToString()
                                    : string.Empty
                            },
                            ucPassword =
                            {
                                txtPassword =
                                {
                                    Text = _actionWizardType == ActionWizardType.Edit
                                        ? await SourceDto.GetPassword()
                                        : string.Empty
                                }
                            },
                            ucDbPassword =
                            {
                                txtPassword =
                                {
                                    Text = _actionWizardType == ActionWizardType.Edit
                                        ? await SourceDto.GetDbPassword()
                                        : string.Empty
                                }
                            }
                        };
                    AddPageToWizardControl(TitleSourceIppbx, DescSourceIppbx, ucSourceIppbx);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("MySqlDatabase"))
                {
                    var ucMySqlDatabase = new UcMySqlDatabase(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        Dock = DockStyle.Fill,
                        txtServerAddress =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Address
                                : string.Empty
                        },
                        txtPort =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Port.ToString()
                                : "3306"
                        },
                        txtUsername =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        }
                    };
                    AddPageToWizardControl(TitleSourceMySqlDatabase, DescSourceMySqlDatabase, ucMySqlDatabase);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("Email"))
                {
                    var ucSourceEmail = new UcSourceEmail(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        Dock = DockStyle.Fill,
                        txtAddress =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Address
                                : string.Empty
                        },
                        txtPort =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Port.ToString()
                                : "993"
                        },
                        txtEmail =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        }
                    };
                    AddPageToWizardControl(TitleSourceEmail, DescSourceEmail, ucSourceEmail);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("Docker"))
                {
                    var ucSourceDocker = new UcSourceDocker(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        txtLinuxUsername =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        chbPbConnectToRemotDocker = { Checked = SourceDto.IsConnectToRemoteDocker },
                        ucLinuxPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        }
                    };

                    // A null DockerType, or any value other than "Linux", is treated as Windows.
                    switch (SourceDto.DockerType)
                    {
                        case not null:
                            ucSourceDocker.Type = SourceDto.DockerType.Equals("Linux")
                                ? SelbeRio.Backup.Enums.DockerType.Linux
                                : SelbeRio.Backup.Enums.DockerType.Windows;
                            break;
                        default:
                            ucSourceDocker.Type = SelbeRio.Backup.Enums.DockerType.Windows;
                            break;
                    }

                    // Linux mode enables only the Linux IP, username and password fields and
                    // disables the Windows IP and the remote checkbox.
                    if (ucSourceDocker.Type.Equals(SelbeRio.Backup.Enums.DockerType.Linux))
                    {
                        ucSourceDocker.txtLinuxIp.Text = _actionWizardType == ActionWizardType.Edit
                            ? SourceDto.Address
                            : string.Empty;
                        ucSourceDocker.rbPbLinux.Checked = true;
                        ucSourceDocker.txtLinuxIp.Enabled = true;
                        ucSourceDocker.ucLinuxPassword.Enabled = true;
                        ucSourceDocker.txtLinuxUsername.Enabled = true;
                        ucSourceDocker.rbPbWindows.Checked = false;
                        ucSourceDocker.txtWindowsIp.Enabled = false;
                        ucSourceDocker.chbPbConnectToRemotDocker.Enabled = false;
                    }
                    else
                    {
                        ucSourceDocker.txtWindowsIp.Text = _actionWizardType != ActionWizardType.Add || _addByAgent
                            ? SourceDto.Address
                            : string.Empty;
                        ucSourceDocker.chbPbConnectToRemotDocker.Checked = (_actionWizardType != ActionWizardType.Add ||
                                                                            _addByAgent) &&
                                                                           SourceDto.IsConnectToRemoteDocker;

                        ucSourceDocker.rbPbLinux.Checked = false;
                        ucSourceDocker.txtLinuxIp.Enabled = false;
                        ucSourceDocker.ucLinuxPassword.Enabled = false;
                        ucSourceDocker.txtLinuxUsername.Enabled = false;
                        ucSourceDocker.rbPbWindows.Checked = true;
                        // The Windows IP is editable only when connecting to a remote Docker host.
                        ucSourceDocker.txtWindowsIp.Enabled = ucSourceDocker.chbPbConnectToRemotDocker.Checked;
                    }

                    AddPageToWizardControl(TitleSourceDocker, DescSourceDocker, ucSourceDocker);
                    AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucSourceDescription);
                }
                else if (first.cmbType.Text.Trim().Equals("PbVMAgent"))
                {
                    // The VM agent type gets login, select and install pages but no summary yet.
                    // Validating the install page later appends one MsSql page per SQL-enabled VM
                    // and then the summary.
                    var ucSourceLoginVmAgent = new UcSourceLogginVMAgent(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()))
                    {
                        txtAddress =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Address
                                : string.Empty
                        },
                        txtUsername =
                        {
                            Text = _actionWizardType == ActionWizardType.Edit
                                ? SourceDto.Username
                                : string.Empty
                        },
                        ucPassword =
                        {
                            txtPassword =
                            {
                                Text = _actionWizardType == ActionWizardType.Edit
                                    ? await SourceDto.GetPassword()
                                    : string.Empty
                            }
                        }
                    };
                    AddPageToWizardControl(TitleSourceVmAgent, DescSourceVmAgent, ucSourceLoginVmAgent);

                    var ucSelectVmAgent = new UcSourceSelectVMAgent(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()));
                    AddPageToWizardControl(TitleSourceVmAgent, DescSourceVmAgent, ucSelectVmAgent);

                    // The install page receives its own models and repositories to download and
                    // install agents; its BwDownload and BwInstall workers are what
                    // ManageBackButton checks.
                    var ucSourceInstallVmAgent = new UcSourceInstallVMAgent(
                        new InstallAgentModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
                        new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
                        new MideVio.Repository.DestinationRepository(), new SettingRepository(), new AgentInfoRepository());
                    AddPageToWizardControl(TitleSourceVmAgent, DescSourceVmAgent, ucSourceInstallVmAgent);
                }

                break;

            #region Source Type FileAndFolder

            // Nothing in the type switch above adds this page; this branch handles it wherever it
            // appears in Pages.
            case UcSourceBrowseFile ucSourceBrowseFile:
                SourceDto.Address = ucSourceBrowseFile.txtFileSource.Text;
                ErrorMessage = ModelDataValidation.Validate(SourceDto, new List<string> { "Address" });
                // Pages.Count - 1 is taken as the summary page; the pattern match skips the label
                // updates if the last page is something else.
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucBrowseFileDescription)
                {
                    ucBrowseFileDescription.lblAddress.Text = SourceDto.Address;
                    ucBrowseFileDescription.lblName.Text = SourceDto.Name;
                    ucBrowseFileDescription.lblType.Text = SourceDto.Type;
                    ucBrowseFileDescription.lblProtocol.Visible = false;
                    ucBrowseFileDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion

            #region Source Type Description

            // The summary page's only input; it is copied just before Next starts the save.
            case UcSourceDescription ucDescription:
                SourceDto.Description = ucDescription.txtDescription.Text;
                break;

            #endregion

            #region Source Type Agent

            // Username and password are stored, but only Address is validated for an agent source.
            case UcSourceAgent ucSourceAgent:
                SourceDto.Address = ucSourceAgent.txtAddress.Text.Trim();
                SourceDto.Username = ucSourceAgent.txtUsername.Text.Trim();
                await SourceDto.SetPassword(ucSourceAgent.ucPassword.txtPassword.Text.Trim());
                ErrorMessage = ModelDataValidation.Validate(SourceDto, new List<string> { "Address" });
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucAgentDescription)
                {
                    ucAgentDescription.lblAddress.Text = SourceDto.Address;
                    ucAgentDescription.lblName.Text = SourceDto.Name;
                    ucAgentDescription.lblType.Text = SourceDto.Type;
                    ucAgentDescription.lblProtocol.Visible = false;
                    ucAgentDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion

            #region Source Type NetworkFilePath

            case UcSourceNetworkFileShare ucSourceNetworkFileShare:
                SourceDto.Address = ucSourceNetworkFileShare.txtAddress.Text.Trim();
                SourceDto.Username = ucSourceNetworkFileShare.txtUsername.Text.Trim();
                // The password goes through SetPassword, which is awaited before validation checks
                // "Password".
                await SourceDto.SetPassword(ucSourceNetworkFileShare.ucPassword.txtPassword.Text.Trim());
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "Address", "Username", "Password" });
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucNetworkFileShareDescription)
                {
                    ucNetworkFileShareDescription.lblAddress.Text = SourceDto.Address;
                    ucNetworkFileShareDescription.lblName.Text = SourceDto.Name;
                    ucNetworkFileShareDescription.lblType.Text = SourceDto.Type;
                    ucNetworkFileShareDescription.lblProtocol.Visible = false;
                    ucNetworkFileShareDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion

            #region Source Type SelectMsSqlInstance

            // Builds one SourceDto per selected instance card into SourceDtoList. No cards, or no
            // selected cards, sets InstanceCards to null so that validating "InstanceCards"
            // reports the error.
            case UcSourceMsSqlDatabaseSelectInstances ucSelectInstance:

            {
                var serverAddress = ucSelectInstance.txtServerAddress.Text.Trim();
                SourceDto.IsConnectToRemoteSql = ucSelectInstance.chbMsSql.Checked;

                if (ucSelectInstance.Cards != null)
                {
                    SourceDto.InstanceCards = new List<UcSourceMsSqlInstancCard>();
                    foreach (var card in ucSelectInstance.Cards.Where(card => card.IsSelected))
                        SourceDto.InstanceCards.Add(card);

                    if (SourceDto.InstanceCards.Count == 0)
                    {
                        SourceDto.InstanceCards = null;

                        ErrorMessage = ModelDataValidation.Validate(SourceDto,
                            new List<string> { "InstanceCards" });

                        break;
                    }
                }
                else
                {
                    SourceDto.InstanceCards = null;

                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "InstanceCards" });

                    break;
                }

                // Recreated on every pass, so pressing Next again after changing selections does
                // not carry over old entries.
                SourceDtoList = new List<SourceDto>();
                // SourceDto is reused for every card. After the loop it holds the last card's
                // instance name, credentials and address, and the summary shows those values.
                foreach (var dto in SourceDto.InstanceCards)
                {
                    var instanceName = dto.txtInstanceName.Text.Trim();

                    SourceDto.InstanceName = instanceName;
                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "InstanceName" });
                    // The first card with an invalid instance name stops validation, leaving
                    // SourceDtoList partly filled.
                    if (ErrorMessage != null)
                        return;

                    // Windows authentication stores no credentials.
                    if (dto.rbWindowsAuthentication.Checked)
                    {
                        SourceDto.Username = null;
                        SourceDto.Password = null;
                    }
                    else
                    {
                        // Unlike the instance name, the username is not trimmed; an empty box
                        // becomes null so the "Username" check can reject it.
                        SourceDto.Username = string.IsNullOrEmpty(dto.txtUsername.Text) 
                            ? null 
                            : dto.txtUsername.Text;
                        await SourceDto.SetPassword(dto.ucPassword.txtPassword.Text.Trim());

                        ErrorMessage = ModelDataValidation.Validate(SourceDto,
                            new List<string> { "Username" });
                        if (ErrorMessage != null) return;
                    }

                    // The default instance is addressed by host alone. Server "db01" with instance
                    // "SQLEXPRESS" gives Address "db01\\SQLEXPRESS" and the name
                    // "Acc_SQLEXPRESS_MsSql"; an empty name or "MSSQLSERVER" in any casing gives
                    // "db01".
                    if (string.IsNullOrEmpty(instanceName) ||
                        instanceName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                    {
                        SourceDto.Address = serverAddress;
                    }
                    else
                    {
                        SourceDto.Address = serverAddress + "\\" + instanceName;
                    }

                    // The per-instance dto copies Password exactly as SetPassword left it on
                    // SourceDto.
                    var sqlSourceDto = new SourceDto
                    {
                        Name = Name = SourceDto.Name + "_" + instanceName + "_MsSql",
                        Type = "MsSqlDatabase",
                        Address = SourceDto.Address,
                        IsConnectToRemoteSql = SourceDto.IsConnectToRemoteSql,
                        Username = SourceDto.Username,
                        Password = SourceDto.Password
                    };

                    // Avoid duplicates
                    if (SourceDtoList.All(x => x.Name != sqlSourceDto.Name))
                        SourceDtoList.Add(sqlSourceDto);
                }

                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucMsSqlDescription)
                {
                    ucMsSqlDescription.lblAddress.Text = SourceDto.Address;
                    ucMsSqlDescription.lblName.Text = SourceDto.Name;
                    ucMsSqlDescription.lblType.Text = SourceDto.Type;
                    ucMsSqlDescription.lblProtocol.Visible = false;
                    ucMsSqlDescription.lblProtocolStatic.Visible = false;
                }

                break;
            }

            #endregion

            #region Source Type Device

            // Optional inputs left empty become null. The blank test trims the text, but a
            // non-blank password is stored untrimmed.
            case UcSourceDevice ucSourceDevice:
                SourceDto.Address = ucSourceDevice.txtAddress.Text;
                SourceDto.Username = ucSourceDevice.txtUsername.Text.Trim() == string.Empty
                    ? null
                    : ucSourceDevice.txtUsername.Text.Trim();
                if (ucSourceDevice.ucPassword.txtPassword.Text.Trim() != string.Empty)
                    await SourceDto.SetPassword(ucSourceDevice.ucPassword.txtPassword.Text);
                else
                    SourceDto.Password = null;
                if (ucSourceDevice.ucPasswordEnable.txtPassword.Text.Trim() != string.Empty)
                    await SourceDto.SetEnablePassword(ucSourceDevice.ucPasswordEnable.txtPassword.Text);
                else
                    SourceDto.PasswordEnableCisco = null;
                SourceDto.LocalIp = ucSourceDevice.txtLocalIp.Text != string.Empty
                    ? ucSourceDevice.txtLocalIp.Text
                    : null;
                // Selecting the placeholder item leaves Brand or Protocol null, which the
                // validation of "Brand" and "Protocol" then rejects.
                SourceDto.Brand = ucSourceDevice.cmbBrand.Text == PB_Components.Project.Combobox_SelectItem
                    ? null
                    : ucSourceDevice.cmbBrand.Text;
                SourceDto.Protocol = ucSourceDevice.cmbProtocol.Text == PB_Components.Project.Combobox_SelectItem
                    ? null
                    : ucSourceDevice.cmbProtocol.Text;
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "Address", "Brand", "Protocol" });
                // Device summaries show brand and protocol, using empty text for nulls.
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucSourceDeviceDescription)
                {
                    ucSourceDeviceDescription.lblAddress.Text = SourceDto.Address;
                    ucSourceDeviceDescription.lblName.Text = SourceDto.Name;
                    ucSourceDeviceDescription.lblType.Text = SourceDto.Type;
                    ucSourceDeviceDescription.lblProtocol.Text = SourceDto.Protocol ?? string.Empty;
                    ucSourceDeviceDescription.lblBrand.Text = SourceDto.Brand ?? string.Empty;
                    ucSourceDeviceDescription.lblBrand.Visible = true;
                    ucSourceDeviceDescription.lblBrandStatic.Visible = true;
                }

                break;

            #endregion Source Type Device

            #region Source Type Ippbx

            case UcSourceIppbx ucSourceIppbx:
                SourceDto.Address = ucSourceIppbx.txtAddress.Text;
                SourceDto.Username = ucSourceIppbx.txtUsername.Text.Trim() == string.Empty
                    ? null
                    : ucSourceIppbx.txtUsername.Text.Trim();
                if (ucSourceIppbx.ucPassword.txtPassword.Text.Trim() != string.Empty)
                    await SourceDto.SetPassword(ucSourceIppbx.ucPassword.txtPassword.Text);
                else
                    SourceDto.Password = null;
                if (ucSourceIppbx.ucDbPassword.txtPassword.Text.Trim() != string.Empty)
                    await SourceDto.SetDbPassword(ucSourceIppbx.ucDbPassword.txtPassword.Text);
                else
                    SourceDto.DbPassword = null;
                SourceDto.Brand = ucSourceIppbx.cmbBrand.Text == PB_Components.Project.Combobox_SelectItem
                    ? null
                    : ucSourceIppbx.cmbBrand.Text;
                // Text that does not parse falls back to port 22, so "Port" is never null for
                // Ippbx and is not validated.
                SourceDto.Port = int.TryParse(ucSourceIppbx.txtPort.Text.Trim(), out var port) ? port : 22;
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "Address", "Brand", "Username", "Password", "DbPassword" });
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucIppbxDescription)
                {
                    ucIppbxDescription.lblAddress.Text = SourceDto.Address;
                    ucIppbxDescription.lblName.Text = SourceDto.Name;
                    ucIppbxDescription.lblType.Text = SourceDto.Type;
                    ucIppbxDescription.lblBrand.Text = SourceDto.Brand ?? string.Empty;
                    ucIppbxDescription.lblProtocolStatic.Visible = false;
                    ucIppbxDescription.lblProtocol.Visible = false;
                    ucIppbxDescription.lblBrand.Visible = true;
                    ucIppbxDescription.lblBrandStatic.Visible = true;
                }

                break;

            #endregion Source Type Ippbx

            #region Source Type MySql

            case UcMySqlDatabase ucMySqlDatabase:
                SourceDto.Address = ucMySqlDatabase.txtServerAddress.Text;
                // Text that does not parse makes Port null, and the "Port" validation reports it.
                SourceDto.Port = int.TryParse(ucMySqlDatabase.txtPort.Text, out var mySqlPort) ? mySqlPort : null;
                SourceDto.Username = ucMySqlDatabase.txtUsername.Text;
                await SourceDto.SetPassword(ucMySqlDatabase.ucPassword.txtPassword.Text);
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "Address", "Port", "Username", "Password" });
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucMySQLDescription)
                {
                    ucMySQLDescription.lblAddress.Text = SourceDto.Address;
                    ucMySQLDescription.lblName.Text = SourceDto.Name;
                    ucMySQLDescription.lblType.Text = SourceDto.Type;
                    ucMySQLDescription.lblProtocol.Visible = false;
                    ucMySQLDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion Source Type MySql

            #region Source Type Email

            case UcSourceEmail ucSourceEmail:
                SourceDto.Address = ucSourceEmail.txtAddress.Text;
                // Same port handling as MySql: text that does not parse becomes null and fails
                // validation.
                SourceDto.Port = int.TryParse(ucSourceEmail.txtPort.Text, out var emailPort) ? emailPort : null;
                SourceDto.Username = ucSourceEmail.txtEmail.Text;
                await SourceDto.SetPassword(ucSourceEmail.ucPassword.txtPassword.Text.Trim());
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "Address", "Port", "Username", "Password" });
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucEmailDescription)
                {
                    ucEmailDescription.lblAddress.Text = SourceDto.Address;
                    ucEmailDescription.lblName.Text = SourceDto.Name;
                    ucEmailDescription.lblType.Text = SourceDto.Type;
                    ucEmailDescription.lblProtocol.Visible = false;
                    ucEmailDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion Source Type Email

            #region Source Type Docker

            // The radio button decides the Docker type. A local Windows setup leaves Address
            // unchanged and runs no validation.
            case UcSourceDocker ucSourceDocker:
                SourceDto.DockerType = ucSourceDocker.rbPbWindows.Checked ? "Windows" : "Linux";

                if (SourceDto.DockerType.Equals("Linux"))
                {
                    SourceDto.Address = ucSourceDocker.txtLinuxIp.Text;
                    SourceDto.Username = ucSourceDocker.txtLinuxUsername.Text;
                    await SourceDto.SetPassword(ucSourceDocker.ucLinuxPassword.txtPassword.Text.Trim());
                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "Address", "Username", "Password" });
                }
                else
                {
                    SourceDto.IsConnectToRemoteDocker = ucSourceDocker.chbPbConnectToRemotDocker.Checked;
                    if (SourceDto.IsConnectToRemoteDocker)
                    {
                        SourceDto.Address = ucSourceDocker.txtWindowsIp.Text;
                        ErrorMessage = ModelDataValidation.Validate(SourceDto, new List<string> { "Address" });
                    }
                }

                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucDockerDescription)
                {
                    ucDockerDescription.lblAddress.Text = SourceDto.Address;
                    ucDockerDescription.lblName.Text = SourceDto.Name;
                    ucDockerDescription.lblType.Text = SourceDto.Type;
                    ucDockerDescription.lblProtocol.Visible = false;
                    ucDockerDescription.lblProtocolStatic.Visible = false;
                }

                break;

            #endregion Source Type Docker

            #region Source Type VmAgent

            // VM host credentials are stored as typed, without SetPassword, and all three are
            // required.
            case UcSourceLogginVMAgent ucSourceLogginVMAgent:
                SourceDto.VmRootAddress = ucSourceLogginVMAgent.txtAddress.Text;
                SourceDto.VmRootUsername = ucSourceLogginVMAgent.txtUsername.Text;
                SourceDto.VmRootPassword = ucSourceLogginVMAgent.ucPassword.txtPassword.Text;
                ErrorMessage = ModelDataValidation.Validate(SourceDto,
                    new List<string> { "VmRootAddress", "VmRootUsername", "VmRootPassword" });

                // Assumes the select page sits right after the login page; the index found in
                // Pages is applied to WizardControl.Pages, which works because both lists are kept
                // in the same order.
                var indexUcSourceLogginVMAgent = Pages.FindIndex(x => x.Controls.Contains(ucSourceLogginVMAgent));
                if (WizardControl.Pages[indexUcSourceLogginVMAgent + 1].Controls[0] is
                        UcSourceSelectVMAgent ucSourceSelectVMAgent)
                    ucSourceSelectVMAgent.VMRootInfo(SourceDto.VmRootAddress, SourceDto.VmRootUsername,
                        SourceDto.VmRootPassword);

                break;

            // Rebuilds VMInfoList from the selected cards, stopping at the first card with a
            // missing IP, username, password or agent choice. If VMInfoList is null, nothing is
            // added and the "VmInfoList" check fails.
            case UcSourceSelectVMAgent ucSelectVmAgent:
                ucSelectVmAgent.VMInfoList?.Clear();
                var indexUcSourceSelectVMAgent = Pages.FindIndex(x => x.Controls.Contains(ucSelectVmAgent));
                if (WizardControl.Pages[indexUcSourceSelectVMAgent + 1].Controls[0] is
                    UcSourceInstallVMAgent ucInstallVmAgentPage)
                {
                    foreach (var card in ucSelectVmAgent.Cards.Where(card => card.IsSelected))
                    {
                        // The text "Vmtools not find" in the address box counts as no IP.
                        if (string.IsNullOrEmpty(card.txtAdress.Text) | card.txtAdress.Text.Equals("Vmtools not find"))
                        {
                            ErrorMessage = card.lblVMName.Text + " Ip is empty";
                            return;
                        }

                        if (string.IsNullOrEmpty(card.txtUsername.Text))
                        {
                            ErrorMessage = card.lblVMName.Text + " username is empty";
                            return;
                        }

                        if (string.IsNullOrEmpty(card.ucPassword.txtPassword.Text))
                        {
                            ErrorMessage = card.lblVMName.Text + " password is empty";
                            return;
                        }

                        // Each selected VM needs at least one of the file, SQL or Docker agents.
                        if (!card.chbPbAgentFile.Checked & !card.chPbAgentSQL.Checked & !card.chbPbAgentDocker.Checked)
                        {
                            ErrorMessage = "For each VM you select, choose at least one source!";
                            return;
                        }

                        ucSelectVmAgent.VMInfoList?.Add(new VMInfo
                        {
                            VMName = card.lblVMName.Text,
                            VMIp = card.txtAdress.Text,
                            VMUsername = card.txtUsername.Text,
                            VMPassword = card.ucPassword.txtPassword.Text,
                            DockerAgent = card.chbPbAgentDocker.Checked,
                            SQLAgent = card.chPbAgentSQL.Checked,
                            FileAgent = card.chbPbAgentFile.Checked
                        });
                    }

                    // The dto and the select page share the same list object; an empty result is
                    // set to null so validation reports it.
                    SourceDto.VmInfoList = ucSelectVmAgent.VMInfoList;
                    if (SourceDto.VmInfoList == null || !SourceDto.VmInfoList.Any())
                    {
                        SourceDto.VmInfoList = null;
                        ErrorMessage = ModelDataValidation.Validate(SourceDto,
                            new List<string> { "VmInfoList" });

                        break;
                    }


                    // The install page receives the selected VMs to install agents on.
                    ucInstallVmAgentPage.GetVmList(ucSelectVmAgent.VMInfoList);
                }


                break;

            // Requires a finished, successful install. InstallComplete null or false stores null,
            // and the "VmInstallAgentComplete" check fails.
            case UcSourceInstallVMAgent ucInstallVmAgent:
                if (!ucInstallVmAgent.InstallComplete.HasValue || ucInstallVmAgent.InstallComplete == false)
                {
                    SourceDto.VmInstallAgentComplete = null;
                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "VmInstallAgentComplete" });
                    break;
                }

                // Removes VMs whose agent failed to install from the install page's own list, so
                // later steps only use installed agents.
                ucInstallVmAgent.VmInfos.RemoveAll(x => !x.VMAgentInstall);
                if (ucInstallVmAgent.VmInfos.Count == 0)
                {
                    ErrorMessage = "no Agent has been installed !";
                    break;
                }

                // Drops pages added after the install page on an earlier pass. With pages first,
                // login, select, install, sql, summary, the install page is index 3, so indexes 5
                // and 4 are removed from both lists before new pages are appended.
                var indexUcSourceMsSqlVmAgent = Pages.FindIndex(x => x.Controls.Contains(ucInstallVmAgent));
                if (indexUcSourceMsSqlVmAgent != -1)
                {
                    for (var i = WizardControl.Pages.Count - 1; i > indexUcSourceMsSqlVmAgent; i--)
                        WizardControl.Pages.RemoveAt(i);

                    Pages.RemoveRange(indexUcSourceMsSqlVmAgent + 1,
                        Pages.Count - (indexUcSourceMsSqlVmAgent + 1));
                }

                // File and Docker agents become sources right away, for example "Acc_VM1_File"
                // with type PbAgent and "Acc_VM1_Docker" as a remote Windows Docker source. SQL
                // agents add a page instead, which adds its own entries when validated.
                SourceDtoList = new List<SourceDto>();
                SourceDtoList.Clear();
                foreach (var vmInfo in ucInstallVmAgent.VmInfos)
                {
                    if (vmInfo.FileAgent == true)
                    {
                        var vmPbAgent = new SourceDto
                        {
                            Name = SourceDto.Name + "_" + vmInfo.VMName + "_File",
                            Type = "PbAgent",
                            Address = vmInfo.VMIp.Trim()
                        };
                        SourceDtoList.Add(vmPbAgent);
                    }

                    if (vmInfo.SQLAgent == true)
                    {
                        var ucSourceMsSqlVmAgent = new UcSourceMsSqlVmAgent(new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), vmInfo);
                        AddPageToWizardControl(TitleSourceVmAgent, DescSourceVmAgent, ucSourceMsSqlVmAgent);

                        // Loading runs after the page is added to the wizard.
                        ucSourceMsSqlVmAgent.LoadUcSourceMsSqlVmAgent();
                    }

                    if (vmInfo.DockerAgent == true)
                    {
                        var vmDocker = new SourceDto
                        {
                            Name = SourceDto.Name + "_" + vmInfo.VMName + "_Docker",
                            Type = "Docker",
                            Address = vmInfo.VMIp,
                            IsConnectToRemoteDocker = true,
                            DockerType = "Windows"
                        };
                        SourceDtoList.Add(vmDocker);
                    }
                }

                // The summary is appended after every MsSql page, so it stays the last page.
                var ucVmDescription = new UcSourceDescription
                {
                    Dock = DockStyle.Fill,
                    txtDescription =
                    {
                        Text = _actionWizardType == ActionWizardType.Edit
                            ? SourceDto.Description
                            : string.Empty
                    }
                };
                AddPageToWizardControl(TitleSourceDescription, DescSourceDescription, ucVmDescription);

                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucSourceVmDescription)
                {
                    // The VM flow shows the VM host address instead of a source address.
                    ucSourceVmDescription.lblAddress.Text = SourceDto.VmRootAddress;
                    ucSourceVmDescription.lblName.Text = SourceDto.Name;
                    ucSourceVmDescription.lblType.Text = SourceDto.Type;
                    ucSourceVmDescription.lblProtocol.Visible = false;
                    ucSourceVmDescription.lblProtocolStatic.Visible = false;
                }

                break;

            // Adds a dto per selected instance on one VM and removes matching entries for
            // unselected cards. When nothing is selected, the page passes without error and adds
            // nothing.
            case UcSourceMsSqlVmAgent ucSelectInstanceVmAgent:

            {
                SourceDto.Address = ucSelectInstanceVmAgent.txtServerAddress.Text;
                // Instances reached through a VM agent are always marked as remote SQL.
                SourceDto.IsConnectToRemoteSql = true;

                if (ucSelectInstanceVmAgent.Cards != null)
                {
                    SourceDto.InstanceCards = new List<UcSourceMsSqlInstancCard>();

                    foreach (var card in ucSelectInstanceVmAgent.Cards)
                    {
                        if (card.IsSelected)
                            SourceDto.InstanceCards.Add(card);
                        else
                            SourceDtoList.RemoveAll(p => p.Name.ToLower().Contains(card.txtInstanceName.Text.ToLower()) &
                                                         p.Address.ToLower()
                                                             .Contains(ucSelectInstanceVmAgent.txtServerAddress.Text.ToLower()));
                    }

                    if (SourceDto.InstanceCards.Count == 0)
                        break;
                }
                else
                {
                    SourceDto.InstanceCards = null;

                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "InstanceCards" });

                    break;
                }

                foreach (var instance in SourceDto.InstanceCards)
                {
                    // The instance name is used untrimmed here, unlike on the standalone MsSql
                    // page.
                    SourceDto.InstanceName = instance.txtInstanceName.Text;
                    ErrorMessage = ModelDataValidation.Validate(SourceDto,
                        new List<string> { "InstanceName" });
                    if (ErrorMessage != null)
                        return;

                    if (instance.rbWindowsAuthentication.Checked)
                    {
                        SourceDto.Username = null;
                        SourceDto.Password = null;
                    }
                    else
                    {
                        SourceDto.Username = instance.txtUsername.Text.Equals(string.Empty)
                            ? null
                            : instance.txtUsername.Text;
                        await SourceDto.SetPassword(instance.ucPassword.txtPassword.Text);

                        ErrorMessage = ModelDataValidation.Validate(SourceDto,
                            new List<string> { "Username" });
                        if (ErrorMessage != null) return;
                    }

                    // The name includes the VM name, for example "Acc_VM1_SQLEXPRESS_MsSql". Only
                    // the exact, case-sensitive "MSSQLSERVER" counts as the default instance and
                    // gets the bare address.
                    var sqlSourceDto = new SourceDto
                    {
                        Name =
                            $"{SourceDto.Name}_{ucSelectInstanceVmAgent.lblVMName.Text}_{instance.txtInstanceName.Text}_MsSql",
                        Type = "MsSqlDatabase",
                        Address = instance.txtInstanceName.Text == "MSSQLSERVER"
                            ? SourceDto.Address
                            : SourceDto.Address + "\\" + instance.txtInstanceName.Text,
                        IsConnectToRemoteSql = SourceDto.IsConnectToRemoteSql,
                        Username = SourceDto.Username,
                        Password = SourceDto.Password
                    };
                    
                    // Entries already added on an earlier pass keep their first values; a changed
                    // password on a revisit does not replace them.
                    if (SourceDtoList.All(x => x.Name != sqlSourceDto.Name))
                        SourceDtoList.Add(sqlSourceDto);
                }

                // The summary is always the last page, even while other MsSql VM pages are still
                // ahead of it.
                if (WizardControl.Pages[Pages.Count - 1].Controls[0] is UcSourceDescription ucSourceMsSqlVmAgentDescription)
                {
                    ucSourceMsSqlVmAgentDescription.lblAddress.Text = SourceDto.Address;
                    ucSourceMsSqlVmAgentDescription.lblName.Text = SourceDto.Name;
                    ucSourceMsSqlVmAgentDescription.lblType.Text = SourceDto.Type;
                    ucSourceMsSqlVmAgentDescription.lblProtocol.Visible = false;
                    ucSourceMsSqlVmAgentDescription.lblProtocolStatic.Visible = false;
                }

                break;
            }

                #endregion
        }
    }

    #region Initialize Event Handlers

    /// <summary>
    /// Wires only the worker for the current mode. DoWork raises the presenter event on a
    /// background thread, and SaveCompleted runs after it finishes. If the event has no subscriber,
    /// Invoke throws inside DoWork.
    /// </summary>
    private void InitializeEventHandlers()
    {
        if (_actionWizardType == ActionWizardType.Add)
        {
            _bwAddSource.DoWork += (_, _) => { AddSource.Invoke(this, EventArgs.Empty); };
            _bwAddSource.RunWorkerCompleted += SaveCompleted;
        }
        else
        {
            _bwUpdateSource.DoWork += (_, _) => { UpdateSource.Invoke(this, EventArgs.Empty); };
            _bwUpdateSource.RunWorkerCompleted += SaveCompleted;
        }

        // Both workers are disposed whichever one was used.
        Closed += (_, _) =>
        {
            _bwAddSource.Dispose();
            _bwUpdateSource.Dispose();
        };
    }

    /// <summary>
    /// Hides the progress bar on the summary page and reports the result. It then calls base.Next
    /// directly, skipping this class's override, so the summary page is neither validated nor saved
    /// again.
    /// </summary>
    private void SaveCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0] is UcSourceDescription description)
            description.prbPleaseWait.Visible = false;

        if (IsSuccess)
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        else
            UtilsDesktopApp.ShowMessage(Message + "Source not added.", "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        base.Next();
    }

    #endregion

    #region Add Page To WizardControl

    /// <summary>
    /// Wraps the control in a new page and appends it to Pages and WizardControl.Pages together.
    /// Code elsewhere depends on the two lists having matching indexes.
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

    /// <summary>
    /// Explicit interface implementation that shows the wizard through the base form's ShowDialog.
    /// </summary>
    void ISourceWizardView.ShowDialog()
    {
        base.ShowDialog();
    }

    /// <summary>
    /// Releases the container if one was assigned, then lets the base form dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Styles the Next and Back buttons and sets the form size. BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout keep the wizard from laying out halfway through these changes.
    /// </summary>
    private void InitializeComponent()
    {
        ((ISupportInitialize)WizardControl).BeginInit();
        SuspendLayout();
        NextButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        NextButton.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        NextButton.Appearance.Options.UseBackColor = true;
        NextButton.Appearance.Options.UseFont = true;
        BackButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        BackButton.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        BackButton.Appearance.Options.UseBackColor = true;
        BackButton.Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(7F, 15F);
        ClientSize = new Size(650, 534);
        Margin = new Padding(2, 0, 2, 0);
        Name = "SourceWizardView";
        ((ISupportInitialize)WizardControl).EndInit();
        ResumeLayout(false);
    }
}
