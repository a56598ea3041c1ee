/*
 * Tests JobController and related controllers against the test MySQL database. They cover jobs,
 * steps and host mappings being written and read back, and job definitions taking a host's
 * substitutes. They also cover the main window showing a job's steps, the error log table being
 * created and purged, and a licence check with no key. The job tests make a job under a fresh name
 * and delete it at the end. The static helpers at the bottom are also used by the other test
 * classes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace RunSnap.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void JobStepAndMappingsAreWrittenAndReadBack()
        {
            var controller = new JobController(Ui.Db);
            string name = NewName();
            int jobId = NewJob(controller, name);
            var job = controller.GetJob(jobId);
            Assert.Equal(name, job.JobName);
            Assert.True(job.IsEnabled);
            // The save stamps the creation date itself; only the date part is compared, so the
            // time of day the row was written does not matter.
            Assert.Equal(DateTime.Today, job.CreatedDate.Date);

            controller.SaveJobStep(new JobStepModel { JobID = jobId, StepID = 1, StepName = "copy", Executable = "cp", Parameters = "a b", RunInDirectory = "/tmp", EscapeBackslashes = true });
            var step = controller.GetJobStep(jobId, 1);
            Assert.Equal(new[] { "copy", "cp", "a b", "/tmp" }, new[] { step.StepName, step.Executable, step.Parameters, step.RunInDirectory });
            Assert.True(step.EscapeBackslashes);

            controller.SaveExecutable(new ExecutableModel { HostName = name, ExecutableName = "cp", SubstituteValue = "/bin/cp" });
            controller.SaveRunInDirectory(new ExecutableModel { HostName = name, RunInDirectoryName = "/tmp", SubstituteValue = "/var/tmp" });
            // The mapping getters return a DataSet whose first table holds the stored substitute
            // in its substitute_value column.
            Assert.Equal("/bin/cp", controller.GetExecutable(name, "cp").Tables[0].Rows[0]["substitute_value"]);
            Assert.Equal("/var/tmp", controller.GetRunInDirectory(name, "/tmp").Tables[0].Rows[0]["substitute_value"]);

            controller.DeleteExecutable(name, "cp");
            controller.DeleteRunInDirectory(name, "/tmp");
            controller.DeleteJob(jobId);
            // A job that no longer exists comes back as a model with JobID 0 rather than null, and
            // deleting the job also removed its step.
            Assert.Equal(0, controller.GetJob(jobId).JobID);
            Assert.Equal(0, controller.GetJobStepsForSelectedJob(jobId).Tables[0].Rows.Count);
        }

        [Fact]
        public void JobDefinitionResolvesTheHostsSubstitutes()
        {
            var controller = new JobController(Ui.Db);
            string name = NewName();
            int jobId = NewJob(controller, name);
            // Steps are saved as 2 then 1, so finding "first" in row 0 below shows the definition
            // is ordered by step sequence, not by insert order.
            controller.SaveJobStep(new JobStepModel { JobID = jobId, StepID = 2, StepName = "second", Executable = "tool", RunInDirectory = "work" });
            controller.SaveJobStep(new JobStepModel { JobID = jobId, StepID = 1, StepName = "first", Executable = "tool", RunInDirectory = "work" });
            controller.SaveExecutable(new ExecutableModel { HostName = name, ExecutableName = "tool", SubstituteValue = "/usr/bin/tool" });
            controller.SaveRunInDirectory(new ExecutableModel { HostName = name, RunInDirectoryName = "work", SubstituteValue = "/srv/work" });

            // The mappings were stored with the job's name as host name, so passing the name twice
            // asks for the definition on that host; the call by id for another host gets no
            // substitutes and keeps the raw names.
            var onHost = controller.GetJobDefinition(name, name);
            var elsewhere = controller.GetJobDefinition(jobId, "other-host");

            // Step Sequence comes back as the string "1", not as a number.
            Assert.Equal(new object[] { "1", "first", "/usr/bin/tool", "/srv/work" }, new[] { onHost.Rows[0]["Step Sequence"], onHost.Rows[0]["Step Name"], onHost.Rows[0]["Executable"], onHost.Rows[0]["Run in Directory"] });
            Assert.Equal("second", onHost.Rows[1]["Step Name"]);
            Assert.Equal(new object[] { "tool", "work" }, new[] { elsewhere.Rows[0]["Executable"], elsewhere.Rows[0]["Run in Directory"] });

            controller.DeleteExecutable(name, "tool");
            controller.DeleteRunInDirectory(name, "work");
            controller.DeleteJob(jobId);
        }

        [Fact]
        public void MainWindowListsTheJobsAndShowsTheChosenJobsSteps()
        {
            var controller = new JobController(Ui.Db);
            string name = NewName();
            int jobId = NewJob(controller, name);
            controller.SaveJobStep(new JobStepModel { JobID = jobId, StepID = 1, StepName = "greet", Executable = "/bin/echo" });
            var main = new frmRunsnap(Ui.Db, jobId);
            main.Show();
            // Picks the Steps view, which the grid assertion below reads.
            Ui.Menu(main, "stepsMenuItem");
            Assert.Equal(name, Ui.Get<ComboBox>(main, "cbJobs").Text);
            Assert.Equal(new[] { "greet" }, Ui.Column(Ui.Get<DataGridView>(main, "dgData"), "Step Name"));
            Assert.Equal(Ui.Db, Ui.Get<TextBox>(main, "txtConnectionString").Text);
            main.Dispose();
            controller.DeleteJob(jobId);

            // With no job, the Steps view (picked above) reports its failed query once, and the
            // window still takes the configured connection.
            Sql("DELETE FROM job");
            Ui.WithDialogs(() => main = new frmRunsnap(), Ui.Answer("OK"));
            Assert.Equal(Ui.Db, Ui.Get<TextBox>(main, "txtConnectionString").Text);
            main.Dispose();
        }

        [Fact]
        public void ErrorLogTableIsCreatedWhenMissingAndOldRowsArePurgedOnLogging()
        {
            // Dropping the table first makes the check start from false, so the true after
            // constructing a JobController shows that the constructor creates the table.
            Sql("DROP TABLE IF EXISTS application_error_log");
            var errorLog = new ErrorLogController(Ui.Db);
            Assert.False(errorLog.CheckIfApplicationLogTableExists());
            new JobController(Ui.Db);
            Assert.True(errorLog.CheckIfApplicationLogTableExists());

            // One row is 61 days old and one 59. After InsertErrorLog only the 59-day row survives
            // next to the new message, so logging purges rows past some age between the two.
            Sql("INSERT INTO application_error_log (log_message, log_date) VALUES ('old', @d), ('recent', @r)",
                "@d", DateTime.Today.AddDays(-61), "@r", DateTime.Today.AddDays(-59));
            try
            {
                throw new InvalidOperationException("it's broken");
            }
            catch (Exception ex)
            {
                errorLog.InsertErrorLog(ex);
            }

            var rows = Sql("SELECT log_message FROM application_error_log ORDER BY log_id");
            // The apostrophe is gone from the stored message: "it's broken" is stored as "its
            // broken".
            Assert.Equal(new object[] { "recent", "its broken" }, new[] { rows.Rows[0][0], rows.Rows[1][0] });
            Assert.Equal(2, rows.Rows.Count);
        }

        [Fact]
        public void LicenceIsRefusedWhenNoKeyIsSet()
        {
            string answer = new CheckLicenceController(Ui.Db).CheckLicence();
            Assert.DoesNotContain("Valid license", answer);
            Assert.Contains("expired", answer);
        }

        internal static string NewName()
        {
            // The prefix plus the first 10 hex digits of a GUID gives 12 characters, such as "t-"
            // followed by 10 digits. This keeps each test's job name apart from the others, since
            // JobId finds jobs by name.
            return "t-" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        internal static int NewJob(JobController controller, string name)
        {
            controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, JobDescription = "d", CreatedBy = "me" });
            return JobId(controller, name);
        }

        internal static int JobId(JobController controller, string name)
        {
            // Scans every job's row for the name, so names must be unique; gives 0 when no row
            // matches.
            foreach (DataRow row in controller.GetJobs().Tables[0].Rows)
            {
                if ((string)row["Job Name"] == name)
                {
                    return (int)row["Job Id"];
                }
            }
            return 0;
        }

        /// <summary>Runs SQL of the test's own on the test database, values as name, value pairs.</summary>
        internal static DataTable Sql(string sql, params object[] parameters)
        {
            using (var connection = new MySqlConnection(Ui.Db))
            using (var command = new MySqlCommand(sql, connection))
            {
                // Parameters come as pairs, a name followed by its value, and an odd count throws
                // on the missing value. Fill also runs statements that return no rows, giving an
                // empty table.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                var table = new DataTable();
                new MySqlDataAdapter(command).Fill(table);
                return table;
            }
        }
    }
}
