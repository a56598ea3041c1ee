using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RunSnap
{
    static class Program
    {
        /// <summary>
        /// Checks the licence first. On any answer but a valid licence, the answer is shown with a
        /// prompt for a subscription key; the main window opens only once CheckLicence answers
        /// valid.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var licenceController = new CheckLicenceController(ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString());
            string answer = licenceController.CheckLicence();
            if (!answer.Contains("Valid license"))
            {
                string key = Interaction.InputBox(answer + Environment.NewLine + "Please enter your subscription key.", "RunSnap");
                if (string.IsNullOrWhiteSpace(key) || !licenceController.RegisterProduct(key.Trim()))
                {
                    return;
                }
                answer = licenceController.CheckLicence();
                if (!answer.Contains("Valid license"))
                {
                    MessageBox.Show(answer, "RunSnap", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Application.Run(new frmRunsnap());
        }
    }
}
