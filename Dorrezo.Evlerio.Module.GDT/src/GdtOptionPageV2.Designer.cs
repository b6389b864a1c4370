namespace Dorrezo.Evlerio.Module.GDT
{
    using System.Windows.Forms;

    public partial class GdtOptionPageV2 : Dorrezo.Evlerio.Client.DocumentView.OptionPage
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox _CardTerminalGroupBox;
        private Button btnDeleteProfile;
        private Button btnEditProfile;
        private Button btnNewProfile;
        private DataGridView profileView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._CardTerminalGroupBox = new System.Windows.Forms.GroupBox();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnEditProfile = new System.Windows.Forms.Button();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.profileView = new System.Windows.Forms.DataGridView();
            this._CardTerminalGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).BeginInit();
            this.SuspendLayout();
            // 
            // _CardTerminalGroupBox
            // 
            this._CardTerminalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._CardTerminalGroupBox.Controls.Add(this.btnDeleteProfile);
            this._CardTerminalGroupBox.Controls.Add(this.btnEditProfile);
            this._CardTerminalGroupBox.Controls.Add(this.btnNewProfile);
            this._CardTerminalGroupBox.Controls.Add(this.profileView);
            this._CardTerminalGroupBox.Location = new System.Drawing.Point(4, 3);
            this._CardTerminalGroupBox.Name = "_CardTerminalGroupBox";
            this._CardTerminalGroupBox.Size = new System.Drawing.Size(416, 284);
            this._CardTerminalGroupBox.TabIndex = 3;
            this._CardTerminalGroupBox.TabStop = false;
            this._CardTerminalGroupBox.Text = "GDT-Profile zum Steuern externer Geräte/Programme";

            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProfile.Enabled = false;
            this.btnDeleteProfile.Image = SR.GDT_Löschen_16;
            this.btnDeleteProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteProfile.Location = new System.Drawing.Point(310, 250);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(100, 28);
            this.btnDeleteProfile.TabIndex = 3;
            this.btnDeleteProfile.Text = "Profil &löschen";
            this.btnDeleteProfile.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProfile.Enabled = false;
            this.btnEditProfile.Image = SR.GDT_ändern_16x16;
            this.btnEditProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEditProfile.Location = new System.Drawing.Point(146, 250);
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.Size = new System.Drawing.Size(129, 28);
            this.btnEditProfile.TabIndex = 2;
            this.btnEditProfile.Text = "Profil &bearbeiten...";
            this.btnEditProfile.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEditProfile.UseVisualStyleBackColor = true;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            // 
            // btnNewProfile
            // 
            this.btnNewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewProfile.Image = SR.GDT_Neu2_16;
            this.btnNewProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNewProfile.Location = new System.Drawing.Point(6, 250);
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.Size = new System.Drawing.Size(100, 28);
            this.btnNewProfile.TabIndex = 1;
            this.btnNewProfile.Text = "&Neues Profil...";
            this.btnNewProfile.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewProfile.UseVisualStyleBackColor = true;
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);

            // 
            // profileView
            // 
            this.profileView.AllowUserToAddRows = false;
            this.profileView.AllowUserToDeleteRows = false;
            this.profileView.AllowUserToResizeRows = false;
            this.profileView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.profileView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profileView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.profileView.Location = new System.Drawing.Point(6, 19);
            this.profileView.MultiSelect = false;
            this.profileView.Name = "profileView";
            this.profileView.ReadOnly = true;
            this.profileView.RowHeadersVisible = false;
            this.profileView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.profileView.ShowCellErrors = false;
            this.profileView.ShowEditingIcon = false;
            this.profileView.ShowRowErrors = false;
            this.profileView.Size = new System.Drawing.Size(404, 225);
            this.profileView.TabIndex = 0;
            this.profileView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.profileView_CellPainting);
            this.profileView.SelectionChanged += new System.EventHandler(this.profileView_SelectionChanged);

            // 
            // GdtOptionPageV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._CardTerminalGroupBox);
            this.Name = "GdtOptionPageV2";
            this._CardTerminalGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
