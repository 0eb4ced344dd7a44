/*
 * Shows each backup destination as a selectable card with a chart of its used and free space, and
 * exposes the chosen destination's id. When the control loads, a background worker fetches the
 * destinations and fills in each one's free space. The completion handler then runs back on the UI
 * thread and builds the cards. The destination list is written by the worker before the cards read
 * it, and the selection id is written both by the preselect step and by card clicks.
 */
using PB_Components;
using MideVio.Models.Base.Common;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using MideVio.Presenters.Common;
using System.ComponentModel;
using System.Threading.Tasks;

namespace MideVio.Views.UserControls.Job;

public partial class UcJobSelectDestination : UserControl
{
    private readonly IDestinationRepository _destinationRepository;
    private readonly IBaseCommonModel _baseCommonModel;
    /// <summary>
    /// Id to preselect: the card whose DestinationId equals it starts selected.
    /// </summary>
    private readonly string _destinationId;
    /// <summary>
    /// Written on the worker thread in LoadSources, and read on the UI thread only after the worker
    /// has completed.
    /// </summary>
    private List<GetSelectDestinationDto> _destinations;

    private readonly BackgroundWorker _bwLoadDestinations;
    private readonly TableLayoutPanel _tableLayoutPanel;
    /// <summary>
    /// Stays null until a card matches the preselected id or a click selects one; a click that
    /// leaves the clicked card unselected sets it back to null.
    /// </summary>
    public string SelectedDestinationId { get; set; }

    public UcJobSelectDestination(IDestinationRepository destinationRepository, IBaseCommonModel baseCommonModel, string destinationId)
    {
        _destinationRepository = destinationRepository;
        _baseCommonModel = baseCommonModel;
        _destinationId = destinationId;
        _bwLoadDestinations = new BackgroundWorker();
        InitializeComponent();
        _tableLayoutPanel = new TableLayoutPanel()
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            ColumnCount = 2,
            RowCount = 0,
            Padding = new Padding(10),
            AutoScroll = true
        };
        sidePanelMain.Controls.Add(_tableLayoutPanel);
        chkAddNewDestination.Enabled = false;
        InitializeEventHandlers();
    }

    private void InitializeEventHandlers()
    {
        _bwLoadDestinations.DoWork += (_, _) => LoadSources();
        _bwLoadDestinations.RunWorkerCompleted += LoadDestinationsCompleted;
        // The progress panel covers the card area from the Load event until the worker completes.
        Load += (_, _) =>
        {
            progressPanelPb.Visible = true;
            _bwLoadDestinations.RunWorkerAsync();
        };
    }

    private void LoadDestinationsCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            progressPanelPb.Visible = false;
            MessageBox.Show(e.Error.Message);
            return;
        }
        // InitializeCardView is async void and may return at its first await, so later cards can
        // be added after the table is visible again.
        _tableLayoutPanel.Visible = false;
        InitializeCardView();
        progressPanelPb.Visible = false;
        _tableLayoutPanel.Visible = true;
    }

    private void LoadSources()
    {
        // Blocks the worker thread until the async work finishes, so the worker cannot report
        // completion before _destinations and the free-space values are set; an exception from the
        // list fetch is rethrown here.
        Task.Run(async () =>
        {
            // A failed list load reaches LoadDestinationsCompleted as its error; a failed
            // free-space lookup leaves the other cards as they are.
            _destinations = await _destinationRepository.GetSelectDestinationAsync();
            try
            {
                await Task.WhenAll(_destinations.Select(async dest =>
                {
                    var options = new FileTransferOptions()
                    {
                        DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), dest.Type),
                        Address = dest.Address,
                        Username = dest.Username,
                        Password = dest.Password,
                        AccessKey = dest.AccessKey,
                        SecretKey = dest.SecretKey,
                        EndpointUrl = dest.Endpoint,
                        AccessToken = dest.AccessToken,
                        RefreshToken = dest.RefreshToken,
                        TokenType = dest.TokenType,
                        Scope = dest.Scope,
                        ExpiresIn = dest.ExpiresIn,
                        KeyId = dest.KeyId,
                        MasterApplicationKey = dest.MasterApplicationKey
                    };
                    ITransferFacade transferFacade = FileTransfer.FileTransferMethod(options);

                    // The value stored here is what InitializeCardView charts and compares with
                    // -1.
                    dest.FreeSpace = await _baseCommonModel.GetFreeSpace((DestinationType)Enum.Parse(typeof(DestinationType), dest.Type),
                        Convert.ToInt64(await dest.GetMaximumUploadSpace()),
                        transferFacade, dest.DestinationId, dest.FileStorageRootPath);
                }
                ));
            }
            catch (Exception e)
            {
                // ignored
            }
        }).GetAwaiter().GetResult();
    }

    private async void InitializeCardView()
    {
        // Any exception ends the loop, leaving only the cards added before it.
        try
        {
            _tableLayoutPanel.Controls.Clear();
            foreach (var destination in _destinations)
            {
                var destinationCardView = new UcDestinationCardView();
                // The panel's Text carries the destination id, which UnselectedOtherCardViews uses
                // to find the clicked card.
                destinationCardView.pnlMain.Text = destination.DestinationId;
                destinationCardView.lblDestinationName.Text = destination.Type == "WeldetorCloud" ? "Weldetor-User" : destination.Name;
                destinationCardView.lblType.Text = destination.Type;
                destinationCardView.pnlMain.Click += UnselectedOtherCardViews;

                if (_destinationId == destination.DestinationId)
                {
                    destinationCardView.Select(true);
                    SelectedDestinationId = destination.DestinationId;
                }

                long maxSpace = Convert.ToInt64(await destination.GetMaximumUploadSpace());
                // Holds maximum minus free, so with max 100 and FreeSpace 25 it is 75.
                long freeSpace = maxSpace - destination.FreeSpace;

                // Point 0 charts the used share and point 1 the free share: with max 100 and
                // FreeSpace 25 they are 75 and 25. A maxSpace of 0 gives a non-finite value, not
                // an exception, since the division is in double.
                destinationCardView.Series.Points[0].Values = new double[] { ((double)freeSpace / maxSpace) * 100 };
                destinationCardView.Series.Points[1].Values = new double[] { ((double)destination.FreeSpace / maxSpace) * 100 };

                // A FreeSpace of -1 marks an unknown value. The free label then shows maxSpace + 1
                // from the subtraction above, and the used label shows Warning.
                destinationCardView.lblFreeSpace.Text += destination.FreeSpace != -1 ?
                    UtilsDesktopApp.FormatFreeSpace(destination.FreeSpace) :
                    " " + UtilsDesktopApp.FormatFreeSpace(freeSpace);
                destinationCardView.lblUsedSpace.Text += destination.FreeSpace == -1 ?
                    " Warning" :
                    " " + UtilsDesktopApp.FormatFreeSpace(freeSpace);
                _tableLayoutPanel.Controls.Add(destinationCardView);
            }
        }
        catch (Exception e)
        {
            // ignored
        }
    }

    /// <summary>
    /// Handles a click on any card's panel. The card whose panel Text matches the sender takes its
    /// own IsSelected to set or clear SelectedDestinationId, and every other card is deselected.
    /// </summary>
    private void UnselectedOtherCardViews(object sender, EventArgs e)
    {
        foreach (var control in _tableLayoutPanel.Controls)
        {
            if (control is not UcDestinationCardView card)
                continue;

            // If the sender is not a PanelPb, the comparison is with null, so every card is
            // deselected and the selection id is left unchanged.
            if (card.pnlMain.Text.Equals((sender as PanelPb)?.Text))
                SelectedDestinationId = card.IsSelected ? card.pnlMain.Text : null;
            else
                card.Select(false);
        }
    }
}
