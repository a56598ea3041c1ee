/*
 * Runs the main window: a job picker at the top, a side menu that switches the grid between five
 * views of the selected job (steps, triggers, scheduled entries, execution log, error log), and a
 * top menu that opens modal editors. The string field subMenuClickedItem records which view is
 * showing, and the two action buttons, the Delete button and the grid double-click all branch on
 * it. Settings.Default keeps the chosen job id and view key, so LoadData can rebuild the same
 * screen when the form opens and after each dialog closes. Failure paths write the exception
 * through ErrorLogController and then show its message in a message box.
 */
using RunSnap.Properties;
using System;

using System.Configuration;
using System.Data;

using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RunSnap
{
    public partial class frmRunsnap : Form
    {
        /// <summary>
        /// Connection string passed to every controller and to most dialogs opened here. LoadData
        /// fills it from configuration when the constructor received an empty or whitespace value.
        /// </summary>
        string _connectionString;
        /// <summary>
        /// Key of the view in the grid: "Steps", "Scheduler", "Triggers", "Execution Log" or "Error
        /// Log". It stays null until LoadData or a side-menu click sets it. The button and
        /// double-click handlers do nothing for a key they don't match.
        /// </summary>
        private string subMenuClickedItem;
        /// <summary>
        /// Form to close when this one closes. A null value means this is the top-level window, and
        /// closing it exits the application.
        /// </summary>
        private Form _form;
        /// <summary>
        /// Job id to select. A value of 0 means none was given, so LoadData falls back to the id
        /// saved in Settings.Default.JobName. It is overwritten whenever the user commits a combo
        /// box choice.
        /// </summary>
        private int _jobId;
        public frmRunsnap(string connectionString = "", int jobId=0, Form form = null)
        {
            // The controls must exist before LoadData runs, because LoadData writes to the combo
            // box, grid, title and buttons, so the form opens already showing a view.
            InitializeComponent();
            _connectionString = connectionString;
            _form = form;
            _jobId = jobId;
            LoadData();
        }

        #region Jobs............
        private void openJobMenuItem_Click(object sender, EventArgs e)
        {
            // Each data dialog is shown modally. ShowDialog blocks until the dialog closes, and
            // the LoadData call after it refreshes the job list and the current view with any
            // changes made there.
            frmJobMain frmJobs = new frmJobMain(_connectionString);
            frmJobs.ShowDialog();
            LoadData();
        }

        private void addNewJobMenuItem_Click(object sender, EventArgs e)
        {
            // Add New passes 0 as the job id to the job editor, while the other job entries open
            // the job list instead.
            frmJob frmJob = new frmJob(_connectionString, 0);
            frmJob.ShowDialog();
            LoadData();
        }

        private void deleteJobMenuItem_Click(object sender, EventArgs e)
        {
            // Delete and Edit Existing build the same frmJobMain dialog as Open Jobs, passing only
            // the connection string.
            frmJobMain frmJobs = new frmJobMain(_connectionString);
            frmJobs.ShowDialog();
            LoadData();
        }

        private void editJobMenuItem_Click(object sender, EventArgs e)
        {
            frmJobMain frmJobs = new frmJobMain(_connectionString);
            frmJobs.ShowDialog();
            LoadData();
        }
        #endregion

        #region Steps...
        private void openJobStepsMenuItem_Click(object sender, EventArgs e)
        {
            // Open, Edit Existing and Delete in the Step menu all open the step list dialog,
            // followed by a reload.
            frmJosStepMain frmSteps = new frmJosStepMain(_connectionString);
            frmSteps.ShowDialog();
            LoadData();
        }

        private void addJobStepMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // cbJobs.SelectedValue is unboxed to int, so with no job selected this throws and
                // the catch below logs it. The step id is -1 here, while the edit paths pass the
                // value from grid column 2.
                frmJosStep frmStep = new frmJosStep(_connectionString, (int)cbJobs.SelectedValue, -1);
                frmStep.ShowDialog();
                LoadData();
            }
            catch (Exception ex)
            {
                // This is the failure handling used across the form: the exception is written
                // through ErrorLogController with the current connection string, then its message
                // is shown in an error box.
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        private void editJobStepMenuItem_Click(object sender, EventArgs e)
        {
            frmJosStepMain frmSteps = new frmJosStepMain(_connectionString);
            frmSteps.ShowDialog();
            LoadData();
        }

        private void deleteJobStepMenuItem_Click(object sender, EventArgs e)
        {
            frmJosStepMain frmSteps = new frmJosStepMain(_connectionString);
            frmSteps.ShowDialog();
            LoadData();
        }



        #endregion

        #region Executable............
        private void openExecutableMenuItem_Click(object sender, EventArgs e)
        {
            // Open, Edit and Delete in the Executable menu all open the executable list with the
            // connection string.
            frmExecutableMain frmExecOpen = new frmExecutableMain(_connectionString);
            frmExecOpen.ShowDialog();
            LoadData();
        }

        private void newExecutableMenuItem_Click(object sender, EventArgs e)
        {
            // Add New builds the executable editor with two empty strings and no connection
            // string, unlike the list dialog.
            frmExecutable frmExec = new frmExecutable(string.Empty, string.Empty);
            frmExec.ShowDialog();
            LoadData();
        }

        private void editExecutableMenuItem_Click(object sender, EventArgs e)
        {
            frmExecutableMain frmExecOpen = new frmExecutableMain(_connectionString);
            frmExecOpen.ShowDialog();
            LoadData();
        }

        private void deleteExecutableMenuItem_Click(object sender, EventArgs e)
        {
            frmExecutableMain frmExecOpen = new frmExecutableMain(_connectionString);
            frmExecOpen.ShowDialog();
            LoadData();
        }
        #endregion

        #region Directory............
        private void openDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            // Open, Edit and Delete in the Directory menu all open the directory list with the
            // connection string.
            frmDirectoryMain frm = new frmDirectoryMain(_connectionString);
            frm.ShowDialog();
            LoadData();
        }

        private void newDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            // As with executables, Add New builds the editor from two empty strings and passes no
            // connection string.
            frmDirectory frm = new frmDirectory(string.Empty, string.Empty);
            frm.ShowDialog();
            LoadData();
        }

        private void editDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            frmDirectoryMain frm = new frmDirectoryMain(_connectionString);
            frm.ShowDialog();
            LoadData();
        }

        private void deleteDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            frmDirectoryMain frm = new frmDirectoryMain(_connectionString);
            frm.ShowDialog();
            LoadData();
        }
        #endregion

        #region Logs...
        private void executionLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JobController jobController = new JobController(_connectionString);
            // The top-menu log entries pass an empty job name to the controller, while the
            // side-menu log views pass cbJobs.Text. The returned DataSet goes to a separate
            // frmLogs window together with a caption word.
            frmLogs frm = new frmLogs(jobController.GetExecutionLogs(string.Empty),"Execution");
            frm.ShowDialog();
            LoadData();
        }

        private void errorLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JobController jobController = new JobController(_connectionString);
            frmLogs frm = new frmLogs(jobController.GetErrorLogs(string.Empty),"Error");
            frm.ShowDialog();
            LoadData();
        }
        #endregion
        #region help
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // About and Help Page are not followed by LoadData, unlike the data dialogs.
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog();
        }

        private void helpPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHelp frm = new frmHelp();
            frm.ShowDialog();
        }

        private void technicalSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Technical Support and Send Feedback both hand the same web address to the shell
            // through Process.Start.
            Process.Start(@"http://www.vendor.example/contact-us/");
        }

        private void sendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.vendor.example/contact-us/");
        }
        #endregion

        #region Submenu
        private void stepsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Each side-menu handler follows the same order. It records the view key, sets the
                // title and button captions, stores the key in Settings.Default so LoadData can
                // restore it, and then binds the grid.
                subMenuClickedItem = "Steps";
                lblTitle.Text = string.Format("Job Steps - {0}", cbJobs.Text);
                btnOpenForm.Text = "Add New";
                btnRefresh.Visible = true;
                btnDelete.Visible = false;
                btnRefresh.Text = "Edit Existing";
                // The key is only changed in memory here. Save is called only from
                // cbJobs_SelectionChangeCommitted and frmRunsnap_FormClosing.
                Settings.Default.SelectedSubMenuItem = "Steps";
                JobController jobController = new JobController(_connectionString);
                // This view queries by the job name in cbJobs.Text, while LoadData's Steps branch
                // queries by job id.
                dgData.DataSource = jobController.GetJobDefinition(cbJobs.Text,string.Empty);
                // Column 0 holds the job id. It is hidden but still read by the edit
                // handlers.
                dgData.Columns[0].Visible = false;
            }
            catch(Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void nativeSchedulerMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The Scheduler view is the only one that shows the Delete button; every other
                // view hides it.
                subMenuClickedItem = "Scheduler";
                lblTitle.Text = string.Format("Scheduled Jobs for {0}", cbJobs.Text);
                btnOpenForm.Text = "Add New";
                btnRefresh.Visible = true;
                btnDelete.Visible = true;
                btnRefresh.Text = "Edit Existing";
                Settings.Default.SelectedSubMenuItem = "Scheduler";
                JobController jobController = new JobController(_connectionString);
                // Columns 0 and 3 of the scheduled-jobs result are hidden by position. Column 0 is
                // also read later as the schedule id, so the query's column order must stay fixed.
                dgData.DataSource = jobController.GetScheduledJobs((int)cbJobs.SelectedValue).Tables[0];
                dgData.Columns[0].Visible = false;
                dgData.Columns[3].Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        private void triggersMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Triggers are read from Windows Task Scheduler instead of the database. In this
                // view btnOpenForm becomes Configure, and btnRefresh launches the Task Scheduler
                // program.
                subMenuClickedItem = "Triggers";
                lblTitle.Text = string.Format("Job Triggers - {0}", cbJobs.Text);
                btnOpenForm.Text = "Configure";
                btnRefresh.Visible = true;
                btnDelete.Visible = false;
                btnRefresh.Text = "Task Scheduler";
                Settings.Default.SelectedSubMenuItem = "Triggers";
                // The grid gets a three-column table built here, so no column needs hiding. A
                // double-click reads column 1, which is the Details text.
                DataTable tableTriggers = new DataTable();
                tableTriggers.Columns.Add("Trigger");
                tableTriggers.Columns.Add("Details");
                tableTriggers.Columns.Add("Status");
                Microsoft.Win32.TaskScheduler.Task task = null;
                using (Microsoft.Win32.TaskScheduler.TaskService ts = new Microsoft.Win32.TaskScheduler.TaskService())
                {
                    // Tasks are searched in the folder named by the TaskSchedulerFolderName app
                    // setting and matched by exact name against the selected job. When several
                    // tasks share that name, the last one visited wins.
                    foreach (var t in ts.GetFolder(ConfigurationManager.AppSettings["TaskSchedulerFolderName"]).AllTasks)
                    {
                        if (t.Name == cbJobs.Text)
                        {
                            task = t;
                        }
                    }
                }

                // With no matching task the table stays empty, and the grid shows only the three
                // headers.
                if (task != null)
                {
                    foreach (var trigger in task.Definition.Triggers)
                    {
                        DataRow myTableRow = tableTriggers.NewRow();
                        // Trigger types other than the four mapped here leave the Trigger cell
                        // empty. The row is still added with the trigger's ToString text and an
                        // Enabled or Disabled status.
                        switch (trigger.TriggerType)
                        {
                            case Microsoft.Win32.TaskScheduler.TaskTriggerType.Time:
                                myTableRow["Trigger"] = "One Time";
                                break;
                            case Microsoft.Win32.TaskScheduler.TaskTriggerType.Daily:
                                myTableRow["Trigger"] = "Daily";
                                break;
                            case Microsoft.Win32.TaskScheduler.TaskTriggerType.Weekly:
                                myTableRow["Trigger"] = "Weekly";
                                break;
                            case Microsoft.Win32.TaskScheduler.TaskTriggerType.Monthly:
                                myTableRow["Trigger"] = "Monthly";
                                break;
                            default:
                                myTableRow["Trigger"] = string.Empty;
                                break;
                        }
                        myTableRow["Details"] = trigger.ToString();
                        myTableRow["Status"] = trigger.Enabled == true ? "Enabled" : "Disabled";
                        tableTriggers.Rows.Add(myTableRow);
                    }
                }
                dgData.DataSource = tableTriggers;
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void executionLogMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                subMenuClickedItem = "Execution Log";
                lblTitle.Text = string.Format("Execution Log - {0}", cbJobs.Text);
                // In the log views btnOpenForm becomes Refresh, which reruns the same query in
                // btnOpenForm_Click, and btnRefresh is hidden.
                btnOpenForm.Text = "Refresh";
                btnRefresh.Visible = false;
                btnDelete.Visible = false;
                Settings.Default.SelectedSubMenuItem = "Execution Log";
                JobController jobController = new JobController(_connectionString);
                // Tables[0] is read directly. A null DataSet or one with no tables throws here and
                // reaches the catch below.
                dgData.DataSource = jobController.GetExecutionLogs(cbJobs.Text).Tables[0];
                dgData.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void errorLogMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                subMenuClickedItem = "Error Log";
                lblTitle.Text = string.Format("Error Log - {0}", cbJobs.Text);
                btnOpenForm.Text = "Refresh";
                btnRefresh.Visible = false;
                btnDelete.Visible = false;
                Settings.Default.SelectedSubMenuItem = "Error Log";
                JobController jobController = new JobController(_connectionString);
                dgData.DataSource = jobController.GetErrorLogs(cbJobs.Text).Tables[0];
                dgData.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region button
        /// <summary>
        /// This does the same as the Open Jobs menu entry.
        /// </summary>
        private void btnOpenJobs_Click(object sender, EventArgs e)
        {
            frmJobMain frmJobs = new frmJobMain(_connectionString);
            frmJobs.ShowDialog();
            LoadData();
        }
        private void btnRun_Click(object sender, EventArgs e)
        {
            // Run passes the selected job name and an empty string to frmRunJobCommand. Neither
            // this button nor Run Command reloads the form afterwards.
            frmRunJobCommand frm = new frmRunJobCommand(_connectionString,cbJobs.Text,string.Empty);
            frm.ShowDialog();
        }

        private void btnRunCommand_Click(object sender, EventArgs e)
        {
            // Run Command opens frmJobDefinition for the job named in the combo box.
            frmJobDefinition frmConfigJob = new frmJobDefinition(_connectionString,cbJobs.Text);
            frmConfigJob.ShowDialog();
        }
        private void btnOpenForm_Click(object sender, EventArgs e)
        {
            try
            {
                // The action depends on the current view: add a step, rerun a log query, open
                // trigger configuration or add a schedule entry. A null key falls to default and
                // does nothing.
                JobController jobController = new JobController(_connectionString);
                switch (subMenuClickedItem)
                {
                    case "Steps":
                        // This matches the Step > Add New menu entry, using step id -1 for the
                        // selected job.
                        frmJosStep frm = new frmJosStep(_connectionString, (int)cbJobs.SelectedValue, -1);
                        frm.ShowDialog();
                        LoadData();
                        break;
                    case "Execution Log":
                        dgData.DataSource = jobController.GetExecutionLogs(cbJobs.Text).Tables[0];
                        dgData.Columns[0].Visible = false;
                        break;
                    case "Error Log":
                        dgData.DataSource = jobController.GetErrorLogs(cbJobs.Text).Tables[0];
                        dgData.Columns[0].Visible = false;
                        break;
                    case "Triggers":
                        // Configure passes the selected job id to frmTriggers. LoadData then
                        // rebuilds the trigger table from Task Scheduler.
                        frmTriggers frmTriggers = new frmTriggers(_connectionString,(int)cbJobs.SelectedValue);
                        frmTriggers.ShowDialog();
                        LoadData();
                        break;
                    case "Scheduler":
                        // Schedule id 0 opens the scheduler for a new entry; the edit paths pass
                        // the selected row's id.
                        frmScheduler frmScheduler = new frmScheduler((int)cbJobs.SelectedValue, _connectionString, 0);
                        frmScheduler.ShowDialog();
                        LoadData();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void btnChangeConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // The configured RunSnapConnection string is split on ';' and its first three
                // segments are taken in order, each as the text between its first and second '='.
                // For example, "A=x;B=y;C=z" yields "x", "y" and "z". A missing entry, fewer than
                // three segments, or a segment without '=' throws and lands in the catch.
                string[] conString = ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString().Split(';');
                frmConnectionChange frm = new frmConnectionChange(conString[0].Split('=')[1],
                                                                  conString[1].Split('=')[1],
                                                                  conString[2].Split('=')[1], this);
                frm.ShowDialog();
                // Nothing in this method assigns _connectionString, so LoadData reruns with the
                // same value it had before the dialog.
                LoadData();
            }
            catch(Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// btnRefresh is the second action button. Its caption is Edit Existing in the Steps and
        /// Scheduler views and Task Scheduler in the Triggers view, and it is hidden in the log
        /// views.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                JobController jobController = new JobController(_connectionString);

                switch (subMenuClickedItem)
                {
                    case "Triggers":
                        try
                        {
                            // The program path comes from the WindowsTaskSchedulerPath app
                            // setting.
                            Process.Start(ConfigurationManager.AppSettings["WindowsTaskSchedulerPath"]);
                        }
                        catch (Exception ex)
                        {
                            // Unlike the other catch blocks, this one first makes sure the
                            // error-log table exists, creating it if needed, before inserting the
                            // error.
                            ErrorLogController errorLog = new ErrorLogController(_connectionString);
                            if (!errorLog.CheckIfApplicationLogTableExists())
                            {
                                errorLog.CreateErrorLogTable();
                            }
                            errorLog.InsertErrorLog(ex);
                            MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case "Steps":
                        // In the Steps grid, column 0 holds the job id and column 2 the step
                        // sequence. This throws if no row is selected; the outer catch logs the
                        // error.
                        int stepId = int.Parse(dgData.SelectedRows[0].Cells[2].Value.ToString());
                        int jobId = int.Parse(dgData.SelectedRows[0].Cells[0].Value.ToString());
                        frmJosStep frm = new frmJosStep(_connectionString, jobId, stepId);
                        frm.ShowDialog();
                        LoadData();
                        break;
                    case "Scheduler":
                        // Column 0 of the Scheduler grid is the schedule id passed on for editing.
                        int scheduleId = int.Parse(dgData.SelectedRows[0].Cells[0].Value.ToString());
                        // The selected job id goes to the scheduler editor together with the
                        // schedule id.
                        frmScheduler frmScheduler = new frmScheduler((int)cbJobs.SelectedValue, _connectionString,scheduleId);
                        frmScheduler.ShowDialog();
                        LoadData();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect turned off, so this test fails only when no row is
            // selected.
            if(dgData.SelectedRows.Count==1)
            {
                if (MessageBox.Show("Are you sure you want to delete selected job?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Column 0 holds the schedule id, and it is deleted together with the
                        // selected job id.
                        int scheduleId = int.Parse(dgData.SelectedRows[0].Cells[0].Value.ToString());
                        JobController jobController = new JobController(_connectionString);
                        // Afterwards, LoadData restores the Scheduler view from
                        // Settings.Default.SelectedSubMenuItem, so the grid is requeried without
                        // the deleted row.
                        jobController.DeleteScheduledJob((int)cbJobs.SelectedValue, scheduleId);
                        LoadData();
                    }
                    catch (Exception ex)
                    {
                        ErrorLogController errorLog = new ErrorLogController(_connectionString);
                        errorLog.InsertErrorLog(ex);
                        MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            else
            {
                MessageBox.Show("Please select wanted job step!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Grid............
        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click follows the edit paths. Triggers opens frmTriggerTask with the
                // row's Details text, which is null if the cell is not a string. Steps and
                // Scheduler read the same columns as btnRefresh_Click. The log views ignore the
                // double-click.
                if (subMenuClickedItem == "Triggers")
                {
                    frmTriggerTask frmTask = new frmTriggerTask(cbJobs.Text, string.Empty, _connectionString, dgData.SelectedRows[0].Cells[1].Value as string);
                    frmTask.ShowDialog();
                    LoadData();
                }
                else if (subMenuClickedItem == "Steps")
                {
                    int stepId = int.Parse(dgData.SelectedRows[0].Cells[2].Value.ToString());
                    int jobId = int.Parse(dgData.SelectedRows[0].Cells[0].Value.ToString());
                    frmJosStep frm = new frmJosStep(_connectionString, jobId, stepId);
                    frm.ShowDialog();
                    LoadData();
                }
                else if (subMenuClickedItem == "Scheduler")
                {
                    int scheduleId = int.Parse(dgData.SelectedRows[0].Cells[0].Value.ToString());
                    frmScheduler frmScheduler = new frmScheduler((int)cbJobs.SelectedValue, _connectionString,scheduleId);
                    frmScheduler.ShowDialog();
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Form methods.............
        private void cbJobs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                // The selected item is a DataRowView from the job list that LoadData binds. Item 0
                // is read as the job id and item 1 as the name, by position, so the order of the
                // job query's columns matters.
                DataRowView drv = (DataRowView)cbJobs.SelectedItem;
                string jobName = drv.Row.ItemArray[1] as string;
                // The id, not the name, is saved as text. For example, job id 7 becomes "7", and
                // LoadData turns it back into 7 with int.TryParse on a later load.
                Settings.Default.JobName = drv.Row.ItemArray[0].ToString();
                Settings.Default.Save();
                // Unboxing to int throws if the value in column 0 is not an int.
                _jobId= (int)drv.Row.ItemArray[0];
                // Only the current view is rebuilt for the new job, using the name from the row
                // rather than cbJobs.Text. With no view key set, only the settings and _jobId
                // change.
                if (subMenuClickedItem == "Steps")
                {
                    lblTitle.Text = string.Format("Job Steps - {0}", jobName);
                    dgData.DataSource = jobController.GetJobDefinition(jobName, string.Empty);
                    dgData.Columns[0].Visible = false;
                }
                else if (subMenuClickedItem == "Triggers")
                {
                    lblTitle.Text = string.Format("Job Triggers - {0}", jobName);
                    DataTable tableTriggers = new DataTable();
                    tableTriggers.Columns.Add("Trigger");
                    tableTriggers.Columns.Add("Details");
                    tableTriggers.Columns.Add("Status");
                    Microsoft.Win32.TaskScheduler.Task task = null;
                    // This repeats the trigger lookup from triggersMenuItem_Click, except that the
                    // triggers are read while the TaskService is still open.
                    using (Microsoft.Win32.TaskScheduler.TaskService ts = new Microsoft.Win32.TaskScheduler.TaskService())
                    {
                        foreach (var t in ts.GetFolder(ConfigurationManager.AppSettings["TaskSchedulerFolderName"]).AllTasks)
                        {
                            if (t.Name == jobName)
                            {
                                task = t;
                            }
                        }

                        if (task != null)
                        {
                            foreach (var trigger in task.Definition.Triggers)
                            {
                                DataRow myTableRow = tableTriggers.NewRow();
                                switch (trigger.TriggerType)
                                {
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Time:
                                        myTableRow["Trigger"] = "One Time";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Daily:
                                        myTableRow["Trigger"] = "Daily";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Weekly:
                                        myTableRow["Trigger"] = "Weekly";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Monthly:
                                        myTableRow["Trigger"] = "Monthly";
                                        break;
                                    default:
                                        myTableRow["Trigger"] = string.Empty;
                                        break;
                                }
                                myTableRow["Details"] = trigger.ToString();
                                myTableRow["Status"] = trigger.Enabled == true ? "Enabled" : "Disabled";
                                tableTriggers.Rows.Add(myTableRow);
                            }
                        }
                    }
                    dgData.DataSource = tableTriggers;
                }
                else if(subMenuClickedItem == "Error Log")
                {
                    lblTitle.Text = string.Format("Error Logs - {0}", jobName);
                    dgData.DataSource = jobController.GetErrorLogs(jobName).Tables[0];
                    dgData.Columns[0].Visible = false;
                }
                else if (subMenuClickedItem == "Execution Log")
                {
                    lblTitle.Text = string.Format("Execution Logs - {0}", jobName);
                    dgData.DataSource = jobController.GetExecutionLogs(jobName).Tables[0];
                    dgData.Columns[0].Visible = false;
                }
                else if (subMenuClickedItem == "Scheduler")
                {
                    lblTitle.Text = string.Format("Scheduled Jobs for {0}", jobName);
                    // The scheduled jobs are fetched by cbJobs.SelectedValue, which at this point
                    // is the committed row's id.
                    dgData.DataSource = jobController.GetScheduledJobs((int)cbJobs.SelectedValue).Tables[0];
                    dgData.Columns[0].Visible = false;
                    dgData.Columns[3].Visible = false;
                }

            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        private void frmRunsnap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing and saving JobName keeps the next launch from restoring this job from
            // settings. The sub-menu key is cleared in memory after that Save call.
            Settings.Default.JobName = string.Empty;
            Settings.Default.Save();
            Settings.Default.SelectedSubMenuItem = string.Empty;
        }

        /// <summary>
        /// When the form was opened from another form (the main window hidden by a connection
        /// change), that form is closed too, and so on until the top-level form exits the application.
        /// </summary>
        private void frmRunsnap_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_form != null)
            {
                _form.Close();
            }
            else
            {
                Application.Exit();
            }
        }
        #endregion

        #region Methods..............
        private void LoadData()
        {
            try
            {
                // Only an empty or whitespace connection string is replaced, using the configured
                // "RunSnapConnection" entry or an empty string if that entry is absent. This runs
                // before the first query, so the queries and the error log below use that value.
                if (string.IsNullOrWhiteSpace(_connectionString))
                {
                    _connectionString = ConfigurationManager.ConnectionStrings["RunSnapConnection"] != null ? ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString() : string.Empty;
                }

                // The text box shows whichever connection string was resolved above.
                txtConnectionString.Text = _connectionString;
                JobController jobController = new JobController(_connectionString);
                // The job list is bound only when the DataSet has a table. DisplayMember and
                // ValueMember name the column shown in the box and the column returned as
                // SelectedValue.
                DataSet ds = jobController.GetJobs();
                if (ds != null && ds.Tables.Count > 0)
                {
                    cbJobs.DataSource = ds.Tables[0];
                    cbJobs.DisplayMember = "Job Name";
                    cbJobs.ValueMember = "Job Id";
                }
                // A nonzero _jobId wins. Otherwise the id saved in Settings.Default.JobName is
                // used if it parses; TryParse writes the parsed number into _jobId, or 0 when
                // parsing fails.
                if (_jobId == 0)
                {
                    if (int.TryParse(Settings.Default.JobName, out _jobId))
                    {
                        cbJobs.SelectedValue = _jobId;
                    }
                }
                else
                {
                    cbJobs.SelectedValue = _jobId;
                }
                // The view is restored from the key saved by the side-menu handlers, so the same
                // view comes back for the selected job after every dialog. An unknown or empty key
                // falls to default and shows the Steps view.
                switch (Settings.Default.SelectedSubMenuItem)
                {
                    case "Steps":     
                        subMenuClickedItem = "Steps";
                        lblTitle.Text = string.Format("Job Steps - {0}", cbJobs.Text);
                        btnOpenForm.Text = "Add New";
                        btnRefresh.Visible = true;
                        btnDelete.Visible = false;
                        btnRefresh.Text = "Edit Existing";
                        // _jobId is 0 here when no id came from the constructor or from settings,
                        // so the combo box's current value is used instead.
                        dgData.DataSource = jobController.GetJobDefinition(_jobId == 0 ? (int)cbJobs.SelectedValue : _jobId, string.Empty);
                        dgData.Columns[0].Visible = false;
                        break;
                    case "Execution Log":
                        subMenuClickedItem = "Execution Log";
                        lblTitle.Text = string.Format("Execution Log - {0}", cbJobs.Text);
                        btnOpenForm.Text = "Refresh";
                        btnRefresh.Visible = false;
                        btnDelete.Visible = false;
                        DataSet dsExecutionLog = jobController.GetExecutionLogs(cbJobs.Text);
                        // The log branches bind only when a table came back; otherwise the grid
                        // keeps its previous contents.
                        if (dsExecutionLog != null && dsExecutionLog.Tables.Count > 0)
                        {
                            dgData.DataSource = dsExecutionLog.Tables[0];
                            dgData.Columns[0].Visible = false;
                        }
                        break;
                    case "Error Log":
                        subMenuClickedItem = "Error Log";
                        lblTitle.Text = string.Format("Error Log - {0}", cbJobs.Text);
                        btnOpenForm.Text = "Refresh";
                        btnRefresh.Visible = false;
                        btnDelete.Visible = false;
                        DataSet dsErrorLog = jobController.GetErrorLogs(cbJobs.Text);
                        if (dsErrorLog != null && dsErrorLog.Tables.Count > 0)
                        {
                            dgData.DataSource = dsErrorLog.Tables[0];
                            dgData.Columns[0].Visible = false;
                        }
                        break;
                    case "Triggers":
                        subMenuClickedItem = "Triggers";
                        lblTitle.Text = string.Format("Job Triggers - {0}", cbJobs.Text);
                        btnOpenForm.Text = "Configure";
                        btnRefresh.Visible = true;
                        btnDelete.Visible = false;
                        btnRefresh.Text = "Task Scheduler";
                        DataTable tableTriggers = new DataTable();
                        tableTriggers.Columns.Add("Trigger");
                        tableTriggers.Columns.Add("Details");
                        tableTriggers.Columns.Add("Status");
                        Microsoft.Win32.TaskScheduler.Task task = null;
                        using (Microsoft.Win32.TaskScheduler.TaskService ts = new Microsoft.Win32.TaskScheduler.TaskService())
                        {
                            // This is the same Task Scheduler lookup as in triggersMenuItem_Click,
                            // matched against cbJobs.Text.
                            foreach (var t in ts.GetFolder(ConfigurationManager.AppSettings["TaskSchedulerFolderName"]).AllTasks)
                            {
                                if (t.Name == cbJobs.Text)
                                {
                                    task = t;
                                }
                            }
                        }

                        if (task != null)
                        {
                            foreach (var trigger in task.Definition.Triggers)
                            {
                                DataRow myTableRow = tableTriggers.NewRow();
                                switch (trigger.TriggerType)
                                {
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Time:
                                        myTableRow["Trigger"] = "One Time";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Daily:
                                        myTableRow["Trigger"] = "Daily";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Weekly:
                                        myTableRow["Trigger"] = "Weekly";
                                        break;
                                    case Microsoft.Win32.TaskScheduler.TaskTriggerType.Monthly:
                                        myTableRow["Trigger"] = "Monthly";
                                        break;
                                    default:
                                        myTableRow["Trigger"] = string.Empty;
                                        break;
                                }
                                myTableRow["Details"] = trigger.ToString();
                                myTableRow["Status"] = trigger.Enabled == true ? "Enabled" : "Disabled";
                                tableTriggers.Rows.Add(myTableRow);
                            }
                        }
                        dgData.DataSource = tableTriggers;
                        break;
                    case "Scheduler":
                        subMenuClickedItem = "Scheduler";
                        lblTitle.Text = string.Format("Scheduled Jobs for {0}", cbJobs.Text);
                        dgData.DataSource = jobController.GetScheduledJobs((int)cbJobs.SelectedValue).Tables[0];
                        dgData.Columns[0].Visible = false;
                        dgData.Columns[3].Visible = false;
                        btnRefresh.Visible = true;
                        btnDelete.Visible = true;
                        btnRefresh.Text = "Edit Existing";
                        break;
                    default:  
                        subMenuClickedItem = "Steps";
                        // The default branch takes the title from item 1 of the selected row
                        // instead of cbJobs.Text. With no selection, reading Row throws and the
                        // catch below reports it.
                        lblTitle.Text = string.Format("Job Steps - {0}", ((System.Data.DataRowView)cbJobs.SelectedItem).Row.ItemArray[1]);
                        btnOpenForm.Text = "Add New";
                        btnRefresh.Visible = true;
                        btnDelete.Visible = false;
                        btnRefresh.Text = "Edit Existing";
                        dgData.DataSource = jobController.GetJobDefinition(_jobId == 0 ? (int)cbJobs.SelectedValue : _jobId, string.Empty);
                        dgData.Columns[0].Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in LoadData, including the call from the constructor, is
                // logged and shown, and the constructor still returns normally.
                ErrorLogController errorLog = new ErrorLogController(_connectionString);
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion
    }
}
