/*
 * Drives the host mapping windows for executables and, in the theory's second run, for
 * directories. A mapping for a fresh host is added through the New dialog, its substitute changed
 * through Edit, then removed through Delete after confirming. After each step the grid is searched
 * again for the host's row by its first cell, with the substitute in the third.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RunSnap.Tests
{
    public class HostMappingTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MappingIsAddedEditedAndDeletedThroughTheForms(bool directory)
        {
            string host = "host-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var main = directory ? new frmDirectoryMain(Ui.Db) : new frmExecutableMain(Ui.Db);
            main.Show();
            var grid = Ui.Get<DataGridView>(main, "dgExecutable");

            Ui.WithDialogs(() => Ui.Click(main, "btnNew"), f => Fill(f, host, "old"));
            Assert.Equal("old", Row(grid, host).Cells[2].Value);

            grid.CurrentCell = Row(grid, host).Cells[0];
            Ui.WithDialogs(() => Ui.Click(main, "btnEdit"), f =>
            {
                Assert.True(Ui.Get<TextBox>(f, "txtHostName").ReadOnly);
                Assert.True(Ui.Get<TextBox>(f, "txtName").ReadOnly);
                Assert.Equal("old", Ui.Get<TextBox>(f, "txtSubstituteValue").Text);
                Fill(f, host, "new");
            });
            Assert.Equal("new", Row(grid, host).Cells[2].Value);

            var messages = new List<string>();
            grid.CurrentCell = Row(grid, host).Cells[0];
            Ui.WithDialogs(() => Ui.Click(main, "btnDelete"), Ui.Answer("Yes", messages));
            Assert.Equal("Are you sure you want to delete selected " + (directory ? "directory" : "executable") + "?", messages.Single());
            Assert.Null(Row(grid, host));
            main.Close();
        }

        private static void Fill(Form editor, string host, string value)
        {
            // In the edit dialog the host and name boxes are read-only, so only the substitute is
            // typed there; a new mapping needs all three.
            if (!Ui.Get<TextBox>(editor, "txtHostName").ReadOnly)
            {
                Ui.Get<TextBox>(editor, "txtHostName").Text = host;
                Ui.Get<TextBox>(editor, "txtName").Text = "C:\\tools";
            }
            Ui.Get<TextBox>(editor, "txtSubstituteValue").Text = value;
            Ui.Click(editor, "btnSave");
        }

        private static DataGridViewRow Row(DataGridView grid, string host)
        {
            // Gives null when no row has the host; SingleOrDefault throws if the host appears
            // twice.
            return grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => (string)r.Cells[0].Value == host);
        }
    }
}
