namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    partial class FrmManualAssignment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpBackground = new System.Windows.Forms.TableLayoutPanel();
            this._btnAssign = new Infragistics.Win.Misc.UltraButton();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._btnNewOrder = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // _tlpBackground
            // 
            this._tlpBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tlpBackground.ColumnCount = 1;
            this._tlpBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpBackground.Location = new System.Drawing.Point(0, 0);
            this._tlpBackground.Name = "_tlpBackground";
            this._tlpBackground.RowCount = 3;
            this._tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpBackground.Size = new System.Drawing.Size(813, 629);
            this._tlpBackground.TabIndex = 0;
            // 
            // _btnAssign
            // 
            this._btnAssign.Location = new System.Drawing.Point(614, 635);
            this._btnAssign.Name = "_btnAssign";
            this._btnAssign.Size = new System.Drawing.Size(85, 30);
            this._btnAssign.TabIndex = 1;
            this._btnAssign.Text = "Zuordnen";
            this._btnAssign.Click += new System.EventHandler(this._btnAssign_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(705, 635);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(85, 30);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnNewOrder
            // 
            this._btnNewOrder.Location = new System.Drawing.Point(513, 635);
            this._btnNewOrder.Name = "_btnNewOrder";
            this._btnNewOrder.Size = new System.Drawing.Size(95, 30);
            this._btnNewOrder.TabIndex = 2;
            this._btnNewOrder.Text = "Auftrag anlegen";
            this._btnNewOrder.Click += new System.EventHandler(this._btnNewOrder_Click);
            // 
            // FrmManualAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 672);
            this.Controls.Add(this._btnNewOrder);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnAssign);
            this.Controls.Add(this._tlpBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(820, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 700);
            this.Name = "FrmManualAssignment";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manuelle Zuordnung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManualAssignment_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tlpBackground;
        private Infragistics.Win.Misc.UltraButton _btnAssign;
        private Infragistics.Win.Misc.UltraButton _btnCancel;
        private Infragistics.Win.Misc.UltraButton _btnNewOrder;
         
    }
}
