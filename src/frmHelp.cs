using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmHelp : Form
    {
        public frmHelp()
        {
        }
    }
}
