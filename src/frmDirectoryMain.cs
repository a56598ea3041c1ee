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

        protected override void DeleteRow(JobController jobController, string hostName, string name)
        {
            jobController.DeleteRunInDirectory(hostName, name);
        }

        protected override Form NewEditor(string hostName, string name)
        {
            return new frmDirectory(hostName, name);
        }
    }
}
