using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MideVio.Views.UserControls.Job
{
    public partial class UcJobBaseScheduling : UserControl
    {
        public UcJobBaseScheduling()
        {
            InitializeComponent();

            // The handlers are attached after this line, so it fires none of them. The designer's
            // Enabled = false values supply the Daily starting state.
            rbPbDaily.Checked = true; // Set default selection

            // Event handler for "Weekly" radio button
            rbPbWeekly.CheckedChanged += (_, _) =>
            {
                // Day choices are kept, not cleared, on entering Weekly, so a day picked in Custom
                // Week carries over.
                if (rbPbWeekly.Checked)
                {
                    cbPbSat.Enabled = true;
                    cbPbSun.Enabled = true;
                    cbPbMon.Enabled = true;
                    cbPbTue.Enabled = true;
                    cbPbWed.Enabled = true;
                    cbPbThu.Enabled = true;
                    cbPbFri.Enabled = true;

                    // Disable other options
                    tpDuration.Enabled = false;
                    npPbCoustomWeek.Enabled = false;
                }
            };

            // Event handler for "Hourly" radio button
            rbPbHourly.CheckedChanged += (_, _) =>
            {
                if (rbPbHourly.Checked)
                {
                    tpDuration.Enabled = true;
                    npPbCoustomWeek.Enabled = false;

                    // Disable and uncheck all weekday checkboxes
                    cbPbSat.Enabled = cbPbSun.Enabled = cbPbMon.Enabled = cbPbTue.Enabled =
                    cbPbWed.Enabled = cbPbThu.Enabled = cbPbFri.Enabled = false;

                    cbPbSat.Checked = cbPbSun.Checked = cbPbMon.Checked = cbPbTue.Checked =
                    cbPbWed.Checked = cbPbThu.Checked = cbPbFri.Checked = false;
                }
            };

            // Event handler for "Custom Week" radio button
            rbPbCoustomWeek.CheckedChanged += (_, _) =>
            {
                // Clearing every day here matters because the single-day rule below acts only when
                // a box becomes checked. Days left checked from Weekly mode would otherwise stay
                // checked together.
                if (rbPbCoustomWeek.Checked)
                {
                    // Enable npPbCoustomWeek and disable tpDuration
                    npPbCoustomWeek.Enabled = true;
                    tpDuration.Enabled = false;

                    // Enable all weekday checkboxes
                    cbPbSat.Enabled = cbPbSun.Enabled = cbPbMon.Enabled = cbPbTue.Enabled =
                    cbPbWed.Enabled = cbPbThu.Enabled = cbPbFri.Enabled = true;

                    // Reset their states
                    cbPbSat.Checked = cbPbSun.Checked = cbPbMon.Checked = cbPbTue.Checked =
                    cbPbWed.Checked = cbPbThu.Checked = cbPbFri.Checked = false;
                }
            };

            // Event handler for "Daily" radio button
            rbPbDaily.CheckedChanged += (_, _) =>
            {
                // Disable all special options and reset their states
                npPbCoustomWeek.Enabled = false;
                // This handler has no Checked test, so it also runs when Daily is being unchecked.
                tpDuration.Enabled = false;
                cbPbSat.Enabled = cbPbSun.Enabled = cbPbMon.Enabled = cbPbTue.Enabled =
                    cbPbWed.Enabled = cbPbThu.Enabled = cbPbFri.Enabled = false;

                cbPbSat.Checked = cbPbSun.Checked = cbPbMon.Checked = cbPbTue.Checked =
                    cbPbWed.Checked = cbPbThu.Checked = cbPbFri.Checked = false;
            };

            // Event handlers for weekday checkboxes
            // Prevent multiple checkboxes from being checked in "Custom Week" mode

            cbPbSat.CheckedChanged += (_, _) =>
            {
                // This acts only when this box turns checked in Custom Week mode. Unchecking the
                // others fires their handlers too, but those see Checked false and stop, so there
                // is no recursion.
                if (rbPbCoustomWeek.Checked && cbPbSat.Checked) DisableOtherCheckBoxes(cbPbSat);
            };

            cbPbSun.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbSun.Checked) DisableOtherCheckBoxes(cbPbSun);
            };

            cbPbMon.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbMon.Checked) DisableOtherCheckBoxes(cbPbMon);
            };

            cbPbThu.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbThu.Checked) DisableOtherCheckBoxes(cbPbThu);
            };

            cbPbWed.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbWed.Checked) DisableOtherCheckBoxes(cbPbWed);
            };

            cbPbTue.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbTue.Checked) DisableOtherCheckBoxes(cbPbTue);
            };

            cbPbFri.CheckedChanged += (_, _) =>
            {
                if (rbPbCoustomWeek.Checked && cbPbFri.Checked) DisableOtherCheckBoxes(cbPbFri);
            };
            _built = true;
        }

        private readonly bool _built;

        /// <summary>
        /// The scheduling pages' designers add a copy of this control's boxes and buttons to it,
        /// at their designed places. On Windows the copies scale with this control's own ones and
        /// lie hidden behind them; Mono has already scaled the own ones while building this
        /// control, so the unscaled copies show beside and below them (their radio buttons
        /// clickable, unchecking the interval chosen). Under Mono the copies are hidden.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_built && Type.GetType("Mono.Runtime") != null)
                e.Control.Visible = false;
        }

        // Unchecks other checkboxes when one is selected (for "Custom Week" mode)
        private void DisableOtherCheckBoxes(CheckBox checkedBox)
        {
            // All seven day boxes must be listed, or a box left out would escape the one-day rule.
            foreach (var cb in new[] { cbPbSat, cbPbSun, cbPbMon, cbPbTue, cbPbWed, cbPbThu, cbPbFri })
            {
                // This is a reference comparison, so the box just checked stays checked.
                if (cb != checkedBox)
                    cb.Checked = false;
            }
        }
    }
}
