/*
 * Runs a job's steps one after another as local processes and shows each step's exit code and
 * captured output in a grid. GetJobDefinition supplies the steps for the job and host, where an
 * empty host name means this machine. Two extra columns are added to hold the results. Each Run
 * click reloads the definition first, which clears earlier results, then starts each step with no
 * window and its output captured. The run stops at the first nonzero exit code, and that failure
 * is logged and shown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmRunJobCommand
    /// </summary>
    public class frmRunJobCommand : Form
    {
        #region Global Declaration

        private string _connectionString;
        private string _jobName;
        private string _hostName;
        /// <summary>
        /// The table bound to the grid; btnRun_Click writes results into its rows so they appear in
        /// the grid, and every LoadData replaces it.
        /// </summary>
        private DataTable _steps;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button btnRun;
        private Panel panel1;
        private DataGridView dgSteps;

        /// <summary>
        /// frmRunJobCommand
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="jobName">Job to run</param>
        /// <param name="hostName">Host whose mappings apply; empty means this machine</param>
        public frmRunJobCommand(string connectionString, string jobName, string hostName)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            this._jobName = jobName;
            // For example, a null or empty hostName becomes Environment.MachineName, and that
            // resolved name is also what the heading shows.
            this._hostName = string.IsNullOrEmpty(hostName) ? Environment.MachineName : hostName;
            this.label1.Text = jobName + " on " + _hostName;
            // This call is outside any try, so a failure while loading escapes the constructor to
            // whoever creates the form.
            LoadData();
        }

        #region Event Handler

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Reloading gives a fresh table with empty Exit Code and Output columns and picks up
            // any step changes made since the form opened. This call sits outside the try below,
            // so its errors are not logged here.
            LoadData();
            try
            {
                // Rows come in step order; the first step that fails stops the run.
                foreach (DataRow row in _steps.Rows)
                {
                    // A DBNull cell is not a string, so "as string" yields null and the value
                    // becomes an empty string.
                    ProcessStartInfo startInfo = new ProcessStartInfo(row["Executable"] as string ?? string.Empty, row["Parameters"] as string ?? string.Empty);
                    // Redirecting output requires UseShellExecute to be false.
                    startInfo.UseShellExecute = false;
                    startInfo.RedirectStandardOutput = true;
                    startInfo.RedirectStandardError = true;
                    startInfo.CreateNoWindow = true;
                    // When no directory is given, the child process starts in this process's
                    // current directory.
                    if (!string.IsNullOrEmpty(row["Run in Directory"] as string))
                    {
                        startInfo.WorkingDirectory = (string)row["Run in Directory"];
                    }

                    using (Process process = Process.Start(startInfo))
                    {
                        // Standard error is read alongside so that neither pipe can fill and block the step.
                        var error = process.StandardError.ReadToEndAsync();
                        // The text is all of standard output followed by all of standard error,
                        // not interleaved; Result waits until standard error closes.
                        row["Output"] = process.StandardOutput.ReadToEnd() + error.Result;
                        // ExitCode can be read only after the process has exited, so the wait must
                        // come first.
                        process.WaitForExit();
                        row["Exit Code"] = process.ExitCode;

                        if (process.ExitCode != 0)
                        {
                            // Throwing skips every later step; the rows already run keep their
                            // results, including this failed row's output and exit code.
                            throw new Exception("Step " + row["Step Name"] + " exited with code " + process.ExitCode + ".");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void LoadData()
        {
            JobController jobController = new JobController(_connectionString);
            _steps = jobController.GetJobDefinition(_jobName, _hostName);
            // Columns added by name alone hold strings, so the int exit code is stored as text.
            _steps.Columns.Add("Exit Code");
            _steps.Columns.Add("Output");
            // The grid creates its columns only when bound, so the lookups by column name below
            // must come after this assignment.
            dgSteps.DataSource = _steps;
            // The title names the job, so its id and name columns are hidden.
            dgSteps.Columns["Job Id"].Visible = false;
            dgSteps.Columns["Job Name"].Visible = false;
            // The grid's fill mode would squeeze long output, so this column gets a fixed width of
            // 300 pixels instead.
            dgSteps.Columns["Output"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgSteps.Columns["Output"].Width = 300;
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
        /// The grid sits inside the panel and both are anchored on all sides; the Run button is
        /// wired to btnRun_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.btnRun = new Button();
            this.panel1 = new Panel();
            this.dgSteps = new DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 7);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(142, 29);
            this.label1.TabIndex = 0;
            // 
            // btnRun
            // 
            this.btnRun.BackColor = Color.FromArgb(19, 132, 214);
            this.btnRun.FlatStyle = FlatStyle.Flat;
            this.btnRun.ForeColor = SystemColors.ControlLightLight;
            this.btnRun.Location = new Point(8, 41);
            this.btnRun.Margin = new Padding(4);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(100, 28);
            this.btnRun.TabIndex = 1;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgSteps);
            this.panel1.Location = new Point(8, 76);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(865, 338);
            this.panel1.TabIndex = 2;
            // 
            // dgSteps
            // 
            this.dgSteps.AllowUserToAddRows = false;
            this.dgSteps.AllowUserToDeleteRows = false;
            this.dgSteps.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgSteps.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSteps.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgSteps.BackgroundColor = SystemColors.ControlLightLight;
            this.dgSteps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dgSteps.DefaultCellStyle = defaultStyle;
            this.dgSteps.GridColor = SystemColors.ControlLightLight;
            this.dgSteps.Location = new Point(0, 0);
            this.dgSteps.Margin = new Padding(4);
            this.dgSteps.MultiSelect = false;
            this.dgSteps.Name = "dgSteps";
            this.dgSteps.ReadOnly = true;
            this.dgSteps.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgSteps.Size = new Size(865, 338);
            this.dgSteps.TabIndex = 3;
            // 
            // frmRunJobCommand
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(880, 418);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(4);
            this.Name = "frmRunJobCommand";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Run Job";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
