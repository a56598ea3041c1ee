using System.Data;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJobMain: the jobs, in frmExecutableMain's list.
    /// </summary>
    public class frmJobMain : frmExecutableMain
    {
        /// <summary>
        /// frmJobMain
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        public frmJobMain(string connectionString) : base(connectionString)
        {
            Name = "frmJobMain";
            Text = label1.Text = "Jobs";
        }

        protected override string ItemName { get { return "job"; } }

        protected override DataSet GetRows(JobController jobController)
        {
            return jobController.GetJobs();
        }

        // Cell 0 is the job id. Deleting a job deletes its steps and schedules too.
        protected override void DeleteRow(JobController jobController, DataGridViewRow row)
        {
            jobController.DeleteJob((int)row.Cells[0].Value);
        }

        protected override Form NewEditor(DataGridViewRow row)
        {
            return new frmJob(_connectionString, row == null ? 0 : (int)row.Cells[0].Value);
        }
    }
}
