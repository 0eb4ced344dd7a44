/*
 * Shows one destination as a card with a pie chart of used against free space, and keeps a
 * selection flag that clicks on the card panel toggle and Select sets directly. Each selection
 * change goes through SelectingEffect, which recolours the panel and shows or hides the check
 * image.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using System.Drawing.Drawing2D;

namespace MideVio.Views.UserControls.Job;

public partial class UcDestinationCardView : UserControl
{
    public bool IsSelected;
    public const string UsedSpace = "Used Space";
    public const string FreeSpace = "Free Space";
    public Series Series;

    public UcDestinationCardView()
    {
        Series = new Series("Storage", ViewType.Pie);
        InitializeComponent();
        // Must run after InitializeComponent, because it configures pieChart, which
        // InitializeComponent creates.
        InitializeChartView();
        pnlMain.Click += SelectEvent;
    }

    private void SelectEvent(object? sender, EventArgs e)
    {
        IsSelected = !IsSelected;
        SelectingEffect();
    }

    private void InitializeChartView()
    {
        pieChart.BackColor = Color.Transparent;
        pieChart.BorderOptions.Visibility = DefaultBoolean.False;
        pieChart.Legend.Visibility = DefaultBoolean.False;

        // The card starts at 0 used and 100 free. Indices 0 and 1 below rely on this insertion
        // order.
        Series.Points.Add(new SeriesPoint(UsedSpace, 0d));
        Series.Points.Add(new SeriesPoint(FreeSpace, 100d));

        pieChart.Series.Add(Series);

        PieSeriesLabel label = (PieSeriesLabel)Series.Label;

        // Prints each point's value with no decimals plus a percent sign, so points should hold
        // percentages.
        label.TextPattern = "{V:F0} %";
        label.Position = PieSeriesLabelPosition.Inside;

        label.Font = new Font(Project.Project_Font, 7);

        Series.Points[0].Color = Color.FromArgb(192, 50, 50);
        Series.Points[1].Color = Color.FromArgb(50, 192, 98);
    }

    public void Select(bool select = true)
    {
        IsSelected = select;
        SelectingEffect();
    }

    private void SelectingEffect()
    {
        pnlMain.BackColor = IsSelected ? Color.FromArgb(249, 239, 249) : Color.FromArgb(241, 249, 249);
        picSelected.Visible = IsSelected;
    }
}
