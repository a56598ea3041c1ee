using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmExecutable : Form
    {
        public frmExecutable(string hostName, string executable)
        {
        }
    }
}
