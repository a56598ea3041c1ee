/*
 * Shows a fixed-size About dialog with the product name, contact lines and the version number, and
 * closes on its single button. InitializeComponent leaves lblVersion empty; the constructor fills
 * it with the executing assembly's version at run time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmAbout
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblContact;
        private Button btnClose;

        /// <summary>
        /// frmAbout
        /// </summary>
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblContact = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "RunSnap";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(14, 50);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new Point(14, 80);
            this.lblContact.Name = "lblContact";
            this.lblContact.Text = string.Join(Environment.NewLine, new string[] {
                "Support: support@vendor.example",
                "Information: info@vendor.example",
                "Contact: http://www.vendor.example/contact-us/"
            });
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(272, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmAbout
            // 
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(384, 190);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About RunSnap";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
