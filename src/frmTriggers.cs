using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmTriggers : Form
    {
        public frmTriggers(string connectionString, int jobId)
        {
        }
    }
}
