namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BMotorikU9UC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU9BodyHuepfenAufEinemBeinRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyHuepfenAufEinemBeinLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyHuepfenAufEinemBein = new System.Windows.Forms.CheckBox();
            this._chU9BodyGangasymmetrie = new System.Windows.Forms.CheckBox();
            this._chU9BodyReduzierteMuskelkraft = new System.Windows.Forms.CheckBox();
            this._chU9BodyGehenAufEinerLinie = new System.Windows.Forms.CheckBox();
            this._chU9BodyReduzierteMuskelkraftArmRechts = new System.Windows.Forms.CheckBox();
            this._chU9BodyReduzierteMuskelkraftArmLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyReduzierteMuskelkraftBeinRechts = new System.Windows.Forms.CheckBox();
            this._chU9BodyReduzierteMuskelkraftBeinLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyPatellarsehnenreflex = new System.Windows.Forms.CheckBox();
            this._chU9BodyAbzeichnenGeometrischenFormen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyHuepfenAufEinemBeinRechts
            // 
            this._chU9BodyHuepfenAufEinemBeinRechts.AutoSize = true;
            this._chU9BodyHuepfenAufEinemBeinRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHuepfenAufEinemBeinRechts", true));
            this._chU9BodyHuepfenAufEinemBeinRechts.Location = new System.Drawing.Point(140, 19);
            this._chU9BodyHuepfenAufEinemBeinRechts.Name = "_chU9BodyHuepfenAufEinemBeinRechts";
            this._chU9BodyHuepfenAufEinemBeinRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyHuepfenAufEinemBeinRechts.TabIndex = 2;
            this._chU9BodyHuepfenAufEinemBeinRechts.Text = "re.";
            this._chU9BodyHuepfenAufEinemBeinRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyHuepfenAufEinemBeinLinks
            // 
            this._chU9BodyHuepfenAufEinemBeinLinks.AutoSize = true;
            this._chU9BodyHuepfenAufEinemBeinLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHuepfenAufEinemBeinLinks", true));
            this._chU9BodyHuepfenAufEinemBeinLinks.Location = new System.Drawing.Point(180, 19);
            this._chU9BodyHuepfenAufEinemBeinLinks.Name = "_chU9BodyHuepfenAufEinemBeinLinks";
            this._chU9BodyHuepfenAufEinemBeinLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyHuepfenAufEinemBeinLinks.TabIndex = 3;
            this._chU9BodyHuepfenAufEinemBeinLinks.Text = "li.";
            this._chU9BodyHuepfenAufEinemBeinLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyHuepfenAufEinemBein
            // 
            this._chU9BodyHuepfenAufEinemBein.AutoSize = true;
            this._chU9BodyHuepfenAufEinemBein.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHuepfenAufEinemBein", true));
            this._chU9BodyHuepfenAufEinemBein.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyHuepfenAufEinemBein.Name = "_chU9BodyHuepfenAufEinemBein";
            this._chU9BodyHuepfenAufEinemBein.Size = new System.Drawing.Size(137, 30);
            this._chU9BodyHuepfenAufEinemBein.TabIndex = 1;
            this._chU9BodyHuepfenAufEinemBein.Text = "Hüpfen auf einem Bein \r\nmind. dreimal, unsicher";
            this._chU9BodyHuepfenAufEinemBein.UseVisualStyleBackColor = true;
            this._chU9BodyHuepfenAufEinemBein.CheckedChanged += new System.EventHandler(this._chU9BodyHuepfenAufEinemBein_CheckedChanged);
            // 
            // _chU9BodyGangasymmetrie
            // 
            this._chU9BodyGangasymmetrie.AutoSize = true;
            this._chU9BodyGangasymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyGangasymmetrie", true));
            this._chU9BodyGangasymmetrie.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyGangasymmetrie.Name = "_chU9BodyGangasymmetrie";
            this._chU9BodyGangasymmetrie.Size = new System.Drawing.Size(104, 17);
            this._chU9BodyGangasymmetrie.TabIndex = 0;
            this._chU9BodyGangasymmetrie.Text = "Gangasymmetrie";
            this._chU9BodyGangasymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyReduzierteMuskelkraft
            // 
            this._chU9BodyReduzierteMuskelkraft.AutoSize = true;
            this._chU9BodyReduzierteMuskelkraft.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyReduzierteMuskelkraft", true));
            this._chU9BodyReduzierteMuskelkraft.Location = new System.Drawing.Point(0, 81);
            this._chU9BodyReduzierteMuskelkraft.Name = "_chU9BodyReduzierteMuskelkraft";
            this._chU9BodyReduzierteMuskelkraft.Size = new System.Drawing.Size(137, 43);
            this._chU9BodyReduzierteMuskelkraft.TabIndex = 5;
            this._chU9BodyReduzierteMuskelkraft.Text = "reduzierte Muskelkraft \r\n                              Arm \r\n                              Bein";
            this._chU9BodyReduzierteMuskelkraft.UseVisualStyleBackColor = true;
            this._chU9BodyReduzierteMuskelkraft.CheckedChanged += new System.EventHandler(this._chU9BodyReduzierteMuskelkraft_CheckedChanged);
            // 
            // _chU9BodyGehenAufEinerLinie
            // 
            this._chU9BodyGehenAufEinerLinie.AutoSize = true;
            this._chU9BodyGehenAufEinerLinie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyGehenAufEinerLinie", true));
            this._chU9BodyGehenAufEinerLinie.Location = new System.Drawing.Point(0, 49);
            this._chU9BodyGehenAufEinerLinie.Name = "_chU9BodyGehenAufEinerLinie";
            this._chU9BodyGehenAufEinerLinie.Size = new System.Drawing.Size(198, 30);
            this._chU9BodyGehenAufEinerLinie.TabIndex = 4;
            this._chU9BodyGehenAufEinerLinie.Text = "gehen auf einer Linie von 2 m Ferse \r\nzu Zehe mehr als 3 Abweichungen";
            this._chU9BodyGehenAufEinerLinie.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyReduzierteMuskelkraftArmRechts
            // 
            this._chU9BodyReduzierteMuskelkraftArmRechts.AutoSize = true;
            this._chU9BodyReduzierteMuskelkraftArmRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyReduzierteMuskelkraftArmRechts", true));
            this._chU9BodyReduzierteMuskelkraftArmRechts.Location = new System.Drawing.Point(140, 94);
            this._chU9BodyReduzierteMuskelkraftArmRechts.Name = "_chU9BodyReduzierteMuskelkraftArmRechts";
            this._chU9BodyReduzierteMuskelkraftArmRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyReduzierteMuskelkraftArmRechts.TabIndex = 6;
            this._chU9BodyReduzierteMuskelkraftArmRechts.Text = "re.";
            this._chU9BodyReduzierteMuskelkraftArmRechts.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyReduzierteMuskelkraftArmLinks
            // 
            this._chU9BodyReduzierteMuskelkraftArmLinks.AutoSize = true;
            this._chU9BodyReduzierteMuskelkraftArmLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyReduzierteMuskelkraftArmLinks", true));
            this._chU9BodyReduzierteMuskelkraftArmLinks.Location = new System.Drawing.Point(180, 94);
            this._chU9BodyReduzierteMuskelkraftArmLinks.Name = "_chU9BodyReduzierteMuskelkraftArmLinks";
            this._chU9BodyReduzierteMuskelkraftArmLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyReduzierteMuskelkraftArmLinks.TabIndex = 7;
            this._chU9BodyReduzierteMuskelkraftArmLinks.Text = "li.";
            this._chU9BodyReduzierteMuskelkraftArmLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyReduzierteMuskelkraftBeinRechts
            // 
            this._chU9BodyReduzierteMuskelkraftBeinRechts.AutoSize = true;
            this._chU9BodyReduzierteMuskelkraftBeinRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyReduzierteMuskelkraftBeinRechts", true));
            this._chU9BodyReduzierteMuskelkraftBeinRechts.Location = new System.Drawing.Point(140, 109);
            this._chU9BodyReduzierteMuskelkraftBeinRechts.Name = "_chU9BodyReduzierteMuskelkraftBeinRechts";
            this._chU9BodyReduzierteMuskelkraftBeinRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyReduzierteMuskelkraftBeinRechts.TabIndex = 8;
            this._chU9BodyReduzierteMuskelkraftBeinRechts.Text = "re.";
            this._chU9BodyReduzierteMuskelkraftBeinRechts.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyReduzierteMuskelkraftBeinLinks
            // 
            this._chU9BodyReduzierteMuskelkraftBeinLinks.AutoSize = true;
            this._chU9BodyReduzierteMuskelkraftBeinLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyReduzierteMuskelkraftBeinLinks", true));
            this._chU9BodyReduzierteMuskelkraftBeinLinks.Location = new System.Drawing.Point(180, 109);
            this._chU9BodyReduzierteMuskelkraftBeinLinks.Name = "_chU9BodyReduzierteMuskelkraftBeinLinks";
            this._chU9BodyReduzierteMuskelkraftBeinLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyReduzierteMuskelkraftBeinLinks.TabIndex = 9;
            this._chU9BodyReduzierteMuskelkraftBeinLinks.Text = "li.";
            this._chU9BodyReduzierteMuskelkraftBeinLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyPatellarsehnenreflex
            // 
            this._chU9BodyPatellarsehnenreflex.AutoSize = true;
            this._chU9BodyPatellarsehnenreflex.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyPatellarsehnenreflex", true));
            this._chU9BodyPatellarsehnenreflex.Location = new System.Drawing.Point(0, 132);
            this._chU9BodyPatellarsehnenreflex.Name = "_chU9BodyPatellarsehnenreflex";
            this._chU9BodyPatellarsehnenreflex.Size = new System.Drawing.Size(162, 30);
            this._chU9BodyPatellarsehnenreflex.TabIndex = 10;
            this._chU9BodyPatellarsehnenreflex.Text = "Patellarsehnenreflex fehlend \r\noder auff. Seitendiff.";
            this._chU9BodyPatellarsehnenreflex.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyAbzeichnenGeometrischenFormen
            // 
            this._chU9BodyAbzeichnenGeometrischenFormen.AutoSize = true;
            this._chU9BodyAbzeichnenGeometrischenFormen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAbzeichnenGeometrischenFormen", true));
            this._chU9BodyAbzeichnenGeometrischenFormen.Location = new System.Drawing.Point(0, 168);
            this._chU9BodyAbzeichnenGeometrischenFormen.Name = "_chU9BodyAbzeichnenGeometrischenFormen";
            this._chU9BodyAbzeichnenGeometrischenFormen.Size = new System.Drawing.Size(176, 43);
            this._chU9BodyAbzeichnenGeometrischenFormen.TabIndex = 11;
            this._chU9BodyAbzeichnenGeometrischenFormen.Text = "Abzeichnen von Kreis, Quadrat \r\nund Dreieck von Vorlage \r\nauffallend fehlerhaft";
            this._chU9BodyAbzeichnenGeometrischenFormen.UseVisualStyleBackColor = true;
            // 
            // BMotorikU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyAbzeichnenGeometrischenFormen);
            this.Controls.Add(this._chU9BodyPatellarsehnenreflex);
            this.Controls.Add(this._chU9BodyReduzierteMuskelkraftBeinRechts);
            this.Controls.Add(this._chU9BodyReduzierteMuskelkraftBeinLinks);
            this.Controls.Add(this._chU9BodyReduzierteMuskelkraftArmRechts);
            this.Controls.Add(this._chU9BodyReduzierteMuskelkraftArmLinks);
            this.Controls.Add(this._chU9BodyReduzierteMuskelkraft);
            this.Controls.Add(this._chU9BodyGehenAufEinerLinie);
            this.Controls.Add(this._chU9BodyHuepfenAufEinemBeinRechts);
            this.Controls.Add(this._chU9BodyHuepfenAufEinemBeinLinks);
            this.Controls.Add(this._chU9BodyHuepfenAufEinemBein);
            this.Controls.Add(this._chU9BodyGangasymmetrie);
            this.Name = "BMotorikU9UC";
            this.Size = new System.Drawing.Size(210, 217);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyHuepfenAufEinemBeinRechts;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU9BodyHuepfenAufEinemBeinLinks;
        private System.Windows.Forms.CheckBox _chU9BodyHuepfenAufEinemBein;
        private System.Windows.Forms.CheckBox _chU9BodyGangasymmetrie;
        private System.Windows.Forms.CheckBox _chU9BodyReduzierteMuskelkraft;
        private System.Windows.Forms.CheckBox _chU9BodyGehenAufEinerLinie;
        private System.Windows.Forms.CheckBox _chU9BodyReduzierteMuskelkraftArmRechts;
        private System.Windows.Forms.CheckBox _chU9BodyReduzierteMuskelkraftArmLinks;
        private System.Windows.Forms.CheckBox _chU9BodyReduzierteMuskelkraftBeinRechts;
        private System.Windows.Forms.CheckBox _chU9BodyReduzierteMuskelkraftBeinLinks;
        private System.Windows.Forms.CheckBox _chU9BodyPatellarsehnenreflex;
        private System.Windows.Forms.CheckBox _chU9BodyAbzeichnenGeometrischenFormen;
    }
}
