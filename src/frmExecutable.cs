/*
 * Edits one host-specific mapping: a host, a name and the substitute value stored for them. A
 * non-empty host marks an existing mapping, so the key boxes become read-only and the current
 * value is loaded through GetMapping. An empty host leaves all three boxes open for a new entry.
 * Save builds an ExecutableModel from the boxes and passes it to SaveMapping. Both hooks are
 * virtual and default to executables; frmDirectory overrides them for run-in directories. Errors
 * are logged through ErrorLogController and shown, and the form stays open.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmExecutable: the substitute value of an executable on a host.
    /// </summary>
    public class frmExecutable : Form
    {
        /// <summary>
        /// Read when the form is constructed, from the configuration as it stands at that moment,
        /// so a form opened after frmConnectionChange saves uses the new string.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString();

        protected Label lblTitle;
        private Label lblHostName;
        protected Label lblName;
        private Label lblSubstituteValue;
        private TextBox txtHostName;
        private TextBox txtName;
        private TextBox txtSubstituteValue;
        private Button btnSave;

        /// <summary>
        /// frmExecutable
        /// </summary>
        /// <param name="hostName">Host of an existing mapping, empty for a new one</param>
        /// <param name="executable">Executable of an existing mapping, empty for a new one</param>
        public frmExecutable(string hostName, string executable)
        {
            InitializeComponent();

            txtHostName.Text = hostName;
            txtName.Text = executable;

            if (!String.IsNullOrEmpty(hostName))
            {
                // The host and executable are the key of an existing mapping: only its value changes.
                txtHostName.ReadOnly = true;
                txtName.ReadOnly = true;

                try
                {
                    JobController jobController = new JobController(_connectionString);
                    DataTable table = GetMapping(jobController, hostName, executable).Tables[0];
                    // Only the first row's substitute_value is used. With no rows the box stays
                    // empty, and a DBNull or non-string value becomes null.
                    if (table.Rows.Count > 0)
                    {
                        txtSubstituteValue.Text = table.Rows[0]["substitute_value"] as string;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogController errLog = new ErrorLogController(_connectionString);
                    errLog.InsertErrorLog(ex);

                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// This is called from the base constructor, so an override runs before the derived
        /// constructor's body. It must not rely on anything that body sets.
        /// </summary>
        protected virtual DataSet GetMapping(JobController jobController, string hostName, string name)
        {
            return jobController.GetExecutable(hostName, name);
        }

        protected virtual void SaveMapping(JobController jobController, ExecutableModel model)
        {
            jobController.SaveExecutable(model);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                // The model has a name for each kind of mapping; the save method reads its own.
                SaveMapping(jobController, new ExecutableModel { HostName = txtHostName.Text, ExecutableName = txtName.Text, RunInDirectoryName = txtName.Text, SubstituteValue = txtSubstituteValue.Text });

                Close();
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblHostName = new Label();
            this.lblName = new Label();
            this.lblSubstituteValue = new Label();
            this.txtHostName = new TextBox();
            this.txtName = new TextBox();
            this.txtSubstituteValue = new TextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(9, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Executable";
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new Point(10, 50);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Text = "Host Name";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new Point(170, 47);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new Size(450, 26);
            this.txtHostName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(10, 82);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Executable";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(170, 79);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(450, 26);
            this.txtName.TabIndex = 1;
            // 
            // lblSubstituteValue
            // 
            this.lblSubstituteValue.AutoSize = true;
            this.lblSubstituteValue.Location = new Point(10, 114);
            this.lblSubstituteValue.Name = "lblSubstituteValue";
            this.lblSubstituteValue.Text = "Substitute Value";
            // 
            // txtSubstituteValue
            // 
            this.txtSubstituteValue.Location = new Point(170, 111);
            this.txtSubstituteValue.Name = "txtSubstituteValue";
            this.txtSubstituteValue.Size = new Size(450, 26);
            this.txtSubstituteValue.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(520, 147);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmExecutable
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(632, 187);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSubstituteValue);
            this.Controls.Add(this.lblSubstituteValue);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExecutable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Executable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
