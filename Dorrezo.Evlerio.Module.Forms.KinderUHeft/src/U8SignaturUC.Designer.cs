namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U8SignaturUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU8Signatur = new System.Windows.Forms.GroupBox();
            this._tbU8ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU8Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU8ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU8Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU8Arzt = new System.Windows.Forms.TextBox();
            this._ulU8Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU8Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _gbU8Signatur
            // 
            this._gbU8Signatur.Controls.Add(this._tbU8ArztVorname);
            this._gbU8Signatur.Controls.Add(this._dtpU8Datum);
            this._gbU8Signatur.Controls.Add(this._tbU8ArztTitel);
            this._gbU8Signatur.Controls.Add(this._ulU8Datum);
            this._gbU8Signatur.Controls.Add(this._tbU8Arzt);
            this._gbU8Signatur.Controls.Add(this._ulU8Arzt);
            this._gbU8Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU8Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU8Signatur.Name = "_gbU8Signatur";
            this._gbU8Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU8Signatur.TabIndex = 2;
            this._gbU8Signatur.TabStop = false;
            this._gbU8Signatur.Text = "Signatur";
            // 
            // _tbU8ArztVorname
            // 
            this._tbU8ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU8ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU8ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU8ArztVorname.MaxLength = 14;
            this._tbU8ArztVorname.Name = "_tbU8ArztVorname";
            this._tbU8ArztVorname.ReadOnly = true;
            this._tbU8ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU8ArztVorname.TabIndex = 1;
            this._tbU8ArztVorname.Tag = "Integer";
            // 
            // _dtpU8Datum
            // 
            this._dtpU8Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU8Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU8Datum.Name = "_dtpU8Datum";
            this._dtpU8Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU8Datum.TabIndex = 3;
            this._dtpU8Datum.Value = null;
            this._dtpU8Datum.ValueChanged += new System.EventHandler(this._dtpU8Datum_ValueChanged);
            // 
            // _tbU8ArztTitel
            // 
            this._tbU8ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU8ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU8ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU8ArztTitel.MaxLength = 6;
            this._tbU8ArztTitel.Name = "_tbU8ArztTitel";
            this._tbU8ArztTitel.ReadOnly = true;
            this._tbU8ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU8ArztTitel.TabIndex = 0;
            this._tbU8ArztTitel.Tag = "Integer";
            // 
            // _ulU8Datum
            // 
            this._ulU8Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU8Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU8Datum.Name = "_ulU8Datum";
            this._ulU8Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU8Datum.TabIndex = 3;
            this._ulU8Datum.Text = "Untersuchung vom";
            // 
            // _tbU8Arzt
            // 
            this._tbU8Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU8Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU8Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU8Arzt.MaxLength = 23;
            this._tbU8Arzt.Name = "_tbU8Arzt";
            this._tbU8Arzt.ReadOnly = true;
            this._tbU8Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU8Arzt.TabIndex = 2;
            this._tbU8Arzt.Tag = "Integer";
            // 
            // _ulU8Arzt
            // 
            this._ulU8Arzt.AutoSize = true;
            this._ulU8Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU8Arzt.Name = "_ulU8Arzt";
            this._ulU8Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU8Arzt.TabIndex = 13;
            this._ulU8Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U8SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU8Signatur);
            this.Name = "U8SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU8Signatur.ResumeLayout(false);
            this._gbU8Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8Datum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU8Signatur;
        internal System.Windows.Forms.TextBox _tbU8ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU8Datum;
        internal System.Windows.Forms.TextBox _tbU8ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU8Datum;
        internal System.Windows.Forms.TextBox _tbU8Arzt;
        internal System.Windows.Forms.Label _ulU8Arzt;
    }
}
