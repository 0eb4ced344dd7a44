/*
 * Builds the retry, verification and encryption option controls laid out by InitializeComponent,
 * and adds no logic of its own.
 */
using PB_Components;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Job.Docker
{
    public partial class UcDockerPolicy : UserControl
    {
        public UcDockerPolicy()
        {
            InitializeComponent();
        }
    }
}
