/*
 * Collects a VM host address, username and password and tests them by calling the job model's
 * ConnectToVM on a background worker. The test button checks that all three boxes are non-empty,
 * then starts the worker and locks the inputs. The worker copies the box values on the UI thread,
 * runs the connection and records the outcome in IsConnect. The completion handler unlocks the
 * inputs and shows the success panel only when IsConnect is true.
 */
using System.ComponentModel;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using EltaZa.Backup.Esxi;

namespace MideVio.Views.UserControls.Source.VMAgent;

public partial class UcSourceLogginVMAgent : UserControl
{
    #region BUSINESS LOGIC
    
    private readonly IJobModel _jobModel;
    
    public string VMIp
    {
        get => txtAddress.Text;
        set => txtAddress.Text = value;
    }
    
    public string VMUsername
    {
        get => txtUsername.Text;
        set => txtUsername.Text = value;
    }
    
    public string VMPassword
    {
        get => ucPassword.txtPassword.Text;
        set => ucPassword.txtPassword.Text = value;
    }
    
    public List<VMInfo> VMInfoList { get; set; }
    
    public UcSourceLogginVMAgent(IJobModel jobModel)
    {
        _jobModel = jobModel;
        // The worker must exist before InitializeEventHandler attaches its handlers, or that call
        // would dereference null.
        _bwTestShareConnection = new BackgroundWorker();
        InitializeComponent();
        InitializeEventHandler();
        lblAddress.SetRequiredLabel(true);
        lblPassword.SetRequiredLabel(true);
        lblUserName.SetRequiredLabel(true);
    }
    
    #endregion
    
    #region TEST CONNECTIONS
    
        private readonly BackgroundWorker _bwTestShareConnection;
        private bool IsConnect;

        private void InitializeEventHandler()
        {
            _bwTestShareConnection.DoWork += TestConnection;
            _bwTestShareConnection.RunWorkerCompleted += TestConnectionCompleted;
            
            btnTestShareConnection.Click += (_, _) =>
            {
                // Checks run in the order address, username, password, and only the first empty
                // box is reported; text made only of spaces passes.
                if (txtAddress.Text.Equals(string.Empty))
                {
                    UtilsDesktopApp.ShowMessage("Address is required!", "SyvoLor Desktop", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                
                if (txtUsername.Text.Equals(string.Empty))
                {
                    UtilsDesktopApp.ShowMessage("Username is required!", "SyvoLor Desktop", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                
                if (ucPassword.txtPassword.Text.Equals(string.Empty))
                {
                    UtilsDesktopApp.ShowMessage("Password is required!", "SyvoLor Desktop", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                
                // The IsBusy guard ignores clicks while a test runs, and the inputs stay disabled
                // until TestConnectionCompleted restores them. The success panel is hidden so an
                // earlier result is not shown during a new test.
                if (!_bwTestShareConnection.IsBusy)
                {
                    _bwTestShareConnection.RunWorkerAsync();
                    btnTestShareConnection.Enabled = false;
                    progressPanelPb.Visible = true;
                    pnlConnectionIsSuccessfully.Visible = false;
                    txtAddress.Enabled = false;
                    txtUsername.Enabled = false;
                    ucPassword.txtPassword.Enabled = false;
                }
            };
        }

        private void TestConnection(object sender, DoWorkEventArgs e)
        {
            // The boxes are read on the UI thread; the test itself runs on the worker.
            string address = string.Empty, username = string.Empty, password = string.Empty;
            // Invoke blocks the worker until the UI thread has copied the three values, so they
            // are filled in before ConnectToVM is called.
            Invoke((MethodInvoker)delegate
            {
                address = txtAddress.Text;
                username = txtUsername.Text;
                password = ucPassword.txtPassword.Text;
            });
            // Waiting on the task with GetResult keeps DoWork from returning, so
            // RunWorkerCompleted fires only after IsConnect has its final value.
            Task.Run(() =>
            {
                try
                {
                    IsConnect = false;
                    var response = _jobModel.ConnectToVM(address, username, password);
                    
                    // Any non-null response counts as success; a null response or an exception
                    // leaves IsConnect false.
                    if (response != null)
                    {
                        IsConnect = true;   
                    }
                }
                catch (Exception ex)
                {
                    IsConnect = false;
                    UtilsDesktopApp.ShowMessage(ex.Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }).GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Restores every input the click handler disabled, whether the test succeeded or failed,
        /// and then sets the success panel's visibility from IsConnect.
        /// </summary>
        private void TestConnectionCompleted(object sender, EventArgs e)
        {
            btnTestShareConnection.Enabled = true;
            progressPanelPb.Visible = false;
            txtAddress.Enabled = true;
            txtUsername.Enabled = true;
            ucPassword.txtPassword.Enabled = true;
            
            if (IsConnect)
            {
                pnlConnectionIsSuccessfully.Visible = true;
            }
            else
            {
                pnlConnectionIsSuccessfully.Visible = false;
            }
        }
        
        #endregion
}
