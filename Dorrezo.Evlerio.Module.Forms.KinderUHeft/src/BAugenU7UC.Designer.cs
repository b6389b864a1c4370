using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BAugenU7UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox _chU7BodySchielenLinks;
        private CheckBox _chU7BodySchielenRechts;
        private CheckBox _chU7BodySchielen;
        private CheckBox _chU7BodyAuffaelligeKopfhaltung;
        private CheckBox _chU7BodySehschwaecheOderBlindheit;
        private CheckBox _chU7BodySehschwaecheOderBlindheitLinks;
        private CheckBox _chU7BodySehschwaecheOderBlindheitRechts;
        internal System.Windows.Forms.BindingSource bindingSource1;

        public BAugenU7UC()
        {
            InitializeComponent();
            EnableDisableSchielen();
            EnableDisableSehschwaecheOderBlindheit();
        }

        private void EnableDisableSchielen()
        {
            if (!_chU7BodySchielen.Checked)
            {
                _chU7BodySchielenLinks.Enabled = false;
                _chU7BodySchielenRechts.Enabled = false;
            }
            else
            {
                _chU7BodySchielenLinks.Enabled = true;
                _chU7BodySchielenRechts.Enabled = true;
            }
        }

        private void EnableDisableSehschwaecheOderBlindheit()
        {
            if (!_chU7BodySehschwaecheOderBlindheit.Checked)
            {
                _chU7BodySehschwaecheOderBlindheitLinks.Enabled = false;
                _chU7BodySehschwaecheOderBlindheitRechts.Enabled = false;
            }
            else
            {
                _chU7BodySehschwaecheOderBlindheitLinks.Enabled = true;
                _chU7BodySehschwaecheOderBlindheitRechts.Enabled = true;
            }
        }

        private void _chU7BodySchielen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSchielen();
        }

        private void _chU7BodySehschwaecheOderBlindheit_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSehschwaecheOderBlindheit();
        }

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

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU7BodySchielenLinks = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodySchielenRechts = new System.Windows.Forms.CheckBox();
            this._chU7BodySchielen = new System.Windows.Forms.CheckBox();
            this._chU7BodyAuffaelligeKopfhaltung = new System.Windows.Forms.CheckBox();
            this._chU7BodySehschwaecheOderBlindheit = new System.Windows.Forms.CheckBox();
            this._chU7BodySehschwaecheOderBlindheitLinks = new System.Windows.Forms.CheckBox();
            this._chU7BodySehschwaecheOderBlindheitRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodySchielenLinks
            // 
            this._chU7BodySchielenLinks.AutoSize = true;
            this._chU7BodySchielenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySchielenLinks", true));
            this._chU7BodySchielenLinks.Location = new System.Drawing.Point(180, 0);
            this._chU7BodySchielenLinks.Name = "_chU7BodySchielenLinks";
            this._chU7BodySchielenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU7BodySchielenLinks.TabIndex = 2;
            this._chU7BodySchielenLinks.Text = "li.";
            this._chU7BodySchielenLinks.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodySchielenRechts
            // 
            this._chU7BodySchielenRechts.AutoSize = true;
            this._chU7BodySchielenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySchielenRechts", true));
            this._chU7BodySchielenRechts.Location = new System.Drawing.Point(140, 0);
            this._chU7BodySchielenRechts.Name = "_chU7BodySchielenRechts";
            this._chU7BodySchielenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU7BodySchielenRechts.TabIndex = 1;
            this._chU7BodySchielenRechts.Text = "re.";
            this._chU7BodySchielenRechts.UseVisualStyleBackColor = true;
            // 
            // _chU7BodySchielen
            // 
            this._chU7BodySchielen.AutoSize = true;
            this._chU7BodySchielen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySchielen", true));
            this._chU7BodySchielen.Location = new System.Drawing.Point(0, 0);
            this._chU7BodySchielen.Name = "_chU7BodySchielen";
            this._chU7BodySchielen.Size = new System.Drawing.Size(67, 17);
            this._chU7BodySchielen.TabIndex = 0;
            this._chU7BodySchielen.Text = "Schielen";
            this._chU7BodySchielen.UseVisualStyleBackColor = true;
            this._chU7BodySchielen.CheckedChanged += new System.EventHandler(this._chU7BodySchielen_CheckedChanged);
            // 
            // _chU7BodyAuffaelligeKopfhaltung
            // 
            this._chU7BodyAuffaelligeKopfhaltung.AutoSize = true;
            this._chU7BodyAuffaelligeKopfhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAuffaelligeKopfhaltung", true));
            this._chU7BodyAuffaelligeKopfhaltung.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyAuffaelligeKopfhaltung.Name = "_chU7BodyAuffaelligeKopfhaltung";
            this._chU7BodyAuffaelligeKopfhaltung.Size = new System.Drawing.Size(192, 17);
            this._chU7BodyAuffaelligeKopfhaltung.TabIndex = 3;
            this._chU7BodyAuffaelligeKopfhaltung.Text = "auffällige Kopfhaltung beim Fixieren";
            this._chU7BodyAuffaelligeKopfhaltung.UseVisualStyleBackColor = true;
            // 
            // _chU7BodySehschwaecheOderBlindheit
            // 
            this._chU7BodySehschwaecheOderBlindheit.AutoSize = true;
            this._chU7BodySehschwaecheOderBlindheit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySehschwaecheOderBlindheit", true));
            this._chU7BodySehschwaecheOderBlindheit.Location = new System.Drawing.Point(0, 34);
            this._chU7BodySehschwaecheOderBlindheit.Name = "_chU7BodySehschwaecheOderBlindheit";
            this._chU7BodySehschwaecheOderBlindheit.Size = new System.Drawing.Size(97, 30);
            this._chU7BodySehschwaecheOderBlindheit.TabIndex = 4;
            this._chU7BodySehschwaecheOderBlindheit.Text = "Sehschwäche \r\noder Blindheit ";
            this._chU7BodySehschwaecheOderBlindheit.UseVisualStyleBackColor = true;
            this._chU7BodySehschwaecheOderBlindheit.CheckedChanged += new System.EventHandler(this._chU7BodySehschwaecheOderBlindheit_CheckedChanged);
            // 
            // _chU7BodySehschwaecheOderBlindheitLinks
            // 
            this._chU7BodySehschwaecheOderBlindheitLinks.AutoSize = true;
            this._chU7BodySehschwaecheOderBlindheitLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySehschwaecheOderBlindheitLinks", true));
            this._chU7BodySehschwaecheOderBlindheitLinks.Location = new System.Drawing.Point(180, 41);
            this._chU7BodySehschwaecheOderBlindheitLinks.Name = "_chU7BodySehschwaecheOderBlindheitLinks";
            this._chU7BodySehschwaecheOderBlindheitLinks.Size = new System.Drawing.Size(33, 17);
            this._chU7BodySehschwaecheOderBlindheitLinks.TabIndex = 6;
            this._chU7BodySehschwaecheOderBlindheitLinks.Text = "li.";
            this._chU7BodySehschwaecheOderBlindheitLinks.UseVisualStyleBackColor = true;
            // 
            // _chU7BodySehschwaecheOderBlindheitRechts
            // 
            this._chU7BodySehschwaecheOderBlindheitRechts.AutoSize = true;
            this._chU7BodySehschwaecheOderBlindheitRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySehschwaecheOderBlindheitRechts", true));
            this._chU7BodySehschwaecheOderBlindheitRechts.Location = new System.Drawing.Point(140, 41);
            this._chU7BodySehschwaecheOderBlindheitRechts.Name = "_chU7BodySehschwaecheOderBlindheitRechts";
            this._chU7BodySehschwaecheOderBlindheitRechts.Size = new System.Drawing.Size(38, 17);
            this._chU7BodySehschwaecheOderBlindheitRechts.TabIndex = 5;
            this._chU7BodySehschwaecheOderBlindheitRechts.Text = "re.";
            this._chU7BodySehschwaecheOderBlindheitRechts.UseVisualStyleBackColor = true;
            // 
            // BAugenU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodySehschwaecheOderBlindheitLinks);
            this.Controls.Add(this._chU7BodySehschwaecheOderBlindheitRechts);
            this.Controls.Add(this._chU7BodySchielenLinks);
            this.Controls.Add(this._chU7BodySchielenRechts);
            this.Controls.Add(this._chU7BodySchielen);
            this.Controls.Add(this._chU7BodyAuffaelligeKopfhaltung);
            this.Controls.Add(this._chU7BodySehschwaecheOderBlindheit);
            this.Name = "BAugenU7UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
