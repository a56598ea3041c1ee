/*
 * Checks that changing the connection from the main window opens a new main window on the second
 * database and saves its connection string to the application's configuration file. A main window
 * is opened on a job in the test database. The first dialog handler fills the connection dialog
 * with the second database's name and password, and the second handler catches the window that
 * opens next. The old window must then be hidden, and the new one must list a job saved only in
 * the second database. Closing the new window must dispose the old one and its opener.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RunSnap.Tests
{
    public class ConnectionTests
    {
        // The second database is made by: bash database/setup.sh runsnap2
        const string Db2 = "Server=127.0.0.1;Database=runsnap2;User ID=runsnap;Password=runsnap";

        [Fact]
        public void ChangeConnectionShowsTheSecondDatabasesJobsAndSavesIt()
        {
            var controller = new JobController(Db2);
            var firstController = new JobController(Ui.Db);
            int firstJob = ControllerTests.NewJob(firstController, ControllerTests.NewName());
            string name = "conn-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The configuration file's path and text are kept before the test, so the finally
            // block can write the original back after the dialog saves the second connection into
            // it.
            string configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string configText = File.ReadAllText(configFile);
            frmRunsnap second = null;
            try
            {
                controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, JobDescription = "d", CreatedBy = "me" });
                // main gets an opener, as a window from an earlier change does: closing the new
                // window closes main, then the opener. (The top window's Application.Exit would
                // stop this thread's later dialogs.)
                var opener = new Form();
                var main = new frmRunsnap(Ui.Db, firstJob, opener);
                main.Show();
                Ui.WithDialogs(() =>
                {
                    Ui.Click(main, "btnChangeConnection");
                    // Pumps window messages for up to 5 seconds until the last handler has caught
                    // the new main window; if it never opens, second stays null and the test fails
                    // below.
                    var clock = Stopwatch.StartNew();
                    while (second == null && clock.ElapsedMilliseconds < 5000)
                    {
                        Application.DoEvents();
                    }
                },
                dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtDatabase").Text = "runsnap2";
                    Ui.Get<TextBox>(dialog, "txtPassword").Text = "runsnap";
                    Ui.Click(dialog, "btnSave");
                },
                form => second = (frmRunsnap)form);

                Assert.False(main.Visible);
                var jobs = (DataTable)Ui.Get<ComboBox>(second, "cbJobs").DataSource;
                // The job was saved only through the second database's controller, so finding it
                // here shows the new window reads runsnap2.
                Assert.Contains(name, jobs.Rows.Cast<DataRow>().Select(row => (string)row["Job Name"]));
                Assert.Equal(Db2, Ui.Get<TextBox>(second, "txtConnectionString").Text);
                // Read from the file: Mono's RefreshSection leaves ConfigurationManager's cached values.
                Assert.Equal(Db2, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["RunSnapConnection"].ConnectionString);

                second.Close();
                Assert.True(main.IsDisposed);
                Assert.True(opener.IsDisposed);
            }
            finally
            {
                // Writes the original text back and reloads the section, so the process reads the
                // test database's connection again.
                File.WriteAllText(configFile, configText);
                ConfigurationManager.RefreshSection("connectionStrings");
                controller.DeleteJob(ControllerTests.JobId(controller, name));
                firstController.DeleteJob(firstJob);
            }
        }
    }
}
