/*
 * Shows one trigger of a job's scheduled task and lets the user switch it on or off or delete it.
 * The constructor, Save and Delete each open their own short-lived TaskService and call
 * FindTrigger to locate the job's task in the configured folder. The trigger is identified only by
 * its display text. Save and Delete write the change through RegisterChanges and then close the
 * form. Any failure is passed to ErrorLogController.InsertErrorLog, shown in a message box, and
 * leaves the form open.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

namespace RunSnap
{
    /// <summary>
    /// frmTriggerTask
    /// </summary>
    public class frmTriggerTask : Form
    {
        #region Global Declaration

        /// <summary>
        /// Used in this form only to build the error logger when something fails.
        /// </summary>
        private string _connectionString;
        private string _jobName;
        /// <summary>
        /// Key for finding the trigger: it is compared with each trigger's ToString(), so it must
        /// match exactly. If two triggers of the task print the same text, the first one listed is
        /// the one acted on.
        /// </summary>
        private string _triggerDetails;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblDetails;
        private TextBox txtDetails;
        private CheckBox chkEnabled;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        /// <summary>
        /// frmTriggerTask
        /// </summary>
        /// <param name="jobName">Job whose task holds the trigger</param>
        /// <param name="hostName">Host of the job</param>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="triggerDetails">The trigger's text, as the Triggers view shows it</param>
        public frmTriggerTask(string jobName, string hostName, string connectionString, string triggerDetails)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            this._jobName = jobName;
            this._triggerDetails = triggerDetails;
            try
            {
                // Set before the lookup, so the job name still shows if FindTrigger throws; the
                // details box and check box then keep their empty defaults.
                lblTitle.Text = jobName;
                using (TaskService ts = new TaskService())
                {
                    Task task;
                    Trigger trigger = FindTrigger(ts, out task);
                    txtDetails.Text = trigger.ToString();
                    chkEnabled.Checked = trigger.Enabled;
                }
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
                using (TaskService ts = new TaskService())
                {
                    Task task;
                    // The trigger is looked up again rather than kept from the constructor,
                    // because each TaskService is disposed after use. If the trigger was removed
                    // or changed meanwhile, this throws and nothing is saved.
                    Trigger trigger = FindTrigger(ts, out task);
                    trigger.Enabled = chkEnabled.Checked;
                    // Setting Enabled changes only the in-memory definition; RegisterChanges is
                    // what stores it.
                    task.RegisterChanges();
                }
                // Reached only when the save succeeded; on an exception the dialog stays open with
                // its current state.
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the task untouched and the dialog open.
            if (MessageBox.Show("Are you sure you want to delete selected trigger?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    using (TaskService ts = new TaskService())
                    {
                        Task task;
                        Trigger trigger = FindTrigger(ts, out task);
                        // Only the trigger is removed; a task whose last trigger is deleted stays
                        // registered with no triggers.
                        task.Definition.Triggers.Remove(trigger);
                        task.RegisterChanges();
                    }
                    Close();
                }
                catch (Exception ex)
                {
                    ErrorLogController errLog = new ErrorLogController(_connectionString);
                    errLog.InsertErrorLog(ex);

                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Finds the job's task, as the Triggers view does, and in it the trigger whose text is
        /// the one handed in. Throws when either is gone.
        /// </summary>
        private Trigger FindTrigger(TaskService ts, out Task task)
        {
            task = null;
            // There is no break, so when several tasks carry the job's name, the last one
            // enumerated wins. frmTriggers uses the same rule when it adds triggers.
            foreach (Task t in ts.GetFolder(ConfigurationManager.AppSettings["TaskSchedulerFolderName"]).AllTasks)
            {
                if (t.Name == _jobName)
                {
                    task = t;
                }
            }
            if (task != null)
            {
                foreach (Trigger trigger in task.Definition.Triggers)
                {
                    if (trigger.ToString() == _triggerDetails)
                    {
                        return trigger;
                    }
                }
            }
            // Thrown both when no task has the job's name and when none of its triggers prints as
            // _triggerDetails.
            throw new InvalidOperationException("The trigger \"" + _triggerDetails + "\" of job " + _jobName + " was not found.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtDetails is read-only, so the Enabled box is the only value the user can change here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblDetails = new Label();
            this.txtDetails = new TextBox();
            this.chkEnabled = new CheckBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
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
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new Point(10, 52);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new Size(51, 17);
            this.lblDetails.TabIndex = 1;
            this.lblDetails.Text = "Details";
            // 
            // txtDetails
            // 
            this.txtDetails.Location = new Point(90, 49);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Size = new Size(386, 50);
            this.txtDetails.TabIndex = 2;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new Point(90, 108);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(82, 21);
            this.chkEnabled.TabIndex = 3;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(90, 140);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = SystemColors.ControlLightLight;
            this.btnDelete.Location = new Point(198, 140);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 28);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(376, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmTriggerTask
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(490, 182);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTriggerTask";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Trigger";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
