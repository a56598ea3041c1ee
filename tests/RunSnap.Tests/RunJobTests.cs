/*
 * Runs jobs through the run window and reads each step's exit code and output from its grid.
 * NewJob saves a job whose steps are numbered and named step1, step2 and so on, in argument order.
 * Run opens the window for the job name, clicks Run and hands any dialogs to the given handlers.
 * The tests cover a host substitute and a working directory, a failing step that stops the run,
 * and the job definition window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RunSnap.Tests
{
    public class RunJobTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own controller.
        /// </summary>
        private readonly JobController _controller = new JobController(Ui.Db);

        private string NewJob(params JobStepModel[] steps)
        {
            string name = "run-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, JobDescription = "d", CreatedBy = "me" });
            int jobId = ControllerTests.JobId(_controller, name);
            for (int i = 0; i < steps.Length; i++)
            {
                steps[i].JobID = jobId;
                steps[i].StepID = i + 1;
                steps[i].StepName = "step" + (i + 1);
                _controller.SaveJobStep(steps[i]);
            }
            return name;
        }

        private static DataGridView Run(string jobName, params Action<Form>[] dialogs)
        {
            var form = new frmRunJobCommand(Ui.Db, jobName, string.Empty);
            form.Show();
            Ui.WithDialogs(() => Ui.Click(form, "btnRun"), dialogs);
            return Ui.Get<DataGridView>(form, "dgSteps");
        }

        [Fact]
        public void StepsRunInOrderWithThisHostsExecutable()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string alias = "echo-" + Guid.NewGuid().ToString("N");
            // Maps the alias to /bin/echo for this machine's name, so step 1 only runs if its
            // executable is substituted for the current host.
            _controller.SaveExecutable(new ExecutableModel { HostName = Environment.MachineName, ExecutableName = alias, SubstituteValue = "/bin/echo" });
            string job = NewJob(new JobStepModel { Executable = alias, Parameters = "hello there" },
                new JobStepModel { Executable = "/bin/sh", Parameters = "-c \"pwd | tee out.txt\"", RunInDirectory = dir });
            try
            {
                var grid = Run(job);
                Assert.Equal("0", grid.Rows[0].Cells["Exit Code"].Value);
                // Output holds the raw text, with echo's trailing newline.
                Assert.Equal("hello there\n", grid.Rows[0].Cells["Output"].Value);
                Assert.Equal("0", grid.Rows[1].Cells["Exit Code"].Value);
                Assert.Equal(dir + "\n", grid.Rows[1].Cells["Output"].Value);
                Assert.True(File.Exists(Path.Combine(dir, "out.txt")));
            }
            finally
            {
                _controller.DeleteJob(ControllerTests.JobId(_controller, job));
                _controller.DeleteExecutable(Environment.MachineName, alias);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FailingStepStopsTheRun()
        {
            string job = NewJob(new JobStepModel { Executable = "/bin/sh", Parameters = "-c \"echo bad >&2; exit 3\"" },
                new JobStepModel { Executable = "/bin/echo", Parameters = "second" });
            var messages = new List<string>();
            try
            {
                var grid = Run(job, Ui.Answer("OK", messages));
                Assert.Equal("3", grid.Rows[0].Cells["Exit Code"].Value);
                // Output also takes what the step wrote to standard error.
                Assert.Equal("bad\n", grid.Rows[0].Cells["Output"].Value);
                // Step 2 never ran, so its Output cell is still DBNull.
                Assert.Equal(DBNull.Value, grid.Rows[1].Cells["Output"].Value);
                // The OK handler catches the failure message, which names the step and its exit
                // code.
                Assert.Contains("step1 exited with code 3", messages[0]);
            }
            finally
            {
                _controller.DeleteJob(ControllerTests.JobId(_controller, job));
            }
        }

        [Fact]
        public void DefinitionListsTheSteps()
        {
            string job = NewJob(new JobStepModel { Executable = "/bin/echo", Parameters = "a" },
                new JobStepModel { Executable = "/bin/true", RunInDirectory = "/tmp" });
            try
            {
                var form = new frmJobDefinition(Ui.Db, job);
                form.Show();
                var grid = Ui.Get<DataGridView>(form, "dgJobDefinition");
                // The window is titled with the job name, and its grid uses the raw column names
                // executable and run_in_directory.
                Assert.Equal(job, form.Text);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("/bin/true", grid.Rows[1].Cells["executable"].Value);
                Assert.Equal("/tmp", grid.Rows[1].Cells["run_in_directory"].Value);
            }
            finally
            {
                _controller.DeleteJob(ControllerTests.JobId(_controller, job));
            }
        }
    }
}
