/*
 * Edits one job step, either a new one (stepId -1) or an existing one. The constructor fills the
 * job combo, selects the given job and, for an existing step, loads its fields and locks the job
 * and the sequence. It then lists the job's current steps. For a new step the sequence defaults to
 * one past the last listed step and is worked out again when the user picks another job. Save
 * builds a JobStepModel from the fields and passes it to SaveJobStep. Every handler writes
 * failures to the error log and shows them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJosStep
    /// </summary>
    public class frmJosStep : Form
    {
        #region Global Declaration

        private string _connectionString;
        /// <summary>
        /// Holds -1 for a new step, otherwise the sequence of the step being edited; LoadData and
        /// LoadSteps read it to choose between filling and locking the fields or suggesting the
        /// next sequence.
        /// </summary>
        private int _stepId;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lblJob;
        private ComboBox cbJob;
        private Label lblStepSequence;
        private NumericUpDown numStepSequence;
        private Label lblStepName;
        private TextBox txtStepName;
        private Label lblExecutable;
        private TextBox txtExecutable;
        private Label lblParameters;
        private TextBox txtParameters;
        private Label lblRunInDirectory;
        private TextBox txtRunInDirectory;
        private CheckBox chkEscapeBackslashes;
        private Label lblSteps;
        private ListBox lstSteps;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// frmJosStep
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="jobId">Job of the step</param>
        /// <param name="stepId">Step sequence, -1 for a new step</param>
        public frmJosStep(string connectionString, int jobId, int stepId)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            this._stepId = stepId;
            // LoadData runs only after _stepId is set, since both LoadData and LoadSteps read it.
            LoadData(jobId);
        }

        #region Event Handler

        /// <summary>
        /// SelectionChangeCommitted fires only on a change made by the user, not when LoadData sets
        /// SelectedValue in code. Because the combo is disabled while an existing step is edited,
        /// in practice this runs only for new steps.
        /// </summary>
        private void cbJob_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is the "Job Id" value of the chosen row, as bound in LoadData.
                LoadSteps((int)cbJob.SelectedValue);
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                JobStepModel model = new JobStepModel();
                // "Save Job Step" adds or updates by job and step sequence.
                model.JobID = (int)cbJob.SelectedValue;
                // NumericUpDown.Value is a decimal; the cast fits because Maximum is int.MaxValue
                // and the default Minimum is 0.
                model.StepID = (int)numStepSequence.Value;
                model.StepName = txtStepName.Text;
                model.Executable = txtExecutable.Text;
                model.Parameters = txtParameters.Text;
                model.RunInDirectory = txtRunInDirectory.Text;
                model.EscapeBackslashes = chkEscapeBackslashes.Checked;

                JobController jobController = new JobController(_connectionString);
                jobController.SaveJobStep(model);

                // Close is reached only when SaveJobStep did not throw, so after a failure the
                // form stays open with the user's input intact.
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void LoadData(int jobId)
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                cbJob.DataSource = jobController.GetJobs().Tables[0];
                cbJob.DisplayMember = "Job Name";
                cbJob.ValueMember = "Job Id";
                cbJob.SelectedValue = jobId;

                if (_stepId != -1)
                {
                    // The job and the step sequence are the step's key, so both stay fixed.
                    cbJob.Enabled = false;
                    numStepSequence.Enabled = false;

                    // The step is fetched by the pair (job, sequence), the same pair that stays
                    // locked above.
                    JobStepModel step = jobController.GetJobStep(jobId, _stepId);
                    // NumericUpDown throws if the value is outside 0..int.MaxValue; the catch
                    // below reports that like any other load error.
                    numStepSequence.Value = _stepId;
                    txtStepName.Text = step.StepName;
                    txtExecutable.Text = step.Executable;
                    txtParameters.Text = step.Parameters;
                    txtRunInDirectory.Text = step.RunInDirectory;
                    chkEscapeBackslashes.Checked = step.EscapeBackslashes;
                }

                // LoadSteps runs last so the list shows the selected job's steps, and for a new
                // step it sets the suggested sequence.
                LoadSteps(jobId);
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadSteps(int jobId)
        {
            JobController jobController = new JobController(_connectionString);
            // Each list item's text comes from the table's "display_member" column.
            DataTable steps = jobController.GetJobStepsForSelectedJob(jobId).Tables[0];
            lstSteps.DataSource = steps;
            lstSteps.DisplayMember = "display_member";

            if (_stepId == -1)
            {
                // Rows come ordered by step id, so a new step goes one after the last.
                numStepSequence.Value = steps.Rows.Count == 0 ? 1 : Convert.ToInt32(steps.Rows[steps.Rows.Count - 1]["step_id"]) + 1;
            }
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
        /// The sequence box's Maximum is int.MaxValue, so any int sequence can be shown. The tab
        /// order runs through the fields 0 to 6, then Save, Cancel and the step list.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblJob = new Label();
            this.cbJob = new ComboBox();
            this.lblStepSequence = new Label();
            this.numStepSequence = new NumericUpDown();
            this.lblStepName = new Label();
            this.txtStepName = new TextBox();
            this.lblExecutable = new Label();
            this.txtExecutable = new TextBox();
            this.lblParameters = new Label();
            this.txtParameters = new TextBox();
            this.lblRunInDirectory = new Label();
            this.txtRunInDirectory = new TextBox();
            this.chkEscapeBackslashes = new CheckBox();
            this.lblSteps = new Label();
            this.lstSteps = new ListBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numStepSequence)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Text = "Job Step";
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Location = new Point(8, 52);
            this.lblJob.Name = "lblJob";
            this.lblJob.Text = "Job";
            // 
            // cbJob
            // 
            this.cbJob.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbJob.Location = new Point(150, 49);
            this.cbJob.Name = "cbJob";
            this.cbJob.Size = new Size(300, 24);
            this.cbJob.TabIndex = 0;
            this.cbJob.SelectionChangeCommitted += new EventHandler(this.cbJob_SelectionChangeCommitted);
            // 
            // lblStepSequence
            // 
            this.lblStepSequence.AutoSize = true;
            this.lblStepSequence.Location = new Point(8, 84);
            this.lblStepSequence.Name = "lblStepSequence";
            this.lblStepSequence.Text = "Step Sequence";
            // 
            // numStepSequence
            // 
            this.numStepSequence.Location = new Point(150, 81);
            this.numStepSequence.Maximum = int.MaxValue;
            this.numStepSequence.Name = "numStepSequence";
            this.numStepSequence.Size = new Size(100, 22);
            this.numStepSequence.TabIndex = 1;
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Location = new Point(8, 116);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Text = "Step Name";
            // 
            // txtStepName
            // 
            this.txtStepName.Location = new Point(150, 113);
            this.txtStepName.Name = "txtStepName";
            this.txtStepName.Size = new Size(300, 22);
            this.txtStepName.TabIndex = 2;
            // 
            // lblExecutable
            // 
            this.lblExecutable.AutoSize = true;
            this.lblExecutable.Location = new Point(8, 148);
            this.lblExecutable.Name = "lblExecutable";
            this.lblExecutable.Text = "Executable";
            // 
            // txtExecutable
            // 
            this.txtExecutable.Location = new Point(150, 145);
            this.txtExecutable.Name = "txtExecutable";
            this.txtExecutable.Size = new Size(300, 22);
            this.txtExecutable.TabIndex = 3;
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new Point(8, 180);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Text = "Parameters";
            // 
            // txtParameters
            // 
            this.txtParameters.Location = new Point(150, 177);
            this.txtParameters.Name = "txtParameters";
            this.txtParameters.Size = new Size(300, 22);
            this.txtParameters.TabIndex = 4;
            // 
            // lblRunInDirectory
            // 
            this.lblRunInDirectory.AutoSize = true;
            this.lblRunInDirectory.Location = new Point(8, 212);
            this.lblRunInDirectory.Name = "lblRunInDirectory";
            this.lblRunInDirectory.Text = "Run in Directory";
            // 
            // txtRunInDirectory
            // 
            this.txtRunInDirectory.Location = new Point(150, 209);
            this.txtRunInDirectory.Name = "txtRunInDirectory";
            this.txtRunInDirectory.Size = new Size(300, 22);
            this.txtRunInDirectory.TabIndex = 5;
            // 
            // chkEscapeBackslashes
            // 
            this.chkEscapeBackslashes.AutoSize = true;
            this.chkEscapeBackslashes.Location = new Point(150, 241);
            this.chkEscapeBackslashes.Name = "chkEscapeBackslashes";
            this.chkEscapeBackslashes.TabIndex = 6;
            this.chkEscapeBackslashes.Text = "Escape Backslashes";
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Location = new Point(470, 52);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Text = "Steps of the Job";
            // 
            // lstSteps
            // 
            this.lstSteps.Location = new Point(470, 81);
            this.lstSteps.Name = "lstSteps";
            this.lstSteps.Size = new Size(230, 180);
            this.lstSteps.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(492, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(600, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmJosStep
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(714, 322);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lstSteps);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.chkEscapeBackslashes);
            this.Controls.Add(this.txtRunInDirectory);
            this.Controls.Add(this.lblRunInDirectory);
            this.Controls.Add(this.txtParameters);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.txtExecutable);
            this.Controls.Add(this.lblExecutable);
            this.Controls.Add(this.txtStepName);
            this.Controls.Add(this.lblStepName);
            this.Controls.Add(this.numStepSequence);
            this.Controls.Add(this.lblStepSequence);
            this.Controls.Add(this.cbJob);
            this.Controls.Add(this.lblJob);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJosStep";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Job Step";
            ((System.ComponentModel.ISupportInitialize)(this.numStepSequence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
