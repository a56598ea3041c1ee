/*
 * Lets the user enter a server, database, user and password, writes them as the RunSnapConnection
 * connection string into the executable's configuration file, and reopens the main window on that
 * database. The constructor fills every box except the password, so the password must be typed
 * again because the saved string is built only from the boxes. On save, the calling main window is
 * hidden and handed to a new frmRunsnap. Any failure shows its message and leaves this form open.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmConnectionChange
    /// </summary>
    public class frmConnectionChange : Form
    {
        private Form _form;

        private Label lblServer;
        private Label lblDatabase;
        private Label lblUserId;
        private Label lblPassword;
        private TextBox txtServer;
        private TextBox txtDatabase;
        private TextBox txtUserId;
        private TextBox txtPassword;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// frmConnectionChange
        /// </summary>
        /// <param name="form">The main window that opened this form; it is hidden once the new connection is saved.</param>
        public frmConnectionChange(string server, string database, string userId, Form form)
        {
            InitializeComponent();
            txtServer.Text = server;
            txtDatabase.Text = database;
            txtUserId.Text = userId;
            _form = form;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Values go in exactly as typed. For example, server db01, database Jobs, user app
                // and password x give "Server=db01;Database=Jobs;User ID=app;Password=x", and an
                // empty box gives an empty value for its key.
                string connectionString = string.Format("Server={0};Database={1};User ID={2};Password={3}", txtServer.Text, txtDatabase.Text, txtUserId.Text, txtPassword.Text);
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.ConnectionStrings.ConnectionStrings["RunSnapConnection"].ConnectionString = connectionString;
                config.Save(ConfigurationSaveMode.Modified);
                // Refreshing drops the cached section, so later ConfigurationManager reads in this
                // process get the new string instead of the one loaded at start-up.
                ConfigurationManager.RefreshSection("connectionStrings");

                // The old main window stays hidden until the new one closes, and then closes too.
                _form.Hide();
                frmRunsnap frm = new frmRunsnap(connectionString, 0, _form);
                frm.Show();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblServer = new Label();
            this.lblDatabase = new Label();
            this.lblUserId = new Label();
            this.lblPassword = new Label();
            this.txtServer = new TextBox();
            this.txtDatabase = new TextBox();
            this.txtUserId = new TextBox();
            this.txtPassword = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { lblServer, lblDatabase, lblUserId, lblPassword };
            TextBox[] boxes = { txtServer, txtDatabase, txtUserId, txtPassword };
            string[] names = { "Server", "Database", "UserId", "Password" };
            string[] texts = { "Server", "Database", "User ID", "Password" };
            for (int i = 0; i < 4; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 18 + i * 36);
                labels[i].Name = "lbl" + names[i];
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(110, 15 + i * 36);
                boxes[i].Name = "txt" + names[i];
                boxes[i].Size = new Size(260, 22);
                boxes[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.txtPassword.PasswordChar = '*';
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(162, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(270, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmConnectionChange
            // 
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(384, 202);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnectionChange";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
