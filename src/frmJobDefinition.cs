using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmJobDefinition : Form
    {
        public frmJobDefinition(string connectionString, string jobName)
        {
        }
    }
}
