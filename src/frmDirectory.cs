using System.Data;

namespace RunSnap
{
    /// <summary>
    /// frmDirectory: the substitute value of a run-in directory on a host.
    /// </summary>
    public class frmDirectory : frmExecutable
    {
        /// <summary>
        /// frmDirectory
        /// </summary>
        /// <param name="hostName">Host of an existing mapping, empty for a new one</param>
        /// <param name="directory">Directory of an existing mapping, empty for a new one</param>
        public frmDirectory(string hostName, string directory) : base(hostName, directory)
        {
            Name = "frmDirectory";
            Text = lblTitle.Text = "Directory";
            lblName.Text = "Run in Directory";
        }

        protected override DataSet GetMapping(JobController jobController, string hostName, string name)
        {
            return jobController.GetRunInDirectory(hostName, name);
        }

        protected override void SaveMapping(JobController jobController, ExecutableModel model)
        {
            jobController.SaveRunInDirectory(model);
        }
    }
}
