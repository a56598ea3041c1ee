using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmDirectory : Form
    {
        public frmDirectory(string hostName, string directory)
        {
        }
    }
}
