namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U10J1Signatur
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel _ulU10J1Datum;
        private System.Windows.Forms.GroupBox _gbU10J1Signatur;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU10J1Datum;
        internal System.Windows.Forms.Label _ulU10J1Arzt;
        internal System.Windows.Forms.TextBox _tbU10J1ArztVorname;
        internal System.Windows.Forms.TextBox _tbU10J1ArztTitel;
        internal System.Windows.Forms.TextBox _tbU10J1Arzt;
        internal System.Windows.Forms.BindingSource bindingSource1;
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
            this._ulU10J1Datum = new Infragistics.Win.Misc.UltraLabel();
            this._gbU10J1Signatur = new System.Windows.Forms.GroupBox();
            this._tbU10J1ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU10J1Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU10J1ArztTitel = new System.Windows.Forms.TextBox();
            this._tbU10J1Arzt = new System.Windows.Forms.TextBox();
            this._ulU10J1Arzt = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU10J1Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU10J1Datum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _ulU10J1Datum
            // 
            this._ulU10J1Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU10J1Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU10J1Datum.Name = "_ulU10J1Datum";
            this._ulU10J1Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU10J1Datum.TabIndex = 3;
            this._ulU10J1Datum.Text = "Untersuchung vom";
            // 
            // _gbU10J1Signatur
            // 
            this._gbU10J1Signatur.Controls.Add(this._tbU10J1ArztVorname);
            this._gbU10J1Signatur.Controls.Add(this._dtpU10J1Datum);
            this._gbU10J1Signatur.Controls.Add(this._tbU10J1ArztTitel);
            this._gbU10J1Signatur.Controls.Add(this._ulU10J1Datum);
            this._gbU10J1Signatur.Controls.Add(this._tbU10J1Arzt);
            this._gbU10J1Signatur.Controls.Add(this._ulU10J1Arzt);
            this._gbU10J1Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU10J1Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU10J1Signatur.Name = "_gbU10J1Signatur";
            this._gbU10J1Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU10J1Signatur.TabIndex = 0;
            this._gbU10J1Signatur.TabStop = false;
            this._gbU10J1Signatur.Text = "Signatur";
            // 
            // _tbU10J1ArztVorname
            // 
            this._tbU10J1ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU10J1ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU10J1ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU10J1ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU10J1ArztVorname.MaxLength = 14;
            this._tbU10J1ArztVorname.Name = "_tbU10J1ArztVorname";
            this._tbU10J1ArztVorname.ReadOnly = true;
            this._tbU10J1ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU10J1ArztVorname.TabIndex = 1;
            this._tbU10J1ArztVorname.Tag = "Integer";
            // 
            // _dtpU10J1Datum
            // 
            this._dtpU10J1Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU10J1Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU10J1Datum.Name = "_dtpU10J1Datum";
            this._dtpU10J1Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU10J1Datum.TabIndex = 3;
            this._dtpU10J1Datum.Value = null;
            this._dtpU10J1Datum.ValueChanged += new System.EventHandler(this._dtpU10J1Datum_ValueChanged);
            // 
            // _tbU10J1ArztTitel
            // 
            this._tbU10J1ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU10J1ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU10J1ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU10J1ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU10J1ArztTitel.MaxLength = 6;
            this._tbU10J1ArztTitel.Name = "_tbU10J1ArztTitel";
            this._tbU10J1ArztTitel.ReadOnly = true;
            this._tbU10J1ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU10J1ArztTitel.TabIndex = 0;
            this._tbU10J1ArztTitel.Tag = "Integer";
            // 
            // _tbU10J1Arzt
            // 
            this._tbU10J1Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU10J1Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU10J1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU10J1Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU10J1Arzt.MaxLength = 23;
            this._tbU10J1Arzt.Name = "_tbU10J1Arzt";
            this._tbU10J1Arzt.ReadOnly = true;
            this._tbU10J1Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU10J1Arzt.TabIndex = 2;
            this._tbU10J1Arzt.Tag = "Integer";
            // 
            // _ulU10J1Arzt
            // 
            this._ulU10J1Arzt.AutoSize = true;
            this._ulU10J1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU10J1Arzt.Name = "_ulU10J1Arzt";
            this._ulU10J1Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU10J1Arzt.TabIndex = 13;
            this._ulU10J1Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U10J1BO);
            // 
            // U10J1Signatur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU10J1Signatur);
            this.Name = "U10J1Signatur";
            this.Size = new System.Drawing.Size(755, 58);
            this._gbU10J1Signatur.ResumeLayout(false);
            this._gbU10J1Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU10J1Datum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
