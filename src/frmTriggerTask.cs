using System.Windows.Forms;

namespace RunSnap
{
    // PLACEHOLDER: to be written
    public class frmTriggerTask : Form
    {
        public frmTriggerTask(string jobName, string hostName, string connectionString, string triggerDetails)
        {
        }
    }
}
