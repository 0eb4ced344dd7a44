/*
 * Drives a device-source form in which the user picks a brand and protocol, enters an address and
 * credentials, and tests the connection in the background. The Test Connection click clears both
 * result properties and starts a BackgroundWorker. Its DoWork handler copies the inputs on the UI
 * thread, runs the brand-specific test from the job model, and stores the outcome in
 * IsDeviceConnectionSucceed or IsCiscoConnectionSucceed. The completion handler validates the form
 * through the hosting wizard and then shows either the success panel or an error box. Choosing a
 * brand refills the protocol list and turns the local IP, enable password and info icon on or off.
 */
using System.ComponentModel;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;
using Microsoft.Extensions.Hosting;
using MideVio.Models.DTO.Source;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Views.WizardViews;
using EltaZa.Backup.Devices;
using SelbeRio.Backup.Enums;
using EltaZa.Common;
using EltaZa.FtpServer;
using SelbeRio.Exceptions;
using PB_Components;
using EltaZa.Logging.Enums;

namespace MideVio.Views.UserControls.Source.Device;

public partial class UcSourceDevice : UserControl
{
    #region Constructors

    /// <summary>
    /// InitializeComponent has to run first, because the label, event and combo box setup after it
    /// all touch controls it creates.
    /// </summary>
    public UcSourceDevice(IJobModel jobModel, IDeviceBackup deviceBackup)
    {
        _ftpServer = new EltaZa.FtpServer.FubarFtpServer.FtpServerRunner(_host);
        // Builds the FTP root as a "Ftp-Server" folder beside the executing assembly, for example
        // "C:\App\Ftp-Server". Only the Cisco tests receive this path.
        _ftpRootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ftp-Server";
        _jobModel = jobModel;
        _deviceBackup = deviceBackup;
        _bwTestDeviceConnection = new BackgroundWorker();
        InitializeComponent();
        lblAddress.SetRequiredLabel(true);
        lblBrand.SetRequiredLabel(true);
        lblProtocol.SetRequiredLabel(true);
        InitializeEventHandler();
        AddItemsBrand();
        AddItemsProtocol();
        // Replaces the designer's resource tooltip with the "ApiMikrotik" text from the app's
        // description table, or with the not-found message when the key is absent.
        infoIconProtocol.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("ApiMikrotik",
            UtilsDesktopApp.MessageNotFoundDescription);
    }

    #endregion

    #region Fields

    private readonly IJobModel _jobModel;
    private readonly IHost _host;
    private readonly IFtpServer _ftpServer;
    private readonly string? _ftpRootPath;
    private readonly BackgroundWorker _bwTestDeviceConnection;
    private readonly IDeviceBackup _deviceBackup;

    #endregion

    #region Properties

    /// <summary>
    /// Set by the MikroTik and Fortigate tests. The completion handler counts the test as passed
    /// when either this flag or the Cisco tuple's flag is true.
    /// </summary>
    public bool IsDeviceConnectionSucceed { get; set; }
    /// <summary>
    /// Filled by the Cisco Telnet and SSH tests. A Message of "false" is written by the PbException
    /// handler, and the completion handler then shows its generic error text instead of this
    /// message.
    /// </summary>
    public (bool IsConnectionCiscoSucceed, string Message) IsCiscoConnectionSucceed { get; set; }

    #endregion

    #region Methods

    private void InitializeEventHandler()
    {
        _bwTestDeviceConnection.DoWork += TestDeviceConnection;
        _bwTestDeviceConnection.RunWorkerCompleted += TestDeviceConnectionCompleted;
        btnTestDeviceConnection.Click += (_, _) =>
        {
            // Ignoring clicks while the worker is busy stops a second RunWorkerAsync call, which
            // would throw while a test is still running.
            if (_bwTestDeviceConnection.IsBusy)
                return;

            progressPanelPb.Visible = true;
            pnlConnectionIsSuccessfully.Visible = false;
            btnTestDeviceConnection.Enabled = false;
            // Both results are reset before the worker starts, so a success left over from an
            // earlier test cannot make this one look successful.
            IsDeviceConnectionSucceed = false;
            IsCiscoConnectionSucceed = (false, string.Empty);
            _bwTestDeviceConnection.RunWorkerAsync();
        };

        pnlConnectionIsSuccessfully.Resize += (_, _) =>
        {
            // Keeps the success label centred. For example, a 951-wide panel and a 271-wide label
            // give Left = 340.
            lblConnectionSuccessfully.Left = (pnlConnectionIsSuccessfully.Width - lblConnectionSuccessfully.Width) / 2;
            lblConnectionSuccessfully.Top = (pnlConnectionIsSuccessfully.Height - lblConnectionSuccessfully.Height) / 2;
        };

        Resize += (_, _) =>
        {
            // Gives the brand, password and protocol editors the address box's width and makes
            // them 3 pixels taller, so the two columns of editors stay the same size.
            cmbBrand.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
            ucPassword.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
            ucPasswordEnable.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
            cmbProtocol.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
        };
    }

    private void TestDeviceConnection(object sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        string brand = string.Empty, protocol = string.Empty, address = string.Empty, username = string.Empty, password = string.Empty, enablePassword = string.Empty;
        // Invoke blocks until the UI thread has copied every input into the locals, so the worker
        // only reads plain strings and never touches the controls.
        Invoke((MethodInvoker)delegate
        {
            brand = cmbBrand.Text.Trim();
            protocol = cmbProtocol.Text.Trim();
            address = txtAddress.Text;
            username = txtUsername.Text;
            password = ucPassword.txtPassword.Text;
            enablePassword = ucPasswordEnable.txtPassword.Text;
        });
        // GetResult blocks the worker thread until the async test finishes. DoWork therefore
        // returns, and RunWorkerCompleted fires, only after the result properties have been set.
        Task.Run(async () =>
        {
            try
            {
                switch (brand)
                {
                    // MikroTik is tested only when the protocol is ApiMikroTik. With any other
                    // protocol no case matches, both results stay false, and the test reports
                    // failure.
                    case "MikroTik" when protocol.Equals("ApiMikroTik"):
                        IsDeviceConnectionSucceed = await _jobModel.TestConnectionMikrotik(
                            _deviceBackup,
                            address.Trim(),
                            username.Trim(), password.Trim());
                        return;

                    case "Cisco":
                        {
                            // Each local IP address is tried in turn as the address the device is
                            // given for the test, together with the FTP root path.
                            var listIpAddresses = Utils.GetIpAddresses();

                            // Cisco tests run only while the local FTP server is up. If it is
                            // down, a warning is logged and both results stay false.
                            if (await _ftpServer.IsFtpServerRunningAsync())
                                foreach (var ip in listIpAddresses.Where(_ => protocol.Equals("Telnet") ||
                                                                              protocol.Equals("SSH")))
                                {
                                    switch (protocol)
                                    {
                                        case "Telnet":
                                            string hostResult;
                                            int? portResult = null;

                                            if (address.Contains(':'))
                                            {
                                                var ipPort = address.Split(':');
                                                hostResult = ipPort[0];
                                                portResult = Convert.ToInt32(ipPort[1]);
                                            }
                                            else
                                            {
                                                hostResult = address;
                                            }

                                            // When the username is empty, the variant of the
                                            // Telnet test without a username is called.
                                            if (string.IsNullOrEmpty(username))
                                            {
                                                IsCiscoConnectionSucceed =
                                                    await _jobModel.TestConnectionTelnetWithoutUsername(_deviceBackup,
                                                        hostResult,
                                                        portResult ?? 23,
                                                        password,
                                                        enablePassword, ip, _ftpRootPath!);
                                            }
                                            else
                                            {
                                                IsCiscoConnectionSucceed =
                                                    await _jobModel.TestConnectionTelnetWithUsername(_deviceBackup,
                                                        hostResult,
                                                        portResult ?? 23,
                                                        username,
                                                        password, enablePassword,
                                                        ip,
                                                        _ftpRootPath!);
                                            }

                                            break;

                                        case "SSH":
                                            // SSH receives the whole address string without
                                            // splitting, unlike Telnet.
                                            IsCiscoConnectionSucceed = await _jobModel.TestConnectionSsh(_deviceBackup,
                                                address,
                                                username, password, ip, _ftpRootPath!,
                                                enablePassword);
                                            break;
                                    }

                                    // The loop stops at the first local IP that gives a successful
                                    // Cisco connection. Otherwise the result from the last IP
                                    // tried remains.
                                    if (IsCiscoConnectionSucceed.IsConnectionCiscoSucceed)
                                        break;
                                }
                            else
                                Logger.Log(LogType.Warn,
                                    "Test Connection failed because Local Ftp Server is not running.",
                                    "697c14af-22f8-42d1-8e3e-65e26df90687");

                            break;
                        }

                    case "Fortigate":

                        // The Fortigate test is synchronous, and its result goes into the boolean
                        // flag rather than the Cisco tuple.
                        IsDeviceConnectionSucceed = _jobModel.TestFortigateConnection(_deviceBackup,
                            address,
                            username, password);

                        break;
                }
            }
            catch (PbException ex)
            {
                IsDeviceConnectionSucceed = false;
                IsCiscoConnectionSucceed = (false, "false");

                UtilsDesktopApp.ShowMessage("An Error occurred : " + ex.Message, "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }).GetAwaiter().GetResult();
    }

    private void TestDeviceConnectionCompleted(object sender, EventArgs e)
    {
        // The combo box's placeholder text is mapped to null, so validation treats an unchosen
        // brand or protocol as missing.
        var sourceDto = new SourceDto
        {
            Address = txtAddress.Text.Trim(),
            Protocol = cmbProtocol.Text == Project.Combobox_SelectItem ? null : cmbProtocol.Text,
            Brand = cmbBrand.Text == Project.Combobox_SelectItem ? null : cmbBrand.Text
        };
        var isValidationResult = false;
        if (FindForm() is BaseWizardView host)
        {
            string? validationResult;
            // The Cisco enable password is validated only for Telnet, which matches the required
            // marker set in the protocol handler.
            if (cmbProtocol.Text.Trim().Equals("Telnet"))
            {
                sourceDto.PasswordEnableCisco = ucPasswordEnable.txtPassword.Text;

                validationResult = ModelDataValidation.Validate(sourceDto,
                    [nameof(SourceDto.Address),
                    nameof(SourceDto.Brand), nameof(SourceDto.Protocol), nameof(SourceDto.PasswordEnableCisco)]);
            }
            else
            {
                validationResult = ModelDataValidation.Validate(sourceDto,
                    [nameof(SourceDto.Address),
                    nameof(SourceDto.Brand), nameof(SourceDto.Protocol)]);
            }


            // ErrorMessage is assigned on the host's thread, through BeginInvoke when it is called
            // from another thread.
            if (host.InvokeRequired)
                host.BeginInvoke(new Action(() => { host.ErrorMessage = validationResult; }));
            else
                host.ErrorMessage = validationResult;

            // When validation produced a message, isValidationResult is set so that no connection
            // error box is shown on top of it.
            if (host.ErrorMessage is not null)
                isValidationResult = true;
        }

        progressPanelPb.Visible = false;
        btnTestDeviceConnection.Enabled = true;
        if (IsDeviceConnectionSucceed || IsCiscoConnectionSucceed.IsConnectionCiscoSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
        }
        else
        {
            if (!isValidationResult)
            {
                // A real Cisco error message is shown with its details. An empty message, or the
                // "false" value from the exception handler, falls back to the generic text.
                if (!IsCiscoConnectionSucceed.IsConnectionCiscoSucceed &&
                    !string.IsNullOrEmpty(IsCiscoConnectionSucceed.Message)
                    && IsCiscoConnectionSucceed.Message != "false")
                    UtilsDesktopApp.ShowMessage(
                        "Error connecting to Device:\n" + IsCiscoConnectionSucceed.Message,
                        "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                else
                    UtilsDesktopApp.ShowMessage("Error connecting to Device!", "SyvoLor Desktop",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }

    private void AddItemsBrand()
    {
        // Adds one combo item per BrandType name, in the enum's declared order. The brand handler
        // compares those names as text.
        foreach (var valString in Enum.GetNames(typeof(BrandType)))
            cmbBrand.Properties.Items.Add(valString);
    }

    private void AddItemsProtocol()
    {
        // Adds one item per ProtocolType name, in declared order. The brand handler removes items
        // by position, so it relies on this order and on there being at least three names.
        foreach (var valString in Enum.GetNames(typeof(ProtocolType)))
            cmbProtocol.Properties.Items.Add(valString);
    }

    /// <summary>
    /// Each brand clears the protocol selection, reloads the full protocol list, and then removes
    /// the entries that brand does not offer.
    /// </summary>
    private void cmbBrand_SelectedIndexChanged_1(object sender, EventArgs e)
    {
        switch (cmbBrand.Text.Trim())
        {
            case "MikroTik":
                txtLocalIp.Enabled = false;
                txtLocalIp.Text = string.Empty;
                cmbProtocol.Properties.Items.Clear();
                cmbProtocol.SelectedIndex = -1;
                AddItemsProtocol();
                cmbProtocol.Enabled = true;
                // The enable password is cleared when its box is disabled, so a value typed
                // earlier for Cisco is not sent with another brand.
                if (ucPasswordEnable.Enabled)
                {
                    ucPasswordEnable.Enabled = false;
                    ucPasswordEnable.txtPassword.Text = string.Empty;
                }

                // Removing index 0 twice drops the first two protocol names.
                cmbProtocol.Properties.Items.Remove(cmbProtocol.Properties.Items[0]);
                cmbProtocol.Properties.Items.Remove(cmbProtocol.Properties.Items[0]);
                infoIconProtocol.Visible = true;
                // The protocol box is made narrower here so that it does not cover the info icon
                // at x = 440, which is shown only for MikroTik.
                cmbProtocol.Size = new Size(208, 24);
                break;

            case "Cisco":
                txtLocalIp.Enabled = false;
                txtLocalIp.Text = string.Empty;
                cmbProtocol.Properties.Items.Clear();
                cmbProtocol.SelectedIndex = -1;
                AddItemsProtocol();
                cmbProtocol.Enabled = true;
                // Cisco drops only the third protocol name and turns on the enable password box.
                cmbProtocol.Properties.Items.Remove(cmbProtocol.Properties.Items[2]);
                ucPasswordEnable.Enabled = true;
                infoIconProtocol.Visible = false;
                cmbProtocol.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
                break;

            case "Fortigate":
                txtLocalIp.Enabled = true;
                cmbProtocol.Properties.Items.Clear();
                cmbProtocol.SelectedIndex = -1;
                AddItemsProtocol();
                cmbProtocol.Enabled = true;
                if (ucPasswordEnable.Enabled)
                {
                    ucPasswordEnable.Enabled = false;
                    ucPasswordEnable.txtPassword.Text = string.Empty;
                }

                // Removing index 1 twice drops the second and third original names, because the
                // list shifts down after the first removal.
                cmbProtocol.Properties.Items.Remove(cmbProtocol.Properties.Items[1]);
                cmbProtocol.Properties.Items.Remove(cmbProtocol.Properties.Items[1]);
                infoIconProtocol.Visible = false;
                cmbProtocol.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
                break;
        }
    }

    private void cmbProtocol_SelectedIndexChanged_1(object sender, EventArgs e)
    {
        // The enable password is marked required only for Telnet. Any other protocol text leaves
        // the marker unchanged.
        switch (cmbProtocol.Text.Trim())
        {
            case "Telnet":
                lblEnablePassword.SetRequiredLabel(true);
                break;

            case "SSH":
                lblEnablePassword.SetRequiredLabel(false);
                break;
        }
    }

    #endregion
}
