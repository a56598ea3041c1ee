using System;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmJosStepMain
    /// </summary>
    public class frmJosStepMain : Form
    {
        #region Global Declaration

        private string _connectionString;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;
        private Panel panel1;
        private DataGridView dgSteps;
        
        /// <summary>
        /// frmJosStepMain
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        public frmJosStepMain(string connectionString)
        {
            InitializeComponent();
            this._connectionString = connectionString;
            LoadData();
        }

        #region Event Handler

        private void dgSteps_DoubleClick(object sender, EventArgs e)
        {
            EditJobStep();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The new step goes to the selected row's job; with no row selected the index
                // throws and the catch reports it.
                int jobId = int.Parse(dgSteps.SelectedRows[0].Cells[0].Value.ToString());

                frmJosStep frm = new frmJosStep(_connectionString, jobId, -1);
                frm.ShowDialog();

                LoadData();
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditJobStep();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete selected job step?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Cell 0 is the job id and cell 2 the step id, as GetJobSteps orders them.
                    int jobId = int.Parse(dgSteps.SelectedRows[0].Cells[0].Value.ToString());
                    int stepId = int.Parse(dgSteps.SelectedRows[0].Cells[2].Value.ToString());

                    JobController jobController = new JobController(_connectionString);
                    jobController.DeleteJobStep(jobId, stepId);

                    LoadData();
                }
                catch (Exception ex)
                {
                    ErrorLogController errLog = new ErrorLogController(_connectionString);
                    errLog.InsertErrorLog(ex);

                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        private void LoadData()
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                dgSteps.DataSource = jobController.GetJobSteps().Tables[0];
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EditJobStep()
        {
            try
            {
                int jobId = int.Parse(dgSteps.SelectedRows[0].Cells[0].Value.ToString());
                int stepId = int.Parse(dgSteps.SelectedRows[0].Cells[2].Value.ToString());

                frmJosStep frm = new frmJosStep(_connectionString, jobId, stepId);
                frm.ShowDialog();

                LoadData();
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

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.panel1 = new Panel();
            this.dgSteps = new DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).BeginInit();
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
            this.label1.Text = "Job Steps";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = Color.FromArgb(19, 132, 214);
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.ForeColor = SystemColors.ControlLightLight;
            this.btnNew.Location = new Point(8, 41);
            this.btnNew.Margin = new Padding(4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(100, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.FromArgb(19, 132, 214);
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.ForeColor = SystemColors.ControlLightLight;
            this.btnEdit.Location = new Point(116, 41);
            this.btnEdit.Margin = new Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(100, 28);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = SystemColors.ControlLightLight;
            this.btnDelete.Location = new Point(224, 41);
            this.btnDelete.Margin = new Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgSteps);
            this.panel1.Location = new Point(8, 76);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(885, 338);
            this.panel1.TabIndex = 4;
            // 
            // dgSteps
            // 
            this.dgSteps.AllowUserToAddRows = false;
            this.dgSteps.AllowUserToDeleteRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingStyle.WrapMode = DataGridViewTriState.True;
            this.dgSteps.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgSteps.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgSteps.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSteps.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgSteps.BackgroundColor = SystemColors.ControlLightLight;
            this.dgSteps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dgSteps.DefaultCellStyle = defaultStyle;
            this.dgSteps.GridColor = SystemColors.ControlLightLight;
            this.dgSteps.Location = new Point(0, 0);
            this.dgSteps.Margin = new Padding(4);
            this.dgSteps.MultiSelect = false;
            this.dgSteps.Name = "dgSteps";
            this.dgSteps.ReadOnly = true;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.dgSteps.RowsDefaultCellStyle = rowsStyle;
            this.dgSteps.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgSteps.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgSteps.RowTemplate.ReadOnly = true;
            this.dgSteps.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dgSteps.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgSteps.Size = new Size(885, 338);
            this.dgSteps.TabIndex = 3;
            this.dgSteps.DoubleClick += new EventHandler(this.dgSteps_DoubleClick);
            // 
            // frmJosStepMain
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(900, 418);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(4);
            this.Name = "frmJosStepMain";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Job Steps";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
