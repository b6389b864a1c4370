namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U5SignaturUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU5Signatur = new System.Windows.Forms.GroupBox();
            this._tbU5ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU5Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU5ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU5Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU5Arzt = new System.Windows.Forms.TextBox();
            this._ulU5Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU5Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _gbU5Signatur
            // 
            this._gbU5Signatur.Controls.Add(this._tbU5ArztVorname);
            this._gbU5Signatur.Controls.Add(this._dtpU5Datum);
            this._gbU5Signatur.Controls.Add(this._tbU5ArztTitel);
            this._gbU5Signatur.Controls.Add(this._ulU5Datum);
            this._gbU5Signatur.Controls.Add(this._tbU5Arzt);
            this._gbU5Signatur.Controls.Add(this._ulU5Arzt);
            this._gbU5Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU5Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU5Signatur.Name = "_gbU5Signatur";
            this._gbU5Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU5Signatur.TabIndex = 2;
            this._gbU5Signatur.TabStop = false;
            this._gbU5Signatur.Text = "Signatur";
            // 
            // _tbU5ArztVorname
            // 
            this._tbU5ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU5ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU5ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU5ArztVorname.MaxLength = 14;
            this._tbU5ArztVorname.Name = "_tbU5ArztVorname";
            this._tbU5ArztVorname.ReadOnly = true;
            this._tbU5ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU5ArztVorname.TabIndex = 1;
            this._tbU5ArztVorname.Tag = "Integer";
            // 
            // _dtpU5Datum
            // 
            this._dtpU5Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU5Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU5Datum.Name = "_dtpU5Datum";
            this._dtpU5Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU5Datum.TabIndex = 3;
            this._dtpU5Datum.Value = null;
            this._dtpU5Datum.ValueChanged += new System.EventHandler(this._dtpU5Datum_ValueChanged);
            // 
            // _tbU5ArztTitel
            // 
            this._tbU5ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU5ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU5ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU5ArztTitel.MaxLength = 6;
            this._tbU5ArztTitel.Name = "_tbU5ArztTitel";
            this._tbU5ArztTitel.ReadOnly = true;
            this._tbU5ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU5ArztTitel.TabIndex = 0;
            this._tbU5ArztTitel.Tag = "Integer";
            // 
            // _ulU5Datum
            // 
            this._ulU5Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU5Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU5Datum.Name = "_ulU5Datum";
            this._ulU5Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU5Datum.TabIndex = 3;
            this._ulU5Datum.Text = "Untersuchung vom";
            // 
            // _tbU5Arzt
            // 
            this._tbU5Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU5Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU5Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU5Arzt.MaxLength = 23;
            this._tbU5Arzt.Name = "_tbU5Arzt";
            this._tbU5Arzt.ReadOnly = true;
            this._tbU5Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU5Arzt.TabIndex = 2;
            this._tbU5Arzt.Tag = "Integer";
            // 
            // _ulU5Arzt
            // 
            this._ulU5Arzt.AutoSize = true;
            this._ulU5Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU5Arzt.Name = "_ulU5Arzt";
            this._ulU5Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU5Arzt.TabIndex = 13;
            this._ulU5Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U5SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU5Signatur);
            this.Name = "U5SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU5Signatur.ResumeLayout(false);
            this._gbU5Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5Datum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU5Signatur;
        internal System.Windows.Forms.TextBox _tbU5ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU5Datum;
        internal System.Windows.Forms.TextBox _tbU5ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU5Datum;
        internal System.Windows.Forms.TextBox _tbU5Arzt;
        internal System.Windows.Forms.Label _ulU5Arzt;

    }
}
