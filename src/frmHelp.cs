/*
 * Shows read-only, scrollable help text in a resizable window. The text box stretches with the
 * window, and the Close button stays anchored bottom right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmHelp
    /// </summary>
    public class frmHelp : Form
    {
        private TextBox txtHelp;
        private Button btnClose;

        /// <summary>
        /// frmHelp
        /// </summary>
        public frmHelp()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtHelp.BackColor = SystemColors.ControlLightLight;
            this.txtHelp.Location = new Point(8, 8);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.Size = new Size(664, 440);
            this.txtHelp.TabIndex = 1;
            this.txtHelp.Text = string.Join(Environment.NewLine, new string[] {
                "RunSnap keeps jobs of command steps in a database, schedules them, runs them and shows their logs.",
                "",
                "MAIN WINDOW",
                "Job Name: the job that the views, Run and Run Command work on.",
                "Open Jobs: opens the list of jobs to add, edit or delete them.",
                "Run: runs the chosen job's steps. Run Command: shows the job's definition, the commands it runs.",
                "Views on the left:",
                "  Steps: the job's steps. Add New adds one; Edit Existing or a double click edits the selected one.",
                "  Triggers: the job's task triggers. Configure sets them; Task Scheduler opens the system's task scheduler; a double click edits one.",
                "  Native Scheduler: the job's schedules. Add New, Edit Existing (or a double click) and Delete Existing.",
                "  Execution Log and Error Log: the job's logs. Refresh reads them again.",
                "Connected to: the database connection in use. Change Connection sets another server, database, user and password, saves it and opens the main window on that database.",
                "",
                "MENUS",
                "Job: open the job list, add a job, edit or delete one.",
                "Step: open the list of all steps, add a step to the chosen job, edit or delete one.",
                "Executable: the executable to use for a program on each host: list, add, edit, delete.",
                "Directory: the directory to run in on each host: list, add, edit, delete.",
                "All Logs: the execution log or the error log of all jobs.",
                "Help: this page; Technical Support and Send Feedback open the contact page; About shows the version and contact addresses."
            });
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(572, 456);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmHelp
            // 
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(680, 492);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnClose);
            this.Name = "frmHelp";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RunSnap Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
