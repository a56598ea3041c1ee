using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmRunJobCommand : Form
    {
        public frmRunJobCommand(string connectionString, string jobName, string hostName)
        {
        }
    }
}
