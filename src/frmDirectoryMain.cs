/*
 * Supplies the run-in directory versions of the members that frmExecutableMain declares: the item
 * name, where the rows come from, how a row is deleted and which editor opens.
 */
using System.Data;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmDirectoryMain: the run-in directories mapped per host.
    /// </summary>
    public class frmDirectoryMain : frmExecutableMain
    {
        /// <summary>
        /// frmDirectoryMain
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        public frmDirectoryMain(string connectionString) : base(connectionString)
        {
            Name = "frmDirectoryMain";
            Text = label1.Text = "Directory";
        }

        protected override string ItemName { get { return "directory"; } }

        protected override DataSet GetRows(JobController jobController)
        {
            return jobController.GetRunInDirectories();
        }

        protected override void DeleteRow(JobController jobController, DataGridViewRow row)
        {
            // Cells 0 and 1 are read as host and directory, the same key pair frmDirectory takes.
            // A cell holding no string becomes null through as.
            jobController.DeleteRunInDirectory(row.Cells[0].Value as string, row.Cells[1].Value as string);
        }

        protected override Form NewEditor(DataGridViewRow row)
        {
            // A null row opens a blank editor for a new mapping. Otherwise the row's host and
            // directory are passed on, and a non-empty host makes frmDirectory lock both key
            // boxes.
            return row == null ? new frmDirectory(string.Empty, string.Empty) : new frmDirectory(row.Cells[0].Value as string, row.Cells[1].Value as string);
        }
    }
}
