/*
 * A WinForms user control with four check boxes, each binding its CheckState through
 * bindingSource1 to a property of U3BO. The li. and re. boxes are enabled only while the
 * Hodenhochstand box is checked. The constructor applies this rule once after InitializeComponent,
 * and the CheckedChanged handler applies it again on each toggle. Disabling a side box leaves its
 * checked state, and so its bound value, unchanged.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BGeschlechtsorganeU3UC : Mutterpass.UI.ErrorProviderControl
    {
        #region UI components

        private System.ComponentModel.IContainer components;
        private CheckBox _chU3BodyHodenhochstand;
        private CheckBox _chU3BodyAndereAnomalie;
        private CheckBox _chU3BodyHodenhochstandLinks;
        private CheckBox _chU3BodyHodenhochstandRechts;
        internal BindingSource bindingSource1;

        #endregion UI components

        public BGeschlechtsorganeU3UC()
        {            
            InitializeComponent();

            // This has to run after InitializeComponent, because the check boxes do not exist
            // before it; with the default unchecked main box, both side boxes start disabled.
            this.EnableDisableHodenhochstand();
        }

        /// <summary>
        /// CheckBox.Checked is true for both Checked and Indeterminate, so an indeterminate main
        /// box also enables both sides.
        /// </summary>
        private void EnableDisableHodenhochstand()
        {
            if (_chU3BodyHodenhochstand.Checked)
            {
                _chU3BodyHodenhochstandLinks.Enabled = true;
                _chU3BodyHodenhochstandRechts.Enabled = true;
            }
            else
            {
                _chU3BodyHodenhochstandLinks.Enabled = false;
                _chU3BodyHodenhochstandRechts.Enabled = false;
            }
        }

        private void _chU3BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHodenhochstand();
        }

        #region InitializeComponent

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // bindingSource1 was created with this container, so disposing the container also
            // disposes the binding source.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _chU3BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            _chU3BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
            _chU3BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            _chU3BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyHodenhochstand
            // 
            _chU3BodyHodenhochstand.AutoSize = true;
            _chU3BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHodenhochstand", true));
            _chU3BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            _chU3BodyHodenhochstand.Name = "_chU3BodyHodenhochstand";
            _chU3BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            _chU3BodyHodenhochstand.TabIndex = 0;
            _chU3BodyHodenhochstand.Text = "Hodenhochstand";
            _chU3BodyHodenhochstand.UseVisualStyleBackColor = true;
            _chU3BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU3BodyHodenhochstand_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyAndereAnomalie
            // 
            _chU3BodyAndereAnomalie.AutoSize = true;
            _chU3BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAndereAnomalie", true));
            _chU3BodyAndereAnomalie.Location = new System.Drawing.Point(0, 17);
            _chU3BodyAndereAnomalie.Name = "_chU3BodyAndereAnomalie";
            _chU3BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
            _chU3BodyAndereAnomalie.TabIndex = 3;
            _chU3BodyAndereAnomalie.Text = "andere Anomalie";
            _chU3BodyAndereAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHodenhochstandLinks
            // 
            _chU3BodyHodenhochstandLinks.AutoSize = true;
            _chU3BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHodenhochstandLinks", true));
            _chU3BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            _chU3BodyHodenhochstandLinks.Name = "_chU3BodyHodenhochstandLinks";
            _chU3BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            _chU3BodyHodenhochstandLinks.TabIndex = 2;
            _chU3BodyHodenhochstandLinks.Text = "li.";
            _chU3BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHodenhochstandRechts
            // 
            _chU3BodyHodenhochstandRechts.AutoSize = true;
            _chU3BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHodenhochstandRechts", true));
            _chU3BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            _chU3BodyHodenhochstandRechts.Name = "_chU3BodyHodenhochstandRechts";
            _chU3BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            _chU3BodyHodenhochstandRechts.TabIndex = 1;
            _chU3BodyHodenhochstandRechts.Text = "re.";
            _chU3BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // BGeschlechtsorganeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_chU3BodyHodenhochstandRechts);
            this.Controls.Add(_chU3BodyHodenhochstandLinks);
            this.Controls.Add(_chU3BodyAndereAnomalie);
            this.Controls.Add(_chU3BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU3UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent
    }
}
