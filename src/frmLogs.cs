/*
 * Shows the first table of a given DataSet in a read-only grid, hides its first column and titles
 * the window after the log type.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmLogs
    /// </summary>
    public partial class frmLogs : Form
    {
        /// <summary>
        /// frmLogs
        /// </summary>
        /// <param name="data">Data to display</param>
        /// <param name="type">Type of logs</param>
        public frmLogs(DataSet data,String type)
        {
            InitializeComponent();

            try
            {
                dgData.DataSource = data.Tables[0];
                // A null DataSet, a missing table or a table with no columns throws here, and only
                // the error box appears.
                dgData.Columns[0].Visible = false;
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to show data or data is empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs even after a failure; a type of "Job" gives the title "Job Logs".
            this.Text = String.Format("{0} Logs", type);
        }
        
    }
}
