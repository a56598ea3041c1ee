using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJosStepMain: the steps of all jobs, in frmExecutableMain's list.
    /// </summary>
    public class frmJosStepMain : frmExecutableMain
    {
        /// <summary>
        /// frmJosStepMain
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        public frmJosStepMain(string connectionString) : base(connectionString)
        {
            Name = "frmJosStepMain";
            Text = label1.Text = "Job Steps";
            ClientSize = new Size(900, 418);
        }

        protected override string ItemName { get { return "job step"; } }

        protected override DataSet GetRows(JobController jobController)
        {
            return jobController.GetJobSteps();
        }

        // Cell 0 is the job id and cell 2 the step id, as GetJobSteps orders them.
        protected override void DeleteRow(JobController jobController, DataGridViewRow row)
        {
            jobController.DeleteJobStep((int)row.Cells[0].Value, (int)row.Cells[2].Value);
        }

        // A new step goes to the selected row's job; with no row selected the index throws and
        // the caller reports it.
        protected override Form NewEditor(DataGridViewRow row)
        {
            return row == null ? new frmJosStep(_connectionString, (int)dgExecutable.SelectedRows[0].Cells[0].Value, -1) : new frmJosStep(_connectionString, (int)row.Cells[0].Value, (int)row.Cells[2].Value);
        }
    }
}
