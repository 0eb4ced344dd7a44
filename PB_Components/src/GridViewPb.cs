using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class GridViewPb : GridView
    {
    }
}
