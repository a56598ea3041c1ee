namespace RunSnap
{
    partial class frmRunsnap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRunsnap));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.jobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openJobStepsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addJobStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editJobStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteJobStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExecutableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newExecutableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editExecutableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteExecutableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDirectoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDirectoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDirectoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDirectoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executionLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnRunCommand = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnOpenJobs = new System.Windows.Forms.Button();
            this.cbJobs = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.stepsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triggersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nativeSchedulerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executionLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.btnOpenForm = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.btnChangeConnection = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jobMenuItem,
            this.stepMenuItem,
            this.executableMenuItem,
            this.directoryMenuItem,
            this.logsMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.mainMenu.Size = new System.Drawing.Size(692, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // jobMenuItem
            // 
            this.jobMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openJobMenuItem,
            this.addNewJobMenuItem,
            this.editJobMenuItem,
            this.deleteJobMenuItem});
            this.jobMenuItem.Name = "jobMenuItem";
            this.jobMenuItem.Size = new System.Drawing.Size(37, 20);
            this.jobMenuItem.Text = "Job";
            // 
            // openJobMenuItem
            // 
            this.openJobMenuItem.Name = "openJobMenuItem";
            this.openJobMenuItem.Size = new System.Drawing.Size(138, 22);
            this.openJobMenuItem.Text = "Open Jobs";
            this.openJobMenuItem.Click += new System.EventHandler(this.openJobMenuItem_Click);
            // 
            // addNewJobMenuItem
            // 
            this.addNewJobMenuItem.Name = "addNewJobMenuItem";
            this.addNewJobMenuItem.Size = new System.Drawing.Size(138, 22);
            this.addNewJobMenuItem.Text = "Add New";
            this.addNewJobMenuItem.Click += new System.EventHandler(this.addNewJobMenuItem_Click);
            // 
            // editJobMenuItem
            // 
            this.editJobMenuItem.Name = "editJobMenuItem";
            this.editJobMenuItem.Size = new System.Drawing.Size(138, 22);
            this.editJobMenuItem.Text = "Edit Existing";
            this.editJobMenuItem.Click += new System.EventHandler(this.editJobMenuItem_Click);
            // 
            // deleteJobMenuItem
            // 
            this.deleteJobMenuItem.Name = "deleteJobMenuItem";
            this.deleteJobMenuItem.Size = new System.Drawing.Size(138, 22);
            this.deleteJobMenuItem.Text = "Delete";
            this.deleteJobMenuItem.Click += new System.EventHandler(this.deleteJobMenuItem_Click);
            // 
            // stepMenuItem
            // 
            this.stepMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openJobStepsMenuItem,
            this.addJobStepMenuItem,
            this.editJobStepMenuItem,
            this.deleteJobStepMenuItem});
            this.stepMenuItem.Name = "stepMenuItem";
            this.stepMenuItem.Size = new System.Drawing.Size(42, 20);
            this.stepMenuItem.Text = "Step";
            // 
            // openJobStepsMenuItem
            // 
            this.openJobStepsMenuItem.Name = "openJobStepsMenuItem";
            this.openJobStepsMenuItem.Size = new System.Drawing.Size(155, 22);
            this.openJobStepsMenuItem.Text = "Open Job Steps";
            this.openJobStepsMenuItem.Click += new System.EventHandler(this.openJobStepsMenuItem_Click);
            // 
            // addJobStepMenuItem
            // 
            this.addJobStepMenuItem.Name = "addJobStepMenuItem";
            this.addJobStepMenuItem.Size = new System.Drawing.Size(155, 22);
            this.addJobStepMenuItem.Text = "Add New";
            this.addJobStepMenuItem.Click += new System.EventHandler(this.addJobStepMenuItem_Click);
            // 
            // editJobStepMenuItem
            // 
            this.editJobStepMenuItem.Name = "editJobStepMenuItem";
            this.editJobStepMenuItem.Size = new System.Drawing.Size(155, 22);
            this.editJobStepMenuItem.Text = "Edit Existing";
            this.editJobStepMenuItem.Click += new System.EventHandler(this.editJobStepMenuItem_Click);
            // 
            // deleteJobStepMenuItem
            // 
            this.deleteJobStepMenuItem.Name = "deleteJobStepMenuItem";
            this.deleteJobStepMenuItem.Size = new System.Drawing.Size(155, 22);
            this.deleteJobStepMenuItem.Text = "Delete";
            this.deleteJobStepMenuItem.Click += new System.EventHandler(this.deleteJobStepMenuItem_Click);
            // 
            // executableMenuItem
            // 
            this.executableMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openExecutableMenuItem,
            this.newExecutableMenuItem,
            this.editExecutableMenuItem,
            this.deleteExecutableMenuItem});
            this.executableMenuItem.Name = "executableMenuItem";
            this.executableMenuItem.Size = new System.Drawing.Size(76, 20);
            this.executableMenuItem.Text = "Executable";
            // 
            // openExecutableMenuItem
            // 
            this.openExecutableMenuItem.Name = "openExecutableMenuItem";
            this.openExecutableMenuItem.Size = new System.Drawing.Size(163, 22);
            this.openExecutableMenuItem.Text = "Open Executable";
            this.openExecutableMenuItem.Click += new System.EventHandler(this.openExecutableMenuItem_Click);
            // 
            // newExecutableMenuItem
            // 
            this.newExecutableMenuItem.Name = "newExecutableMenuItem";
            this.newExecutableMenuItem.Size = new System.Drawing.Size(163, 22);
            this.newExecutableMenuItem.Text = "Add New";
            this.newExecutableMenuItem.Click += new System.EventHandler(this.newExecutableMenuItem_Click);
            // 
            // editExecutableMenuItem
            // 
            this.editExecutableMenuItem.Name = "editExecutableMenuItem";
            this.editExecutableMenuItem.Size = new System.Drawing.Size(163, 22);
            this.editExecutableMenuItem.Text = "Edit";
            this.editExecutableMenuItem.Click += new System.EventHandler(this.editExecutableMenuItem_Click);
            // 
            // deleteExecutableMenuItem
            // 
            this.deleteExecutableMenuItem.Name = "deleteExecutableMenuItem";
            this.deleteExecutableMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deleteExecutableMenuItem.Text = "Delete";
            this.deleteExecutableMenuItem.Click += new System.EventHandler(this.deleteExecutableMenuItem_Click);
            // 
            // directoryMenuItem
            // 
            this.directoryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDirectoryMenuItem,
            this.newDirectoryMenuItem,
            this.editDirectoryMenuItem,
            this.deleteDirectoryMenuItem});
            this.directoryMenuItem.Name = "directoryMenuItem";
            this.directoryMenuItem.Size = new System.Drawing.Size(67, 20);
            this.directoryMenuItem.Text = "Directory";
            // 
            // openDirectoryMenuItem
            // 
            this.openDirectoryMenuItem.Name = "openDirectoryMenuItem";
            this.openDirectoryMenuItem.Size = new System.Drawing.Size(154, 22);
            this.openDirectoryMenuItem.Text = "Open Directory";
            this.openDirectoryMenuItem.Click += new System.EventHandler(this.openDirectoryMenuItem_Click);
            // 
            // newDirectoryMenuItem
            // 
            this.newDirectoryMenuItem.Name = "newDirectoryMenuItem";
            this.newDirectoryMenuItem.Size = new System.Drawing.Size(154, 22);
            this.newDirectoryMenuItem.Text = "Add New";
            this.newDirectoryMenuItem.Click += new System.EventHandler(this.newDirectoryMenuItem_Click);
            // 
            // editDirectoryMenuItem
            // 
            this.editDirectoryMenuItem.Name = "editDirectoryMenuItem";
            this.editDirectoryMenuItem.Size = new System.Drawing.Size(154, 22);
            this.editDirectoryMenuItem.Text = "Edit";
            this.editDirectoryMenuItem.Click += new System.EventHandler(this.editDirectoryMenuItem_Click);
            // 
            // deleteDirectoryMenuItem
            // 
            this.deleteDirectoryMenuItem.Name = "deleteDirectoryMenuItem";
            this.deleteDirectoryMenuItem.Size = new System.Drawing.Size(154, 22);
            this.deleteDirectoryMenuItem.Text = "Delete";
            this.deleteDirectoryMenuItem.Click += new System.EventHandler(this.deleteDirectoryMenuItem_Click);
            // 
            // logsMenuItem
            // 
            this.logsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executionLogToolStripMenuItem,
            this.errorLogToolStripMenuItem});
            this.logsMenuItem.Name = "logsMenuItem";
            this.logsMenuItem.Size = new System.Drawing.Size(61, 20);
            this.logsMenuItem.Text = "All Logs";
            // 
            // executionLogToolStripMenuItem
            // 
            this.executionLogToolStripMenuItem.Name = "executionLogToolStripMenuItem";
            this.executionLogToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.executionLogToolStripMenuItem.Text = "Execution Log";
            this.executionLogToolStripMenuItem.Click += new System.EventHandler(this.executionLogToolStripMenuItem_Click);
            // 
            // errorLogToolStripMenuItem
            // 
            this.errorLogToolStripMenuItem.Name = "errorLogToolStripMenuItem";
            this.errorLogToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.errorLogToolStripMenuItem.Text = "Error Log";
            this.errorLogToolStripMenuItem.Click += new System.EventHandler(this.errorLogToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpPageToolStripMenuItem,
            this.technicalSupportToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpPageToolStripMenuItem
            // 
            this.helpPageToolStripMenuItem.Name = "helpPageToolStripMenuItem";
            this.helpPageToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.helpPageToolStripMenuItem.Text = "Help Page";
            this.helpPageToolStripMenuItem.Click += new System.EventHandler(this.helpPageToolStripMenuItem_Click);
            // 
            // technicalSupportToolStripMenuItem
            // 
            this.technicalSupportToolStripMenuItem.Name = "technicalSupportToolStripMenuItem";
            this.technicalSupportToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.technicalSupportToolStripMenuItem.Text = "Technical Support";
            this.technicalSupportToolStripMenuItem.Click += new System.EventHandler(this.technicalSupportToolStripMenuItem_Click);
            // 
            // sendFeedbackToolStripMenuItem
            // 
            this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
            this.sendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.sendFeedbackToolStripMenuItem.Text = "Send Feedback";
            this.sendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 20);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnRunCommand);
            this.splitContainer1.Panel1.Controls.Add(this.btnRun);
            this.splitContainer1.Panel1.Controls.Add(this.btnOpenJobs);
            this.splitContainer1.Panel1.Controls.Add(this.cbJobs);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer1.Panel2.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.dgData);
            this.splitContainer1.Panel2.Controls.Add(this.btnOpenForm);
            this.splitContainer1.Panel2.Controls.Add(this.lblTitle);
            this.splitContainer1.Size = new System.Drawing.Size(689, 522);
            this.splitContainer1.SplitterDistance = 42;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnRunCommand
            // 
            this.btnRunCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRunCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRunCommand.Location = new System.Drawing.Point(448, 10);
            this.btnRunCommand.Margin = new System.Windows.Forms.Padding(2);
            this.btnRunCommand.Name = "btnRunCommand";
            this.btnRunCommand.Size = new System.Drawing.Size(98, 23);
            this.btnRunCommand.TabIndex = 3;
            this.btnRunCommand.Text = "Run Command";
            this.btnRunCommand.UseVisualStyleBackColor = false;
            this.btnRunCommand.Click += new System.EventHandler(this.btnRunCommand_Click);
            // 
            // btnRun
            // 
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(175)))), ((int)(((byte)(57)))));
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRun.Location = new System.Drawing.Point(550, 11);
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnOpenJobs
            // 
            this.btnOpenJobs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnOpenJobs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenJobs.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenJobs.Location = new System.Drawing.Point(346, 10);
            this.btnOpenJobs.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenJobs.Name = "btnOpenJobs";
            this.btnOpenJobs.Size = new System.Drawing.Size(98, 23);
            this.btnOpenJobs.TabIndex = 1;
            this.btnOpenJobs.Text = "Open Jobs";
            this.btnOpenJobs.UseVisualStyleBackColor = false;
            this.btnOpenJobs.Click += new System.EventHandler(this.btnOpenJobs_Click);
            // 
            // cbJobs
            // 
            this.cbJobs.FormattingEnabled = true;
            this.cbJobs.Location = new System.Drawing.Point(70, 11);
            this.cbJobs.Margin = new System.Windows.Forms.Padding(2);
            this.cbJobs.Name = "cbJobs";
            this.cbJobs.Size = new System.Drawing.Size(266, 21);
            this.cbJobs.TabIndex = 0;
            this.cbJobs.SelectionChangeCommitted += new System.EventHandler(this.cbJobs_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Job Name";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRefresh.Location = new System.Drawing.Point(225, 31);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 440);
            this.panel1.TabIndex = 5;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stepsMenuItem,
            this.triggersMenuItem,
            this.nativeSchedulerMenuItem,
            this.executionLogMenuItem,
            this.errorLogMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 32);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(114, 101);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // stepsMenuItem
            // 
            this.stepsMenuItem.Name = "stepsMenuItem";
            this.stepsMenuItem.Size = new System.Drawing.Size(107, 19);
            this.stepsMenuItem.Text = "Steps";
            this.stepsMenuItem.Click += new System.EventHandler(this.stepsToolStripMenuItem_Click);
            // 
            // triggersMenuItem
            // 
            this.triggersMenuItem.Name = "triggersMenuItem";
            this.triggersMenuItem.Size = new System.Drawing.Size(107, 19);
            this.triggersMenuItem.Text = "Triggers";
            this.triggersMenuItem.Click += new System.EventHandler(this.triggersMenuItem_Click);
            // 
            // nativeSchedulerMenuItem
            // 
            this.nativeSchedulerMenuItem.Name = "nativeSchedulerMenuItem";
            this.nativeSchedulerMenuItem.Size = new System.Drawing.Size(107, 19);
            this.nativeSchedulerMenuItem.Text = "Native Scheduler";
            this.nativeSchedulerMenuItem.Click += new System.EventHandler(this.nativeSchedulerMenuItem_Click);
            // 
            // executionLogMenuItem
            // 
            this.executionLogMenuItem.Name = "executionLogMenuItem";
            this.executionLogMenuItem.Size = new System.Drawing.Size(107, 19);
            this.executionLogMenuItem.Text = "Execution Log";
            this.executionLogMenuItem.Click += new System.EventHandler(this.executionLogMenuItem_Click);
            // 
            // errorLogMenuItem
            // 
            this.errorLogMenuItem.Name = "errorLogMenuItem";
            this.errorLogMenuItem.Size = new System.Drawing.Size(107, 19);
            this.errorLogMenuItem.Text = "Error Log";
            this.errorLogMenuItem.Click += new System.EventHandler(this.errorLogMenuItem_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgData.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgData.Location = new System.Drawing.Point(108, 58);
            this.dgData.Margin = new System.Windows.Forms.Padding(2);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgData.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowTemplate.ReadOnly = true;
            this.dgData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(579, 406);
            this.dgData.TabIndex = 4;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            // 
            // btnOpenForm
            // 
            this.btnOpenForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnOpenForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenForm.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenForm.Location = new System.Drawing.Point(108, 31);
            this.btnOpenForm.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenForm.Name = "btnOpenForm";
            this.btnOpenForm.Size = new System.Drawing.Size(110, 23);
            this.btnOpenForm.TabIndex = 3;
            this.btnOpenForm.Text = "Open Logs";
            this.btnOpenForm.UseVisualStyleBackColor = false;
            this.btnOpenForm.Click += new System.EventHandler(this.btnOpenForm_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(108, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(102, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Job Steps";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 551);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Connected to:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnectionString.Location = new System.Drawing.Point(81, 548);
            this.txtConnectionString.Margin = new System.Windows.Forms.Padding(2);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(491, 20);
            this.txtConnectionString.TabIndex = 3;
            // 
            // btnChangeConnection
            // 
            this.btnChangeConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnChangeConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeConnection.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnChangeConnection.Location = new System.Drawing.Point(575, 546);
            this.btnChangeConnection.Margin = new System.Windows.Forms.Padding(2);
            this.btnChangeConnection.Name = "btnChangeConnection";
            this.btnChangeConnection.Size = new System.Drawing.Size(114, 23);
            this.btnChangeConnection.TabIndex = 4;
            this.btnChangeConnection.Text = "Change Connection";
            this.btnChangeConnection.UseVisualStyleBackColor = false;
            this.btnChangeConnection.Click += new System.EventHandler(this.btnChangeConnection_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(342, 31);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete Existing";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmRunsnap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(692, 574);
            this.Controls.Add(this.btnChangeConnection);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmRunsnap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RunSnap";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRunsnap_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRunsnap_FormClosed);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem jobMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem directoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executionLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorLogToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cbJobs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem stepsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executionLogMenuItem;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnOpenJobs;
        private System.Windows.Forms.Button btnOpenForm;
        private System.Windows.Forms.ToolStripMenuItem errorLogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem triggersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openJobMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewJobMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editJobMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteJobMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openJobStepsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addJobStepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editJobStepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteJobStepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openExecutableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newExecutableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editExecutableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteExecutableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDirectoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newDirectoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDirectoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDirectoryMenuItem;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.Button btnRunCommand;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Button btnChangeConnection;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolStripMenuItem helpPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem technicalSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendFeedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nativeSchedulerMenuItem;
        private System.Windows.Forms.Button btnDelete;
    }
}
