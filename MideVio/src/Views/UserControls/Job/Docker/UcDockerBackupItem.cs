/*
 * Lets a job choose which Docker images and volumes to back up, and turns on the swarm option
 * checkboxes once a background check confirms the source node belongs to a swarm. The host calls
 * DockerList first to set the source id and the saved selection. It then calls InitializeListImage
 * and InitializeListVolume, which fill the two checked lists and tick the saved items.
 * ReturnSelectItemImage and ReturnSelectItemVolume join the ticked items back into a string with
 * the same '།' separator that DockerList splits on. Ticking the swarm checkbox starts the check on
 * a BackgroundWorker, and a failed check unticks it again.
 */
using DevExpress.XtraEditors;
using PB_Components;
using MideVio.Models.DTO.Source;
using MideVio.Models.Job;
using MideVio.Models.Source;
using MideVio.Presenters.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelbeRio.Backup.Enums;

namespace MideVio.Views.UserControls.Job.Docker;

public class UcDockerBackupItem : UserControl
{
    /// <summary>
    /// Set only by DockerList, where a null id becomes 0. The swarm check and both list loaders
    /// look up the source by this id.
    /// </summary>
    private int _sourceId;
    private readonly ISourceRepository _sourceRepository;
    private readonly JobModel _jobModel;
    /// <summary>
    /// Written by CheckSwarm on the worker thread and read by CompleteCheckSwarm once the worker
    /// has finished.
    /// </summary>
    private bool _swarmInitCheck;
    private readonly BackgroundWorker _sawarmInitWorker;
    /// <summary>
    /// Only the catch in CheckSwarm writes this, so it keeps its last value from one check to the
    /// next.
    /// </summary>
    private string? _message;
    /// <summary>
    /// The images and volumes the job has saved, checked when the lists load.
    /// </summary>
    private string[] _listOfSelect = [];

    public UcDockerBackupItem(JobModel jobModel, ISourceRepository sourceRepository)
    {
        _jobModel = jobModel;
        _sourceRepository = sourceRepository;
        _sawarmInitWorker = new BackgroundWorker();
        InitializeComponent();
        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        _sawarmInitWorker.DoWork += CheckSwarm;
        _sawarmInitWorker.RunWorkerCompleted += CompleteCheckSwarm;
        // Keeps the Enabled state of the six swarm options in step with the swarm box. When
        // CompleteCheckSwarm unticks the box after a failed check, this handler disables them.
        chbSwarmInit.CheckedChanged += (_, _) =>
        {
            if (chbSwarmInit.Checked)
            {
                chbService.Enabled = true;
                chbConfig.Enabled = true;
                chbSecret.Enabled = true;
                chbNode.Enabled = true;
                chbInspectSwarm.Enabled = true;
                chbNetwork.Enabled = true;
            }
            else
            {
                chbService.Enabled = false;
                chbConfig.Enabled = false;
                chbSecret.Enabled = false;
                chbNode.Enabled = false;
                chbInspectSwarm.Enabled = false;
                chbNetwork.Enabled = false;
                
            }
        };

        // Shows the progress panel and disables the swarm box so it can't be clicked again during
        // a check. The check starts only if the box is now ticked and the worker is idle.
        // Otherwise the six options are unticked and disabled, and the box is enabled again at
        // once.
        chbSwarmInit.Click += async (_, _) =>
        {
            progressPanelPb1.Visible = true;
            chbSwarmInit.Enabled = false;
            if(!_sawarmInitWorker.IsBusy  & chbSwarmInit.Checked)
            {
                
                _sawarmInitWorker.RunWorkerAsync();
            }
            else
            {
                chbSwarmInit.Checked = false;
                chbService.Enabled = false;
                chbConfig.Enabled = false;
                chbSecret.Enabled = false;
                chbNode.Enabled = false;
                chbInspectSwarm.Enabled = false;
                chbNetwork.Enabled = false;

                progressPanelPb1.Visible = false;
                chbService.Checked = false;
                chbConfig.Checked = false;
                chbSecret.Checked = false;
                chbNode.Checked = false;
                chbInspectSwarm.Checked = false;
                chbNetwork.Checked = false;
                chbSwarmInit.Enabled = true;
            }
            
        };
    }
    
    /// <summary>
    /// Must run before the loaders and the swarm check, because they read the fields it sets. For
    /// example, "nginx:latest།redis" becomes ["nginx:latest", "redis"]. Both loaders check items
    /// against this one array, so the saved string can hold image and volume names together.
    /// </summary>
    public void DockerList(int? sourceId,string? listOfSelectDatabase = null)
    {
        _sourceId = sourceId.GetValueOrDefault();
        _listOfSelect = (listOfSelectDatabase ?? string.Empty).Split('།');
    }
    
    
    /// <summary>
    /// Blocks on Task.Run until the check finishes, so DoWork doesn't return before _swarmInitCheck
    /// is set. A remote source is asked through the agent at its address. A local one gets a client
    /// built from the stored DockerType name parsed into the enum. Any exception, including an
    /// unknown DockerType name, leaves the result false.
    /// </summary>
    private void CheckSwarm(object? sender, DoWorkEventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    var content = await _sourceRepository.GetByValueAsync(_sourceId);
                    if (content.IsConnectToRemoteDocker)
                    {
                        _swarmInitCheck =  await _jobModel.GetCheckSwarmPbAgentAsync(content.Address);
                    }
                    else
                    {
                        var docker = _jobModel.CreateDockerClient(
                            (DockerType)Enum.Parse(typeof(DockerType), content.DockerType),
                            content.Address, content.Username,
                            content.Password);
                        _swarmInitCheck = await _jobModel.CheckJoinDockerSwarmInit(docker);
                    }
                    
                }
                catch (Exception ex)
                {
                    _swarmInitCheck = false;
                    _message = ex.Message;
                }
                
            }).GetAwaiter()
            .GetResult();
    }
    /// <summary>
    /// Runs as RunWorkerCompleted after CheckSwarm has ended. On success it enables the six
    /// options. On failure it unticks the box and shows a warning with the last stored exception
    /// message.
    /// </summary>
    private void CompleteCheckSwarm(object? sender, EventArgs e)
    {
        progressPanelPb1.Visible = false;
        chbSwarmInit.Enabled = true;
        if (_swarmInitCheck)
        {
            chbService.Enabled = true;
            chbConfig.Enabled = true;
            chbSecret.Enabled = true;
            chbNode.Enabled = true;
            chbInspectSwarm.Enabled = true;
            chbNetwork.Enabled = true;
        }
        else
        {
            chbSwarmInit.Checked = false;
            UtilsDesktopApp.ShowMessage("Docker node has not part of swarm cluster! \n" + _message,"SyvoLor Desktop",MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
    }
    

    /// <summary>
    /// Being async void, the caller can't await it, so every failure is handled in the catch below.
    /// The source lookup is blocked on synchronously. Unlike InitializeListVolume, the Docker
    /// client is built before the remote check, so an unparsable DockerType also sends a remote
    /// source to the catch.
    /// </summary>
    public async void InitializeListImage()
    {
        try
        {
            var content = _sourceRepository.GetByValueAsync(_sourceId).GetAwaiter().GetResult();
            var docker = _jobModel.CreateDockerClient(
                (DockerType)Enum.Parse(typeof(DockerType), content.DockerType), content.Address,content.Username,
                content.Password);
            List<string> listImage;
            if (content.IsConnectToRemoteDocker)
            {
                
                listImage = await _jobModel.GetListImagePbAgentAsync(content.Address);
            }
            else
            {
             listImage = await _jobModel.ImagesListAsync(docker);   
            }
            
            chblImage.Items.Clear();
            // An image is ticked only when its exact text appears among the saved names.
            foreach (var image in listImage) chblImage.Items.Add(image, _listOfSelect.Contains(image));
        }
        catch (Exception)
        {
            // Replaces the list with a single blank item and reports the failure. The volume
            // loader does the same but shows no message.
            var listImage = new List<string>(1) { string.Empty };
            chblImage.Items.Clear();
            chblImage.Items.AddRange(listImage.ToArray());
            UtilsDesktopApp.ShowMessage("can't connect to docker","SyvoLor Desktop",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }


    }

    /// <summary>
    /// Joins the text of the ticked items with '།', the reverse of the split in DockerList. Ticked
    /// "nginx" and "redis" give "nginx།redis", and no ticked item gives an empty string.
    /// </summary>
    public string ReturnSelectItemImage()
    {
        var selectValue = new List<string>();
        foreach (var item in chblImage.CheckedItems) selectValue.Add(item.ToString()!);

        return string.Join('།', selectValue);
    }

    /// <summary>
    /// Works like InitializeListImage, except that a Docker client is built only for a local
    /// source.
    /// </summary>
    public async void InitializeListVolume()
    {
        try
        {

            var content = _sourceRepository.GetByValueAsync(_sourceId).GetAwaiter().GetResult();
            List<string> listVolume;
            if (content.IsConnectToRemoteDocker)
            {
                listVolume = await _jobModel.GetListVolumePbAgentAsync(content.Address);
            }
            else
            {
                var docker = _jobModel.CreateDockerClient(
                    (DockerType)Enum.Parse(typeof(DockerType), content.DockerType), content.Address,content.Username,
                    content.Password);
                listVolume = await _jobModel.VolumeListAsync(docker);
            }
            
            chblVolume.Items.Clear();
            // A volume is ticked when its name is among the saved names, which are shared with the
            // image list.
            foreach (var volume in listVolume) chblVolume.Items.Add(volume, _listOfSelect.Contains(volume));
        }
        catch (Exception)
        {
            var listVolume = new List<string>(1) { string.Empty };
            chblVolume.Items.Clear();
            chblVolume.Items.AddRange(listVolume.ToArray());
        }

    }

    /// <summary>
    /// Same join as ReturnSelectItemImage, applied to the volume list.
    /// </summary>
    public string ReturnSelectItemVolume()
    {
        var selectValue = new List<string>();
        foreach (var item in chblVolume.CheckedItems) selectValue.Add(item.ToString()!);

        return string.Join('།', selectValue);
    }

    #region AutoGenerate

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components;

    public CheckBoxPb chbDaemonFile;
    public CheckBoxPb chbService;
    public CheckBoxPb chbSecret;
    public CheckBoxPb chbNode;
    public CheckBoxPb chbInspectSwarm;
    public CheckBoxPb chbNetwork;
    /// <summary>
    /// The only control that starts the swarm check. Its state gates the six options below it.
    /// </summary>
    private CheckBoxPb chbSwarmInit;
    public CheckBoxPb chbConfig;
    /// <summary>
    /// Shown only while a swarm check is running. The click handler and CompleteCheckSwarm hide it
    /// again.
    /// </summary>
    private ProgressPanelPb progressPanelPb1;
    private CheckedListBoxPb chblImage;
    private CheckedListBoxPb chblVolume;
    private LabelPb labelPb1;
    private LabelPb labelPb2;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        chbDaemonFile = new CheckBoxPb(components);
        chbService = new CheckBoxPb(components);
        chbConfig = new CheckBoxPb(components);
        chbSecret = new CheckBoxPb(components);
        chbNode = new CheckBoxPb(components);
        chbInspectSwarm = new CheckBoxPb(components);
        chbNetwork = new CheckBoxPb(components);
        chbSwarmInit = new CheckBoxPb(components);
        progressPanelPb1 = new ProgressPanelPb(components);
        chblImage = new CheckedListBoxPb(components);
        chblVolume = new CheckedListBoxPb(components);
        labelPb1 = new LabelPb(components);
        labelPb2 = new LabelPb(components);
        ((System.ComponentModel.ISupportInitialize)chblImage).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chblVolume).BeginInit();
        SuspendLayout();
        // 
        // chbDaemonFile
        // 
        chbDaemonFile.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbDaemonFile.FlatStyle = FlatStyle.Flat;
        chbDaemonFile.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbDaemonFile.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbDaemonFile.Location = new System.Drawing.Point(811, 29);
        chbDaemonFile.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbDaemonFile.Name = "chbDaemonFile";
        chbDaemonFile.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbDaemonFile.Size = new System.Drawing.Size(258, 78);
        chbDaemonFile.TabIndex = 2;
        chbDaemonFile.Text = "Daemon File";
        chbDaemonFile.UseVisualStyleBackColor = false;
        // 
        // chbService
        // 
        chbService.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbService.Enabled = false;
        chbService.FlatStyle = FlatStyle.Flat;
        chbService.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbService.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbService.Location = new System.Drawing.Point(811, 220);
        chbService.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbService.Name = "chbService";
        chbService.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbService.Size = new System.Drawing.Size(258, 70);
        chbService.TabIndex = 3;
        chbService.Text = "      Service";
        chbService.UseVisualStyleBackColor = false;
        // 
        // chbConfig
        // 
        chbConfig.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbConfig.Enabled = false;
        chbConfig.FlatStyle = FlatStyle.Flat;
        chbConfig.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbConfig.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbConfig.Location = new System.Drawing.Point(811, 310);
        chbConfig.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbConfig.Name = "chbConfig";
        chbConfig.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbConfig.Size = new System.Drawing.Size(258, 70);
        chbConfig.TabIndex = 4;
        chbConfig.Text = "     Config";
        chbConfig.UseVisualStyleBackColor = false;
        // 
        // chbSecret
        // 
        chbSecret.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbSecret.Enabled = false;
        chbSecret.FlatStyle = FlatStyle.Flat;
        chbSecret.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbSecret.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbSecret.Location = new System.Drawing.Point(811, 501);
        chbSecret.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbSecret.Name = "chbSecret";
        chbSecret.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbSecret.Size = new System.Drawing.Size(258, 70);
        chbSecret.TabIndex = 5;
        chbSecret.Text = "      Secret";
        chbSecret.UseVisualStyleBackColor = false;
        // 
        // chbNode
        // 
        chbNode.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbNode.Enabled = false;
        chbNode.FlatStyle = FlatStyle.Flat;
        chbNode.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbNode.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbNode.Location = new System.Drawing.Point(811, 403);
        chbNode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbNode.Name = "chbNode";
        chbNode.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbNode.Size = new System.Drawing.Size(258, 72);
        chbNode.TabIndex = 6;
        chbNode.Text = "      Node";
        chbNode.UseVisualStyleBackColor = false;
        // 
        // chbInspectSwarm
        // 
        chbInspectSwarm.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbInspectSwarm.Enabled = false;
        chbInspectSwarm.FlatStyle = FlatStyle.Flat;
        chbInspectSwarm.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbInspectSwarm.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbInspectSwarm.Location = new System.Drawing.Point(811, 591);
        chbInspectSwarm.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbInspectSwarm.Name = "chbInspectSwarm";
        chbInspectSwarm.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbInspectSwarm.Size = new System.Drawing.Size(258, 72);
        chbInspectSwarm.TabIndex = 7;
        chbInspectSwarm.Text = "Inspect Swarm";
        chbInspectSwarm.UseVisualStyleBackColor = false;
        // 
        // chbNetwork
        // 
        chbNetwork.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbNetwork.Enabled = false;
        chbNetwork.FlatStyle = FlatStyle.Flat;
        chbNetwork.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbNetwork.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbNetwork.Location = new System.Drawing.Point(811, 684);
        chbNetwork.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbNetwork.Name = "chbNetwork";
        chbNetwork.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbNetwork.Size = new System.Drawing.Size(258, 72);
        chbNetwork.TabIndex = 8;
        chbNetwork.Text = "     Network";
        chbNetwork.UseVisualStyleBackColor = false;
        // 
        // chbSwarmInit
        // 
        chbSwarmInit.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbSwarmInit.FlatStyle = FlatStyle.Flat;
        chbSwarmInit.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chbSwarmInit.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbSwarmInit.Location = new System.Drawing.Point(811, 128);
        chbSwarmInit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chbSwarmInit.Name = "chbSwarmInit";
        chbSwarmInit.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
        chbSwarmInit.Size = new System.Drawing.Size(258, 70);
        chbSwarmInit.TabIndex = 9;
        chbSwarmInit.Text = "       Swarm init";
        chbSwarmInit.UseVisualStyleBackColor = false;
        // 
        // progressPanelPb1
        // 
        progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
        progressPanelPb1.Appearance.Options.UseBackColor = true;
        progressPanelPb1.AutoHeight = true;
        progressPanelPb1.AutoWidth = true;
        progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        progressPanelPb1.Location = new System.Drawing.Point(403, 848);
        progressPanelPb1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        progressPanelPb1.Name = "progressPanelPb1";
        progressPanelPb1.Size = new System.Drawing.Size(249, 68);
        progressPanelPb1.TabIndex = 10;
        progressPanelPb1.Text = "progressPanelPb1";
        progressPanelPb1.Visible = false;
        // 
        // chblImage
        // 
        chblImage.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chblImage.Appearance.Options.UseFont = true;
        chblImage.Location = new System.Drawing.Point(39, 80);
        chblImage.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chblImage.Name = "chblImage";
        chblImage.Size = new System.Drawing.Size(306, 706);
        chblImage.TabIndex = 11;
        // 
        // chblVolume
        // 
        chblVolume.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        chblVolume.Appearance.Options.UseFont = true;
        chblVolume.Location = new System.Drawing.Point(439, 80);
        chblVolume.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        chblVolume.Name = "chblVolume";
        chblVolume.Size = new System.Drawing.Size(306, 706);
        chblVolume.TabIndex = 12;
        // 
        // labelPb1
        // 
        labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb1.Appearance.Options.UseFont = true;
        labelPb1.Location = new System.Drawing.Point(39, 29);
        labelPb1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        labelPb1.Name = "labelPb1";
        labelPb1.Size = new System.Drawing.Size(67, 29);
        labelPb1.TabIndex = 13;
        labelPb1.Text = "Image";
        // 
        // labelPb2
        // 
        labelPb2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb2.Appearance.Options.UseFont = true;
        labelPb2.Location = new System.Drawing.Point(439, 29);
        labelPb2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        labelPb2.Name = "labelPb2";
        labelPb2.Size = new System.Drawing.Size(82, 29);
        labelPb2.TabIndex = 14;
        labelPb2.Text = "Volume";
        // 
        // UcDockerBackupItem
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        Controls.Add(labelPb2);
        Controls.Add(labelPb1);
        Controls.Add(chblVolume);
        Controls.Add(chblImage);
        Controls.Add(progressPanelPb1);
        Controls.Add(chbSwarmInit);
        Controls.Add(chbNetwork);
        Controls.Add(chbInspectSwarm);
        Controls.Add(chbNode);
        Controls.Add(chbSecret);
        Controls.Add(chbConfig);
        Controls.Add(chbService);
        Controls.Add(chbDaemonFile);
        Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        Name = "UcDockerBackupItem";
        Size = new System.Drawing.Size(1123, 938);
        ((System.ComponentModel.ISupportInitialize)chblImage).EndInit();
        ((System.ComponentModel.ISupportInitialize)chblVolume).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
