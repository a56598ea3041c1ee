using System;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    public partial class frmUpdateValue
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtWorkingDirectory;
        private Button btnUpdate;
        private Button btnClose;
        private Label lblTitle;
        private Label lblName;
        private TextBox txtScriptLocation;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtWorkingDirectory = new TextBox();
            this.btnUpdate = new Button();
            this.btnClose = new Button();
            this.lblTitle = new Label();
            this.lblName = new Label();
            this.txtScriptLocation = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // txtWorkingDirectory
            // 
            this.txtWorkingDirectory.Location = new Point(219, 41);
            this.txtWorkingDirectory.Name = "txtWorkingDirectory";
            this.txtWorkingDirectory.Size = new Size(609, 26);
            this.txtWorkingDirectory.TabIndex = 0;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = Color.FromArgb(19, 132, 214);
            this.btnUpdate.FlatStyle = FlatStyle.Flat;
            this.btnUpdate.ForeColor = SystemColors.ControlLightLight;
            this.btnUpdate.Location = new Point(522, 105);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(150, 28);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update Location";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(678, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(150, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(9, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(203, 29);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Update Location";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(10, 44);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(203, 20);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Working directory location";
            // 
            // txtScriptLocation
            // 
            this.txtScriptLocation.Location = new Point(219, 73);
            this.txtScriptLocation.Name = "txtScriptLocation";
            this.txtScriptLocation.Size = new Size(609, 26);
            this.txtScriptLocation.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Script location";
            // 
            // frmUpdateValue
            // 
            this.AutoScaleDimensions = new SizeF(10F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(840, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtScriptLocation);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtWorkingDirectory);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update Location";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
