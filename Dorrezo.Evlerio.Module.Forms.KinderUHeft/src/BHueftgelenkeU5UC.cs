/*
 * Shows the hip-joint findings of a U5 record as three check boxes, each bound by its CheckState
 * through bindingSource1 to a U5BO property. The main box controls the two side boxes, re. and li.
 * The constructor and the main box's CheckedChanged handler both call
 * EnableDisableDysplasieOderLuxationszeichen, so the side boxes can only be edited while the main
 * box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// user control for B -Body values of the U5 entity - Hüftgelenke
    /// </summary>
    public class BHueftgelenkeU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BHueftgelenkeU5UC()
            : base()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the boxes. CheckedChanged fires
            // only on later changes, so this call sets the side boxes' starting state.
            EnableDisableDysplasieOderLuxationszeichen();
        }

        #region Implementation

        /// <summary>
        /// Checked is also true for an indeterminate CheckState, so the side boxes are enabled in
        /// that case too. Disabling them does not uncheck them, and their bound values stay as they
        /// were.
        /// </summary>
        private void EnableDisableDysplasieOderLuxationszeichen()
        {
            if(!this._chU5BodyDysplasieOderLuxationszeichen.Checked)
            {
                this._chU5BodyDysplasieOderLuxationszeichenLinks.Enabled = false;
                this._chU5BodyDysplasieOderLuxationszeichenRechts.Enabled = false;
            }
            else
            {
                this._chU5BodyDysplasieOderLuxationszeichenLinks.Enabled = true;
                this._chU5BodyDysplasieOderLuxationszeichenRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Also runs when data binding loads a value into the main box, because setting its
        /// CheckState raises CheckedChanged.
        /// </summary>
        private void _chU5BodyDysplasieOderLuxationszeichen_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableDysplasieOderLuxationszeichen();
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
            // bindingSource1 was created with components as its container, so disposing the
            // container also disposes the binding source.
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
            this._chU5BodyDysplasieOderLuxationszeichenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyDysplasieOderLuxationszeichenLinks = new System.Windows.Forms.CheckBox();
            this._chU5BodyDysplasieOderLuxationszeichen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyDysplasieOderLuxationszeichenRechts
            // 
            this._chU5BodyDysplasieOderLuxationszeichenRechts.AutoSize = true;
            this._chU5BodyDysplasieOderLuxationszeichenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyDysplasieOderLuxationszeichenRechts", true));
            this._chU5BodyDysplasieOderLuxationszeichenRechts.Location = new System.Drawing.Point(140, 7);
            this._chU5BodyDysplasieOderLuxationszeichenRechts.Name = "_chU5BodyDysplasieOderLuxationszeichenRechts";
            this._chU5BodyDysplasieOderLuxationszeichenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU5BodyDysplasieOderLuxationszeichenRechts.TabIndex = 1;
            this._chU5BodyDysplasieOderLuxationszeichenRechts.Text = "re.";
            this._chU5BodyDysplasieOderLuxationszeichenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U5BO);
            // 
            // _chU5BodyDysplasieOderLuxationszeichenLinks
            // 
            this._chU5BodyDysplasieOderLuxationszeichenLinks.AutoSize = true;
            this._chU5BodyDysplasieOderLuxationszeichenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyDysplasieOderLuxationszeichenLinks", true));
            this._chU5BodyDysplasieOderLuxationszeichenLinks.Location = new System.Drawing.Point(180, 7);
            this._chU5BodyDysplasieOderLuxationszeichenLinks.Name = "_chU5BodyDysplasieOderLuxationszeichenLinks";
            this._chU5BodyDysplasieOderLuxationszeichenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU5BodyDysplasieOderLuxationszeichenLinks.TabIndex = 2;
            this._chU5BodyDysplasieOderLuxationszeichenLinks.Text = "li.";
            this._chU5BodyDysplasieOderLuxationszeichenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyDysplasieOderLuxationszeichen
            // 
            this._chU5BodyDysplasieOderLuxationszeichen.AutoSize = true;
            this._chU5BodyDysplasieOderLuxationszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyDysplasieOderLuxationszeichen", true));
            this._chU5BodyDysplasieOderLuxationszeichen.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyDysplasieOderLuxationszeichen.Name = "_chU5BodyDysplasieOderLuxationszeichen";
            this._chU5BodyDysplasieOderLuxationszeichen.Size = new System.Drawing.Size(108, 30);
            this._chU5BodyDysplasieOderLuxationszeichen.TabIndex = 0;
            this._chU5BodyDysplasieOderLuxationszeichen.Text = "Dysplasie oder \r\nLuxationszeichen";
            this._chU5BodyDysplasieOderLuxationszeichen.UseVisualStyleBackColor = true;
            this._chU5BodyDysplasieOderLuxationszeichen.CheckedChanged += new System.EventHandler(this._chU5BodyDysplasieOderLuxationszeichen_CheckedChanged);
            // 
            // BHueftgelenkeU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyDysplasieOderLuxationszeichenRechts);
            this.Controls.Add(this._chU5BodyDysplasieOderLuxationszeichenLinks);
            this.Controls.Add(this._chU5BodyDysplasieOderLuxationszeichen);
            this.Name = "BHueftgelenkeU5UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _chU5BodyDysplasieOderLuxationszeichenRechts;
        private System.Windows.Forms.CheckBox _chU5BodyDysplasieOderLuxationszeichenLinks;
        private System.Windows.Forms.CheckBox _chU5BodyDysplasieOderLuxationszeichen;
        /// <summary>
        /// Declared internal, so code in this assembly can reach it and assign the U5BO object to
        /// bind. Until then it holds only the type set in InitializeComponent.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;
    }

}
