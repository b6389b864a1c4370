namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    partial class U4SignaturUC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU4Signatur;
        internal System.Windows.Forms.TextBox _tbU4ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU4Datum;
        internal System.Windows.Forms.TextBox _tbU4ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU4Datum;
        internal System.Windows.Forms.TextBox _tbU4Arzt;
        internal System.Windows.Forms.Label _ulU4Arzt;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU4Signatur = new System.Windows.Forms.GroupBox();
            this._tbU4ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU4Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU4ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU4Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU4Arzt = new System.Windows.Forms.TextBox();
            this._ulU4Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU4Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU4Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _gbU4Signatur
            // 
            this._gbU4Signatur.Controls.Add(this._tbU4ArztVorname);
            this._gbU4Signatur.Controls.Add(this._dtpU4Datum);
            this._gbU4Signatur.Controls.Add(this._tbU4ArztTitel);
            this._gbU4Signatur.Controls.Add(this._ulU4Datum);
            this._gbU4Signatur.Controls.Add(this._tbU4Arzt);
            this._gbU4Signatur.Controls.Add(this._ulU4Arzt);
            this._gbU4Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU4Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU4Signatur.Name = "_gbU4Signatur";
            this._gbU4Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU4Signatur.TabIndex = 2;
            this._gbU4Signatur.TabStop = false;
            this._gbU4Signatur.Text = "Signatur";
            // 
            // _tbU4ArztVorname
            // 
            this._tbU4ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU4ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU4ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU4ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU4ArztVorname.MaxLength = 14;
            this._tbU4ArztVorname.Name = "_tbU4ArztVorname";
            this._tbU4ArztVorname.ReadOnly = true;
            this._tbU4ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU4ArztVorname.TabIndex = 1;
            this._tbU4ArztVorname.Tag = "Integer";
            // 
            // _dtpU4Datum
            // 
            this._dtpU4Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU4Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU4Datum.Name = "_dtpU4Datum";
            this._dtpU4Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU4Datum.TabIndex = 3;
            this._dtpU4Datum.Value = null;
            this._dtpU4Datum.ValueChanged += new System.EventHandler(this._dtpU4Datum_ValueChanged);
            // 
            // _tbU4ArztTitel
            // 
            this._tbU4ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU4ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU4ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU4ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU4ArztTitel.MaxLength = 6;
            this._tbU4ArztTitel.Name = "_tbU4ArztTitel";
            this._tbU4ArztTitel.ReadOnly = true;
            this._tbU4ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU4ArztTitel.TabIndex = 0;
            this._tbU4ArztTitel.Tag = "Integer";
            // 
            // _ulU4Datum
            // 
            this._ulU4Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU4Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU4Datum.Name = "_ulU4Datum";
            this._ulU4Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU4Datum.TabIndex = 3;
            this._ulU4Datum.Text = "Untersuchung vom";
            // 
            // _tbU4Arzt
            // 
            this._tbU4Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU4Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU4Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU4Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU4Arzt.MaxLength = 23;
            this._tbU4Arzt.Name = "_tbU4Arzt";
            this._tbU4Arzt.ReadOnly = true;
            this._tbU4Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU4Arzt.TabIndex = 2;
            this._tbU4Arzt.Tag = "Integer";
            // 
            // _ulU4Arzt
            // 
            this._ulU4Arzt.AutoSize = true;
            this._ulU4Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU4Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU4Arzt.Name = "_ulU4Arzt";
            this._ulU4Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU4Arzt.TabIndex = 13;
            this._ulU4Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U4SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU4Signatur);
            this.Name = "U4SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU4Signatur.ResumeLayout(false);
            this._gbU4Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU4Datum)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion
	}
}
