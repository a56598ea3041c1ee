using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmConnectionChange : Form
    {
        public frmConnectionChange(string server, string database, string userId, Form form)
        {
        }
    }
}
