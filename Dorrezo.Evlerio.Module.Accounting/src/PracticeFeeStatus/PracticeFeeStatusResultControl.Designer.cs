namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    partial class PracticeFeeStatusResultControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._GridResults = new System.Windows.Forms.DataGridView();
            this._ColIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this._ColState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPatientNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColBirthdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColStateDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPracticeFeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPatientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._LabelSearchCount = new System.Windows.Forms.Label();
            this._LabelTotalAmount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._GridResults)).BeginInit();
            this.SuspendLayout();
            // 
            // _GridResults
            // 
            this._GridResults.AllowUserToAddRows = false;
            this._GridResults.AllowUserToDeleteRows = false;
            this._GridResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GridResults.BackgroundColor = System.Drawing.Color.White;
            this._GridResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColIcon,
            this._ColState,
            this._ColPatientNumber,
            this._ColName,
            this._ColBirthdate,
            this._ColStateDetail,
            this._ColPracticeFeeId,
            this._ColPatientId});
            this._GridResults.Location = new System.Drawing.Point(3, 3);
            this._GridResults.MultiSelect = false;
            this._GridResults.Name = "_GridResults";
            this._GridResults.ReadOnly = true;
            this._GridResults.RowHeadersVisible = false;
            this._GridResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._GridResults.Size = new System.Drawing.Size(899, 410);
            this._GridResults.TabIndex = 0;
            this._GridResults.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellDoubleClick);
            // 
            // columns
            // 
            this._ColIcon.HeaderText = "";
            this._ColIcon.Name = "colIcon";
            this._ColIcon.Width = 24;
            this._ColState.HeaderText = "Status";
            this._ColState.Name = "colState";
            this._ColState.Width = 120;
            this._ColPatientNumber.HeaderText = "Nr.";
            this._ColPatientNumber.Name = "colPatientNumber";
            this._ColPatientNumber.Width = 60;
            this._ColName.HeaderText = "Name";
            this._ColName.Name = "colName";
            this._ColName.Width = 200;
            this._ColBirthdate.HeaderText = "Geburtsdatum";
            this._ColBirthdate.Name = "colBirthdate";
            this._ColBirthdate.Width = 90;
            this._ColStateDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ColStateDetail.HeaderText = "Praxisgebührstatus";
            this._ColStateDetail.Name = "colStateDetail";
            this._ColPracticeFeeId.Name = "colPracticeFeeId";
            this._ColPracticeFeeId.Visible = false;
            this._ColPatientId.Name = "colPatientId";
            this._ColPatientId.Visible = false;
            // 
            // _LabelSearchCount
            // 
            this._LabelSearchCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._LabelSearchCount.Location = new System.Drawing.Point(3, 420);
            this._LabelSearchCount.Name = "_LabelSearchCount";
            this._LabelSearchCount.Size = new System.Drawing.Size(300, 18);
            // 
            // _LabelTotalAmount
            // 
            this._LabelTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._LabelTotalAmount.Location = new System.Drawing.Point(600, 420);
            this._LabelTotalAmount.Name = "_LabelTotalAmount";
            this._LabelTotalAmount.Size = new System.Drawing.Size(300, 18);
            this._LabelTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PracticeFeeStatusResultControl
            // 
            this.Controls.Add(this._GridResults);
            this.Controls.Add(this._LabelSearchCount);
            this.Controls.Add(this._LabelTotalAmount);
            this.Name = "PracticeFeeStatusResultControl";
            this.Size = new System.Drawing.Size(905, 446);
            ((System.ComponentModel.ISupportInitialize)(this._GridResults)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView _GridResults;
        private System.Windows.Forms.DataGridViewImageColumn _ColIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColState;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPatientNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColBirthdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColStateDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPracticeFeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPatientId;
        private System.Windows.Forms.Label _LabelSearchCount;
        private System.Windows.Forms.Label _LabelTotalAmount;
    }
}
