/*
 * Gives the profile menu's four action labels a hover effect. The constructor builds the designer
 * layout, then hooks each label to two shared static handlers: one adds an underline when the
 * mouse enters, the other restores plain bold when it leaves. The hooks must follow
 * InitializeComponent, since the labels don't exist before it runs.
 */
using MideVio.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Main
{
    public partial class UcProfile : UserControl
    {
        public UcProfile()
        {
            InitializeComponent();

            lblAccountInfo.MouseEnter += MouseEnterEvent;
            lblAccountInfo.MouseLeave += MouseLeaveEvent;

            lblLoadService.MouseEnter += MouseEnterEvent;
            lblLoadService.MouseLeave += MouseLeaveEvent;

            lblRecoverySerrvice.MouseEnter += MouseEnterEvent;
            lblRecoverySerrvice.MouseLeave += MouseLeaveEvent;

            lblLogout.MouseEnter += MouseEnterEvent;
            lblLogout.MouseLeave += MouseLeaveEvent;
        }
        private static void MouseEnterEvent(object sender, EventArgs e)
        {
            // Any sender that is not a LabelPb is ignored, so nothing is thrown if the handler is
            // attached to another control.
            if (sender is PB_Components.LabelPb lbl)
            {
                // The whole style value is assigned, so Bold is listed again with Underline;
                // without it the text would lose its bold on hover.
                lbl.Appearance.FontStyleDelta = FontStyle.Bold | FontStyle.Underline;
            }
        }
        private static void MouseLeaveEvent(object sender, EventArgs e)
        {
            if (sender is PB_Components.LabelPb lbl)
            {
                lbl.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }
    }
}
