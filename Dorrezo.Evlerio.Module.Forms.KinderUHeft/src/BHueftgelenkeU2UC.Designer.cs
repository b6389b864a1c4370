namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHueftgelenkeU2UC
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
            this._chU2BodyOrtolaniZeichPos = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU2BodyAndereDysplasiezeich = new System.Windows.Forms.CheckBox();
            this._chU2BodyOrtolaniZeichPosLinks = new System.Windows.Forms.CheckBox();
            this._chU2BodyOrtolaniZeichPosRechts = new System.Windows.Forms.CheckBox();
            this._chU2BodyAndereDysplasiezeichLinks = new System.Windows.Forms.CheckBox();
            this._chU2BodyAndereDysplasiezeichRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyOrtolaniZeichPos
            // 
            this._chU2BodyOrtolaniZeichPos.AutoSize = true;
            this._chU2BodyOrtolaniZeichPos.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyOrtolaniZeichPos", true));
            this._chU2BodyOrtolaniZeichPos.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyOrtolaniZeichPos.Name = "_chU2BodyOrtolaniZeichPos";
            this._chU2BodyOrtolaniZeichPos.Size = new System.Drawing.Size(118, 17);
            this._chU2BodyOrtolaniZeichPos.TabIndex = 0;
            this._chU2BodyOrtolaniZeichPos.Text = "Ortolani-Zeich. pos.";
            this._chU2BodyOrtolaniZeichPos.UseVisualStyleBackColor = true;
            this._chU2BodyOrtolaniZeichPos.CheckedChanged += new System.EventHandler(this._chU2BodyOrtolaniZeichPos_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyAndereDysplasiezeich
            // 
            this._chU2BodyAndereDysplasiezeich.AutoSize = true;
            this._chU2BodyAndereDysplasiezeich.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAndereDysplasiezeich", true));
            this._chU2BodyAndereDysplasiezeich.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyAndereDysplasiezeich.Name = "_chU2BodyAndereDysplasiezeich";
            this._chU2BodyAndereDysplasiezeich.Size = new System.Drawing.Size(135, 17);
            this._chU2BodyAndereDysplasiezeich.TabIndex = 3;
            this._chU2BodyAndereDysplasiezeich.Text = "andere Dysplasiezeich.";
            this._chU2BodyAndereDysplasiezeich.UseVisualStyleBackColor = true;
            this._chU2BodyAndereDysplasiezeich.CheckedChanged += new System.EventHandler(this._chU2BodyAndereDysplasiezeich_CheckedChanged);
            // 
            // _chU2BodyOrtolaniZeichPosLinks
            // 
            this._chU2BodyOrtolaniZeichPosLinks.AutoSize = true;
            this._chU2BodyOrtolaniZeichPosLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyOrtolaniZeichPosLinks", true));
            this._chU2BodyOrtolaniZeichPosLinks.Location = new System.Drawing.Point(180, 0);
            this._chU2BodyOrtolaniZeichPosLinks.Name = "_chU2BodyOrtolaniZeichPosLinks";
            this._chU2BodyOrtolaniZeichPosLinks.Size = new System.Drawing.Size(33, 17);
            this._chU2BodyOrtolaniZeichPosLinks.TabIndex = 2;
            this._chU2BodyOrtolaniZeichPosLinks.Text = "li.";
            this._chU2BodyOrtolaniZeichPosLinks.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyOrtolaniZeichPosRechts
            // 
            this._chU2BodyOrtolaniZeichPosRechts.AutoSize = true;
            this._chU2BodyOrtolaniZeichPosRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyOrtolaniZeichPosRechts", true));
            this._chU2BodyOrtolaniZeichPosRechts.Location = new System.Drawing.Point(140, 0);
            this._chU2BodyOrtolaniZeichPosRechts.Name = "_chU2BodyOrtolaniZeichPosRechts";
            this._chU2BodyOrtolaniZeichPosRechts.Size = new System.Drawing.Size(38, 17);
            this._chU2BodyOrtolaniZeichPosRechts.TabIndex = 1;
            this._chU2BodyOrtolaniZeichPosRechts.Text = "re.";
            this._chU2BodyOrtolaniZeichPosRechts.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyAndereDysplasiezeichLinks
            // 
            this._chU2BodyAndereDysplasiezeichLinks.AutoSize = true;
            this._chU2BodyAndereDysplasiezeichLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAndereDysplasiezeichLinks", true));
            this._chU2BodyAndereDysplasiezeichLinks.Location = new System.Drawing.Point(180, 17);
            this._chU2BodyAndereDysplasiezeichLinks.Name = "_chU2BodyAndereDysplasiezeichLinks";
            this._chU2BodyAndereDysplasiezeichLinks.Size = new System.Drawing.Size(33, 17);
            this._chU2BodyAndereDysplasiezeichLinks.TabIndex = 5;
            this._chU2BodyAndereDysplasiezeichLinks.Text = "li.";
            this._chU2BodyAndereDysplasiezeichLinks.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyAndereDysplasiezeichRechts
            // 
            this._chU2BodyAndereDysplasiezeichRechts.AutoSize = true;
            this._chU2BodyAndereDysplasiezeichRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAndereDysplasiezeichRechts", true));
            this._chU2BodyAndereDysplasiezeichRechts.Location = new System.Drawing.Point(140, 17);
            this._chU2BodyAndereDysplasiezeichRechts.Name = "_chU2BodyAndereDysplasiezeichRechts";
            this._chU2BodyAndereDysplasiezeichRechts.Size = new System.Drawing.Size(38, 17);
            this._chU2BodyAndereDysplasiezeichRechts.TabIndex = 4;
            this._chU2BodyAndereDysplasiezeichRechts.Text = "re.";
            this._chU2BodyAndereDysplasiezeichRechts.UseVisualStyleBackColor = true;
            // 
            // BHueftgelenkeU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyAndereDysplasiezeichRechts);
            this.Controls.Add(this._chU2BodyAndereDysplasiezeichLinks);
            this.Controls.Add(this._chU2BodyOrtolaniZeichPosRechts);
            this.Controls.Add(this._chU2BodyOrtolaniZeichPosLinks);
            this.Controls.Add(this._chU2BodyAndereDysplasiezeich);
            this.Controls.Add(this._chU2BodyOrtolaniZeichPos);
            this.Name = "BHueftgelenkeU2UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU2BodyOrtolaniZeichPos;
        private System.Windows.Forms.CheckBox _chU2BodyAndereDysplasiezeich;
        private System.Windows.Forms.CheckBox _chU2BodyOrtolaniZeichPosLinks;
        private System.Windows.Forms.CheckBox _chU2BodyOrtolaniZeichPosRechts;
        private System.Windows.Forms.CheckBox _chU2BodyAndereDysplasiezeichLinks;
        private System.Windows.Forms.CheckBox _chU2BodyAndereDysplasiezeichRechts;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
