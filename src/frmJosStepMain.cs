using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmJosStepMain : Form
    {
        public frmJosStepMain(string connectionString)
        {
        }
    }
}
