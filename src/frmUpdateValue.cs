/*
 * Lets the user view and change the WorkingDirectory and ScriptLocation appSettings of the
 * executable's configuration file. The constructor fills both boxes from the loaded settings,
 * showing empty text for a missing key. Update writes both values back, adding any missing key,
 * then saves and refreshes the cached section before closing. If that fails, the form stays open
 * and shows the error.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace RunSnap
{

    /// <summary>
    /// frmUpdateValue
    /// </summary>
    public partial class frmUpdateValue : Form
    {
        /// <summary>
        /// frmUpdateValue
        /// </summary>
        public frmUpdateValue()
        {
            InitializeComponent();

            try
            {
                // The fallback keeps a missing key from leaving null in the box, and both lines
                // fall back to an empty string.
                txtWorkingDirectory.Text = ConfigurationManager.AppSettings["WorkingDirectory"] ?? String.Empty;
                txtScriptLocation.Text = ConfigurationManager.AppSettings["ScriptLocation"] ?? "" ;
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to get values for Working Directory and Script Location. Please check configuration file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Events Handlers

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // ConfigurationUserLevel.None opens the executable's own configuration file rather
                // than a per-user one.
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                var settings = configuration.AppSettings.Settings;
                // The indexer returns null for a missing key, so the key is added instead of
                // having its Value set.
                if (settings["WorkingDirectory"] == null)
                {
                    settings.Add("WorkingDirectory", this.txtWorkingDirectory.Text);
                }
                else
                {
                    settings["WorkingDirectory"].Value = this.txtWorkingDirectory.Text;
                }

                if (settings["ScriptLocation"] == null)
                {
                    settings.Add("ScriptLocation", this.txtScriptLocation.Text);
                }
                else
                {
                    settings["ScriptLocation"].Value = this.txtScriptLocation.Text;
                }

                // Without RefreshSection, ConfigurationManager.AppSettings would keep returning
                // the previously cached values for the rest of the run.
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);

                Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to update configuration. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
