/*
 * Shows a small status window whose load sets its title and whose Ok button exits the whole
 * application.
 */
namespace MideVio.Views;

public partial class RunView : Form
{
    public RunView()
    {
        InitializeComponent();
        InitializeEventViews();
    }

    private void InitializeEventViews()
    {
        Load += delegate
        {
            Text = "SyvoLor Desktop";
        };

        btnExit.Click += delegate
        {
            Application.Exit();
        };
    }

}
