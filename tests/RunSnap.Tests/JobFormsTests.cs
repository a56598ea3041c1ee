/*
 * Drives the job and step windows against the test database. The first test adds a job through the
 * job list's New dialog, then renames and disables a seeded job through Edit. It then deletes that
 * job and checks its step went with it. The second test adds a step in the step editor, then uses
 * the step list to add a second step, edit the first and delete the second. Along the way it
 * checks the defaults and locked fields the editor shows. Rows are picked through Select by the
 * job id in their first cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RunSnap.Tests
{
    public class JobFormsTests
    {
        [Fact]
        public void JobsAreAddedEditedAndDeletedWithTheirSteps()
        {
            var controller = new JobController(Ui.Db);
            string name = "job-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The seeded job gets a step and its own creator, so the edit can show the creator is
            // kept and the delete can show the step is removed.
            controller.SaveJob(new JobModel { JobName = name + "-old", IsEnabled = true, CreatedBy = "creator" });
            int oldId = ControllerTests.JobId(controller, name + "-old");
            controller.SaveJobStep(new JobStepModel { JobID = oldId, StepID = 1, StepName = "s" });

            var main = new frmJobMain(Ui.Db);
            main.Show();
            Ui.WithDialogs(() => Ui.Click(main, "btnNew"), f =>
            {
                Ui.Get<TextBox>(f, "txtJobName").Text = name;
                Ui.Click(f, "btnSave");
            });
            JobModel added = controller.GetJob(ControllerTests.JobId(controller, name));
            // A job made through the dialog is recorded with the current OS user as creator and is
            // enabled, though only its name was typed.
            Assert.Equal(Environment.UserName, added.CreatedBy);
            Assert.True(added.IsEnabled);

            string loaded = null;
            Select(main, "dgExecutable", row => (int)row.Cells[0].Value == oldId);
            Ui.WithDialogs(() => Ui.Click(main, "btnEdit"), f =>
            {
                loaded = Ui.Get<TextBox>(f, "txtJobName").Text;
                Ui.Get<TextBox>(f, "txtJobName").Text = name + "-renamed";
                Ui.Get<CheckBox>(f, "chkEnabled").Checked = false;
                Ui.Click(f, "btnSave");
            });
            JobModel edited = controller.GetJob(oldId);
            Assert.Equal(name + "-old", loaded);
            Assert.Equal(name + "-renamed", edited.JobName);
            Assert.False(edited.IsEnabled);
            Assert.Equal("creator", edited.CreatedBy);

            Select(main, "dgExecutable", row => (int)row.Cells[0].Value == oldId);
            Ui.WithDialogs(() => Ui.Click(main, "btnDelete"), Ui.Answer("Yes"));
            Assert.DoesNotContain(Rows(main, "dgExecutable"), row => (int)row.Cells[0].Value == oldId);
            Assert.Equal(0, controller.GetJobStepsForSelectedJob(oldId).Tables[0].Rows.Count);
            main.Close();
            controller.DeleteJob(added.JobID);
        }

        [Fact]
        public void StepsAreAddedEditedAndDeleted()
        {
            var controller = new JobController(Ui.Db);
            string name = "steps-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, CreatedBy = "me" });
            int jobId = ControllerTests.JobId(controller, name);

            // With -1 as the last argument, the editor opens for a new step of this job; its
            // sequence starts at 1 because the job has no steps yet.
            var add = new frmJosStep(Ui.Db, jobId, -1);
            add.Show();
            Assert.Equal(name, Ui.Get<ComboBox>(add, "cbJob").Text);
            Assert.Equal(1, Ui.Get<NumericUpDown>(add, "numStepSequence").Value);
            Ui.Get<TextBox>(add, "txtStepName").Text = "first";
            Ui.Get<TextBox>(add, "txtExecutable").Text = "cmd";
            Ui.Get<CheckBox>(add, "chkEscapeBackslashes").Checked = true;
            Ui.Click(add, "btnSave");

            var main = new frmJosStepMain(Ui.Db);
            main.Show();
            // With no row selected, New shows a message, answered with OK, instead of opening the
            // editor.
            Ui.Get<DataGridView>(main, "dgExecutable").ClearSelection();
            var messages = new List<string>();
            Ui.WithDialogs(() => Ui.Click(main, "btnNew"), Ui.Answer("OK", messages));
            Assert.Contains("support@vendor.example", messages[0]);

            string seen = null;
            Select(main, "dgExecutable", row => (int)row.Cells[0].Value == jobId);
            Ui.WithDialogs(() => Ui.Click(main, "btnNew"), f =>
            {
                var list = Ui.Get<ListBox>(f, "lstSteps");
                // With step 1 already saved, the editor offers sequence 2 and lists the existing
                // step as "1 , first", giving "2 after 1 , first".
                seen = Ui.Get<NumericUpDown>(f, "numStepSequence").Value + " after " + list.GetItemText(list.Items[0]);
                Ui.Get<TextBox>(f, "txtStepName").Text = "second";
                Ui.Click(f, "btnSave");
            });
            Assert.Equal("2 after 1 , first", seen);

            // Cells[2] holds the step sequence and Cells[3] the step name.
            Select(main, "dgExecutable", row => (int)row.Cells[0].Value == jobId && (int)row.Cells[2].Value == 1);
            Ui.WithDialogs(() => Ui.Click(main, "btnEdit"), f =>
            {
                // Edit locks the job and the sequence and loads the saved executable and check
                // box, which gives "False False cmd True".
                seen = Ui.Get<ComboBox>(f, "cbJob").Enabled + " " + Ui.Get<NumericUpDown>(f, "numStepSequence").Enabled + " "
                    + Ui.Get<TextBox>(f, "txtExecutable").Text + " " + Ui.Get<CheckBox>(f, "chkEscapeBackslashes").Checked;
                Ui.Get<TextBox>(f, "txtStepName").Text = "first edited";
                Ui.Click(f, "btnSave");
            });
            Assert.Equal("False False cmd True", seen);

            Select(main, "dgExecutable", row => (int)row.Cells[0].Value == jobId && (int)row.Cells[2].Value == 2);
            Ui.WithDialogs(() => Ui.Click(main, "btnDelete"), Ui.Answer("Yes"));
            var left = Rows(main, "dgExecutable").Where(row => (int)row.Cells[0].Value == jobId).ToList();
            Assert.Single(left);
            Assert.Equal("first edited", left[0].Cells[3].Value);
            main.Close();
            controller.DeleteJob(jobId);
        }

        private static IEnumerable<DataGridViewRow> Rows(Form form, string grid)
        {
            return Ui.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>();
        }

        private static void Select(Form form, string grid, Func<DataGridViewRow, bool> match)
        {
            // Clearing first leaves only the matched row selected; Single throws if no row or
            // several rows match.
            Ui.Get<DataGridView>(form, grid).ClearSelection();
            Rows(form, grid).Single(match).Selected = true;
        }
    }
}
