/*
 * Records whether a hearing reaction is missing in a U5 record. It uses one main check box plus
 * re. and li. boxes on the same row, all bound by CheckState through bindingSource1 to U5BO
 * properties. EnableDisableHoerreaktionFehlt runs once in the constructor and again from the main
 * box's CheckedChanged handler, so the side boxes are editable only while the main box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// user control for B -Body values of the U5 entity - Ohren
    /// </summary>
    public class BOhrenU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BOhrenU5UC()
            : base()
        {
            InitializeComponent();
            // Needs the boxes that InitializeComponent creates. It sets the side boxes' initial
            // Enabled state, which CheckedChanged would otherwise set only after the first change.
            EnableDisableHoerreaktionFehlt();
        }

        #region Implementation

        /// <summary>
        /// Checked is true for both the checked and the indeterminate CheckState, so the side boxes
        /// are enabled in either case. Disabling them leaves their bound values untouched.
        /// </summary>
        private void EnableDisableHoerreaktionFehlt()
        {
            if (!this._chU5BodyHoerreaktionFehlt.Checked)
            {
                this._chU5BodyHoerreaktionFehltLinks.Enabled = false;
                this._chU5BodyHoerreaktionFehltRechts.Enabled = false;
            }
            else
            {
                this._chU5BodyHoerreaktionFehltLinks.Enabled = true;
                this._chU5BodyHoerreaktionFehltRechts.Enabled = true;
            }

        }


        /// <summary>
        /// Also fires when binding writes a loaded value into the main box's CheckState, so the
        /// side boxes match the data on load.
        /// </summary>
        private void _chU5BodyHoerreaktionFehlt_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHoerreaktionFehlt();
        }

        #endregion

        #region eventhandler

        #endregion

        /// <summary>
        /// clean up used resources
        /// </summary>
        /// <param name="disposing">true: dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // The binding source lives in the components container, so disposing the container
            // disposes it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU5BodyHoerreaktionFehlt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyHoerreaktionFehltLinks = new System.Windows.Forms.CheckBox();
            this._chU5BodyHoerreaktionFehltRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyHoerreaktionFehlt
            // 
            this._chU5BodyHoerreaktionFehlt.AutoSize = true;
            this._chU5BodyHoerreaktionFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHoerreaktionFehlt", true));
            this._chU5BodyHoerreaktionFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyHoerreaktionFehlt.Name = "_chU5BodyHoerreaktionFehlt";
            this._chU5BodyHoerreaktionFehlt.Size = new System.Drawing.Size(104, 17);
            this._chU5BodyHoerreaktionFehlt.TabIndex = 0;
            this._chU5BodyHoerreaktionFehlt.Text = "Hörreaktion fehlt";
            this._chU5BodyHoerreaktionFehlt.UseVisualStyleBackColor = true;
            this._chU5BodyHoerreaktionFehlt.CheckedChanged += new System.EventHandler(this._chU5BodyHoerreaktionFehlt_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U5BO);
            // 
            // _chU5BodyHoerreaktionFehltLinks
            // 
            this._chU5BodyHoerreaktionFehltLinks.AutoSize = true;
            this._chU5BodyHoerreaktionFehltLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHoerreaktionFehltLinks", true));
            this._chU5BodyHoerreaktionFehltLinks.Location = new System.Drawing.Point(180, 0);
            this._chU5BodyHoerreaktionFehltLinks.Name = "_chU5BodyHoerreaktionFehltLinks";
            this._chU5BodyHoerreaktionFehltLinks.Size = new System.Drawing.Size(33, 17);
            this._chU5BodyHoerreaktionFehltLinks.TabIndex = 2;
            this._chU5BodyHoerreaktionFehltLinks.Text = "li.";
            this._chU5BodyHoerreaktionFehltLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHoerreaktionFehltRechts
            // 
            this._chU5BodyHoerreaktionFehltRechts.AutoSize = true;
            this._chU5BodyHoerreaktionFehltRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHoerreaktionFehltRechts", true));
            this._chU5BodyHoerreaktionFehltRechts.Location = new System.Drawing.Point(140, 0);
            this._chU5BodyHoerreaktionFehltRechts.Name = "_chU5BodyHoerreaktionFehltRechts";
            this._chU5BodyHoerreaktionFehltRechts.Size = new System.Drawing.Size(38, 17);
            this._chU5BodyHoerreaktionFehltRechts.TabIndex = 1;
            this._chU5BodyHoerreaktionFehltRechts.Text = "re.";
            this._chU5BodyHoerreaktionFehltRechts.UseVisualStyleBackColor = true;
            // 
            // BOhrenU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyHoerreaktionFehltRechts);
            this.Controls.Add(this._chU5BodyHoerreaktionFehltLinks);
            this.Controls.Add(this._chU5BodyHoerreaktionFehlt);
            this.Name = "BOhrenU5UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _chU5BodyHoerreaktionFehlt;
        private System.Windows.Forms.CheckBox _chU5BodyHoerreaktionFehltLinks;
        private System.Windows.Forms.CheckBox _chU5BodyHoerreaktionFehltRechts;
        /// <summary>
        /// Declared internal, so code in this assembly can give it the U5BO instance to bind. Until
        /// then it carries only the type.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;
    }

}
