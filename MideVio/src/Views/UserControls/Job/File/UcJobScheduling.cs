/*
 * Builds a two-pane scheduling editor: the left pane holds a full-backup schedule whose checkbox
 * is fixed on, and the right pane holds an incremental schedule that appears only while its
 * checkbox is ticked. Each pane pairs a UcJobBaseScheduling of interval, duration and day-of-week
 * controls with a bottom strip for execution time and a keep-for count in days or weeks. Callers
 * read and write the chosen weekdays as comma-joined strings through the Full and Inc wrappers.
 * Those wrappers share one reader and one writer, which match checkboxes by their Tag text. The
 * constructor builds the controls before it attaches the toggle handler.
 */
using DevExpress.XtraEditors;

using System;

using System.Text;
using System.Windows.Forms;


namespace MideVio.Views.UserControls.Job.File
{
    /// <summary>
    /// Pickers, keep-for controls and day/week radio buttons are public fields for outside code to
    /// read or set, while the day checkboxes stay private and are reached only through the string
    /// methods below.
    /// </summary>
    public class UcJobScheduling : UserControl
    {
        /// <summary>
        /// Owns every PB component constructed with it in InitializeComponent, and Dispose frees it
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// The designer sets it checked and disabled, so the user cannot untick the full schedule
        /// unless other code re-enables it.
        /// </summary>
        public PB_Components.CheckBoxPb chbFullBackupScheduling;
        private PB_Components.LabelPb labelPb2;
        public PB_Components.RadioButtonPb rbWeekly;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutionsInc;
        private PB_Components.LabelPb labelPb6;
        public PB_Components.LabelPb labelPb1;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        /// <summary>
        /// Its CheckedChanged handler shows or hides the incremental pane. It starts unchecked,
        /// which matches the pane's hidden start.
        /// </summary>
        public PB_Components.CheckBoxPb chbIncremental;
        private DevExpress.XtraEditors.SidePanel sidePanelFull;
        public PB_Components.RadioButtonPb rbKeepForWeek;
        public PB_Components.RadioButtonPb rbKeepForDay;
        public PB_Components.LabelPb labelPb4;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutions;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private DevExpress.XtraEditors.SidePanel sidePanel3;
        private DevExpress.XtraEditors.SidePanel sidePanel4;
        public PB_Components.RadioButtonPb rbKeepForDayInc;
        public PB_Components.RadioButtonPb rbKeepForWeekInc;
        /// <summary>
        /// Keep-for count for the full schedule, limited to 1 through 9999. rbKeepForDay or
        /// rbKeepForWeek picks the unit, and Day is preselected.
        /// </summary>
        public PB_Components.NumberPickerPb npKeepFor1;
        /// <summary>
        /// Same keep-for range of 1 through 9999 for the incremental schedule, with the unit taken
        /// from rbKeepForDayInc or rbKeepForWeekInc.
        /// </summary>
        public PB_Components.NumberPickerPb npKeepForInc1;


        /// <summary>
        /// Holds the day checkboxes that the Full read and write methods scan. Several of these
        /// checkboxes carry the same Tag, so Controls order decides which one a write reaches.
        /// </summary>
        public UcJobBaseScheduling ucJobBaseSchedulingFull;

        private DevExpress.XtraEditors.SidePanel sidePanel5;
        private PB_Components.CheckBoxPb cbPbFri;
        private PB_Components.CheckBoxPb cbPbThu;
        private PB_Components.CheckBoxPb cbPbWed;
        private PB_Components.CheckBoxPb cbPbTue;
        private PB_Components.CheckBoxPb cbPbMon;
        private PB_Components.CheckBoxPb cbPbSun;
        private PB_Components.CheckBoxPb cbPbSat;
        /// <summary>
        /// Custom week count, limited to 1 through 52 and starting at 1.
        /// </summary>
        private PB_Components.NumberPickerPb npPbCoustomWeek;
        private PB_Components.LabelPb lblPbWeek1;
        private PB_Components.TimePickerPb tpDuration;
        private PB_Components.LabelPb lblPbDuration;
        private PB_Components.LabelPb lblPbSelectDays1;
        private PB_Components.RadioButtonPb rbPbCoustomWeek;
        private PB_Components.RadioButtonPb rbPbHourly;
        private PB_Components.RadioButtonPb rbPbWeekly;
        private PB_Components.RadioButtonPb rbPbDaily;
        private PB_Components.LabelPb PblblInterval;
        private PB_Components.CheckBoxPb checkBoxPb1;
        private PB_Components.CheckBoxPb checkBoxPb2;
        private PB_Components.CheckBoxPb checkBoxPb3;
        private PB_Components.CheckBoxPb checkBoxPb4;
        private PB_Components.CheckBoxPb checkBoxPb5;
        private PB_Components.CheckBoxPb checkBoxPb6;
        private PB_Components.CheckBoxPb checkBoxPb7;
        private PB_Components.NumberPickerPb numberPickerPb1;
        private PB_Components.LabelPb lblPbWeek2;
        private PB_Components.TimePickerPb timePickerPb1;
        private PB_Components.LabelPb labelPb3;
        private PB_Components.LabelPb lblPbSelectDays2;
        private PB_Components.RadioButtonPb radioButtonPb1;
        private PB_Components.RadioButtonPb radioButtonPb2;
        private PB_Components.RadioButtonPb radioButtonPb3;
        private PB_Components.RadioButtonPb radioButtonPb4;
        private PB_Components.LabelPb labelPb5;
        private PB_Components.CheckBoxPb checkBoxPb8;
        private PB_Components.CheckBoxPb checkBoxPb9;
        private PB_Components.CheckBoxPb checkBoxPb10;
        private PB_Components.CheckBoxPb checkBoxPb11;
        private PB_Components.CheckBoxPb checkBoxPb12;
        private PB_Components.CheckBoxPb checkBoxPb13;
        private PB_Components.CheckBoxPb checkBoxPb14;
        private PB_Components.NumberPickerPb numberPickerPb2;
        private PB_Components.LabelPb lblPbWeek3;
        private PB_Components.TimePickerPb timePickerPb2;
        private PB_Components.LabelPb labelPb7;
        private PB_Components.LabelPb lblPbSelectDays3;
        private PB_Components.RadioButtonPb radioButtonPb5;
        private PB_Components.RadioButtonPb radioButtonPb6;
        private PB_Components.RadioButtonPb radioButtonPb7;
        private PB_Components.RadioButtonPb radioButtonPb8;
        private PB_Components.LabelPb labelPb8;
        private PB_Components.LabelPb lblPbWeek;
        private PB_Components.LabelPb lblPbSelectDays;
        private PB_Components.CheckBoxPb checkBoxPb15;
        private PB_Components.CheckBoxPb checkBoxPb16;
        private PB_Components.CheckBoxPb checkBoxPb17;
        private PB_Components.CheckBoxPb checkBoxPb18;
        private PB_Components.CheckBoxPb checkBoxPb19;
        private PB_Components.CheckBoxPb checkBoxPb20;
        private PB_Components.CheckBoxPb checkBoxPb21;
        private PB_Components.NumberPickerPb numberPickerPb3;
        private PB_Components.TimePickerPb timePickerPb3;
        private PB_Components.LabelPb labelPb9;
        private PB_Components.RadioButtonPb radioButtonPb9;
        private PB_Components.RadioButtonPb radioButtonPb10;
        private PB_Components.RadioButtonPb radioButtonPb11;
        private PB_Components.RadioButtonPb radioButtonPb12;
        private PB_Components.LabelPb labelPb10;
        private DevExpress.XtraEditors.SidePanel sidePanel6;
        /// <summary>
        /// Starts disabled and hidden, and the chbIncremental handler switches both flags together.
        /// </summary>
        public DevExpress.XtraEditors.SidePanel sidePanelIncremantal;


        /// <summary>
        /// Source and target of DaysOfWeekIncremental and SetDaysOfWeekInc.
        /// </summary>
        public UcJobBaseScheduling ucJobBaseSchedulingInc;

        private PB_Components.CheckBoxPb cbPbFriInc;
        private PB_Components.CheckBoxPb cbPbThuInc;
        private PB_Components.CheckBoxPb cbPbTueInc;
        private PB_Components.CheckBoxPb cbPbMonInc;
        private PB_Components.CheckBoxPb cbPbSunInc;
        private PB_Components.CheckBoxPb cbPbSatInc;
        private PB_Components.NumberPickerPb npPbCoustomWeekInc;
        private PB_Components.LabelPb lblPbWeekInc;
        private PB_Components.TimePickerPb tpDurationInc;
        private PB_Components.LabelPb lblPbDurationInc;
        private PB_Components.LabelPb lblPbSelectDaysInc;
        private PB_Components.RadioButtonPb rbPbCoustomWeekInc;
        private PB_Components.RadioButtonPb rbPbHourlyInc;
        private PB_Components.RadioButtonPb rbPbWeeklyInc;
        private PB_Components.RadioButtonPb rbPbDailyInc;
        private PB_Components.LabelPb PblblIntervalInc;
        private PB_Components.CheckBoxPb cbPbWedInc;

        public UcJobScheduling()
        {
            InitializeComponent();
            // The handler reads chbIncremental and the panels, so it must run after
            // InitializeComponent has created them, or the fields would still be null.
            InitializeEventHandler();
        }


        private void InitializeEventHandler()
        {
            chbIncremental.CheckedChanged += (_, _) =>
            {
                sidePanelIncremantal.Enabled = chbIncremental.Checked;
                sidePanelIncremantal.Visible = chbIncremental.Checked;
                // sidePanel6 sits in Panel2 beside the incremental pane rather than inside it, so
                // its visibility must be set separately. Its Enabled flag is left unchanged.
                sidePanel6.Visible = chbIncremental.Checked;
            };
        }


        /// <summary>
        /// The Full and incremental wrappers differ only in which UcJobBaseScheduling they hand to
        /// the shared helper.
        /// </summary>
        public string DaysOfWeekFull()
        {
            return GetDaysOfWeek(ucJobBaseSchedulingFull);
        }

        public string DaysOfWeekIncremental()
        {
            return GetDaysOfWeek(ucJobBaseSchedulingInc);
        }

        /// <summary>
        /// Scans only the direct children of the given control, not nested ones. It appends the Tag
        /// of each checked CheckBoxPb plus a comma, in Controls order. Example: with Sunday and
        /// Monday ticked in the incremental pane, Mon is added before Sun, so the result is
        /// "Monday,Sunday,", and the trailing comma is kept. With nothing ticked, the result is
        /// empty.
        /// </summary>
        private string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
        {
            var daysOfWeek = new StringBuilder();
            // A checked box with a null Tag still adds a bare comma, because the interpolation
            // turns null into empty text.
            foreach (Control ctrl in ucJobBaseScheduling.Controls)
                if (ctrl is PB_Components.CheckBoxPb chkBx)
                    if (chkBx.Checked)
                        daysOfWeek.Append($"{ctrl.Tag?.ToString()},");
            return daysOfWeek.ToString();
        }

        public void SetDaysOfWeekFull(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseSchedulingFull, daysOfWeek);
        }

        public void SetDaysOfWeekInc(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseSchedulingInc, daysOfWeek);
        }

        /// <summary>
        /// For each comma-separated name, checks the first CheckBoxPb in Controls order whose Tag
        /// equals that name, then moves on to the next name. It only ever sets Checked to true, so
        /// boxes not named keep their current state. Unknown names, and the empty item left by a
        /// trailing comma, match none of the tagged day boxes. A null string throws at Split.
        /// </summary>
        private void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
        {
            var arr = daysOfWeek.Split(',');

            foreach (var item in arr)
                foreach (Control c in ucJobBaseScheduling.Controls)
                {
                    if (c is not PB_Components.CheckBoxPb chkBx) continue;

                    // Tag holds a string, so Equals compares text exactly and case-sensitively:
                    // "friday" does not match "Friday".
                    if (chkBx.Tag?.Equals(item) != true &&
                        chkBx.Tag != null) continue;

                    chkBx.Checked = true;
                    // Stopping at the first match means a later box with the same Tag keeps its
                    // previous state.
                    break;
                }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where InitializeComponent never created the
            // container.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chbFullBackupScheduling = new PB_Components.CheckBoxPb(components);
            splitContainer1 = new SplitContainer();
            sidePanelFull = new DevExpress.XtraEditors.SidePanel();
            ucJobBaseSchedulingFull = new UcJobBaseScheduling();
            cbPbFri = new PB_Components.CheckBoxPb(components);
            cbPbThu = new PB_Components.CheckBoxPb(components);
            cbPbWed = new PB_Components.CheckBoxPb(components);
            cbPbTue = new PB_Components.CheckBoxPb(components);
            cbPbMon = new PB_Components.CheckBoxPb(components);
            cbPbSun = new PB_Components.CheckBoxPb(components);
            cbPbSat = new PB_Components.CheckBoxPb(components);
            npPbCoustomWeek = new PB_Components.NumberPickerPb(components);
            lblPbWeek = new PB_Components.LabelPb(components);
            tpDuration = new PB_Components.TimePickerPb(components);
            lblPbDuration = new PB_Components.LabelPb(components);
            lblPbSelectDays = new PB_Components.LabelPb(components);
            rbPbCoustomWeek = new PB_Components.RadioButtonPb(components);
            rbPbHourly = new PB_Components.RadioButtonPb(components);
            rbPbWeekly = new PB_Components.RadioButtonPb(components);
            rbPbDaily = new PB_Components.RadioButtonPb(components);
            PblblInterval = new PB_Components.LabelPb(components);
            checkBoxPb1 = new PB_Components.CheckBoxPb(components);
            checkBoxPb2 = new PB_Components.CheckBoxPb(components);
            checkBoxPb3 = new PB_Components.CheckBoxPb(components);
            checkBoxPb4 = new PB_Components.CheckBoxPb(components);
            checkBoxPb5 = new PB_Components.CheckBoxPb(components);
            checkBoxPb6 = new PB_Components.CheckBoxPb(components);
            checkBoxPb7 = new PB_Components.CheckBoxPb(components);
            numberPickerPb1 = new PB_Components.NumberPickerPb(components);
            lblPbWeek1 = new PB_Components.LabelPb(components);
            timePickerPb1 = new PB_Components.TimePickerPb(components);
            labelPb3 = new PB_Components.LabelPb(components);
            lblPbSelectDays1 = new PB_Components.LabelPb(components);
            radioButtonPb1 = new PB_Components.RadioButtonPb(components);
            radioButtonPb2 = new PB_Components.RadioButtonPb(components);
            radioButtonPb3 = new PB_Components.RadioButtonPb(components);
            radioButtonPb4 = new PB_Components.RadioButtonPb(components);
            labelPb5 = new PB_Components.LabelPb(components);
            checkBoxPb8 = new PB_Components.CheckBoxPb(components);
            checkBoxPb9 = new PB_Components.CheckBoxPb(components);
            checkBoxPb10 = new PB_Components.CheckBoxPb(components);
            checkBoxPb11 = new PB_Components.CheckBoxPb(components);
            checkBoxPb12 = new PB_Components.CheckBoxPb(components);
            checkBoxPb13 = new PB_Components.CheckBoxPb(components);
            checkBoxPb14 = new PB_Components.CheckBoxPb(components);
            numberPickerPb2 = new PB_Components.NumberPickerPb(components);
            lblPbWeek2 = new PB_Components.LabelPb(components);
            timePickerPb2 = new PB_Components.TimePickerPb(components);
            labelPb7 = new PB_Components.LabelPb(components);
            lblPbSelectDays2 = new PB_Components.LabelPb(components);
            radioButtonPb5 = new PB_Components.RadioButtonPb(components);
            radioButtonPb6 = new PB_Components.RadioButtonPb(components);
            radioButtonPb7 = new PB_Components.RadioButtonPb(components);
            radioButtonPb8 = new PB_Components.RadioButtonPb(components);
            labelPb8 = new PB_Components.LabelPb(components);
            checkBoxPb15 = new PB_Components.CheckBoxPb(components);
            checkBoxPb16 = new PB_Components.CheckBoxPb(components);
            checkBoxPb17 = new PB_Components.CheckBoxPb(components);
            checkBoxPb18 = new PB_Components.CheckBoxPb(components);
            checkBoxPb19 = new PB_Components.CheckBoxPb(components);
            checkBoxPb20 = new PB_Components.CheckBoxPb(components);
            checkBoxPb21 = new PB_Components.CheckBoxPb(components);
            numberPickerPb3 = new PB_Components.NumberPickerPb(components);
            lblPbWeek3 = new PB_Components.LabelPb(components);
            timePickerPb3 = new PB_Components.TimePickerPb(components);
            labelPb9 = new PB_Components.LabelPb(components);
            lblPbSelectDays3 = new PB_Components.LabelPb(components);
            radioButtonPb9 = new PB_Components.RadioButtonPb(components);
            radioButtonPb10 = new PB_Components.RadioButtonPb(components);
            radioButtonPb11 = new PB_Components.RadioButtonPb(components);
            radioButtonPb12 = new PB_Components.RadioButtonPb(components);
            labelPb10 = new PB_Components.LabelPb(components);
            sidePanel5 = new DevExpress.XtraEditors.SidePanel();
            npKeepFor1 = new PB_Components.NumberPickerPb(components);
            labelPb6 = new PB_Components.LabelPb(components);
            sidePanel3 = new DevExpress.XtraEditors.SidePanel();
            rbKeepForDay = new PB_Components.RadioButtonPb(components);
            rbKeepForWeek = new PB_Components.RadioButtonPb(components);
            tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(components);
            labelPb4 = new PB_Components.LabelPb(components);
            sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            sidePanelIncremantal = new DevExpress.XtraEditors.SidePanel();
            ucJobBaseSchedulingInc = new UcJobBaseScheduling();
            cbPbFriInc = new PB_Components.CheckBoxPb(components);
            cbPbThuInc = new PB_Components.CheckBoxPb(components);
            cbPbTueInc = new PB_Components.CheckBoxPb(components);
            cbPbMonInc = new PB_Components.CheckBoxPb(components);
            cbPbSunInc = new PB_Components.CheckBoxPb(components);
            cbPbSatInc = new PB_Components.CheckBoxPb(components);
            npPbCoustomWeekInc = new PB_Components.NumberPickerPb(components);
            lblPbWeekInc = new PB_Components.LabelPb(components);
            tpDurationInc = new PB_Components.TimePickerPb(components);
            lblPbDurationInc = new PB_Components.LabelPb(components);
            lblPbSelectDaysInc = new PB_Components.LabelPb(components);
            rbPbCoustomWeekInc = new PB_Components.RadioButtonPb(components);
            rbPbHourlyInc = new PB_Components.RadioButtonPb(components);
            rbPbWeeklyInc = new PB_Components.RadioButtonPb(components);
            rbPbDailyInc = new PB_Components.RadioButtonPb(components);
            PblblIntervalInc = new PB_Components.LabelPb(components);
            sidePanel6 = new DevExpress.XtraEditors.SidePanel();
            labelPb2 = new PB_Components.LabelPb(components);
            npKeepForInc1 = new PB_Components.NumberPickerPb(components);
            tpTimeOfJobsExecutionsInc = new PB_Components.TimePickerPb(components);
            sidePanel4 = new DevExpress.XtraEditors.SidePanel();
            rbKeepForDayInc = new PB_Components.RadioButtonPb(components);
            rbKeepForWeekInc = new PB_Components.RadioButtonPb(components);
            labelPb1 = new PB_Components.LabelPb(components);
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            chbIncremental = new PB_Components.CheckBoxPb(components);
            cbPbWedInc = new PB_Components.CheckBoxPb(components);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            sidePanelFull.SuspendLayout();
            ucJobBaseSchedulingFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(npPbCoustomWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb3.Properties)).BeginInit();
            sidePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(npKeepFor1.Properties)).BeginInit();
            sidePanel3.SuspendLayout();
            sidePanel2.SuspendLayout();
            sidePanelIncremantal.SuspendLayout();
            ucJobBaseSchedulingInc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(npPbCoustomWeekInc.Properties)).BeginInit();
            sidePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(npKeepForInc1.Properties)).BeginInit();
            sidePanel4.SuspendLayout();
            sidePanel1.SuspendLayout();
            SuspendLayout();
            // 
            // chbFullBackupScheduling
            // 
            chbFullBackupScheduling.BackColor = System.Drawing.Color.Transparent;
            chbFullBackupScheduling.Checked = true;
            chbFullBackupScheduling.CheckState = CheckState.Checked;
            chbFullBackupScheduling.Enabled = false;
            chbFullBackupScheduling.FlatStyle = FlatStyle.Flat;
            chbFullBackupScheduling.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            chbFullBackupScheduling.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbFullBackupScheduling.Location = new System.Drawing.Point(11, 5);
            chbFullBackupScheduling.Margin = new Padding(3, 4, 3, 4);
            chbFullBackupScheduling.Name = "chbFullBackupScheduling";
            chbFullBackupScheduling.Padding = new Padding(6, 7, 6, 7);
            chbFullBackupScheduling.Size = new System.Drawing.Size(201, 39);
            chbFullBackupScheduling.TabIndex = 0;
            chbFullBackupScheduling.Text = "Full Backup Scheduling";
            chbFullBackupScheduling.UseVisualStyleBackColor = false;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Margin = new Padding(3, 4, 3, 4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.AutoScroll = true;
            splitContainer1.Panel1.Controls.Add(sidePanelFull);
            splitContainer1.Panel1.Controls.Add(sidePanel2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(sidePanelIncremantal);
            splitContainer1.Panel2.Controls.Add(sidePanel6);
            splitContainer1.Panel2.Controls.Add(sidePanel1);
            splitContainer1.Size = new System.Drawing.Size(625, 579);
            splitContainer1.SplitterDistance = 302;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 2;
            // 
            // sidePanelFull
            // 
            sidePanelFull.BorderThickness = 0;
            sidePanelFull.Controls.Add(ucJobBaseSchedulingFull);
            sidePanelFull.Controls.Add(sidePanel5);
            sidePanelFull.Dock = DockStyle.Fill;
            sidePanelFull.Location = new System.Drawing.Point(0, 51);
            sidePanelFull.Margin = new Padding(2, 1, 2, 1);
            sidePanelFull.Name = "sidePanelFull";
            sidePanelFull.Size = new System.Drawing.Size(302, 528);
            sidePanelFull.TabIndex = 4;
            sidePanelFull.Text = "sidePanel2";
            // 
            // ucJobBaseSchedulingFull
            // 
            ucJobBaseSchedulingFull.AutoScroll = true;
            ucJobBaseSchedulingFull.Controls.Add(cbPbFri);
            ucJobBaseSchedulingFull.Controls.Add(cbPbThu);
            ucJobBaseSchedulingFull.Controls.Add(cbPbWed);
            ucJobBaseSchedulingFull.Controls.Add(cbPbTue);
            ucJobBaseSchedulingFull.Controls.Add(cbPbMon);
            ucJobBaseSchedulingFull.Controls.Add(cbPbSun);
            ucJobBaseSchedulingFull.Controls.Add(cbPbSat);
            ucJobBaseSchedulingFull.Controls.Add(npPbCoustomWeek);
            ucJobBaseSchedulingFull.Controls.Add(lblPbWeek);
            ucJobBaseSchedulingFull.Controls.Add(tpDuration);
            ucJobBaseSchedulingFull.Controls.Add(lblPbDuration);
            ucJobBaseSchedulingFull.Controls.Add(lblPbSelectDays);
            ucJobBaseSchedulingFull.Controls.Add(rbPbCoustomWeek);
            ucJobBaseSchedulingFull.Controls.Add(rbPbHourly);
            ucJobBaseSchedulingFull.Controls.Add(rbPbWeekly);
            ucJobBaseSchedulingFull.Controls.Add(rbPbDaily);
            ucJobBaseSchedulingFull.Controls.Add(PblblInterval);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb1);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb2);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb3);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb4);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb5);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb6);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb7);
            ucJobBaseSchedulingFull.Controls.Add(numberPickerPb1);
            ucJobBaseSchedulingFull.Controls.Add(lblPbWeek1);
            ucJobBaseSchedulingFull.Controls.Add(timePickerPb1);
            ucJobBaseSchedulingFull.Controls.Add(labelPb3);
            ucJobBaseSchedulingFull.Controls.Add(lblPbSelectDays1);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb1);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb2);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb3);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb4);
            ucJobBaseSchedulingFull.Controls.Add(labelPb5);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb8);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb9);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb10);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb11);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb12);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb13);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb14);
            ucJobBaseSchedulingFull.Controls.Add(numberPickerPb2);
            ucJobBaseSchedulingFull.Controls.Add(lblPbWeek2);
            ucJobBaseSchedulingFull.Controls.Add(timePickerPb2);
            ucJobBaseSchedulingFull.Controls.Add(labelPb7);
            ucJobBaseSchedulingFull.Controls.Add(lblPbSelectDays2);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb5);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb6);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb7);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb8);
            ucJobBaseSchedulingFull.Controls.Add(labelPb8);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb15);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb16);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb17);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb18);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb19);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb20);
            ucJobBaseSchedulingFull.Controls.Add(checkBoxPb21);
            ucJobBaseSchedulingFull.Controls.Add(numberPickerPb3);
            ucJobBaseSchedulingFull.Controls.Add(lblPbWeek3);
            ucJobBaseSchedulingFull.Controls.Add(timePickerPb3);
            ucJobBaseSchedulingFull.Controls.Add(labelPb9);
            ucJobBaseSchedulingFull.Controls.Add(lblPbSelectDays3);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb9);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb10);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb11);
            ucJobBaseSchedulingFull.Controls.Add(radioButtonPb12);
            ucJobBaseSchedulingFull.Controls.Add(labelPb10);
            ucJobBaseSchedulingFull.Dock = DockStyle.Fill;
            ucJobBaseSchedulingFull.Location = new System.Drawing.Point(0, 0);
            ucJobBaseSchedulingFull.Margin = new Padding(5);
            ucJobBaseSchedulingFull.Name = "ucJobBaseSchedulingFull";
            ucJobBaseSchedulingFull.Size = new System.Drawing.Size(302, 396);
            ucJobBaseSchedulingFull.TabIndex = 7;
            // 
            // cbPbFri
            // 
            cbPbFri.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbFri.Enabled = false;
            cbPbFri.FlatStyle = FlatStyle.Flat;
            cbPbFri.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbFri.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbFri.Location = new System.Drawing.Point(9, 273);
            cbPbFri.Name = "cbPbFri";
            cbPbFri.Padding = new Padding(10, 11, 10, 11);
            cbPbFri.Size = new System.Drawing.Size(90, 52);
            cbPbFri.TabIndex = 23;
            cbPbFri.Tag = "Friday";
            cbPbFri.Text = "Fri";
            cbPbFri.UseVisualStyleBackColor = false;
            // 
            // cbPbThu
            // 
            cbPbThu.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbThu.Enabled = false;
            cbPbThu.FlatStyle = FlatStyle.Flat;
            cbPbThu.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbThu.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbThu.Location = new System.Drawing.Point(194, 215);
            cbPbThu.Name = "cbPbThu";
            cbPbThu.Padding = new Padding(10, 11, 10, 11);
            cbPbThu.Size = new System.Drawing.Size(90, 52);
            cbPbThu.TabIndex = 22;
            cbPbThu.Tag = "Thursday";
            cbPbThu.Text = "Thu";
            cbPbThu.UseVisualStyleBackColor = false;
            // 
            // cbPbWed
            // 
            cbPbWed.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbWed.Enabled = false;
            cbPbWed.FlatStyle = FlatStyle.Flat;
            cbPbWed.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbWed.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbWed.Location = new System.Drawing.Point(102, 215);
            cbPbWed.Name = "cbPbWed";
            cbPbWed.Padding = new Padding(10, 11, 10, 11);
            cbPbWed.Size = new System.Drawing.Size(90, 52);
            cbPbWed.TabIndex = 21;
            cbPbWed.Tag = "Wednesday";
            cbPbWed.Text = "Wed";
            cbPbWed.UseVisualStyleBackColor = false;
            // 
            // cbPbTue
            // 
            cbPbTue.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbTue.Enabled = false;
            cbPbTue.FlatStyle = FlatStyle.Flat;
            cbPbTue.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbTue.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbTue.Location = new System.Drawing.Point(9, 215);
            cbPbTue.Name = "cbPbTue";
            cbPbTue.Padding = new Padding(10, 11, 10, 11);
            cbPbTue.Size = new System.Drawing.Size(90, 52);
            cbPbTue.TabIndex = 20;
            cbPbTue.Tag = "Tuesday";
            cbPbTue.Text = "Tue";
            cbPbTue.UseVisualStyleBackColor = false;
            // 
            // cbPbMon
            // 
            cbPbMon.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbMon.Enabled = false;
            cbPbMon.FlatStyle = FlatStyle.Flat;
            cbPbMon.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbMon.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbMon.Location = new System.Drawing.Point(194, 157);
            cbPbMon.Name = "cbPbMon";
            cbPbMon.Padding = new Padding(10, 11, 10, 11);
            cbPbMon.Size = new System.Drawing.Size(90, 52);
            cbPbMon.TabIndex = 19;
            cbPbMon.Tag = "Monday";
            cbPbMon.Text = "Mon";
            cbPbMon.UseVisualStyleBackColor = false;
            // 
            // cbPbSun
            // 
            cbPbSun.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbSun.Enabled = false;
            cbPbSun.FlatStyle = FlatStyle.Flat;
            cbPbSun.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbSun.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbSun.Location = new System.Drawing.Point(102, 157);
            cbPbSun.Name = "cbPbSun";
            cbPbSun.Padding = new Padding(10, 11, 10, 11);
            cbPbSun.Size = new System.Drawing.Size(90, 52);
            cbPbSun.TabIndex = 18;
            cbPbSun.Tag = "Sunday";
            cbPbSun.Text = "Sun";
            cbPbSun.UseVisualStyleBackColor = false;
            // 
            // cbPbSat
            // 
            cbPbSat.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbSat.Enabled = false;
            cbPbSat.FlatStyle = FlatStyle.Flat;
            cbPbSat.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbSat.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbSat.Location = new System.Drawing.Point(9, 157);
            cbPbSat.Name = "cbPbSat";
            cbPbSat.Padding = new Padding(10, 11, 10, 11);
            cbPbSat.Size = new System.Drawing.Size(90, 52);
            cbPbSat.TabIndex = 17;
            cbPbSat.Tag = "Saturday";
            cbPbSat.Text = "Sat";
            cbPbSat.UseVisualStyleBackColor = false;
            // 
            // npPbCoustomWeek
            // 
            npPbCoustomWeek.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeek.Enabled = false;
            npPbCoustomWeek.IsLimitation = false;
            npPbCoustomWeek.Location = new System.Drawing.Point(199, 344);
            npPbCoustomWeek.Name = "npPbCoustomWeek";
            npPbCoustomWeek.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            npPbCoustomWeek.Properties.Appearance.Options.UseFont = true;
            npPbCoustomWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npPbCoustomWeek.Properties.MaskSettings.Set("mask", "d");
            npPbCoustomWeek.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            npPbCoustomWeek.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeek.Size = new System.Drawing.Size(57, 26);
            npPbCoustomWeek.TabIndex = 16;
            // 
            // lblPbWeek
            // 
            lblPbWeek.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbWeek.Appearance.Options.UseFont = true;
            lblPbWeek.Location = new System.Drawing.Point(156, 349);
            lblPbWeek.Name = "lblPbWeek";
            lblPbWeek.Size = new System.Drawing.Size(36, 17);
            lblPbWeek.TabIndex = 15;
            lblPbWeek.Text = "Week";
            // 
            // tpDuration
            // 
            tpDuration.CustomFormat = "HH:mm";
            tpDuration.Enabled = false;
            tpDuration.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            tpDuration.Format = DateTimePickerFormat.Custom;
            tpDuration.Location = new System.Drawing.Point(173, 36);
            tpDuration.Name = "tpDuration";
            tpDuration.ShowUpDown = true;
            tpDuration.Size = new System.Drawing.Size(83, 26);
            tpDuration.TabIndex = 14;
            tpDuration.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // lblPbDuration
            // 
            lblPbDuration.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbDuration.Appearance.Options.UseFont = true;
            lblPbDuration.Location = new System.Drawing.Point(109, 36);
            lblPbDuration.Name = "lblPbDuration";
            lblPbDuration.Size = new System.Drawing.Size(54, 17);
            lblPbDuration.TabIndex = 13;
            lblPbDuration.Text = "Duration";
            // 
            // lblPbSelectDays
            // 
            lblPbSelectDays.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbSelectDays.Appearance.Options.UseFont = true;
            lblPbSelectDays.Location = new System.Drawing.Point(22, 134);
            lblPbSelectDays.Name = "lblPbSelectDays";
            lblPbSelectDays.Size = new System.Drawing.Size(149, 17);
            lblPbSelectDays.TabIndex = 6;
            lblPbSelectDays.Text = "Select days of the week";
            // 
            // rbPbCoustomWeek
            // 
            rbPbCoustomWeek.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbCoustomWeek.FlatStyle = FlatStyle.Flat;
            rbPbCoustomWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbCoustomWeek.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbCoustomWeek.Location = new System.Drawing.Point(3, 331);
            rbPbCoustomWeek.Name = "rbPbCoustomWeek";
            rbPbCoustomWeek.Padding = new Padding(10, 11, 10, 11);
            rbPbCoustomWeek.Size = new System.Drawing.Size(139, 52);
            rbPbCoustomWeek.TabIndex = 4;
            rbPbCoustomWeek.Text = "Custom Week";
            rbPbCoustomWeek.UseVisualStyleBackColor = false;
            // 
            // rbPbHourly
            // 
            rbPbHourly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbHourly.FlatStyle = FlatStyle.Flat;
            rbPbHourly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbHourly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbHourly.Location = new System.Drawing.Point(11, 18);
            rbPbHourly.Name = "rbPbHourly";
            rbPbHourly.Padding = new Padding(10, 11, 10, 11);
            rbPbHourly.Size = new System.Drawing.Size(92, 52);
            rbPbHourly.TabIndex = 3;
            rbPbHourly.Text = "Hourly";
            rbPbHourly.UseVisualStyleBackColor = false;
            // 
            // rbPbWeekly
            // 
            rbPbWeekly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbWeekly.FlatStyle = FlatStyle.Flat;
            rbPbWeekly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbWeekly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbWeekly.Location = new System.Drawing.Point(109, 76);
            rbPbWeekly.Name = "rbPbWeekly";
            rbPbWeekly.Padding = new Padding(10, 11, 10, 11);
            rbPbWeekly.Size = new System.Drawing.Size(107, 52);
            rbPbWeekly.TabIndex = 2;
            rbPbWeekly.Text = "Weekly";
            rbPbWeekly.UseVisualStyleBackColor = false;
            // 
            // rbPbDaily
            // 
            rbPbDaily.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbDaily.Checked = true;
            rbPbDaily.FlatStyle = FlatStyle.Flat;
            rbPbDaily.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbDaily.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbDaily.Location = new System.Drawing.Point(9, 76);
            rbPbDaily.Name = "rbPbDaily";
            rbPbDaily.Padding = new Padding(10, 11, 10, 11);
            rbPbDaily.Size = new System.Drawing.Size(90, 52);
            rbPbDaily.TabIndex = 1;
            rbPbDaily.TabStop = true;
            rbPbDaily.Text = "Daily";
            rbPbDaily.UseVisualStyleBackColor = false;
            // 
            // PblblInterval
            // 
            PblblInterval.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PblblInterval.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            PblblInterval.Appearance.Options.UseFont = true;
            PblblInterval.Location = new System.Drawing.Point(22, 0);
            PblblInterval.Name = "PblblInterval";
            PblblInterval.Size = new System.Drawing.Size(46, 17);
            PblblInterval.TabIndex = 0;
            PblblInterval.Text = "Interval";
            // 
            // checkBoxPb1
            // 
            checkBoxPb1.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb1.Enabled = false;
            checkBoxPb1.FlatStyle = FlatStyle.Flat;
            checkBoxPb1.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb1.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb1.Location = new System.Drawing.Point(9, 273);
            checkBoxPb1.Name = "checkBoxPb1";
            checkBoxPb1.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb1.Size = new System.Drawing.Size(90, 52);
            checkBoxPb1.TabIndex = 23;
            checkBoxPb1.Tag = "Friday";
            checkBoxPb1.Text = "Fri";
            checkBoxPb1.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb2
            // 
            checkBoxPb2.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb2.Enabled = false;
            checkBoxPb2.FlatStyle = FlatStyle.Flat;
            checkBoxPb2.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb2.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb2.Location = new System.Drawing.Point(194, 215);
            checkBoxPb2.Name = "checkBoxPb2";
            checkBoxPb2.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb2.Size = new System.Drawing.Size(90, 52);
            checkBoxPb2.TabIndex = 22;
            checkBoxPb2.Tag = "Thursday";
            checkBoxPb2.Text = "Thu";
            checkBoxPb2.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb3
            // 
            checkBoxPb3.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb3.Enabled = false;
            checkBoxPb3.FlatStyle = FlatStyle.Flat;
            checkBoxPb3.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb3.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb3.Location = new System.Drawing.Point(102, 215);
            checkBoxPb3.Name = "checkBoxPb3";
            checkBoxPb3.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb3.Size = new System.Drawing.Size(90, 52);
            checkBoxPb3.TabIndex = 21;
            checkBoxPb3.Tag = "Wednesday";
            checkBoxPb3.Text = "Wed";
            checkBoxPb3.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb4
            // 
            checkBoxPb4.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb4.Enabled = false;
            checkBoxPb4.FlatStyle = FlatStyle.Flat;
            checkBoxPb4.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb4.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb4.Location = new System.Drawing.Point(9, 215);
            checkBoxPb4.Name = "checkBoxPb4";
            checkBoxPb4.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb4.Size = new System.Drawing.Size(90, 52);
            checkBoxPb4.TabIndex = 20;
            checkBoxPb4.Tag = "Tuesday";
            checkBoxPb4.Text = "Tue";
            checkBoxPb4.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb5
            // 
            checkBoxPb5.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb5.Enabled = false;
            checkBoxPb5.FlatStyle = FlatStyle.Flat;
            checkBoxPb5.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb5.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb5.Location = new System.Drawing.Point(194, 157);
            checkBoxPb5.Name = "checkBoxPb5";
            checkBoxPb5.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb5.Size = new System.Drawing.Size(90, 52);
            checkBoxPb5.TabIndex = 19;
            checkBoxPb5.Tag = "Monday";
            checkBoxPb5.Text = "Mon";
            checkBoxPb5.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb6
            // 
            checkBoxPb6.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb6.Enabled = false;
            checkBoxPb6.FlatStyle = FlatStyle.Flat;
            checkBoxPb6.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb6.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb6.Location = new System.Drawing.Point(102, 157);
            checkBoxPb6.Name = "checkBoxPb6";
            checkBoxPb6.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb6.Size = new System.Drawing.Size(90, 52);
            checkBoxPb6.TabIndex = 18;
            checkBoxPb6.Tag = "Sunday";
            checkBoxPb6.Text = "Sun";
            checkBoxPb6.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb7
            // 
            checkBoxPb7.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb7.Enabled = false;
            checkBoxPb7.FlatStyle = FlatStyle.Flat;
            checkBoxPb7.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb7.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb7.Location = new System.Drawing.Point(9, 157);
            checkBoxPb7.Name = "checkBoxPb7";
            checkBoxPb7.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb7.Size = new System.Drawing.Size(90, 52);
            checkBoxPb7.TabIndex = 17;
            checkBoxPb7.Tag = "Saturday";
            checkBoxPb7.Text = "Sat";
            checkBoxPb7.UseVisualStyleBackColor = false;
            // 
            // numberPickerPb1
            // 
            numberPickerPb1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb1.Enabled = false;
            numberPickerPb1.IsLimitation = false;
            numberPickerPb1.Location = new System.Drawing.Point(199, 344);
            numberPickerPb1.Name = "numberPickerPb1";
            numberPickerPb1.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            numberPickerPb1.Properties.Appearance.Options.UseFont = true;
            numberPickerPb1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            numberPickerPb1.Properties.MaskSettings.Set("mask", "d");
            numberPickerPb1.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            numberPickerPb1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb1.Size = new System.Drawing.Size(57, 26);
            numberPickerPb1.TabIndex = 16;
            // 
            // lblPbWeek1
            // 
            lblPbWeek1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbWeek1.Appearance.Options.UseFont = true;
            lblPbWeek1.Location = new System.Drawing.Point(156, 349);
            lblPbWeek1.Name = "lblPbWeek1";
            lblPbWeek1.Size = new System.Drawing.Size(36, 17);
            lblPbWeek1.TabIndex = 15;
            lblPbWeek1.Text = "Week";
            // 
            // timePickerPb1
            // 
            timePickerPb1.CustomFormat = "HH:mm";
            timePickerPb1.Enabled = false;
            timePickerPb1.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            timePickerPb1.Format = DateTimePickerFormat.Custom;
            timePickerPb1.Location = new System.Drawing.Point(173, 36);
            timePickerPb1.Name = "timePickerPb1";
            timePickerPb1.ShowUpDown = true;
            timePickerPb1.Size = new System.Drawing.Size(83, 26);
            timePickerPb1.TabIndex = 14;
            timePickerPb1.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // labelPb3
            // 
            labelPb3.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb3.Appearance.Options.UseFont = true;
            labelPb3.Location = new System.Drawing.Point(109, 36);
            labelPb3.Name = "labelPb3";
            labelPb3.Size = new System.Drawing.Size(54, 17);
            labelPb3.TabIndex = 13;
            labelPb3.Text = "Duration";
            // 
            // lblPbSelectDays1
            // 
            lblPbSelectDays1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbSelectDays1.Appearance.Options.UseFont = true;
            lblPbSelectDays1.Location = new System.Drawing.Point(22, 134);
            lblPbSelectDays1.Name = "lblPbSelectDays1";
            lblPbSelectDays1.Size = new System.Drawing.Size(149, 17);
            lblPbSelectDays1.TabIndex = 6;
            lblPbSelectDays1.Text = "Select days of the week";
            // 
            // radioButtonPb1
            // 
            radioButtonPb1.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb1.FlatStyle = FlatStyle.Flat;
            radioButtonPb1.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb1.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb1.Location = new System.Drawing.Point(3, 331);
            radioButtonPb1.Name = "radioButtonPb1";
            radioButtonPb1.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb1.Size = new System.Drawing.Size(139, 52);
            radioButtonPb1.TabIndex = 4;
            radioButtonPb1.Text = "Custom Week";
            radioButtonPb1.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb2
            // 
            radioButtonPb2.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb2.FlatStyle = FlatStyle.Flat;
            radioButtonPb2.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb2.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb2.Location = new System.Drawing.Point(11, 18);
            radioButtonPb2.Name = "radioButtonPb2";
            radioButtonPb2.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb2.Size = new System.Drawing.Size(92, 52);
            radioButtonPb2.TabIndex = 3;
            radioButtonPb2.Text = "Hourly";
            radioButtonPb2.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb3
            // 
            radioButtonPb3.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb3.FlatStyle = FlatStyle.Flat;
            radioButtonPb3.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb3.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb3.Location = new System.Drawing.Point(109, 76);
            radioButtonPb3.Name = "radioButtonPb3";
            radioButtonPb3.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb3.Size = new System.Drawing.Size(107, 52);
            radioButtonPb3.TabIndex = 2;
            radioButtonPb3.Text = "Weekly";
            radioButtonPb3.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb4
            // 
            radioButtonPb4.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb4.FlatStyle = FlatStyle.Flat;
            radioButtonPb4.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb4.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb4.Location = new System.Drawing.Point(9, 76);
            radioButtonPb4.Name = "radioButtonPb4";
            radioButtonPb4.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb4.Size = new System.Drawing.Size(90, 52);
            radioButtonPb4.TabIndex = 1;
            radioButtonPb4.Text = "Daily";
            radioButtonPb4.UseVisualStyleBackColor = false;
            // 
            // labelPb5
            // 
            labelPb5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelPb5.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb5.Appearance.Options.UseFont = true;
            labelPb5.Location = new System.Drawing.Point(22, 0);
            labelPb5.Name = "labelPb5";
            labelPb5.Size = new System.Drawing.Size(46, 17);
            labelPb5.TabIndex = 0;
            labelPb5.Text = "Interval";
            // 
            // checkBoxPb8
            // 
            checkBoxPb8.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb8.Enabled = false;
            checkBoxPb8.FlatStyle = FlatStyle.Flat;
            checkBoxPb8.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb8.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb8.Location = new System.Drawing.Point(9, 273);
            checkBoxPb8.Name = "checkBoxPb8";
            checkBoxPb8.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb8.Size = new System.Drawing.Size(90, 52);
            checkBoxPb8.TabIndex = 23;
            checkBoxPb8.Tag = "Friday";
            checkBoxPb8.Text = "Fri";
            checkBoxPb8.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb9
            // 
            checkBoxPb9.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb9.Enabled = false;
            checkBoxPb9.FlatStyle = FlatStyle.Flat;
            checkBoxPb9.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb9.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb9.Location = new System.Drawing.Point(194, 215);
            checkBoxPb9.Name = "checkBoxPb9";
            checkBoxPb9.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb9.Size = new System.Drawing.Size(90, 52);
            checkBoxPb9.TabIndex = 22;
            checkBoxPb9.Tag = "Thursday";
            checkBoxPb9.Text = "Thu";
            checkBoxPb9.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb10
            // 
            checkBoxPb10.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb10.Enabled = false;
            checkBoxPb10.FlatStyle = FlatStyle.Flat;
            checkBoxPb10.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb10.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb10.Location = new System.Drawing.Point(102, 215);
            checkBoxPb10.Name = "checkBoxPb10";
            checkBoxPb10.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb10.Size = new System.Drawing.Size(90, 52);
            checkBoxPb10.TabIndex = 21;
            checkBoxPb10.Tag = "Wednesday";
            checkBoxPb10.Text = "Wed";
            checkBoxPb10.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb11
            // 
            checkBoxPb11.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb11.Enabled = false;
            checkBoxPb11.FlatStyle = FlatStyle.Flat;
            checkBoxPb11.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb11.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb11.Location = new System.Drawing.Point(9, 215);
            checkBoxPb11.Name = "checkBoxPb11";
            checkBoxPb11.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb11.Size = new System.Drawing.Size(90, 52);
            checkBoxPb11.TabIndex = 20;
            checkBoxPb11.Tag = "Tuesday";
            checkBoxPb11.Text = "Tue";
            checkBoxPb11.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb12
            // 
            checkBoxPb12.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb12.Enabled = false;
            checkBoxPb12.FlatStyle = FlatStyle.Flat;
            checkBoxPb12.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb12.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb12.Location = new System.Drawing.Point(194, 157);
            checkBoxPb12.Name = "checkBoxPb12";
            checkBoxPb12.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb12.Size = new System.Drawing.Size(90, 52);
            checkBoxPb12.TabIndex = 19;
            checkBoxPb12.Tag = "Monday";
            checkBoxPb12.Text = "Mon";
            checkBoxPb12.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb13
            // 
            checkBoxPb13.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb13.Enabled = false;
            checkBoxPb13.FlatStyle = FlatStyle.Flat;
            checkBoxPb13.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb13.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb13.Location = new System.Drawing.Point(102, 157);
            checkBoxPb13.Name = "checkBoxPb13";
            checkBoxPb13.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb13.Size = new System.Drawing.Size(90, 52);
            checkBoxPb13.TabIndex = 18;
            checkBoxPb13.Tag = "Sunday";
            checkBoxPb13.Text = "Sun";
            checkBoxPb13.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb14
            // 
            checkBoxPb14.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb14.Enabled = false;
            checkBoxPb14.FlatStyle = FlatStyle.Flat;
            checkBoxPb14.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb14.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb14.Location = new System.Drawing.Point(9, 157);
            checkBoxPb14.Name = "checkBoxPb14";
            checkBoxPb14.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb14.Size = new System.Drawing.Size(90, 52);
            checkBoxPb14.TabIndex = 17;
            checkBoxPb14.Tag = "Saturday";
            checkBoxPb14.Text = "Sat";
            checkBoxPb14.UseVisualStyleBackColor = false;
            // 
            // numberPickerPb2
            // 
            numberPickerPb2.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb2.Enabled = false;
            numberPickerPb2.IsLimitation = false;
            numberPickerPb2.Location = new System.Drawing.Point(199, 344);
            numberPickerPb2.Name = "numberPickerPb2";
            numberPickerPb2.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            numberPickerPb2.Properties.Appearance.Options.UseFont = true;
            numberPickerPb2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            numberPickerPb2.Properties.MaskSettings.Set("mask", "d");
            numberPickerPb2.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            numberPickerPb2.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb2.Size = new System.Drawing.Size(57, 26);
            numberPickerPb2.TabIndex = 16;
            // 
            // lblPbWeek2
            // 
            lblPbWeek2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbWeek2.Appearance.Options.UseFont = true;
            lblPbWeek2.Location = new System.Drawing.Point(156, 349);
            lblPbWeek2.Name = "lblPbWeek2";
            lblPbWeek2.Size = new System.Drawing.Size(36, 17);
            lblPbWeek2.TabIndex = 15;
            lblPbWeek2.Text = "Week";
            // 
            // timePickerPb2
            // 
            timePickerPb2.CustomFormat = "HH:mm";
            timePickerPb2.Enabled = false;
            timePickerPb2.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            timePickerPb2.Format = DateTimePickerFormat.Custom;
            timePickerPb2.Location = new System.Drawing.Point(173, 36);
            timePickerPb2.Name = "timePickerPb2";
            timePickerPb2.ShowUpDown = true;
            timePickerPb2.Size = new System.Drawing.Size(83, 26);
            timePickerPb2.TabIndex = 14;
            timePickerPb2.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // labelPb7
            // 
            labelPb7.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb7.Appearance.Options.UseFont = true;
            labelPb7.Location = new System.Drawing.Point(109, 36);
            labelPb7.Name = "labelPb7";
            labelPb7.Size = new System.Drawing.Size(54, 17);
            labelPb7.TabIndex = 13;
            labelPb7.Text = "Duration";
            // 
            // lblPbSelectDays2
            // 
            lblPbSelectDays2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbSelectDays2.Appearance.Options.UseFont = true;
            lblPbSelectDays2.Location = new System.Drawing.Point(22, 134);
            lblPbSelectDays2.Name = "lblPbSelectDays2";
            lblPbSelectDays2.Size = new System.Drawing.Size(149, 17);
            lblPbSelectDays2.TabIndex = 6;
            lblPbSelectDays2.Text = "Select days of the week";
            // 
            // radioButtonPb5
            // 
            radioButtonPb5.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb5.FlatStyle = FlatStyle.Flat;
            radioButtonPb5.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb5.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb5.Location = new System.Drawing.Point(3, 331);
            radioButtonPb5.Name = "radioButtonPb5";
            radioButtonPb5.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb5.Size = new System.Drawing.Size(139, 52);
            radioButtonPb5.TabIndex = 4;
            radioButtonPb5.Text = "Custom Week";
            radioButtonPb5.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb6
            // 
            radioButtonPb6.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb6.FlatStyle = FlatStyle.Flat;
            radioButtonPb6.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb6.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb6.Location = new System.Drawing.Point(11, 18);
            radioButtonPb6.Name = "radioButtonPb6";
            radioButtonPb6.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb6.Size = new System.Drawing.Size(92, 52);
            radioButtonPb6.TabIndex = 3;
            radioButtonPb6.Text = "Hourly";
            radioButtonPb6.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb7
            // 
            radioButtonPb7.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb7.FlatStyle = FlatStyle.Flat;
            radioButtonPb7.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb7.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb7.Location = new System.Drawing.Point(109, 76);
            radioButtonPb7.Name = "radioButtonPb7";
            radioButtonPb7.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb7.Size = new System.Drawing.Size(107, 52);
            radioButtonPb7.TabIndex = 2;
            radioButtonPb7.Text = "Weekly";
            radioButtonPb7.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb8
            // 
            radioButtonPb8.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb8.FlatStyle = FlatStyle.Flat;
            radioButtonPb8.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb8.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb8.Location = new System.Drawing.Point(9, 76);
            radioButtonPb8.Name = "radioButtonPb8";
            radioButtonPb8.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb8.Size = new System.Drawing.Size(90, 52);
            radioButtonPb8.TabIndex = 1;
            radioButtonPb8.Text = "Daily";
            radioButtonPb8.UseVisualStyleBackColor = false;
            // 
            // labelPb8
            // 
            labelPb8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelPb8.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb8.Appearance.Options.UseFont = true;
            labelPb8.Location = new System.Drawing.Point(22, 0);
            labelPb8.Name = "labelPb8";
            labelPb8.Size = new System.Drawing.Size(46, 17);
            labelPb8.TabIndex = 0;
            labelPb8.Text = "Interval";
            // 
            // checkBoxPb15
            // 
            checkBoxPb15.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb15.Enabled = false;
            checkBoxPb15.FlatStyle = FlatStyle.Flat;
            checkBoxPb15.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb15.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb15.Location = new System.Drawing.Point(9, 273);
            checkBoxPb15.Name = "checkBoxPb15";
            checkBoxPb15.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb15.Size = new System.Drawing.Size(90, 52);
            checkBoxPb15.TabIndex = 23;
            checkBoxPb15.Tag = "Friday";
            checkBoxPb15.Text = "Fri";
            checkBoxPb15.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb16
            // 
            checkBoxPb16.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb16.Enabled = false;
            checkBoxPb16.FlatStyle = FlatStyle.Flat;
            checkBoxPb16.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb16.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb16.Location = new System.Drawing.Point(194, 215);
            checkBoxPb16.Name = "checkBoxPb16";
            checkBoxPb16.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb16.Size = new System.Drawing.Size(90, 52);
            checkBoxPb16.TabIndex = 22;
            checkBoxPb16.Tag = "Thursday";
            checkBoxPb16.Text = "Thu";
            checkBoxPb16.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb17
            // 
            checkBoxPb17.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb17.Enabled = false;
            checkBoxPb17.FlatStyle = FlatStyle.Flat;
            checkBoxPb17.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb17.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb17.Location = new System.Drawing.Point(102, 215);
            checkBoxPb17.Name = "checkBoxPb17";
            checkBoxPb17.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb17.Size = new System.Drawing.Size(90, 52);
            checkBoxPb17.TabIndex = 21;
            checkBoxPb17.Tag = "Wednesday";
            checkBoxPb17.Text = "Wed";
            checkBoxPb17.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb18
            // 
            checkBoxPb18.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb18.Enabled = false;
            checkBoxPb18.FlatStyle = FlatStyle.Flat;
            checkBoxPb18.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb18.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb18.Location = new System.Drawing.Point(9, 215);
            checkBoxPb18.Name = "checkBoxPb18";
            checkBoxPb18.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb18.Size = new System.Drawing.Size(90, 52);
            checkBoxPb18.TabIndex = 20;
            checkBoxPb18.Tag = "Tuesday";
            checkBoxPb18.Text = "Tue";
            checkBoxPb18.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb19
            // 
            checkBoxPb19.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb19.Enabled = false;
            checkBoxPb19.FlatStyle = FlatStyle.Flat;
            checkBoxPb19.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb19.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb19.Location = new System.Drawing.Point(194, 157);
            checkBoxPb19.Name = "checkBoxPb19";
            checkBoxPb19.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb19.Size = new System.Drawing.Size(90, 52);
            checkBoxPb19.TabIndex = 19;
            checkBoxPb19.Tag = "Monday";
            checkBoxPb19.Text = "Mon";
            checkBoxPb19.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb20
            // 
            checkBoxPb20.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb20.Enabled = false;
            checkBoxPb20.FlatStyle = FlatStyle.Flat;
            checkBoxPb20.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb20.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb20.Location = new System.Drawing.Point(102, 157);
            checkBoxPb20.Name = "checkBoxPb20";
            checkBoxPb20.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb20.Size = new System.Drawing.Size(90, 52);
            checkBoxPb20.TabIndex = 18;
            checkBoxPb20.Tag = "Sunday";
            checkBoxPb20.Text = "Sun";
            checkBoxPb20.UseVisualStyleBackColor = false;
            // 
            // checkBoxPb21
            // 
            checkBoxPb21.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            checkBoxPb21.Enabled = false;
            checkBoxPb21.FlatStyle = FlatStyle.Flat;
            checkBoxPb21.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            checkBoxPb21.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            checkBoxPb21.Location = new System.Drawing.Point(9, 157);
            checkBoxPb21.Name = "checkBoxPb21";
            checkBoxPb21.Padding = new Padding(10, 11, 10, 11);
            checkBoxPb21.Size = new System.Drawing.Size(90, 52);
            checkBoxPb21.TabIndex = 17;
            checkBoxPb21.Tag = "Saturday";
            checkBoxPb21.Text = "Sat";
            checkBoxPb21.UseVisualStyleBackColor = false;
            // 
            // numberPickerPb3
            // 
            numberPickerPb3.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb3.Enabled = false;
            numberPickerPb3.IsLimitation = false;
            numberPickerPb3.Location = new System.Drawing.Point(199, 344);
            numberPickerPb3.Name = "numberPickerPb3";
            numberPickerPb3.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            numberPickerPb3.Properties.Appearance.Options.UseFont = true;
            numberPickerPb3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            numberPickerPb3.Properties.MaskSettings.Set("mask", "d");
            numberPickerPb3.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            numberPickerPb3.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            numberPickerPb3.Size = new System.Drawing.Size(57, 26);
            numberPickerPb3.TabIndex = 16;
            // 
            // lblPbWeek3
            // 
            lblPbWeek3.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbWeek3.Appearance.Options.UseFont = true;
            lblPbWeek3.Location = new System.Drawing.Point(156, 349);
            lblPbWeek3.Name = "lblPbWeek3";
            lblPbWeek3.Size = new System.Drawing.Size(36, 17);
            lblPbWeek3.TabIndex = 15;
            lblPbWeek3.Text = "Week";
            // 
            // timePickerPb3
            // 
            timePickerPb3.CustomFormat = "HH:mm";
            timePickerPb3.Enabled = false;
            timePickerPb3.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            timePickerPb3.Format = DateTimePickerFormat.Custom;
            timePickerPb3.Location = new System.Drawing.Point(173, 36);
            timePickerPb3.Name = "timePickerPb3";
            timePickerPb3.ShowUpDown = true;
            timePickerPb3.Size = new System.Drawing.Size(83, 26);
            timePickerPb3.TabIndex = 14;
            timePickerPb3.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // labelPb9
            // 
            labelPb9.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb9.Appearance.Options.UseFont = true;
            labelPb9.Location = new System.Drawing.Point(109, 36);
            labelPb9.Name = "labelPb9";
            labelPb9.Size = new System.Drawing.Size(54, 17);
            labelPb9.TabIndex = 13;
            labelPb9.Text = "Duration";
            // 
            // lblPbSelectDays3
            // 
            lblPbSelectDays3.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbSelectDays3.Appearance.Options.UseFont = true;
            lblPbSelectDays3.Location = new System.Drawing.Point(22, 134);
            lblPbSelectDays3.Name = "lblPbSelectDays3";
            lblPbSelectDays3.Size = new System.Drawing.Size(149, 17);
            lblPbSelectDays3.TabIndex = 6;
            lblPbSelectDays3.Text = "Select days of the week";
            // 
            // radioButtonPb9
            // 
            radioButtonPb9.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb9.FlatStyle = FlatStyle.Flat;
            radioButtonPb9.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb9.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb9.Location = new System.Drawing.Point(3, 331);
            radioButtonPb9.Name = "radioButtonPb9";
            radioButtonPb9.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb9.Size = new System.Drawing.Size(139, 52);
            radioButtonPb9.TabIndex = 4;
            radioButtonPb9.Text = "Custom Week";
            radioButtonPb9.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb10
            // 
            radioButtonPb10.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb10.FlatStyle = FlatStyle.Flat;
            radioButtonPb10.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb10.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb10.Location = new System.Drawing.Point(11, 18);
            radioButtonPb10.Name = "radioButtonPb10";
            radioButtonPb10.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb10.Size = new System.Drawing.Size(92, 52);
            radioButtonPb10.TabIndex = 3;
            radioButtonPb10.Text = "Hourly";
            radioButtonPb10.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb11
            // 
            radioButtonPb11.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb11.FlatStyle = FlatStyle.Flat;
            radioButtonPb11.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb11.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb11.Location = new System.Drawing.Point(109, 76);
            radioButtonPb11.Name = "radioButtonPb11";
            radioButtonPb11.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb11.Size = new System.Drawing.Size(107, 52);
            radioButtonPb11.TabIndex = 2;
            radioButtonPb11.Text = "Weekly";
            radioButtonPb11.UseVisualStyleBackColor = false;
            // 
            // radioButtonPb12
            // 
            radioButtonPb12.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            radioButtonPb12.FlatStyle = FlatStyle.Flat;
            radioButtonPb12.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            radioButtonPb12.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            radioButtonPb12.Location = new System.Drawing.Point(9, 76);
            radioButtonPb12.Name = "radioButtonPb12";
            radioButtonPb12.Padding = new Padding(10, 11, 10, 11);
            radioButtonPb12.Size = new System.Drawing.Size(90, 52);
            radioButtonPb12.TabIndex = 1;
            radioButtonPb12.Text = "Daily";
            radioButtonPb12.UseVisualStyleBackColor = false;
            // 
            // labelPb10
            // 
            labelPb10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelPb10.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            labelPb10.Appearance.Options.UseFont = true;
            labelPb10.Location = new System.Drawing.Point(22, 0);
            labelPb10.Name = "labelPb10";
            labelPb10.Size = new System.Drawing.Size(46, 17);
            labelPb10.TabIndex = 0;
            labelPb10.Text = "Interval";
            // 
            // sidePanel5
            // 
            sidePanel5.AllowResize = false;
            sidePanel5.Controls.Add(npKeepFor1);
            sidePanel5.Controls.Add(labelPb6);
            sidePanel5.Controls.Add(sidePanel3);
            sidePanel5.Controls.Add(tpTimeOfJobsExecutions);
            sidePanel5.Controls.Add(labelPb4);
            sidePanel5.Dock = DockStyle.Bottom;
            sidePanel5.Location = new System.Drawing.Point(0, 396);
            sidePanel5.Name = "sidePanel5";
            sidePanel5.Size = new System.Drawing.Size(302, 132);
            sidePanel5.TabIndex = 6;
            sidePanel5.Text = "sidePanel5";
            // 
            // npKeepFor1
            // 
            npKeepFor1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepFor1.IsLimitation = false;
            npKeepFor1.Location = new System.Drawing.Point(3, 89);
            npKeepFor1.Margin = new Padding(3, 4, 3, 4);
            npKeepFor1.Name = "npKeepFor1";
            npKeepFor1.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            npKeepFor1.Properties.Appearance.Options.UseFont = true;
            npKeepFor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npKeepFor1.Properties.MaskSettings.Set("mask", "d");
            npKeepFor1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npKeepFor1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepFor1.Size = new System.Drawing.Size(67, 26);
            npKeepFor1.TabIndex = 107;
            // 
            // labelPb6
            // 
            labelPb6.Location = new System.Drawing.Point(3, 8);
            labelPb6.Margin = new Padding(3, 4, 3, 4);
            labelPb6.Name = "labelPb6";
            labelPb6.Size = new System.Drawing.Size(139, 16);
            labelPb6.TabIndex = 100;
            labelPb6.Text = "Time Of Jobs Executions";
            // 
            // sidePanel3
            // 
            sidePanel3.AllowResize = false;
            sidePanel3.BorderThickness = 0;
            sidePanel3.Controls.Add(rbKeepForDay);
            sidePanel3.Controls.Add(rbKeepForWeek);
            sidePanel3.Location = new System.Drawing.Point(80, 58);
            sidePanel3.Margin = new Padding(2, 1, 2, 1);
            sidePanel3.Name = "sidePanel3";
            sidePanel3.Size = new System.Drawing.Size(214, 67);
            sidePanel3.TabIndex = 106;
            sidePanel3.Text = "sidePanel3";
            // 
            // rbKeepForDay
            // 
            rbKeepForDay.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbKeepForDay.Checked = true;
            rbKeepForDay.FlatStyle = FlatStyle.Flat;
            rbKeepForDay.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbKeepForDay.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbKeepForDay.Location = new System.Drawing.Point(13, 5);
            rbKeepForDay.Margin = new Padding(3, 4, 3, 4);
            rbKeepForDay.Name = "rbKeepForDay";
            rbKeepForDay.Padding = new Padding(13);
            rbKeepForDay.Size = new System.Drawing.Size(90, 57);
            rbKeepForDay.TabIndex = 104;
            rbKeepForDay.TabStop = true;
            rbKeepForDay.Text = "Day";
            rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeek
            // 
            rbKeepForWeek.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbKeepForWeek.FlatStyle = FlatStyle.Flat;
            rbKeepForWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbKeepForWeek.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbKeepForWeek.Location = new System.Drawing.Point(110, 5);
            rbKeepForWeek.Margin = new Padding(3, 4, 3, 4);
            rbKeepForWeek.Name = "rbKeepForWeek";
            rbKeepForWeek.Padding = new Padding(13);
            rbKeepForWeek.Size = new System.Drawing.Size(101, 57);
            rbKeepForWeek.TabIndex = 105;
            rbKeepForWeek.Text = "Week";
            rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // tpTimeOfJobsExecutions
            // 
            tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            tpTimeOfJobsExecutions.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            tpTimeOfJobsExecutions.Format = DateTimePickerFormat.Custom;
            tpTimeOfJobsExecutions.Location = new System.Drawing.Point(3, 31);
            tpTimeOfJobsExecutions.Margin = new Padding(3, 4, 3, 4);
            tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            tpTimeOfJobsExecutions.ShowUpDown = true;
            tpTimeOfJobsExecutions.Size = new System.Drawing.Size(74, 26);
            tpTimeOfJobsExecutions.TabIndex = 101;
            // 
            // labelPb4
            // 
            labelPb4.Location = new System.Drawing.Point(3, 66);
            labelPb4.Margin = new Padding(3, 4, 3, 4);
            labelPb4.Name = "labelPb4";
            labelPb4.Size = new System.Drawing.Size(51, 16);
            labelPb4.TabIndex = 103;
            labelPb4.Text = "Keep For";
            // 
            // sidePanel2
            // 
            sidePanel2.AllowResize = false;
            sidePanel2.BorderThickness = 0;
            sidePanel2.Controls.Add(chbFullBackupScheduling);
            sidePanel2.Dock = DockStyle.Top;
            sidePanel2.Location = new System.Drawing.Point(0, 0);
            sidePanel2.Margin = new Padding(2, 1, 2, 1);
            sidePanel2.Name = "sidePanel2";
            sidePanel2.Size = new System.Drawing.Size(302, 51);
            sidePanel2.TabIndex = 1;
            sidePanel2.Text = "sidePanel2";
            // 
            // sidePanelIncremantal
            // 
            sidePanelIncremantal.AllowResize = false;
            sidePanelIncremantal.BorderThickness = 0;
            sidePanelIncremantal.Controls.Add(ucJobBaseSchedulingInc);
            sidePanelIncremantal.Dock = DockStyle.Fill;
            sidePanelIncremantal.Enabled = false;
            sidePanelIncremantal.Location = new System.Drawing.Point(0, 51);
            sidePanelIncremantal.Margin = new Padding(2, 1, 2, 1);
            sidePanelIncremantal.Name = "sidePanelIncremantal";
            sidePanelIncremantal.Size = new System.Drawing.Size(320, 396);
            sidePanelIncremantal.TabIndex = 3;
            sidePanelIncremantal.Text = "sidePanel2";
            sidePanelIncremantal.Visible = false;
            // 
            // ucJobBaseSchedulingInc
            // 
            ucJobBaseSchedulingInc.AutoScroll = true;
            ucJobBaseSchedulingInc.Controls.Add(cbPbFriInc);
            ucJobBaseSchedulingInc.Controls.Add(cbPbThuInc);
            ucJobBaseSchedulingInc.Controls.Add(cbPbTueInc);
            ucJobBaseSchedulingInc.Controls.Add(cbPbMonInc);
            ucJobBaseSchedulingInc.Controls.Add(cbPbSunInc);
            ucJobBaseSchedulingInc.Controls.Add(cbPbSatInc);
            ucJobBaseSchedulingInc.Controls.Add(npPbCoustomWeekInc);
            ucJobBaseSchedulingInc.Controls.Add(lblPbWeekInc);
            ucJobBaseSchedulingInc.Controls.Add(tpDurationInc);
            ucJobBaseSchedulingInc.Controls.Add(lblPbDurationInc);
            ucJobBaseSchedulingInc.Controls.Add(lblPbSelectDaysInc);
            ucJobBaseSchedulingInc.Controls.Add(rbPbCoustomWeekInc);
            ucJobBaseSchedulingInc.Controls.Add(rbPbHourlyInc);
            ucJobBaseSchedulingInc.Controls.Add(rbPbWeeklyInc);
            ucJobBaseSchedulingInc.Controls.Add(rbPbDailyInc);
            ucJobBaseSchedulingInc.Controls.Add(PblblIntervalInc);
            ucJobBaseSchedulingInc.Dock = DockStyle.Fill;
            ucJobBaseSchedulingInc.Location = new System.Drawing.Point(0, 0);
            ucJobBaseSchedulingInc.Margin = new Padding(5);
            ucJobBaseSchedulingInc.Name = "ucJobBaseSchedulingInc";
            ucJobBaseSchedulingInc.Size = new System.Drawing.Size(320, 396);
            ucJobBaseSchedulingInc.TabIndex = 4;
            // 
            // cbPbFriInc
            // 
            cbPbFriInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbFriInc.Enabled = false;
            cbPbFriInc.FlatStyle = FlatStyle.Flat;
            cbPbFriInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbFriInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbFriInc.Location = new System.Drawing.Point(9, 273);
            cbPbFriInc.Name = "cbPbFriInc";
            cbPbFriInc.Padding = new Padding(10, 11, 10, 11);
            cbPbFriInc.Size = new System.Drawing.Size(90, 52);
            cbPbFriInc.TabIndex = 23;
            cbPbFriInc.Tag = "Friday";
            cbPbFriInc.Text = "Fri";
            cbPbFriInc.UseVisualStyleBackColor = false;
            // 
            // cbPbThuInc
            // 
            cbPbThuInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbThuInc.Enabled = false;
            cbPbThuInc.FlatStyle = FlatStyle.Flat;
            cbPbThuInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbThuInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbThuInc.Location = new System.Drawing.Point(194, 215);
            cbPbThuInc.Name = "cbPbThuInc";
            cbPbThuInc.Padding = new Padding(10, 11, 10, 11);
            cbPbThuInc.Size = new System.Drawing.Size(90, 52);
            cbPbThuInc.TabIndex = 22;
            cbPbThuInc.Tag = "Thursday";
            cbPbThuInc.Text = "Thu";
            cbPbThuInc.UseVisualStyleBackColor = false;
            // 
            // cbPbTueInc
            // 
            cbPbTueInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbTueInc.Enabled = false;
            cbPbTueInc.FlatStyle = FlatStyle.Flat;
            cbPbTueInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbTueInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbTueInc.Location = new System.Drawing.Point(9, 215);
            cbPbTueInc.Name = "cbPbTueInc";
            cbPbTueInc.Padding = new Padding(10, 11, 10, 11);
            cbPbTueInc.Size = new System.Drawing.Size(90, 52);
            cbPbTueInc.TabIndex = 20;
            cbPbTueInc.Tag = "Tuesday";
            cbPbTueInc.Text = "Tue";
            cbPbTueInc.UseVisualStyleBackColor = false;
            // 
            // cbPbMonInc
            // 
            cbPbMonInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbMonInc.Enabled = false;
            cbPbMonInc.FlatStyle = FlatStyle.Flat;
            cbPbMonInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbMonInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbMonInc.Location = new System.Drawing.Point(194, 157);
            cbPbMonInc.Name = "cbPbMonInc";
            cbPbMonInc.Padding = new Padding(10, 11, 10, 11);
            cbPbMonInc.Size = new System.Drawing.Size(90, 52);
            cbPbMonInc.TabIndex = 19;
            cbPbMonInc.Tag = "Monday";
            cbPbMonInc.Text = "Mon";
            cbPbMonInc.UseVisualStyleBackColor = false;
            // 
            // cbPbSunInc
            // 
            cbPbSunInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbSunInc.Enabled = false;
            cbPbSunInc.FlatStyle = FlatStyle.Flat;
            cbPbSunInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbSunInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbSunInc.Location = new System.Drawing.Point(102, 157);
            cbPbSunInc.Name = "cbPbSunInc";
            cbPbSunInc.Padding = new Padding(10, 11, 10, 11);
            cbPbSunInc.Size = new System.Drawing.Size(90, 52);
            cbPbSunInc.TabIndex = 18;
            cbPbSunInc.Tag = "Sunday";
            cbPbSunInc.Text = "Sun";
            cbPbSunInc.UseVisualStyleBackColor = false;
            // 
            // cbPbSatInc
            // 
            cbPbSatInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbSatInc.Enabled = false;
            cbPbSatInc.FlatStyle = FlatStyle.Flat;
            cbPbSatInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbSatInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbSatInc.Location = new System.Drawing.Point(9, 157);
            cbPbSatInc.Name = "cbPbSatInc";
            cbPbSatInc.Padding = new Padding(10, 11, 10, 11);
            cbPbSatInc.Size = new System.Drawing.Size(90, 52);
            cbPbSatInc.TabIndex = 17;
            cbPbSatInc.Tag = "Saturday";
            cbPbSatInc.Text = "Sat";
            cbPbSatInc.UseVisualStyleBackColor = false;
            // 
            // npPbCoustomWeekInc
            // 
            npPbCoustomWeekInc.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeekInc.Enabled = false;
            npPbCoustomWeekInc.IsLimitation = false;
            npPbCoustomWeekInc.Location = new System.Drawing.Point(199, 344);
            npPbCoustomWeekInc.Name = "npPbCoustomWeekInc";
            npPbCoustomWeekInc.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            npPbCoustomWeekInc.Properties.Appearance.Options.UseFont = true;
            npPbCoustomWeekInc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npPbCoustomWeekInc.Properties.MaskSettings.Set("mask", "d");
            npPbCoustomWeekInc.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            npPbCoustomWeekInc.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeekInc.Size = new System.Drawing.Size(57, 26);
            npPbCoustomWeekInc.TabIndex = 16;
            // 
            // lblPbWeekInc
            // 
            lblPbWeekInc.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbWeekInc.Appearance.Options.UseFont = true;
            lblPbWeekInc.Location = new System.Drawing.Point(156, 349);
            lblPbWeekInc.Name = "lblPbWeekInc";
            lblPbWeekInc.Size = new System.Drawing.Size(36, 17);
            lblPbWeekInc.TabIndex = 15;
            lblPbWeekInc.Text = "Week";
            // 
            // tpDurationInc
            // 
            tpDurationInc.CustomFormat = "HH:mm";
            tpDurationInc.Enabled = false;
            tpDurationInc.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            tpDurationInc.Format = DateTimePickerFormat.Custom;
            tpDurationInc.Location = new System.Drawing.Point(173, 36);
            tpDurationInc.Name = "tpDurationInc";
            tpDurationInc.ShowUpDown = true;
            tpDurationInc.Size = new System.Drawing.Size(83, 26);
            tpDurationInc.TabIndex = 14;
            tpDurationInc.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // lblPbDurationInc
            // 
            lblPbDurationInc.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbDurationInc.Appearance.Options.UseFont = true;
            lblPbDurationInc.Location = new System.Drawing.Point(109, 36);
            lblPbDurationInc.Name = "lblPbDurationInc";
            lblPbDurationInc.Size = new System.Drawing.Size(54, 17);
            lblPbDurationInc.TabIndex = 13;
            lblPbDurationInc.Text = "Duration";
            // 
            // lblPbSelectDaysInc
            // 
            lblPbSelectDaysInc.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPbSelectDaysInc.Appearance.Options.UseFont = true;
            lblPbSelectDaysInc.Location = new System.Drawing.Point(22, 134);
            lblPbSelectDaysInc.Name = "lblPbSelectDaysInc";
            lblPbSelectDaysInc.Size = new System.Drawing.Size(149, 17);
            lblPbSelectDaysInc.TabIndex = 6;
            lblPbSelectDaysInc.Text = "Select days of the week";
            // 
            // rbPbCoustomWeekInc
            // 
            rbPbCoustomWeekInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbCoustomWeekInc.FlatStyle = FlatStyle.Flat;
            rbPbCoustomWeekInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbCoustomWeekInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbCoustomWeekInc.Location = new System.Drawing.Point(3, 331);
            rbPbCoustomWeekInc.Name = "rbPbCoustomWeekInc";
            rbPbCoustomWeekInc.Padding = new Padding(10, 11, 10, 11);
            rbPbCoustomWeekInc.Size = new System.Drawing.Size(139, 52);
            rbPbCoustomWeekInc.TabIndex = 4;
            rbPbCoustomWeekInc.Text = "Custom Week";
            rbPbCoustomWeekInc.UseVisualStyleBackColor = false;
            // 
            // rbPbHourlyInc
            // 
            rbPbHourlyInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbHourlyInc.FlatStyle = FlatStyle.Flat;
            rbPbHourlyInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbHourlyInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbHourlyInc.Location = new System.Drawing.Point(11, 18);
            rbPbHourlyInc.Name = "rbPbHourlyInc";
            rbPbHourlyInc.Padding = new Padding(10, 11, 10, 11);
            rbPbHourlyInc.Size = new System.Drawing.Size(92, 52);
            rbPbHourlyInc.TabIndex = 3;
            rbPbHourlyInc.Text = "Hourly";
            rbPbHourlyInc.UseVisualStyleBackColor = false;
            // 
            // rbPbWeeklyInc
            // 
            rbPbWeeklyInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbWeeklyInc.FlatStyle = FlatStyle.Flat;
            rbPbWeeklyInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbWeeklyInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbWeeklyInc.Location = new System.Drawing.Point(109, 76);
            rbPbWeeklyInc.Name = "rbPbWeeklyInc";
            rbPbWeeklyInc.Padding = new Padding(10, 11, 10, 11);
            rbPbWeeklyInc.Size = new System.Drawing.Size(107, 52);
            rbPbWeeklyInc.TabIndex = 2;
            rbPbWeeklyInc.Text = "Weekly";
            rbPbWeeklyInc.UseVisualStyleBackColor = false;
            // 
            // rbPbDailyInc
            // 
            rbPbDailyInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbDailyInc.Checked = true;
            rbPbDailyInc.FlatStyle = FlatStyle.Flat;
            rbPbDailyInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbPbDailyInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbDailyInc.Location = new System.Drawing.Point(9, 76);
            rbPbDailyInc.Name = "rbPbDailyInc";
            rbPbDailyInc.Padding = new Padding(10, 11, 10, 11);
            rbPbDailyInc.Size = new System.Drawing.Size(90, 52);
            rbPbDailyInc.TabIndex = 1;
            rbPbDailyInc.TabStop = true;
            rbPbDailyInc.Text = "Daily";
            rbPbDailyInc.UseVisualStyleBackColor = false;
            // 
            // PblblIntervalInc
            // 
            PblblIntervalInc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PblblIntervalInc.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            PblblIntervalInc.Appearance.Options.UseFont = true;
            PblblIntervalInc.Location = new System.Drawing.Point(22, 0);
            PblblIntervalInc.Name = "PblblIntervalInc";
            PblblIntervalInc.Size = new System.Drawing.Size(46, 17);
            PblblIntervalInc.TabIndex = 0;
            PblblIntervalInc.Text = "Interval";
            // 
            // sidePanel6
            // 
            sidePanel6.AllowResize = false;
            sidePanel6.Controls.Add(labelPb2);
            sidePanel6.Controls.Add(npKeepForInc1);
            sidePanel6.Controls.Add(tpTimeOfJobsExecutionsInc);
            sidePanel6.Controls.Add(sidePanel4);
            sidePanel6.Controls.Add(labelPb1);
            sidePanel6.Dock = DockStyle.Bottom;
            sidePanel6.Location = new System.Drawing.Point(0, 447);
            sidePanel6.Name = "sidePanel6";
            sidePanel6.Size = new System.Drawing.Size(320, 132);
            sidePanel6.TabIndex = 2;
            sidePanel6.Text = "sidePanel6";
            sidePanel6.Visible = false;
            // 
            // labelPb2
            // 
            labelPb2.Location = new System.Drawing.Point(3, 5);
            labelPb2.Margin = new Padding(3, 4, 3, 4);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new System.Drawing.Size(139, 16);
            labelPb2.TabIndex = 100;
            labelPb2.Text = "Time Of Jobs Executions";
            // 
            // npKeepForInc1
            // 
            npKeepForInc1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepForInc1.IsLimitation = false;
            npKeepForInc1.Location = new System.Drawing.Point(2, 87);
            npKeepForInc1.Margin = new Padding(3, 4, 3, 4);
            npKeepForInc1.Name = "npKeepForInc1";
            npKeepForInc1.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            npKeepForInc1.Properties.Appearance.Options.UseFont = true;
            npKeepForInc1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npKeepForInc1.Properties.MaskSettings.Set("mask", "d");
            npKeepForInc1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npKeepForInc1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepForInc1.Size = new System.Drawing.Size(67, 26);
            npKeepForInc1.TabIndex = 102;
            // 
            // tpTimeOfJobsExecutionsInc
            // 
            tpTimeOfJobsExecutionsInc.CustomFormat = "HH:mm";
            tpTimeOfJobsExecutionsInc.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            tpTimeOfJobsExecutionsInc.Format = DateTimePickerFormat.Custom;
            tpTimeOfJobsExecutionsInc.Location = new System.Drawing.Point(3, 29);
            tpTimeOfJobsExecutionsInc.Margin = new Padding(3, 4, 3, 4);
            tpTimeOfJobsExecutionsInc.Name = "tpTimeOfJobsExecutionsInc";
            tpTimeOfJobsExecutionsInc.ShowUpDown = true;
            tpTimeOfJobsExecutionsInc.Size = new System.Drawing.Size(74, 26);
            tpTimeOfJobsExecutionsInc.TabIndex = 101;
            // 
            // sidePanel4
            // 
            sidePanel4.AllowResize = false;
            sidePanel4.BorderThickness = 0;
            sidePanel4.Controls.Add(rbKeepForDayInc);
            sidePanel4.Controls.Add(rbKeepForWeekInc);
            sidePanel4.Location = new System.Drawing.Point(74, 56);
            sidePanel4.Margin = new Padding(2, 1, 2, 1);
            sidePanel4.Name = "sidePanel4";
            sidePanel4.Size = new System.Drawing.Size(214, 67);
            sidePanel4.TabIndex = 107;
            sidePanel4.Text = "sidePanel4";
            // 
            // rbKeepForDayInc
            // 
            rbKeepForDayInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbKeepForDayInc.Checked = true;
            rbKeepForDayInc.FlatStyle = FlatStyle.Flat;
            rbKeepForDayInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbKeepForDayInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbKeepForDayInc.Location = new System.Drawing.Point(13, 5);
            rbKeepForDayInc.Margin = new Padding(3, 4, 3, 4);
            rbKeepForDayInc.Name = "rbKeepForDayInc";
            rbKeepForDayInc.Padding = new Padding(13);
            rbKeepForDayInc.Size = new System.Drawing.Size(90, 57);
            rbKeepForDayInc.TabIndex = 104;
            rbKeepForDayInc.TabStop = true;
            rbKeepForDayInc.Text = "Day";
            rbKeepForDayInc.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeekInc
            // 
            rbKeepForWeekInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbKeepForWeekInc.FlatStyle = FlatStyle.Flat;
            rbKeepForWeekInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            rbKeepForWeekInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbKeepForWeekInc.Location = new System.Drawing.Point(110, 5);
            rbKeepForWeekInc.Margin = new Padding(3, 4, 3, 4);
            rbKeepForWeekInc.Name = "rbKeepForWeekInc";
            rbKeepForWeekInc.Padding = new Padding(13);
            rbKeepForWeekInc.Size = new System.Drawing.Size(101, 57);
            rbKeepForWeekInc.TabIndex = 105;
            rbKeepForWeekInc.Text = "Week";
            rbKeepForWeekInc.UseVisualStyleBackColor = false;
            // 
            // labelPb1
            // 
            labelPb1.Location = new System.Drawing.Point(3, 63);
            labelPb1.Margin = new Padding(3, 4, 3, 4);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new System.Drawing.Size(51, 16);
            labelPb1.TabIndex = 103;
            labelPb1.Text = "Keep For";
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(chbIncremental);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new System.Drawing.Point(0, 0);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new System.Drawing.Size(320, 51);
            sidePanel1.TabIndex = 0;
            sidePanel1.Text = "sidePanel1";
            // 
            // chbIncremental
            // 
            chbIncremental.BackColor = System.Drawing.Color.Transparent;
            chbIncremental.FlatStyle = FlatStyle.Flat;
            chbIncremental.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            chbIncremental.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbIncremental.Location = new System.Drawing.Point(3, 5);
            chbIncremental.Margin = new Padding(3, 4, 3, 4);
            chbIncremental.Name = "chbIncremental";
            chbIncremental.Padding = new Padding(6, 7, 6, 7);
            chbIncremental.Size = new System.Drawing.Size(201, 39);
            chbIncremental.TabIndex = 2;
            chbIncremental.Text = "Incremental Scheduling";
            chbIncremental.UseVisualStyleBackColor = false;
            // 
            // cbPbWedInc
            // 
            cbPbWedInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            cbPbWedInc.Dock = DockStyle.Fill;
            cbPbWedInc.Enabled = false;
            cbPbWedInc.FlatStyle = FlatStyle.Flat;
            cbPbWedInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cbPbWedInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            cbPbWedInc.Location = new System.Drawing.Point(0, 0);
            cbPbWedInc.Name = "cbPbWedInc";
            cbPbWedInc.Padding = new Padding(10, 11, 10, 11);
            cbPbWedInc.Size = new System.Drawing.Size(294, 390);
            cbPbWedInc.TabIndex = 21;
            cbPbWedInc.Tag = "Wednesday";
            cbPbWedInc.Text = "Wed";
            cbPbWedInc.UseVisualStyleBackColor = false;
            // 
            // UcJobScheduling
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(splitContainer1);
            Margin = new Padding(3, 4, 3, 4);
            Name = "UcJobScheduling";
            Size = new System.Drawing.Size(625, 579);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            sidePanelFull.ResumeLayout(false);
            ucJobBaseSchedulingFull.ResumeLayout(false);
            ucJobBaseSchedulingFull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(npPbCoustomWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numberPickerPb3.Properties)).EndInit();
            sidePanel5.ResumeLayout(false);
            sidePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(npKeepFor1.Properties)).EndInit();
            sidePanel3.ResumeLayout(false);
            sidePanel2.ResumeLayout(false);
            sidePanelIncremantal.ResumeLayout(false);
            ucJobBaseSchedulingInc.ResumeLayout(false);
            ucJobBaseSchedulingInc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(npPbCoustomWeekInc.Properties)).EndInit();
            sidePanel6.ResumeLayout(false);
            sidePanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(npKeepForInc1.Properties)).EndInit();
            sidePanel4.ResumeLayout(false);
            sidePanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
