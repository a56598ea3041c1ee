/*
 * Tests the schedule editor, the native scheduler view and the log views of the main window. One
 * schedule is saved per recurrence, then each is reopened and must show the same radio button,
 * ticks and texts. A single schedule is deleted from the native scheduler view, and a second
 * Delete with nothing left asks for a row. Log rows for two fresh jobs are inserted directly. The
 * per-job views must show only the chosen job, newest first, while the all-logs windows show both
 * jobs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RunSnap.Tests
{
    public class SchedulerAndLogTests
    {
        [Fact]
        public void EachRecurrenceIsSavedAndReopensWithTheSameChoices()
        {
            var controller = new JobController(Ui.Db);
            int jobId = ControllerTests.NewJob(controller, ControllerTests.NewName());
            // Each key names the recurrence's radio button. Its values name check boxes to tick,
            // or "textbox=text" pairs to type. The rows read back are matched to these entries by
            // position, so they must come back in this order.
            var choices = new Dictionary<string, string[]>
            {
                { "rbOneTime", new string[0] },
                { "rbDaily", new[] { "txtRecureDaily=2" } },
                { "rbWeekly", new[] { "txtRecureWeekly=1", "cbMonday", "cbWednesday" } },
                { "rbMonthly", new[] { "cbMonth1", "cbMonth7", "cbDay1", "cbDay15" } },
            };
            foreach (var choice in choices)
            {
                // A schedule id of 0 makes the form save a new schedule; further down, a stored
                // schedule_id reopens that schedule.
                var form = new frmScheduler(jobId, Ui.Db, 0);
                form.Show();
                Ui.Get<RadioButton>(form, choice.Key).Checked = true;
                Set(form, choice.Value);
                Ui.Click(form, "btnSave");
            }

            var rows = controller.GetScheduledJobs(jobId).Tables[0].Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "Once", "Daily", "Weekly", "Monthly" }, rows.Select(row => (string)row["Recurring_step"]));
            // The monthly ticks cbDay1, cbDay15, cbMonth1 and cbMonth7 are stored as the lists
            // "1,15" and "1,7".
            Assert.Equal("1,15", rows[3]["Day_of_Month"]);
            Assert.Equal("1,7", rows[3]["Month"]);
            int i = 0;
            foreach (var choice in choices)
            {
                var form = new frmScheduler(jobId, Ui.Db, (int)rows[i++]["schedule_id"]);
                form.Show();
                Assert.True(Ui.Get<RadioButton>(form, choice.Key).Checked);
                // The ticked boxes, plus name=text for each listed text box, are sorted and must
                // equal the sorted choices, so no extra box may be ticked. For weekly this is
                // cbMonday, cbWednesday and txtRecureWeekly=1.
                var ticked = Ui.Descendants(form).OfType<CheckBox>().Where(box => box.Checked).Select(box => box.Name);
                var texts = choice.Value.Where(value => value.Contains("=")).Select(value => value.Split('=')[0] + "=" + Ui.Get<TextBox>(form, value.Split('=')[0]).Text);
                Assert.Equal(choice.Value.OrderBy(value => value), ticked.Concat(texts).OrderBy(value => value));
                form.Close();
            }
            controller.DeleteJob(jobId);
        }

        [Fact]
        public void NativeSchedulerViewDeletesTheSelectedScheduleAndAsksForARowOtherwise()
        {
            var controller = new JobController(Ui.Db);
            int jobId = ControllerTests.NewJob(controller, ControllerTests.NewName());
            controller.SaveScheduledJob(new SchedulerModel { JobID = jobId, StartDate = DateTime.Today, EndDate = DateTime.Today, RecurringStep = "Once", RepeatEveryHour = "2" });
            int scheduleId = (int)controller.GetScheduledJobs(jobId).Tables[0].Rows[0]["schedule_id"];
            // Saving the model read back under the same id updates that row instead of adding one,
            // as the single grid row below confirms; the repeat value stays "2".
            controller.SaveScheduledJob(controller.GetScheduledJob(jobId, scheduleId));
            Assert.Equal("2", controller.GetScheduledJobs(jobId).Tables[0].Rows[0]["Repeat_Every_Hour"]);
            var main = new frmRunsnap(Ui.Db, jobId);
            main.Show();
            Ui.Menu(main, "nativeSchedulerMenuItem");
            var grid = Ui.Get<DataGridView>(main, "dgData");
            Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            grid.Rows[0].Selected = true;

            var messages = new List<string>();
            Ui.WithDialogs(() => Ui.Click(main, "btnDelete"), Ui.Answer("Yes", messages));
            Assert.Empty(grid.Rows);
            Assert.Equal(0, controller.GetScheduledJobs(jobId).Tables[0].Rows.Count);
            // With no row left, Delete asks for a selection; that message is the second one
            // caught.
            Ui.WithDialogs(() => Ui.Click(main, "btnDelete"), Ui.Answer("OK", messages));
            Assert.Equal("Please select wanted job step!", messages[1]);
            main.Dispose();
            controller.DeleteJob(jobId);
        }

        [Fact]
        public void LogViewsShowTheJobsRowsNewestFirstAndAllLogsShowsEveryJob()
        {
            var controller = new JobController(Ui.Db);
            string first = ControllerTests.NewName(), second = ControllerTests.NewName();
            int jobId = ControllerTests.NewJob(controller, first), secondId = ControllerTests.NewJob(controller, second);
            foreach (var job in new[] { first, second })
            {
                for (int hour = 1; hour <= 2; hour++)
                {
                    var at = DateTime.Now.AddHours(hour);
                    // Each row ends 125 seconds after it starts, which the execution log shows as
                    // "2.5": 2 minutes and 5 seconds, not decimal minutes.
                    ControllerTests.Sql("INSERT INTO execution_log (host_name, job_name, step_name, start_time, end_time) VALUES ('h', @j, @s, @t, @e)", "@j", job, "@s", "step" + hour, "@t", at, "@e", at.AddSeconds(125));
                    ControllerTests.Sql("INSERT INTO error_log (host_name, job_name, step_name, error_number, log_time) VALUES ('h', @j, @s, 1, @t)", "@j", job, "@s", "step" + hour, "@t", at);
                }
            }

            var main = new frmRunsnap(Ui.Db, jobId);
            main.Show();
            var grid = Ui.Get<DataGridView>(main, "dgData");
            foreach (var view in new[] { "executionLogMenuItem", "errorLogMenuItem" })
            {
                Ui.Menu(main, view);
                // Only the chosen job's rows appear, and step2, logged an hour later, comes first.
                Assert.Equal(new[] { first, first }, Ui.Column(grid, "Job Name"));
                Assert.Equal(new[] { "step2", "step1" }, Ui.Column(grid, "Step Name"));
            }
            Ui.Menu(main, "executionLogMenuItem");
            Assert.Equal(new[] { "2.5", "2.5" }, Ui.Column(grid, "Duration in Minutes.Seconds"));
            foreach (var allLogs in new[] { "executionLogToolStripMenuItem", "errorLogToolStripMenuItem" })
            {
                string[] jobs = null;
                // The all-logs menu opens a separate window; the handler reads that window's grid
                // and closes it.
                Ui.WithDialogs(() => Ui.Menu(main, allLogs), logs =>
                {
                    jobs = Ui.Column(Ui.Get<DataGridView>(logs, "dgData"), "Job Name");
                    logs.Close();
                });
                // Rows of other jobs are filtered out. OrderBy on job == second is stable and puts
                // false before true, so the result is first then second whenever both jobs appear.
                Assert.Equal(new[] { first, second }, jobs.Where(job => job == first || job == second).Distinct().OrderBy(job => job == second));
            }
            main.Dispose();
            ControllerTests.Sql("DELETE FROM execution_log WHERE job_name IN (@a, @b)", "@a", first, "@b", second);
            ControllerTests.Sql("DELETE FROM error_log WHERE job_name IN (@a, @b)", "@a", first, "@b", second);
            controller.DeleteJob(jobId);
            controller.DeleteJob(secondId);
        }

        private static void Set(Form form, string[] values)
        {
            // A "name=text" entry types into that text box; any other entry ticks the check box of
            // that name.
            foreach (var value in values)
            {
                if (value.Contains("="))
                {
                    Ui.Get<TextBox>(form, value.Split('=')[0]).Text = value.Split('=')[1];
                }
                else
                {
                    Ui.Get<CheckBox>(form, value).Checked = true;
                }
            }
        }
    }
}
