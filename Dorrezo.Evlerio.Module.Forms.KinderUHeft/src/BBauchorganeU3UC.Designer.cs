using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BBauchorganeU3UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
            this._chU3BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
            this._chU3BodyHernie = new System.Windows.Forms.CheckBox();
            this._chU3BodyNabelveraenderung = new System.Windows.Forms.CheckBox();
            this._chU3BodyHernieRechts = new System.Windows.Forms.CheckBox();
            this._chU3BodyHernieLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyAndererPathBefund
            // 
            this._chU3BodyAndererPathBefund.AutoSize = true;
            this._chU3BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAndererPathBefund", true));
            this._chU3BodyAndererPathBefund.Location = new System.Drawing.Point(0, 68);
            this._chU3BodyAndererPathBefund.Name = "_chU3BodyAndererPathBefund";
            this._chU3BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
            this._chU3BodyAndererPathBefund.TabIndex = 6;
            this._chU3BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU3BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyMilzvergroesserung
            // 
            this._chU3BodyMilzvergroesserung.AutoSize = true;
            this._chU3BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyMilzvergroesserung", true));
            this._chU3BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 51);
            this._chU3BodyMilzvergroesserung.Name = "_chU3BodyMilzvergroesserung";
            this._chU3BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
            this._chU3BodyMilzvergroesserung.TabIndex = 5;
            this._chU3BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU3BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyLebervergroesserung
            // 
            this._chU3BodyLebervergroesserung.AutoSize = true;
            this._chU3BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyLebervergroesserung", true));
            this._chU3BodyLebervergroesserung.Location = new System.Drawing.Point(0, 34);
            this._chU3BodyLebervergroesserung.Name = "_chU3BodyLebervergroesserung";
            this._chU3BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
            this._chU3BodyLebervergroesserung.TabIndex = 4;
            this._chU3BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU3BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHernie
            // 
            this._chU3BodyHernie.AutoSize = true;
            this._chU3BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHernie", true));
            this._chU3BodyHernie.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyHernie.Name = "_chU3BodyHernie";
            this._chU3BodyHernie.Size = new System.Drawing.Size(57, 17);
            this._chU3BodyHernie.TabIndex = 1;
            this._chU3BodyHernie.Text = "Hernie";
            this._chU3BodyHernie.UseVisualStyleBackColor = true;
            this._chU3BodyHernie.CheckedChanged += new System.EventHandler(this._chU3BodyHernie_CheckedChanged);
            // 
            // _chU3BodyNabelveraenderung
            // 
            this._chU3BodyNabelveraenderung.AutoSize = true;
            this._chU3BodyNabelveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyNabelveraenderung", true));
            this._chU3BodyNabelveraenderung.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyNabelveraenderung.Name = "_chU3BodyNabelveraenderung";
            this._chU3BodyNabelveraenderung.Size = new System.Drawing.Size(114, 17);
            this._chU3BodyNabelveraenderung.TabIndex = 0;
            this._chU3BodyNabelveraenderung.Text = "Nabelveränderung";
            this._chU3BodyNabelveraenderung.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHernieRechts
            // 
            this._chU3BodyHernieRechts.AutoSize = true;
            this._chU3BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHernieRechts", true));
            this._chU3BodyHernieRechts.Location = new System.Drawing.Point(140, 17);
            this._chU3BodyHernieRechts.Name = "_chU3BodyHernieRechts";
            this._chU3BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
            this._chU3BodyHernieRechts.TabIndex = 2;
            this._chU3BodyHernieRechts.Text = "re.";
            this._chU3BodyHernieRechts.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHernieLinks
            // 
            this._chU3BodyHernieLinks.AutoSize = true;
            this._chU3BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHernieLinks", true));
            this._chU3BodyHernieLinks.Location = new System.Drawing.Point(180, 17);
            this._chU3BodyHernieLinks.Name = "_chU3BodyHernieLinks";
            this._chU3BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
            this._chU3BodyHernieLinks.TabIndex = 3;
            this._chU3BodyHernieLinks.Text = "li.";
            this._chU3BodyHernieLinks.UseVisualStyleBackColor = true;
            // 
            // BBauchorganeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyHernieRechts);
            this.Controls.Add(this._chU3BodyHernieLinks);
            this.Controls.Add(this._chU3BodyAndererPathBefund);
            this.Controls.Add(this._chU3BodyMilzvergroesserung);
            this.Controls.Add(this._chU3BodyLebervergroesserung);
            this.Controls.Add(this._chU3BodyHernie);
            this.Controls.Add(this._chU3BodyNabelveraenderung);
            this.Name = "BBauchorganeU3UC";
            this.Size = new System.Drawing.Size(210, 85);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU3BodyAndererPathBefund;
        private System.Windows.Forms.CheckBox _chU3BodyMilzvergroesserung;
        private System.Windows.Forms.CheckBox _chU3BodyLebervergroesserung;
        private System.Windows.Forms.CheckBox _chU3BodyHernie;
        private System.Windows.Forms.CheckBox _chU3BodyNabelveraenderung;
        private System.Windows.Forms.CheckBox _chU3BodyHernieRechts;
        private System.Windows.Forms.CheckBox _chU3BodyHernieLinks;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
