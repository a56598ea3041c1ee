using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    public partial class frmLogs
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgData;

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
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.dgData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgData.BackgroundColor = SystemColors.ControlLightLight;
            this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.DefaultCellStyle = defaultStyle;
            this.dgData.Dock = DockStyle.Fill;
            this.dgData.GridColor = SystemColors.ControlLightLight;
            this.dgData.Location = new Point(0, 0);
            this.dgData.Margin = new Padding(4);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowsDefaultCellStyle = rowsStyle;
            this.dgData.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgData.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowTemplate.ReadOnly = true;
            this.dgData.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new Size(1083, 321);
            this.dgData.TabIndex = 0;
            // 
            // frmLogs
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1083, 321);
            this.Controls.Add(this.dgData);
            this.Margin = new Padding(4);
            this.Name = "frmLogs";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Logs";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
