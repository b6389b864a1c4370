namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U7SignaturUC
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU7Signatur = new System.Windows.Forms.GroupBox();
            this._tbU7ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU7Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU7ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU7Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU7Arzt = new System.Windows.Forms.TextBox();
            this._ulU7Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU7Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _gbU7Signatur
            // 
            this._gbU7Signatur.Controls.Add(this._tbU7ArztVorname);
            this._gbU7Signatur.Controls.Add(this._dtpU7Datum);
            this._gbU7Signatur.Controls.Add(this._tbU7ArztTitel);
            this._gbU7Signatur.Controls.Add(this._ulU7Datum);
            this._gbU7Signatur.Controls.Add(this._tbU7Arzt);
            this._gbU7Signatur.Controls.Add(this._ulU7Arzt);
            this._gbU7Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU7Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU7Signatur.Name = "_gbU7Signatur";
            this._gbU7Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU7Signatur.TabIndex = 2;
            this._gbU7Signatur.TabStop = false;
            this._gbU7Signatur.Text = "Signatur";
            // 
            // _tbU7ArztVorname
            // 
            this._tbU7ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU7ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU7ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU7ArztVorname.MaxLength = 14;
            this._tbU7ArztVorname.Name = "_tbU7ArztVorname";
            this._tbU7ArztVorname.ReadOnly = true;
            this._tbU7ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU7ArztVorname.TabIndex = 1;
            this._tbU7ArztVorname.Tag = "Integer";
            // 
            // _dtpU7Datum
            // 
            this._dtpU7Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU7Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU7Datum.Name = "_dtpU7Datum";
            this._dtpU7Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU7Datum.TabIndex = 3;
            this._dtpU7Datum.Value = null;
            this._dtpU7Datum.ValueChanged += new System.EventHandler(this._dtpU7Datum_ValueChanged);
            // 
            // _tbU7ArztTitel
            // 
            this._tbU7ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU7ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU7ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU7ArztTitel.MaxLength = 6;
            this._tbU7ArztTitel.Name = "_tbU7ArztTitel";
            this._tbU7ArztTitel.ReadOnly = true;
            this._tbU7ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU7ArztTitel.TabIndex = 0;
            this._tbU7ArztTitel.Tag = "Integer";
            // 
            // _ulU7Datum
            // 
            this._ulU7Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU7Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU7Datum.Name = "_ulU7Datum";
            this._ulU7Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU7Datum.TabIndex = 3;
            this._ulU7Datum.Text = "Untersuchung vom";
            // 
            // _tbU7Arzt
            // 
            this._tbU7Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU7Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU7Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU7Arzt.MaxLength = 23;
            this._tbU7Arzt.Name = "_tbU7Arzt";
            this._tbU7Arzt.ReadOnly = true;
            this._tbU7Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU7Arzt.TabIndex = 2;
            this._tbU7Arzt.Tag = "Integer";
            // 
            // _ulU7Arzt
            // 
            this._ulU7Arzt.AutoSize = true;
            this._ulU7Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU7Arzt.Name = "_ulU7Arzt";
            this._ulU7Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU7Arzt.TabIndex = 13;
            this._ulU7Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U7SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU7Signatur);
            this.Name = "U7SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU7Signatur.ResumeLayout(false);
            this._gbU7Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7Datum)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU7Signatur;
        internal System.Windows.Forms.TextBox _tbU7ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU7Datum;
        internal System.Windows.Forms.TextBox _tbU7ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU7Datum;
        internal System.Windows.Forms.TextBox _tbU7Arzt;
        internal System.Windows.Forms.Label _ulU7Arzt;
    }
}
