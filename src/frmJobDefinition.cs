/*
 * Shows a read-only grid of one job's steps, looked up by job name. The constructor builds the
 * controls, puts the job name in both the heading and the title bar, then loads the steps once,
 * with no later refresh. If loading fails, the error is written to the error log and shown in a
 * message box, and the grid stays empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJobDefinition
    /// </summary>
    public class frmJobDefinition : Form
    {
        #region Global Declaration

        private string _connectionString;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Panel panel1;
        private DataGridView dgJobDefinition;

        /// <summary>
        /// frmJobDefinition
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        /// <param name="jobName">Job whose steps are shown</param>
        public frmJobDefinition(string connectionString, string jobName)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            this.label1.Text = jobName;
            this.Text = jobName;
            // LoadData has to run after InitializeComponent, because it assigns to
            // dgJobDefinition, which is null until then.
            LoadData(jobName);
        }

        private void LoadData(string jobName)
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                // Only the first table of the returned DataSet is bound, and the grid builds its
                // columns from that table's columns.
                dgJobDefinition.DataSource = jobController.GetJobStepsByJobName(jobName).Tables[0];
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel and the grid are anchored on all four sides, so the grid resizes with the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.dgJobDefinition = new DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgJobDefinition)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 7);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(142, 29);
            this.label1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgJobDefinition);
            this.panel1.Location = new Point(8, 41);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(765, 338);
            this.panel1.TabIndex = 1;
            // 
            // dgJobDefinition
            // 
            this.dgJobDefinition.AllowUserToAddRows = false;
            this.dgJobDefinition.AllowUserToDeleteRows = false;
            this.dgJobDefinition.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgJobDefinition.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgJobDefinition.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgJobDefinition.BackgroundColor = SystemColors.ControlLightLight;
            this.dgJobDefinition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dgJobDefinition.DefaultCellStyle = defaultStyle;
            this.dgJobDefinition.GridColor = SystemColors.ControlLightLight;
            this.dgJobDefinition.Location = new Point(0, 0);
            this.dgJobDefinition.Margin = new Padding(4);
            this.dgJobDefinition.MultiSelect = false;
            this.dgJobDefinition.Name = "dgJobDefinition";
            this.dgJobDefinition.ReadOnly = true;
            this.dgJobDefinition.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgJobDefinition.Size = new Size(765, 338);
            this.dgJobDefinition.TabIndex = 2;
            // 
            // frmJobDefinition
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(780, 384);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(4);
            this.Name = "frmJobDefinition";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgJobDefinition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
