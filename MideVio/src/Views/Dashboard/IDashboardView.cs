/*
 * Declares only Show, with no properties or events.
 */
namespace MideVio.Views.Dashboard
{
    public interface IDashboardView
    {
        void Show();
    }
}
