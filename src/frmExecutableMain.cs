/*
 * A form that lists items from the database in a read-only grid and lets the user add, edit or
 * delete them. The constructor stores the connection string and then loads the grid from the first
 * table that GetRows returns. New, Edit and a double-click on the grid open a modal editor from
 * NewEditor. Delete asks for confirmation and then calls DeleteRow. Every action reloads the grid
 * afterwards. ItemName, GetRows, DeleteRow and NewEditor are virtual so a subclass can reuse the
 * form for another kind of item. Failures are logged through ErrorLogController and shown in a
 * message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RunSnap
{
    /// <summary>
    /// frmExecutableMain
    /// </summary>
    public class frmExecutableMain : Form
    {
        #region Global Declaration

        /// <summary>
        /// Given to every JobController and ErrorLogController the form creates; it is set in the
        /// constructor before the first load.
        /// </summary>
        protected string _connectionString;

        #endregion

        private System.ComponentModel.IContainer components = null;
        protected Label label1;
        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;
        private Panel panel1;
        protected DataGridView dgExecutable;
        
        /// <summary>
        /// frmExecutableMain
        /// </summary>
        /// <param name="connectionString">Connection string for database</param>
        public frmExecutableMain(string connectionString)
        {
            InitializeComponent();
            // InitializeComponent must run first so dgExecutable exists, and this assignment must
            // come before LoadData, which builds its JobController from it.
            this._connectionString = connectionString;
            LoadData();
        }

        #region Event Handler        

        private void dgExecutable_DoubleClick(object sender, EventArgs e)
        {
            EditExecutable();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Passing true makes EditExecutable hand null to NewEditor, which opens an empty
            // editor instead of reading the selection.
            EditExecutable(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditExecutable();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            // ItemName fills the prompt, giving "Are you sure you want to delete selected
            // executable?" here; only Yes goes on to delete.
            if (MessageBox.Show("Are you sure you want to delete selected " + ItemName + "?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Cell 0 is the host name and cell 1 the executable, so the first table from
                    // GetExecutables must keep that column order. With no row selected this index
                    // throws, and the catch logs and reports it.
                    JobController jobController = new JobController(_connectionString);
                    DeleteRow(jobController, dgExecutable.SelectedRows[0]);

                    // Reloads so the deleted row disappears from the grid.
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

        /// <summary>
        /// The noun used in the delete prompt, overridden together with GetRows, DeleteRow and
        /// NewEditor.
        /// </summary>
        protected virtual string ItemName { get { return "executable"; } }

        /// <summary>
        /// Only Tables[0] of the returned DataSet is bound to the grid.
        /// </summary>
        protected virtual DataSet GetRows(JobController jobController)
        {
            return jobController.GetExecutables();
        }

        protected virtual void DeleteRow(JobController jobController, DataGridViewRow row)
        {
            // With "as string", a DBNull or non-string cell is passed as null.
            jobController.DeleteExecutable(row.Cells[0].Value as string, row.Cells[1].Value as string);
        }

        /// <summary>
        /// The editor of the row, or of a new entry when row is null.
        /// </summary>
        protected virtual Form NewEditor(DataGridViewRow row)
        {
            // A new entry gets two empty strings, and an existing row passes its first two cells
            // in the same order DeleteRow uses.
            return row == null ? new frmExecutable(String.Empty, String.Empty) : new frmExecutable(row.Cells[0].Value as string, row.Cells[1].Value as string);
        }

        private void LoadData()
        {
            try
            {
                JobController jobController = new JobController(_connectionString);
                // Assigning DataSource replaces the previous rows; if the query throws, the
                // assignment never happens and the grid keeps what it showed before.
                dgExecutable.DataSource = GetRows(jobController).Tables[0];
            }
            catch (Exception ex)
            {
                ErrorLogController errLog = new ErrorLogController(_connectionString);
                errLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EditExecutable(bool isNew = false)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected. When isNew is false and
                // nothing is selected, SelectedRows[0] throws and the catch reports it.
                Form frm = NewEditor(isNew ? null : dgExecutable.SelectedRows[0]);
                // ShowDialog blocks until the editor closes, so the LoadData below sees any saved
                // change. A form shown modally is not disposed on close, hence the explicit
                // Dispose.
                frm.ShowDialog();
                frm.Dispose();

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

        /// <summary>
        /// The grid is read-only with full-row, single selection, which SelectedRows[0] relies on;
        /// the panel and grid are anchored on all sides so they grow with the form.
        /// </summary>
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
            this.dgExecutable = new DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgExecutable)).BeginInit();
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
            this.label1.Text = "Executable";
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
            this.panel1.Controls.Add(this.dgExecutable);
            this.panel1.Location = new Point(8, 76);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(665, 338);
            this.panel1.TabIndex = 4;
            // 
            // dgExecutable
            // 
            this.dgExecutable.AllowUserToAddRows = false;
            this.dgExecutable.AllowUserToDeleteRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingStyle.WrapMode = DataGridViewTriState.True;
            this.dgExecutable.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgExecutable.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgExecutable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgExecutable.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgExecutable.BackgroundColor = SystemColors.ControlLightLight;
            this.dgExecutable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dgExecutable.DefaultCellStyle = defaultStyle;
            this.dgExecutable.GridColor = SystemColors.ControlLightLight;
            this.dgExecutable.Location = new Point(0, 0);
            this.dgExecutable.Margin = new Padding(4);
            this.dgExecutable.MultiSelect = false;
            this.dgExecutable.Name = "dgExecutable";
            this.dgExecutable.ReadOnly = true;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.dgExecutable.RowsDefaultCellStyle = rowsStyle;
            this.dgExecutable.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgExecutable.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgExecutable.RowTemplate.ReadOnly = true;
            this.dgExecutable.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dgExecutable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgExecutable.Size = new Size(665, 338);
            this.dgExecutable.TabIndex = 3;
            this.dgExecutable.DoubleClick += new EventHandler(this.dgExecutable_DoubleClick);
            // 
            // frmExecutableMain
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(680, 418);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(4);
            this.Name = "frmExecutableMain";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Executable";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgExecutable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
