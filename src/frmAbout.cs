using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmAbout : Form
    {
        public frmAbout()
        {
        }
    }
}
