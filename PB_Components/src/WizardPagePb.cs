using System.ComponentModel;
using DevExpress.XtraWizard;

namespace PB_Components
{
    /// <summary>
    /// A wizard page; the wizard's header shows its Title and Description.
    /// </summary>
    [ToolboxItem(true)]
    public class WizardPagePb : WizardPage
    {
        public WizardPagePb()
        {
            CustomInitialize();
        }

        public string Title { get; set; }

        public string Description { get; set; }

        private void CustomInitialize()
        {
            this.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
        }
    }
}
