/*
 * Adds or edits one job's name, description and enabled flag. The constructor stores the
 * connection string before calling LoadData, which needs it. LoadData either creates a new
 * JobModel or fetches the existing one, then copies it into the boxes. Save writes the boxes back
 * into that same model and passes it to JobController.SaveJob, so model fields the form does not
 * show keep their loaded values. Any error is logged through ErrorLogController and shown in a
 * message box, and the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJob
    /// </summary>
    public class frmJob : Form
    {
        #region Global Declaration

        private string _connectionString;
        /// <summary>
        /// Created or fetched by LoadData and edited in place by btnSave_Click, so its identity and
        /// hidden fields reach SaveJob unchanged.
        /// </summary>
        private JobModel _job;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lblJobName;
        private TextBox txtJobName;
        private Label lblDescription;
        private TextBox txtDescription;
        private CheckBox chkEnabled;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// frmJob
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="jobId">0 for a new job</param>
        public frmJob(string connectionString, int jobId)
        {
            InitializeComponent();
            // This must be assigned before LoadData, because both branches and the error logger
            // build their controllers from it.
            this._connectionString = connectionString;
            LoadData(jobId);
        }

        #region Event Handler

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                _job.JobName = txtJobName.Text;
                _job.JobDescription = txtDescription.Text;
                _job.IsEnabled = chkEnabled.Checked;

                JobController jobController = new JobController(_connectionString);
                jobController.SaveJob(_job);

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
                if (jobId == 0)
                {
                    // JobID 0 makes "Save Job" insert; an existing job keeps its CreatedBy.
                    _job = new JobModel { IsEnabled = true, CreatedBy = Environment.UserName };
                }
                else
                {
                    JobController jobController = new JobController(_connectionString);
                    // An existing job is loaded whole, so its stored CreatedBy and other fields
                    // are kept rather than rebuilt from the form.
                    _job = jobController.GetJob(jobId);
                }

                txtJobName.Text = _job.JobName;
                txtDescription.Text = _job.JobDescription;
                chkEnabled.Checked = _job.IsEnabled;
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose and only if it exists; the base
        /// form then releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblJobName = new Label();
            this.txtJobName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.chkEnabled = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Text = "Job";
            // 
            // lblJobName
            // 
            this.lblJobName.AutoSize = true;
            this.lblJobName.Location = new Point(8, 52);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Text = "Job Name";
            // 
            // txtJobName
            // 
            this.txtJobName.Location = new Point(130, 49);
            this.txtJobName.Name = "txtJobName";
            this.txtJobName.Size = new Size(320, 22);
            this.txtJobName.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(8, 84);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(130, 81);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(320, 70);
            this.txtDescription.TabIndex = 1;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new Point(130, 160);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.TabIndex = 2;
            this.chkEnabled.Text = "Enabled";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(242, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(350, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmJob
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(464, 236);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtJobName);
            this.Controls.Add(this.lblJobName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJob";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Job";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
