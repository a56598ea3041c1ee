using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmJobMain : Form
    {
        public frmJobMain(string connectionString)
        {
        }
    }
}
