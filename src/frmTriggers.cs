/*
 * Adds one new trigger to a job's scheduled task. The constructor reads the job's name from the
 * database through JobController. Save builds a trigger of the chosen kind from the picked date
 * and time. If the configured folder already has a task with that name, Save adds the trigger to
 * it; otherwise it registers a new task that runs the configured script with the job name as its
 * argument. Errors on load or save are logged through ErrorLogController and shown in a message
 * box.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

namespace RunSnap
{
    /// <summary>
    /// frmTriggers
    /// </summary>
    public class frmTriggers : Form
    {
        #region Global Declaration

        private string _connectionString;
        /// <summary>
        /// Serves both as the task's name in the folder and as the script's argument; it stays null
        /// if the constructor's lookup throws.
        /// </summary>
        private string _jobName;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblTriggerType;
        private ComboBox cbTriggerType;
        private Label lblStart;
        private DateTimePicker dtStartDate;
        private DateTimePicker dtStartTime;
        private Button btnSave;
        private Button btnUpdateLocation;
        private Button btnClose;

        /// <summary>
        /// frmTriggers
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="jobId">Job whose task gets the new trigger</param>
        public frmTriggers(string connectionString, int jobId)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            try
            {
                JobController jobController = new JobController(_connectionString);
                _jobName = jobController.GetJob(jobId).JobName;
                lblTitle.Text = _jobName;
                this.Text = "Triggers - " + _jobName;
                // Index 0 is "One Time", which Save handles in its default branch.
                cbTriggerType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Event Handler

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the date from one picker and the time of day from the other, cut to whole
                // seconds. For example, a time of 14:30:15.750 gives TotalSeconds 52215.75, cast
                // to 52215, so the start falls on that date at 14:30:15 with the milliseconds
                // dropped.
                DateTime start = dtStartDate.Value.Date + TimeSpan.FromSeconds((int)dtStartTime.Value.TimeOfDay.TotalSeconds);
                Trigger trigger;
                // Matched on the item text, so these strings must stay in step with the combo's
                // items; "One Time" falls to default.
                switch (cbTriggerType.Text)
                {
                    case "Daily":
                        trigger = new DailyTrigger(1);
                        break;
                    // Repeats every week on the start date's weekday. A start on a Wednesday has
                    // DayOfWeek 3, so 1 << 3 = 8, the Wednesday flag.
                    case "Weekly":
                        // DaysOfTheWeek counts Sunday as 1, Monday as 2, and so on.
                        trigger = new WeeklyTrigger((DaysOfTheWeek)(1 << (int)start.DayOfWeek), 1);
                        break;
                    case "Monthly":
                        // Fires on the start date's day of the month in every month; a start on
                        // the 15th gives day 15.
                        trigger = new MonthlyTrigger(start.Day, MonthsOfTheYear.AllMonths);
                        break;
                    default:
                        trigger = new TimeTrigger();
                        break;
                }
                // Set after the switch so every kind gets it; for the one-time trigger it is the
                // single run time.
                trigger.StartBoundary = start;

                using (TaskService ts = new TaskService())
                {
                    TaskFolder folder = ts.GetFolder(ConfigurationManager.AppSettings["TaskSchedulerFolderName"]);
                    Task task = null;
                    // Same lookup as frmTriggerTask.FindTrigger: no break, so the last task with
                    // the name wins.
                    foreach (Task t in folder.AllTasks)
                    {
                        if (t.Name == _jobName)
                        {
                            task = t;
                        }
                    }

                    if (task == null)
                    {
                        // A new task runs the script with the job's name as its argument.
                        TaskDefinition definition = ts.NewTask();
                        // The quotes keep a job name with spaces together as one argument.
                        definition.Actions.Add(new ExecAction(ConfigurationManager.AppSettings["ScriptLocation"], "\"" + _jobName + "\"", ConfigurationManager.AppSettings["WorkingDirectory"]));
                        definition.Triggers.Add(trigger);
                        // Registered under the job name, so later lookups by t.Name find this
                        // task.
                        folder.RegisterTaskDefinition(_jobName, definition);
                    }
                    else
                    {
                        task.Definition.Triggers.Add(trigger);
                        // Adding the trigger changes only the loaded definition until
                        // RegisterChanges stores it.
                        task.RegisterChanges();
                    }
                }
                // Closes only after a successful write; on failure the dialog stays open for
                // another try.
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUpdateLocation_Click(object sender, EventArgs e)
        {
            frmUpdateValue frm = new frmUpdateValue();
            frm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo's item texts and their order are relied on by the constructor's SelectedIndex
        /// and by Save's switch.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblTriggerType = new Label();
            this.cbTriggerType = new ComboBox();
            this.lblStart = new Label();
            this.dtStartDate = new DateTimePicker();
            this.dtStartTime = new DateTimePicker();
            this.btnSave = new Button();
            this.btnUpdateLocation = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(8, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(100, 29);
            this.lblTitle.TabIndex = 0;
            // 
            // lblTriggerType
            // 
            this.lblTriggerType.AutoSize = true;
            this.lblTriggerType.Location = new Point(10, 52);
            this.lblTriggerType.Name = "lblTriggerType";
            this.lblTriggerType.Size = new Size(55, 17);
            this.lblTriggerType.TabIndex = 1;
            this.lblTriggerType.Text = "Trigger";
            // 
            // cbTriggerType
            // 
            this.cbTriggerType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTriggerType.Items.AddRange(new object[] { "One Time", "Daily", "Weekly", "Monthly" });
            this.cbTriggerType.Location = new Point(90, 49);
            this.cbTriggerType.Name = "cbTriggerType";
            this.cbTriggerType.Size = new Size(160, 24);
            this.cbTriggerType.TabIndex = 2;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(10, 86);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(38, 17);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "Start";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Location = new Point(90, 83);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new Size(260, 22);
            this.dtStartDate.TabIndex = 4;
            // 
            // dtStartTime
            // 
            this.dtStartTime.Format = DateTimePickerFormat.Time;
            this.dtStartTime.Location = new Point(356, 83);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new Size(120, 22);
            this.dtStartTime.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(90, 124);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnUpdateLocation
            // 
            this.btnUpdateLocation.BackColor = Color.FromArgb(19, 132, 214);
            this.btnUpdateLocation.FlatStyle = FlatStyle.Flat;
            this.btnUpdateLocation.ForeColor = SystemColors.ControlLightLight;
            this.btnUpdateLocation.Location = new Point(198, 124);
            this.btnUpdateLocation.Name = "btnUpdateLocation";
            this.btnUpdateLocation.Size = new Size(170, 28);
            this.btnUpdateLocation.TabIndex = 7;
            this.btnUpdateLocation.Text = "Update Location";
            this.btnUpdateLocation.UseVisualStyleBackColor = false;
            this.btnUpdateLocation.Click += new EventHandler(this.btnUpdateLocation_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(376, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmTriggers
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(490, 166);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdateLocation);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.cbTriggerType);
            this.Controls.Add(this.lblTriggerType);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTriggers";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Triggers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
