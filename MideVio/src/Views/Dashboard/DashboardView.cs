/*
 * Provides one shared dashboard form, shown as a borderless MDI child that fills its parent.
 * GetInstance creates the form on first use, or again after it has been disposed; otherwise it
 * restores and raises the existing form.
 */
using System.ComponentModel;

namespace MideVio.Views.Dashboard;

public class DashboardView : Form, IDashboardView
{
    private static DashboardView _instance;
    private IContainer components;

    private DashboardView()
    {
        InitializeComponent();
    }

    public static DashboardView GetInstance(Form parentContainer)
    {
        // A disposed instance is replaced rather than reused. While the instance lives, the parent
        // passed on later calls is ignored.
        if (_instance == null || _instance.IsDisposed)
        {
            _instance = new DashboardView();
            _instance.MdiParent = parentContainer;
            _instance.FormBorderStyle = FormBorderStyle.None;
            _instance.Dock = DockStyle.Fill;
        }
        else
        {
            if (_instance.WindowState == FormWindowState.Minimized)
                _instance.WindowState = FormWindowState.Normal;
            _instance.BringToFront();
        }

        return _instance;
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
        components = new Container();
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        Text = "DashboardView";
    }

    /// <summary>
    /// Explicit interface member that routes the view contract's Show to Form.Show.
    /// </summary>
    void IDashboardView.Show() => this.Show();
}
