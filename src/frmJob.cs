using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmJob : Form
    {
        public frmJob(string connectionString, int jobId)
        {
        }
    }
}
