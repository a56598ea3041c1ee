using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmJosStep : Form
    {
        public frmJosStep(string connectionString, int jobId, int stepId)
        {
        }
    }
}
