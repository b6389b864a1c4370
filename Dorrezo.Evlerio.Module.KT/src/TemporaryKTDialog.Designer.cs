namespace Dorrezo.Evlerio.Module.KT
{
    partial class TemporaryKTDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemporaryKTDialog));
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this._lblGebuehrenordnung = new System.Windows.Forms.Label();
            this._lblAbrechnungsbereich = new System.Windows.Forms.Label();
            this._lblKassenbedruckungsname = new System.Windows.Forms.Label();
            this._lblOrtssuchname = new System.Windows.Forms.Label();
            this._lblKassensuchname = new System.Windows.Forms.Label();
            this._lblIk = new System.Windows.Forms.Label();
            this._lblVknr = new System.Windows.Forms.Label();
            this._cbGebuehrenordnung = new System.Windows.Forms.ComboBox();
            this._cbAbrechnungsbereich = new System.Windows.Forms.ComboBox();
            this._tbKassenbedruckungsname = new System.Windows.Forms.TextBox();
            this._tbOrtssuchname = new System.Windows.Forms.TextBox();
            this._tbKassensuchname = new System.Windows.Forms.TextBox();
            this._tbIk = new System.Windows.Forms.TextBox();
            this._tbVknr = new System.Windows.Forms.TextBox();
            this._listAbrechnungsbereicheAlt = new System.Windows.Forms.ListBox();
            this._listIk = new System.Windows.Forms.ListBox();
            this._listOrtsuchname = new System.Windows.Forms.ListBox();
            this._listKasseBedruckung = new System.Windows.Forms.ListBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._listKasseBedruckung);
            this.ContentPanel.Controls.Add(this._listOrtsuchname);
            this.ContentPanel.Controls.Add(this._listIk);
            this.ContentPanel.Controls.Add(this._listAbrechnungsbereicheAlt);
            this.ContentPanel.Controls.Add(this._lblGebuehrenordnung);
            this.ContentPanel.Controls.Add(this._lblAbrechnungsbereich);
            this.ContentPanel.Controls.Add(this._lblKassenbedruckungsname);
            this.ContentPanel.Controls.Add(this._lblOrtssuchname);
            this.ContentPanel.Controls.Add(this._lblKassensuchname);
            this.ContentPanel.Controls.Add(this._lblIk);
            this.ContentPanel.Controls.Add(this._lblVknr);
            this.ContentPanel.Controls.Add(this._cbGebuehrenordnung);
            this.ContentPanel.Controls.Add(this._cbAbrechnungsbereich);
            this.ContentPanel.Controls.Add(this._tbKassenbedruckungsname);
            this.ContentPanel.Controls.Add(this._tbOrtssuchname);
            this.ContentPanel.Controls.Add(this._tbKassensuchname);
            this.ContentPanel.Controls.Add(this._tbIk);
            this.ContentPanel.Controls.Add(this._tbVknr);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            // 
            // _lblGebuehrenordnung
            // 
            resources.ApplyResources(this._lblGebuehrenordnung, "_lblGebuehrenordnung");
            this._lblGebuehrenordnung.Name = "_lblGebuehrenordnung";
            // 
            // _lblAbrechnungsbereich
            // 
            this._lblAbrechnungsbereich.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this._lblAbrechnungsbereich, "_lblAbrechnungsbereich");
            this._lblAbrechnungsbereich.Name = "_lblAbrechnungsbereich";
            // 
            // _lblKassenbedruckungsname
            // 
            this._lblKassenbedruckungsname.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this._lblKassenbedruckungsname, "_lblKassenbedruckungsname");
            this._lblKassenbedruckungsname.Name = "_lblKassenbedruckungsname";
            // 
            // _lblOrtssuchname
            // 
            resources.ApplyResources(this._lblOrtssuchname, "_lblOrtssuchname");
            this._lblOrtssuchname.Name = "_lblOrtssuchname";
            // 
            // _lblKassensuchname
            // 
            this._lblKassensuchname.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this._lblKassensuchname, "_lblKassensuchname");
            this._lblKassensuchname.Name = "_lblKassensuchname";
            // 
            // _lblIk
            // 
            this._lblIk.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this._lblIk, "_lblIk");
            this._lblIk.Name = "_lblIk";
            // 
            // _lblVknr
            // 
            this._lblVknr.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this._lblVknr, "_lblVknr");
            this._lblVknr.Name = "_lblVknr";
            // 
            // _cbGebuehrenordnung
            // 
            this._cbGebuehrenordnung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGebuehrenordnung.FormattingEnabled = true;
            resources.ApplyResources(this._cbGebuehrenordnung, "_cbGebuehrenordnung");
            this._cbGebuehrenordnung.Name = "_cbGebuehrenordnung";
            // 
            // _cbAbrechnungsbereich
            // 
            this._cbAbrechnungsbereich.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAbrechnungsbereich.FormattingEnabled = true;
            resources.ApplyResources(this._cbAbrechnungsbereich, "_cbAbrechnungsbereich");
            this._cbAbrechnungsbereich.Name = "_cbAbrechnungsbereich";
            this._cbAbrechnungsbereich.SelectedIndexChanged += new System.EventHandler(this._cbAbrechnungsbereich_SelectedIndexChanged);
            // 
            // _tbKassenbedruckungsname
            // 
            resources.ApplyResources(this._tbKassenbedruckungsname, "_tbKassenbedruckungsname");
            this._tbKassenbedruckungsname.Name = "_tbKassenbedruckungsname";
            this._tbKassenbedruckungsname.TextChanged += new System.EventHandler(this._tbKassenbedruckungsname_TextChanged);
            // 
            // _tbOrtssuchname
            // 
            resources.ApplyResources(this._tbOrtssuchname, "_tbOrtssuchname");
            this._tbOrtssuchname.Name = "_tbOrtssuchname";
            // 
            // _tbKassensuchname
            // 
            resources.ApplyResources(this._tbKassensuchname, "_tbKassensuchname");
            this._tbKassensuchname.Name = "_tbKassensuchname";
            // 
            // _tbIk
            // 
            resources.ApplyResources(this._tbIk, "_tbIk");
            this._tbIk.Name = "_tbIk";
            this._tbIk.TextChanged += new System.EventHandler(this._tbIk_TextChanged);
            this._tbIk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._tbIk_KeyPress);
            // 
            // _tbVknr
            // 
            resources.ApplyResources(this._tbVknr, "_tbVknr");
            this._tbVknr.Name = "_tbVknr";
            this._tbVknr.TextChanged += new System.EventHandler(this._tbVknr_TextChanged);
            this._tbVknr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._tbVknr_KeyPress);
            this._tbVknr.KeyUp += new System.Windows.Forms.KeyEventHandler(this._tbVknr_KeyUp);
            // 
            // _listAbrechnungsbereicheAlt
            // 
            this._listAbrechnungsbereicheAlt.FormattingEnabled = true;
            resources.ApplyResources(this._listAbrechnungsbereicheAlt, "_listAbrechnungsbereicheAlt");
            this._listAbrechnungsbereicheAlt.Name = "_listAbrechnungsbereicheAlt";
            this._listAbrechnungsbereicheAlt.SelectedIndexChanged += new System.EventHandler(this._listAbrechnungsbereicheAlt_SelectedIndexChanged);
            // 
            // _listIk
            // 
            this._listIk.FormattingEnabled = true;
            resources.ApplyResources(this._listIk, "_listIk");
            this._listIk.Name = "_listIk";
            // 
            // _listOrtsuchname
            // 
            this._listOrtsuchname.FormattingEnabled = true;
            resources.ApplyResources(this._listOrtsuchname, "_listOrtsuchname");
            this._listOrtsuchname.Name = "_listOrtsuchname";
            // 
            // _listKasseBedruckung
            // 
            this._listKasseBedruckung.FormattingEnabled = true;
            resources.ApplyResources(this._listKasseBedruckung, "_listKasseBedruckung");
            this._listKasseBedruckung.MultiColumn = true;
            this._listKasseBedruckung.Name = "_listKasseBedruckung";
            // 
            // TemporaryKTDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.Name = "TemporaryKTDialog";
            this.Load += new System.EventHandler(this.TemporaryKTDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.ComboBox _cbGebuehrenordnung;
        private System.Windows.Forms.ComboBox _cbAbrechnungsbereich;
        private System.Windows.Forms.TextBox _tbKassenbedruckungsname;
        private System.Windows.Forms.TextBox _tbOrtssuchname;
        private System.Windows.Forms.TextBox _tbKassensuchname;
        private System.Windows.Forms.TextBox _tbIk;
        private System.Windows.Forms.TextBox _tbVknr;
        private System.Windows.Forms.Label _lblGebuehrenordnung;
        private System.Windows.Forms.Label _lblAbrechnungsbereich;
        private System.Windows.Forms.Label _lblKassenbedruckungsname;
        private System.Windows.Forms.Label _lblOrtssuchname;
        private System.Windows.Forms.Label _lblKassensuchname;
        private System.Windows.Forms.Label _lblIk;
        private System.Windows.Forms.Label _lblVknr;
        private System.Windows.Forms.ListBox _listAbrechnungsbereicheAlt;
        private System.Windows.Forms.ListBox _listOrtsuchname;
        private System.Windows.Forms.ListBox _listIk;
        private System.Windows.Forms.ListBox _listKasseBedruckung;
    }
}
