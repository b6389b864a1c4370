/*
 * Shows six check boxes for U6 findings (hernia with its left and right sides, liver and spleen
 * enlargement, other pathological finding), each binding its CheckState to a U6BO property through
 * bindingSource1. The constructor builds the controls and then syncs the two side boxes to the
 * hernia box. After that, the CheckedChanged handler keeps them in step, including when the
 * binding changes the hernia box.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BBauchorganeU6UC : Mutterpass.UI.ErrorProviderControl
    {
        private IContainer components;
        private CheckBox _chU6BodyHernieRechts;
        private CheckBox _chU6BodyHernieLinks;
        private CheckBox _chU6BodyAndererPathBefund;
        private CheckBox _chU6BodyMilzvergroesserung;
        private CheckBox _chU6BodyLebervergroesserung;
        private CheckBox _chU6BodyHernie;
        internal BindingSource bindingSource1;

        public BBauchorganeU6UC()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the side boxes start disabled while the hernia box
            // is unchecked.
            EnableDisableHernie();
        }

        /// <summary>
        /// Only toggles Enabled, so a disabled side box keeps its checked value in the bound
        /// record.
        /// </summary>
        private void EnableDisableHernie()
        {
            if (!_chU6BodyHernie.Checked)
            {
                _chU6BodyHernieLinks.Enabled = false;
                _chU6BodyHernieRechts.Enabled = false;
            }
            else
            {
                _chU6BodyHernieLinks.Enabled = true;
                _chU6BodyHernieRechts.Enabled = true;
            }
        }

        private void _chU6BodyHernie_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHernie();
        }

        #region Disposed-Methode

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyHernieRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyHernieLinks = new System.Windows.Forms.CheckBox();
            this._chU6BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
            this._chU6BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
            this._chU6BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
            this._chU6BodyHernie = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyHernieRechts
            // 
            this._chU6BodyHernieRechts.AutoSize = true;
            this._chU6BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHernieRechts", true));
            this._chU6BodyHernieRechts.Location = new System.Drawing.Point(140, 0);
            this._chU6BodyHernieRechts.Name = "_chU6BodyHernieRechts";
            this._chU6BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
            this._chU6BodyHernieRechts.TabIndex = 1;
            this._chU6BodyHernieRechts.Text = "re.";
            this._chU6BodyHernieRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyHernieLinks
            // 
            this._chU6BodyHernieLinks.AutoSize = true;
            this._chU6BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHernieLinks", true));
            this._chU6BodyHernieLinks.Location = new System.Drawing.Point(180, 0);
            this._chU6BodyHernieLinks.Name = "_chU6BodyHernieLinks";
            this._chU6BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
            this._chU6BodyHernieLinks.TabIndex = 2;
            this._chU6BodyHernieLinks.Text = "li.";
            this._chU6BodyHernieLinks.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyAndererPathBefund
            // 
            this._chU6BodyAndererPathBefund.AutoSize = true;
            this._chU6BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAndererPathBefund", true));
            this._chU6BodyAndererPathBefund.Location = new System.Drawing.Point(0, 51);
            this._chU6BodyAndererPathBefund.Name = "_chU6BodyAndererPathBefund";
            this._chU6BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
            this._chU6BodyAndererPathBefund.TabIndex = 5;
            this._chU6BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU6BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyMilzvergroesserung
            // 
            this._chU6BodyMilzvergroesserung.AutoSize = true;
            this._chU6BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyMilzvergroesserung", true));
            this._chU6BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 34);
            this._chU6BodyMilzvergroesserung.Name = "_chU6BodyMilzvergroesserung";
            this._chU6BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
            this._chU6BodyMilzvergroesserung.TabIndex = 4;
            this._chU6BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU6BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyLebervergroesserung
            // 
            this._chU6BodyLebervergroesserung.AutoSize = true;
            this._chU6BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyLebervergroesserung", true));
            this._chU6BodyLebervergroesserung.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyLebervergroesserung.Name = "_chU6BodyLebervergroesserung";
            this._chU6BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
            this._chU6BodyLebervergroesserung.TabIndex = 3;
            this._chU6BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU6BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyHernie
            // 
            this._chU6BodyHernie.AutoSize = true;
            this._chU6BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHernie", true));
            this._chU6BodyHernie.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyHernie.Name = "_chU6BodyHernie";
            this._chU6BodyHernie.Size = new System.Drawing.Size(57, 17);
            this._chU6BodyHernie.TabIndex = 0;
            this._chU6BodyHernie.Text = "Hernie";
            this._chU6BodyHernie.UseVisualStyleBackColor = true;
            this._chU6BodyHernie.CheckedChanged += new System.EventHandler(this._chU6BodyHernie_CheckedChanged);
            // 
            // BBauchorganeU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyHernieRechts);
            this.Controls.Add(this._chU6BodyHernieLinks);
            this.Controls.Add(this._chU6BodyAndererPathBefund);
            this.Controls.Add(this._chU6BodyMilzvergroesserung);
            this.Controls.Add(this._chU6BodyLebervergroesserung);
            this.Controls.Add(this._chU6BodyHernie);
            this.Name = "BBauchorganeU6UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
