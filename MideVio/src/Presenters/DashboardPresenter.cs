/*
 * Shows the dashboard view; the presenter subscribes to no view events.
 */
using MideVio.Views.Dashboard;

namespace MideVio.Presenters;

public class DashboardPresenter
{
    private readonly IDashboardView _dashboardView;
    public DashboardPresenter(IDashboardView dashboardView)
    {
        _dashboardView = dashboardView;
        _dashboardView.Show();
    }
}
