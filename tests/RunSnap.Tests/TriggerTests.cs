/*
 * Tests trigger management end to end: a job saved through JobController gets a Daily and a Weekly
 * trigger added through the main form's triggers view. It then checks the grid text, disables the
 * first trigger and deletes the second after confirming. A freshly opened form must show the same
 * rows. The helpers drive each dialog through Ui.WithDialogs, and the finally block removes the
 * scheduled task and the job even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace RunSnap.Tests
{
    public class TriggerTests
    {
        [Fact]
        public void ConfiguredTriggersAreListedThenDisabledAndDeletedInTheirWindow()
        {
            var controller = new JobController(Ui.Db);
            // Eight hex characters of a new GUID, e.g. "trg-3f2a9c1b", keep each run's job and
            // task name distinct from earlier runs.
            string name = "trg-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, JobDescription = "d", CreatedBy = "me" });
            int jobId = ControllerTests.JobId(controller, name);
            try
            {
                using (frmRunsnap main = TriggersView(jobId))
                {
                    AddTrigger(main, "Daily");
                    AddTrigger(main, "Weekly");
                    Assert.Equal(new[] { "Daily Enabled", "Weekly Enabled" }, Rows(main));
                    // 2030-01-15 is a Tuesday: a weekly trigger repeats on its start's weekday.
                    Assert.Contains("Tuesday", (string)Grid(main).Rows[1].Cells["Details"].Value);

                    EditTrigger(main, 0, form => { Ui.Get<CheckBox>(form, "chkEnabled").Checked = false; Ui.Click(form, "btnSave"); });
                    var messages = new List<string>();
                    // The edit dialog's Delete click opens a confirmation box, so a nested
                    // WithDialogs answers it "Yes" and records its text for the next assertion.
                    EditTrigger(main, 1, form => Ui.WithDialogs(() => Ui.Click(form, "btnDelete"), Ui.Answer("Yes", messages)));
                    Assert.Contains("delete", messages.Single());
                    Assert.Equal(new[] { "Daily Disabled" }, Rows(main));
                }
                // A new form reloads the triggers rather than reusing the edited grid, so the
                // disable and delete must have been stored.
                using (frmRunsnap main = TriggersView(jobId))
                {
                    Assert.Equal(new[] { "Daily Disabled" }, Rows(main));
                }
            }
            finally
            {
                // With false, DeleteTask does not throw when no task of that name exists in the
                // root folder.
                new TaskService().GetFolder("\\").DeleteTask(name, false);
                controller.DeleteJob(jobId);
            }
        }

        private static frmRunsnap TriggersView(int jobId)
        {
            var main = new frmRunsnap(Ui.Db, jobId);
            main.Show();
            // Single() fails if the triggers menu item is missing or found more than once.
            All(main).OfType<MenuStrip>().SelectMany(m => m.Items.Find("triggersMenuItem", true)).Cast<ToolStripMenuItem>().Single().PerformClick();
            return main;
        }

        private static void AddTrigger(frmRunsnap main, string type)
        {
            Ui.WithDialogs(() => Ui.Click(main, "btnOpenForm"), form =>
            {
                Ui.Get<ComboBox>(form, "cbTriggerType").SelectedItem = type;
                Ui.Get<DateTimePicker>(form, "dtStartDate").Value = new DateTime(2030, 1, 15);
                Ui.Click(form, "btnSave");
            });
        }

        private static void EditTrigger(frmRunsnap main, int row, Action<Form> handler)
        {
            Grid(main).Rows[row].Selected = true;
            // OnDoubleClick is protected, so reflection raises the grid's DoubleClick as a user
            // would, opening the dialog for the selected row.
            MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.WithDialogs(() => doubleClick.Invoke(Grid(main), new object[] { EventArgs.Empty }), handler);
        }

        private static DataGridView Grid(Form main)
        {
            return Ui.Get<DataGridView>(main, "dgData");
        }

        private static IEnumerable<string> Rows(Form main)
        {
            // Each row becomes "Trigger Status", e.g. "Daily Enabled".
            return Grid(main).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Trigger"].Value + " " + r.Cells["Status"].Value).ToList();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
