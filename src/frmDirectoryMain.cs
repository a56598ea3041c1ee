using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmDirectoryMain : Form
    {
        public frmDirectoryMain(string connectionString)
        {
        }
    }
}
