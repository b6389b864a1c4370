/*
 * Shows a hip finding as three check boxes whose CheckState is two-way bound through
 * bindingSource1 to properties of a U3BO record. The main box sits at the left, and the right and
 * left boxes follow it on the same row. The constructor and the main box's CheckedChanged handler
 * both call EnableDisableOrtolani. That method sets the Enabled state of both sub-boxes from the
 * main box's Checked value, so InitializeComponent must run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Hip finding with right and left sub-boxes. The sub-boxes can be edited only while the main
    /// finding is ticked.
    /// </summary>
    public class BHueftgelenkeU3UC : Mutterpass.UI.ErrorProviderControl
    {
        private System.Windows.Forms.CheckBox _chU3BodyDysplasieOderLuxationszeichenRechts;
        private System.Windows.Forms.CheckBox _chU3BodyDysplasieOderLuxationszeichenLinks;
        private System.Windows.Forms.CheckBox _chU3BodyDysplasieOderLuxationszeichen;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BHueftgelenkeU3UC()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the sub-boxes start in the right state, since no
            // CheckedChanged fires for the initial value.
            EnableDisableOrtolani();
        }

        private void EnableDisableOrtolani()
        {
            // Checked is also true when indeterminate, so that state enables the sub-boxes.
            // Disabling keeps their bound values.
            if (_chU3BodyDysplasieOderLuxationszeichen.Checked)
            {
                _chU3BodyDysplasieOderLuxationszeichenLinks.Enabled = true;
                _chU3BodyDysplasieOderLuxationszeichenRechts.Enabled = true;
            }
            else
            {
                _chU3BodyDysplasieOderLuxationszeichenLinks.Enabled = false;
                _chU3BodyDysplasieOderLuxationszeichenRechts.Enabled = false;
            }
        }

        /// <summary>
        /// Raised only when Checked flips, so a move between Checked and Indeterminate raises
        /// nothing. Both of those states enable the sub-boxes, so no update is missed.
        /// </summary>
        private void _chU3BodyDysplasieOderLuxationszeichen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableOrtolani();
        }

        #region Vom Komponenten-Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs main box (0), right (1), left (2), matching their left-to-right positions
        /// at x 0, 140 and 180.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyDysplasieOderLuxationszeichenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyDysplasieOderLuxationszeichenLinks = new System.Windows.Forms.CheckBox();
            this._chU3BodyDysplasieOderLuxationszeichen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyDysplasieOderLuxationszeichenRechts
            // 
            this._chU3BodyDysplasieOderLuxationszeichenRechts.AutoSize = true;
            this._chU3BodyDysplasieOderLuxationszeichenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDysplasieOderLuxationszeichenRechts", true));
            this._chU3BodyDysplasieOderLuxationszeichenRechts.Location = new System.Drawing.Point(140, 7);
            this._chU3BodyDysplasieOderLuxationszeichenRechts.Name = "_chU3BodyDysplasieOderLuxationszeichenRechts";
            this._chU3BodyDysplasieOderLuxationszeichenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU3BodyDysplasieOderLuxationszeichenRechts.TabIndex = 1;
            this._chU3BodyDysplasieOderLuxationszeichenRechts.Text = "re.";
            this._chU3BodyDysplasieOderLuxationszeichenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyDysplasieOderLuxationszeichenLinks
            // 
            this._chU3BodyDysplasieOderLuxationszeichenLinks.AutoSize = true;
            this._chU3BodyDysplasieOderLuxationszeichenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDysplasieOderLuxationszeichenLinks", true));
            this._chU3BodyDysplasieOderLuxationszeichenLinks.Location = new System.Drawing.Point(180, 7);
            this._chU3BodyDysplasieOderLuxationszeichenLinks.Name = "_chU3BodyDysplasieOderLuxationszeichenLinks";
            this._chU3BodyDysplasieOderLuxationszeichenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU3BodyDysplasieOderLuxationszeichenLinks.TabIndex = 2;
            this._chU3BodyDysplasieOderLuxationszeichenLinks.Text = "li.";
            this._chU3BodyDysplasieOderLuxationszeichenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyDysplasieOderLuxationszeichen
            // 
            this._chU3BodyDysplasieOderLuxationszeichen.AutoSize = true;
            this._chU3BodyDysplasieOderLuxationszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDysplasieOderLuxationszeichen", true));
            this._chU3BodyDysplasieOderLuxationszeichen.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyDysplasieOderLuxationszeichen.Name = "_chU3BodyDysplasieOderLuxationszeichen";
            this._chU3BodyDysplasieOderLuxationszeichen.Size = new System.Drawing.Size(108, 30);
            this._chU3BodyDysplasieOderLuxationszeichen.TabIndex = 0;
            this._chU3BodyDysplasieOderLuxationszeichen.Text = "Dysplasie- oder \r\nLuxationszeichen";
            this._chU3BodyDysplasieOderLuxationszeichen.UseVisualStyleBackColor = true;
            this._chU3BodyDysplasieOderLuxationszeichen.CheckedChanged += new System.EventHandler(this._chU3BodyDysplasieOderLuxationszeichen_CheckedChanged);
            // 
            // BHueftgelenkeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyDysplasieOderLuxationszeichenRechts);
            this.Controls.Add(this._chU3BodyDysplasieOderLuxationszeichenLinks);
            this.Controls.Add(this._chU3BodyDysplasieOderLuxationszeichen);
            this.Name = "BHueftgelenkeU3UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
