/*
 * Gives a Windows Forms program read and write access to a job-scheduling database: jobs, their
 * numbered steps, per-host executable and directory substitutions, schedules, and the execution
 * and error logs. JobController keeps one connection string, chosen in its constructor, and each
 * public data method creates a new SQLDatabaseWrapper, runs either an inline SQL statement or a
 * named stored procedure or function, and maps the result into a DataSet, a DataTable or one of
 * the model classes at the end of the file. Each of those methods catches its own exceptions,
 * records them through ErrorLogController, shows a message box and returns the value it started
 * with. Callers therefore get an empty or partly filled result instead of an exception. The
 * constructor creates the error log table when it is missing, so the table is there before any
 * method tries to record a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using DatabaseWrapper;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// Stateless apart from the connection string, so one instance can serve a whole form; no
    /// connection is held between calls because each method builds its own wrapper.
    /// </summary>
    public class JobController
    {
        /// <summary>
        /// Set once in the constructor and passed both to every SQLDatabaseWrapper and to every
        /// ErrorLogController, so data access and error logging always hit the same database.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// A null, empty or whitespace-only argument falls back to the "RunSnapConnection" entry of
        /// the application configuration. This constructor has no catch block, so a missing
        /// configuration entry or a failure while checking or creating the error log table reaches
        /// the caller as an exception.
        /// </summary>
        public JobController(string connectionString)
        {
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                // ConnectionStrings returns null for an unknown name, and calling ToString on that
                // null throws here, before any logging is possible.
                _connectionString = ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString();
            }
            else
            {
                _connectionString = connectionString;
            }

            // Must come after _connectionString is assigned, because the log controller is built
            // from it.
            var errorLogController = new ErrorLogController(_connectionString);

            // Creating the table only when the check says it is absent keeps repeated construction
            // from trying to create it twice.
            if (!errorLogController.CheckIfApplicationLogTableExists())
            {
                errorLogController.CreateErrorLogTable();
            }
        }

        /// <summary>
        /// Returns every job with display-friendly column aliases, sorted by name, ready to bind to
        /// a grid. If the query throws, the caller receives the empty DataSet created on the next
        /// line.
        /// </summary>
        public DataSet GetJobs()
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery(@"SELECT [job_id] AS 'Job Id'
,[job_name] AS 'Job Name'
,[enabled] AS 'Is Enabled'
,[description] AS 'Description'
,[date_created] AS 'Created Date'
,[created_by] AS 'Created By'
FROM [dbo].[job] ORDER BY [job_name]");
            }
            catch (Exception ex)
            {
                // The catch path builds its own ErrorLogController each time and pairs the log
                // entry with a modal message box; the same three steps repeat in every method
                // below.
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Loads one job into a JobModel. When no row matches, the model keeps its defaults: JobID
        /// 0, null strings, IsEnabled false and CreatedDate equal to DateTime.MinValue. Callers can
        /// test for JobID 0 to spot a miss.
        /// </summary>
        public JobModel GetJob(int jobId)
        {
            var jobModel = new JobModel();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                // jobId is an int, so inlining it can only ever produce a number in the WHERE
                // clause.
                var dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[job] WHERE [job_id] = {jobId}");

                if(dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    var dataRow = dataSet.Tables[0].Rows[0];

                    // The id comes from the argument rather than the row, since the WHERE clause
                    // already guarantees they match.
                    jobModel.JobID = jobId;
                    jobModel.JobName = dataRow["job_name"] as string;
                    // The flag is stored as text; only an exact "Y" means enabled. A NULL column
                    // comes back as DBNull, which the as-cast turns into null, so it reads as
                    // disabled.
                    jobModel.IsEnabled = (dataRow["enabled"] as string) == "Y";
                    jobModel.JobDescription = dataRow["description"] as string;
                    // Parsing the text form of the column means a NULL date becomes an empty
                    // string and DateTime.Parse throws. The catch then returns a model whose id,
                    // name, flag and description are already filled but whose CreatedBy is still
                    // null.
                    jobModel.CreatedDate = DateTime.Parse(dataRow["date_created"].ToString());
                    jobModel.CreatedBy = dataRow["created_by"] as string;
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return jobModel;
        }

        /// <summary>
        /// Sends every editable job field to the Save Job stored procedure; CreatedDate is not
        /// passed, so any date handling is left to the procedure. Nothing is returned, so a failure
        /// shows only through the message box.
        /// </summary>
        public void SaveJob(JobModel model)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@job_id", model.JobID);
                parameterList.Add("@job_name", model.JobName);
                // Mirrors the read in GetJob: true is written as "Y" and false as "N", so a saved
                // job reads back with the same flag.
                parameterList.Add("@enabled", model.IsEnabled ? "Y" : "N");
                parameterList.Add("@description", model.JobDescription);
                parameterList.Add("@created_by", model.CreatedBy);

                db.ExecuteStoredProcedure("[dbo].[Save Job]", parameterList);
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes a job by id through the Delete Job stored procedure; what happens to its steps
        /// and schedules depends on that procedure.
        /// </summary>
        public void DeleteJob(int jobId)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@job_id", jobId);

                db.ExecuteStoredProcedure("[dbo].[Delete Job]", parameterList);

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the step list of a named job for one host from the table-valued function "get job
        /// definition". The result always has these seven columns, even when the function fails or
        /// returns nothing, so a bound grid keeps its layout.
        /// </summary>
        public DataTable GetJobDefinition(string jobName, string hostName)
        {
            var dataTable = new DataTable();

            // Columns added by name only are of type string, so each value copied in below is
            // stored in its text form.
            dataTable.Columns.Add("Job Id");
            dataTable.Columns.Add("Job Name");
            dataTable.Columns.Add("Step Sequence");
            dataTable.Columns.Add("Step Name");
            dataTable.Columns.Add("Executable");
            dataTable.Columns.Add("Parameters");
            dataTable.Columns.Add("Run in Directory");

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                // The host name goes to the function so that it can resolve per-host values; the
                // substitution itself is not done in this class.
                parameterList.Add("@job_name", jobName);
                parameterList.Add("@host_name", hostName);

                var dataSet = db.ExecuteFunction("[dbo].[get job definition]", parameterList);

                if(dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Copies row by row so that the raw column names become the display names;
                    // step_id is shown as "Step Sequence".
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        var dataRow = dataTable.NewRow();

                        dataRow["Job Id"] = row["job_id"];
                        dataRow["Job Name"] = row["job_name"];
                        dataRow["Step Sequence"] = row["step_id"];
                        dataRow["Step Name"] = row["step_name"];
                        dataRow["Executable"] = row["executable"];
                        dataRow["Parameters"] = row["parameters"];
                        dataRow["Run in Directory"] = row["run_in_directory"];

                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataTable;
        }

        /// <summary>
        /// Same output as the name-based overload, but it first looks up the job's name from its
        /// id. The column mapping is duplicated rather than shared, so a change to one overload
        /// must be repeated in the other.
        /// </summary>
        public DataTable GetJobDefinition(int jobId, string hostName)
        {
            var dataTable = new DataTable();

            dataTable.Columns.Add("Job Id");
            dataTable.Columns.Add("Job Name");
            dataTable.Columns.Add("Step Sequence");
            dataTable.Columns.Add("Step Name");
            dataTable.Columns.Add("Executable");
            dataTable.Columns.Add("Parameters");
            dataTable.Columns.Add("Run in Directory");

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                // When no job has this id, Rows[0] throws IndexOutOfRangeException; the catch logs
                // it and the caller gets the empty seven-column table.
                var jobName = db.ExecuteQuery($"SELECT [job_name] FROM [dbo].[job] WHERE [job_id] = {jobId}").Tables[0].Rows[0][0] as string;

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@job_name", jobName);
                parameterList.Add("@host_name", hostName);

                var dataSet = db.ExecuteFunction("[dbo].[get job definition]", parameterList);

                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        var dataRow = dataTable.NewRow();

                        dataRow["Job Id"] = row["job_id"];
                        dataRow["Job Name"] = row["job_name"];
                        dataRow["Step Sequence"] = row["step_id"];
                        dataRow["Step Name"] = row["step_name"];
                        dataRow["Executable"] = row["executable"];
                        dataRow["Parameters"] = row["parameters"];
                        dataRow["Run in Directory"] = row["run_in_directory"];

                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataTable;
        }

        /// <summary>
        /// Lists the steps of all jobs joined to their job names. Sorting is by job_id only, so
        /// within one job the steps come back in whatever order the server picks.
        /// </summary>
        public DataSet GetJobSteps()
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery(@"SELECT js.[job_id] AS 'Job Id'
,j.[job_name] AS 'Job Name'
,js.[step_id] AS 'Step Id'
,js.[step_name] AS 'Step Name'
,js.[executable] AS 'Executable'
,js.[parameters] AS 'Parameters'
,js.[run_in_directory] AS 'Run in Directory'
,js.[escape_backslashes_in_command] AS 'Escape Backslashes'
FROM [dbo].[job_step] js JOIN [dbo].[job] j ON j.job_id = js.job_id ORDER BY js.[job_id]");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Returns one job's steps in step_id order, adding a display_member column for list
        /// controls. For step 3 named "Copy files" that column holds "3 , Copy files"; CONCAT
        /// treats a NULL name as an empty string, giving "3 , ".
        /// </summary>
        public DataSet GetJobStepsForSelectedJob(int jobId)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery($"SELECT [job_id], [step_id], [step_name], CONCAT([step_id], ' , ', [step_name]) AS 'display_member' FROM [dbo].[job_step] WHERE [job_id] = {jobId} ORDER BY [step_id]");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Looks steps up by job name through a join. The raw column names are kept here, unlike
        /// the aliased headers in GetJobSteps.
        /// </summary>
        public DataSet GetJobStepsByJobName(string jobName)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                // The name is embedded inside a quoted literal, which is why it goes through
                // EscapeSqlString. A null name becomes an empty literal, so the query matches only
                // a job whose name is the empty string.
                dataSet = db.ExecuteQuery($@"select s.step_name, s.executable, s.parameters, s.run_in_directory from [dbo].[job_step] s join [dbo].[job] j ON j.job_id = s.job_id where j.job_name = '{EscapeSqlString(jobName)}'");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Loads one step, keyed by job and step number, into a JobStepModel. When nothing matches,
        /// JobID and StepID stay 0 and the strings stay null.
        /// </summary>
        public JobStepModel GetJobStep(int jobId, int stepId)
        {
            var jobStepModel = new JobStepModel();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[job_step] WHERE [job_id] = {jobId} AND [step_id] = {stepId}");

                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    var dataRow = dataSet.Tables[0].Rows[0];

                    jobStepModel.JobID = jobId;
                    jobStepModel.StepID = stepId;
                    jobStepModel.StepName = dataRow["step_name"] as string;
                    jobStepModel.Executable = dataRow["executable"] as string;
                    jobStepModel.Parameters = dataRow["parameters"] as string;
                    jobStepModel.RunInDirectory = dataRow["run_in_directory"] as string;
                    // Same "Y"/"N" text convention as the job's enabled flag; any other value,
                    // including NULL, reads as false.
                    jobStepModel.EscapeBackslashes = (dataRow["escape_backslashes_in_command"] as string) == "Y";
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return jobStepModel;
        }

        /// <summary>
        /// Passes all seven step fields to the Save Job Step procedure, writing the backslash flag
        /// back as "Y" or "N" so that it round-trips with GetJobStep.
        /// </summary>
        public void SaveJobStep(JobStepModel model)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@job_id", model.JobID);
                parameterList.Add("@step_id", model.StepID);
                parameterList.Add("@step_name", model.StepName);
                parameterList.Add("@executable", model.Executable);
                parameterList.Add("@parameters", model.Parameters);
                parameterList.Add("@run_in_directory", model.RunInDirectory);
                parameterList.Add("@escape_backslashes_in_command", model.EscapeBackslashes ? "Y" : "N");

                db.ExecuteStoredProcedure("[dbo].[Save Job Step]", parameterList);
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes a single step identified by both its job id and its step id.
        /// </summary>
        public void DeleteJobStep(int jobId, int stepId)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@job_id", jobId);
                parameterList.Add("@step_id", stepId);

                db.ExecuteStoredProcedure("[dbo].[Delete Job Step]", parameterList);

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the newest 1000 execution log rows, filtered to one job when a non-blank name is
        /// given and otherwise taken across all jobs. Unlike the other queries, this one names the
        /// database explicitly, so it reads [runsnap] whatever database the connection string
        /// defaults to.
        /// </summary>
        public DataSet GetExecutionLogs(string jobName)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                if (!string.IsNullOrWhiteSpace(jobName))
                {
                    // The duration column joins whole minutes and leftover seconds with a dot. A
                    // run from 10:00:00 to 10:02:05 gives 2 minutes and 125 % 60 = 5 seconds,
                    // shown as "2.5", which means two minutes five seconds. DATEDIFF counts
                    // boundaries crossed, so 10:00:59 to 10:01:00 shows as "1.1".
                    dataSet = db.ExecuteQuery($@"SELECT TOP 1000 [execution_log_id] AS 'Log Id' 
                                                        ,[host_name] AS 'Host Name' 
                                                        ,[job_name] AS 'Job Name' 
                                                        ,[step_name] AS 'Step Name' 
                                                        ,CONCAT(DATEDIFF(MINUTE, [start_time], [end_time]), '.',  DATEDIFF(SECOND, [start_time], [end_time]) % 60) as 'Duration in Minutes.Seconds'
                                                        ,[start_time] AS 'Start Time' 
                                                        ,[end_time] AS 'End Time' 
                                                        FROM [runsnap].[dbo].[execution_log] WHERE [job_name] = '{EscapeSqlString(jobName)}' ORDER BY [start_time] DESC");
                }
                else
                {
                    // The same statement without the WHERE clause; the select list must be kept in
                    // step with the filtered branch above so both produce the same columns.
                    dataSet = db.ExecuteQuery($@"SELECT TOP 1000 [execution_log_id] AS 'Log Id' 
                                                        ,[host_name] AS 'Host Name' 
                                                        ,[job_name] AS 'Job Name' 
                                                        ,[step_name] AS 'Step Name' 
                                                        ,CONCAT(DATEDIFF(MINUTE, [start_time], [end_time]), '.',  DATEDIFF(SECOND, [start_time], [end_time]) % 60) as 'Duration in Minutes.Seconds'
                                                        ,[start_time] AS 'Start Time' 
                                                        ,[end_time] AS 'End Time' 
                                                        FROM [runsnap].[dbo].[execution_log] ORDER BY [start_time] DESC");
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Returns the newest 1000 error log rows, optionally filtered by job name. A blank or
        /// whitespace-only name counts as no filter rather than a search for an empty name.
        /// </summary>
        public DataSet GetErrorLogs(string jobName)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                if (!string.IsNullOrWhiteSpace(jobName))
                {
                    // These are the rows ErrorLogController writes; the query only reads them, so
                    // the columns listed here must exist in the table that the constructor
                    // ensures.
                    dataSet = db.ExecuteQuery($@"SELECT TOP (1000) [error_log_id] AS 'Log Id'
                                                        ,[host_name] AS 'Host Name'
                                                        ,[job_name] AS 'Job Name'
                                                        ,[step_name] AS 'Step Name'
                                                        ,[command] AS 'Command'
                                                        ,[run_in_directory] AS 'Run in Directory'
                                                        ,[error_number] AS 'Error Number'
                                                        ,[error_description] AS 'Error Description'
                                                        ,[log_time] AS 'Log Time' FROM [dbo].[error_log] WHERE [job_name] = '{EscapeSqlString(jobName)}' ORDER BY [log_time] DESC");
                }
                else
                {
                    dataSet = db.ExecuteQuery($@"SELECT TOP (1000) [error_log_id] AS 'Log Id'
                                                        ,[host_name] AS 'Host Name'
                                                        ,[job_name] AS 'Job Name'
                                                        ,[step_name] AS 'Step Name'
                                                        ,[command] AS 'Command'
                                                        ,[run_in_directory] AS 'Run in Directory'
                                                        ,[error_number] AS 'Error Number'
                                                        ,[error_description] AS 'Error Description'
                                                        ,[log_time] AS 'Log Time' FROM [dbo].[error_log] ORDER BY [log_time] DESC");
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Lists every host-specific executable mapping with its substitute value; there is no
        /// ORDER BY, so the row order is up to the server.
        /// </summary>
        public DataSet GetExecutables()
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery($@"SELECT [host_name] AS 'Host Name'
, [executable] AS 'Executable'
, [substitute_value] AS 'Substitute Value'
FROM [dbo].[host_executable]");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Fetches the mapping for one host and executable pair with all of its raw columns. A
        /// caller can test Tables[0].Rows.Count to see whether the pair already exists.
        /// </summary>
        public DataSet GetExecutable(string hostName, string executable)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                // Both values sit inside quoted literals, so each is escaped separately before it
                // is inserted.
                dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[host_executable] WHERE [host_name] = '{EscapeSqlString(hostName)}' AND [executable] = '{EscapeSqlString(executable)}'");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Deletes by the same two-part key that GetExecutable reads. The statement goes through
        /// ExecuteQuery, and its result is discarded.
        /// </summary>
        public void DeleteExecutable(string hostName, string executable)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                db.ExecuteQuery($"DELETE FROM [dbo].[host_executable] WHERE [host_name] = '{EscapeSqlString(hostName)}' AND [executable] = '{EscapeSqlString(executable)}'");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves one executable mapping through a stored procedure. It reads HostName,
        /// ExecutableName and SubstituteValue; RunInDirectoryName in the shared model is ignored
        /// here.
        /// </summary>
        public void SaveExecutable(ExecutableModel model)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@host_name", model.HostName);
                parameterList.Add("@executable", model.ExecutableName);
                parameterList.Add("@substitute_value", model.SubstituteValue);

                db.ExecuteStoredProcedure("[dbo].[Save Executable]", parameterList);
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists every host-specific working-directory mapping. It has the same shape as
        /// GetExecutables, with run_in_directory in place of executable.
        /// </summary>
        public DataSet GetRunInDirectories()
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery($@"SELECT [host_name] AS 'Host Name'
, [run_in_directory] AS 'Run in Directory'
, [substitute_value] AS 'Substitute Value'
FROM [dbo].[host_directory]");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Fetches one directory mapping keyed by host and directory name, returning its raw
        /// columns.
        /// </summary>
        public DataSet GetRunInDirectory(string hostName, string directory)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[host_directory] WHERE [host_name] = '{EscapeSqlString(hostName)}' AND [run_in_directory] = '{EscapeSqlString(directory)}'");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Deletes a directory mapping by host and directory name using an inline statement with
        /// both values escaped.
        /// </summary>
        public void DeleteRunInDirectory(string hostName, string directory)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                db.ExecuteQuery($"DELETE FROM [dbo].[host_directory] WHERE [host_name] = '{EscapeSqlString(hostName)}' AND [run_in_directory] = '{EscapeSqlString(directory)}'");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Takes the same ExecutableModel as SaveExecutable but reads RunInDirectoryName instead of
        /// ExecutableName, so callers must fill the field that matches the method they call.
        /// </summary>
        public void SaveRunInDirectory(ExecutableModel model)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                parameterList.Add("@host_name", model.HostName);
                parameterList.Add("@run_in_directory", model.RunInDirectoryName);
                parameterList.Add("@substitute_value", model.SubstituteValue);

                db.ExecuteStoredProcedure("[dbo].[Save Run In Directory]", parameterList);
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Returns all raw schedule rows for one job; an id with no schedules gives a DataSet whose
        /// first table has no rows.
        /// </summary>
        public DataSet GetScheduledJobs(int jobId)
        {
            var dataSet = new DataSet();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[schedule] WHERE [job_id] = {jobId}");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Loads one schedule into a SchedulerModel. Dates and times are parsed from the text form
        /// of their columns, so a NULL in any of the four throws a FormatException. The catch then
        /// returns the model with only the fields set before that point.
        /// </summary>
        public SchedulerModel GetScheduledJob(int jobId, int scheduleId)
        {
            var jobScheduleModel = new SchedulerModel();

            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var dataSet = db.ExecuteQuery($"SELECT * FROM [dbo].[schedule] WHERE [job_id] = {jobId} and [schedule_id] = {scheduleId}");

                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    var dataRow = dataSet.Tables[0].Rows[0];

                    jobScheduleModel.ScheduleId = scheduleId;
                    jobScheduleModel.StartDate = DateTime.Parse(dataRow["start_date"].ToString());
                    jobScheduleModel.EndDate = DateTime.Parse(dataRow["end_date"].ToString());
                    jobScheduleModel.JobID = jobId;
                    // TimeSpan.Parse expects the column's text to look like a time of day, for
                    // example "08:30:00", which parses to 8 hours 30 minutes.
                    jobScheduleModel.EventStart = TimeSpan.Parse(dataRow["Event_Start"].ToString());
                    jobScheduleModel.EventEnd = TimeSpan.Parse(dataRow["Event_End"].ToString());
                    // The as-cast turns NULL into null here, whereas the fields below turn NULL
                    // into an empty string.
                    jobScheduleModel.RecurringStep = dataRow["Recurring_step"] as string;
                    // DataRow's indexer yields DBNull.Value rather than null for a NULL column,
                    // and DBNull's ToString returns an empty string. These fields therefore end up
                    // as "" for NULL and as text otherwise, for example "3" for a numeric 3.
                    jobScheduleModel.DayOfWeek = dataRow["Day_of_Week"] != null ? dataRow["Day_of_Week"].ToString() : string.Empty;
                    jobScheduleModel.DaysToWait = dataRow["Days_to_Wait"] != null ? dataRow["Days_to_Wait"].ToString() : string.Empty;
                    jobScheduleModel.Month = dataRow["Month"] != null ? dataRow["Month"].ToString() : string.Empty;
                    jobScheduleModel.WeeksToWait = dataRow["Weeks_to_Wait"] != null ? dataRow["Weeks_to_Wait"].ToString() : string.Empty;
                    jobScheduleModel.DayOfMonth = dataRow["Day_of_Month"] != null ? dataRow["Day_of_Month"].ToString() : string.Empty;
                    jobScheduleModel.Minutes = dataRow["Minutes"] != null ? dataRow["Minutes"].ToString() : string.Empty;
                    jobScheduleModel.RepeatEveryHour = dataRow["Repeat_Every_Hour"] != null ? dataRow["Repeat_Every_Hour"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return jobScheduleModel;
        }

        /// <summary>
        /// Passes all fourteen schedule fields to the Save Scheduled Job procedure. The recurrence
        /// fields travel as the strings the model holds, and EventStart and EventEnd as TimeSpan
        /// values, so the procedure must accept those forms.
        /// </summary>
        public void SaveScheduledJob(SchedulerModel model)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                var parameterList = new Dictionary<string, object>();

                // Parameter names mix casing (@Day_of_Week next to @month); they must match the
                // procedure's declared names as the server compares them, so leave them exactly as
                // written.
                parameterList.Add("@schedule_id", model.ScheduleId);
                parameterList.Add("@start_date", model.StartDate);
                parameterList.Add("@end_date", model.EndDate);
                parameterList.Add("@job_id", model.JobID);
                parameterList.Add("@Event_Start", model.EventStart);
                parameterList.Add("@Recurring_step", model.RecurringStep);
                parameterList.Add("@Day_of_Week", model.DayOfWeek);
                parameterList.Add("@Days_to_Wait", model.DaysToWait);
                parameterList.Add("@month", model.Month);
                parameterList.Add("@weeks_to_wait", model.WeeksToWait);
                parameterList.Add("@Repeat_Every_Hour", model.RepeatEveryHour);
                parameterList.Add("@Event_End", model.EventEnd);
                parameterList.Add("@Day_of_Month", model.DayOfMonth);
                parameterList.Add("@minutes", model.Minutes);

                db.ExecuteStoredProcedure("[dbo].[Save Scheduled Job]", parameterList);
            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes one schedule by job id and schedule id. Both values are ints, so they are
        /// inlined into the statement directly.
        /// </summary>
        public void DeleteScheduledJob(int jobId, int scheduleId)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);

                db.ExecuteQuery($"DELETE FROM [dbo].[schedule] WHERE [job_id] = {jobId} and [schedule_id] = {scheduleId}");

            }
            catch (Exception ex)
            {
                var errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(ex);

                MessageBox.Show($"{ex.Message} Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal; "O'Brien" becomes
        /// "O''Brien", which SQL Server reads back as O'Brien. A null input returns null, and C#
        /// string interpolation renders that as nothing, leaving ''.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value?.Replace("'", "''");
        }

    }

    /// <summary>
    /// Shared by both the executable and the directory screens; each save method reads the host,
    /// the substitute value and only one of the two name properties.
    /// </summary>
    public class ExecutableModel
    {
        public string HostName { get; set; }
        public string SubstituteValue { get; set; }
        public string ExecutableName { get; set; }
        public string RunInDirectoryName { get; set; }
    }

    /// <summary>
    /// IsEnabled is kept as a bool here but stored as "Y" or "N"; CreatedDate is filled on read and
    /// not sent on save.
    /// </summary>
    public class JobModel
    {
        public int JobID { get; set; }
        public string JobName { get; set; }
        public bool IsEnabled { get; set; }
        public string JobDescription { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// StepID together with JobID identifies a step; EscapeBackslashes maps to the "Y"/"N"
    /// escape_backslashes_in_command column.
    /// </summary>
    public class JobStepModel
    {
        public int JobID { get; set; }
        public int StepID { get; set; }
        public string StepName { get; set; }
        public string Executable { get; set; }
        public string Parameters { get; set; }
        public string RunInDirectory { get; set; }
        public bool EscapeBackslashes { get; set; }
    }

    /// <summary>
    /// The start and end dates and the event times are typed values, while every recurrence setting
    /// is kept as a string. Those strings are passed back to the database exactly as they were
    /// read.
    /// </summary>
    public class SchedulerModel
    {
        public int JobID { get; set; }
        public int ScheduleId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan EventStart { get; set; }
        public TimeSpan EventEnd { get; set; }
        public string RecurringStep { get; set; }
        public string DayOfWeek { get; set; }
        public string DaysToWait { get; set; }
        public string Month { get; set; }
        public string WeeksToWait { get; set; }
        public string RepeatEveryHour { get; set; }
        public string DayOfMonth { get; set; }
        public string Minutes { get; set; }
    }
}
