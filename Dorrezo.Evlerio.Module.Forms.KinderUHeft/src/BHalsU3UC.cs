/*
 * A WinForms user control with eight check boxes, each binding its CheckState through
 * bindingSource1 to a U3BO property. The beschleunigt, verlangsamt and unregelmäßig boxes sit in a
 * second column beside Herzaktion and are enabled only while Herzaktion is checked. The
 * constructor applies this rule once after InitializeComponent, and the CheckedChanged handler
 * wired up there reapplies it on every change. Disabling a detail box keeps its checked state and
 * bound value.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BHalsU3UC : Mutterpass.UI.ErrorProviderControl
    {
        #region UI components

        private System.ComponentModel.IContainer components;
        private CheckBox _chU3BodyStridor;
        private CheckBox _chU3BodyStruma;
        private CheckBox _chU3BodyHerzgeraeusch;
        private CheckBox _chU3BodyHerzaktion;
        private CheckBox _chU3BodyFemoralispulsFehlt;
        private CheckBox _chU3BodyHerzaktionVerlangsamt;
        private CheckBox _chU3BodyHerzaktionBeschleunigt;
        private CheckBox _chU3BodyHerzaktionUnregelmaessig;
        internal BindingSource bindingSource1;

        #endregion UI components

        public BHalsU3UC()
        {
            InitializeComponent();

            // This must follow InitializeComponent, since the check boxes are created there.
            this.EnableDisableHerzaktion();
        }

        /// <summary>
        /// An Indeterminate Herzaktion also enables the three boxes, because Checked is true for
        /// both Checked and Indeterminate.
        /// </summary>
        private void EnableDisableHerzaktion()
        {
            if (_chU3BodyHerzaktion.Checked)
            {
                _chU3BodyHerzaktionBeschleunigt.Enabled = true;
                _chU3BodyHerzaktionUnregelmaessig.Enabled = true;
                _chU3BodyHerzaktionVerlangsamt.Enabled = true;
            }
            else
            {
                _chU3BodyHerzaktionBeschleunigt.Enabled = false;
                _chU3BodyHerzaktionUnregelmaessig.Enabled = false;
                _chU3BodyHerzaktionVerlangsamt.Enabled = false;
            }
        }

        private void _chU3BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHerzaktion();
        }

        #region InitializeComponent

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// TabIndex runs Herzaktion 3, beschleunigt 4, verlangsamt 5, unregelmäßig 6, Femoralispuls
        /// fehlt 7, so tabbing visits the detail column before moving on to the box below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _chU3BodyStridor = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            _chU3BodyStruma = new System.Windows.Forms.CheckBox();
            _chU3BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
            _chU3BodyHerzaktion = new System.Windows.Forms.CheckBox();
            _chU3BodyFemoralispulsFehlt = new System.Windows.Forms.CheckBox();
            _chU3BodyHerzaktionVerlangsamt = new System.Windows.Forms.CheckBox();
            _chU3BodyHerzaktionBeschleunigt = new System.Windows.Forms.CheckBox();
            _chU3BodyHerzaktionUnregelmaessig = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyStridor
            // 
            _chU3BodyStridor.AutoSize = true;
            _chU3BodyStridor.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyStridor", true));
            _chU3BodyStridor.Location = new System.Drawing.Point(0, 0);
            _chU3BodyStridor.Name = "_chU3BodyStridor";
            _chU3BodyStridor.Size = new System.Drawing.Size(56, 17);
            _chU3BodyStridor.TabIndex = 0;
            _chU3BodyStridor.Text = "Stridor";
            _chU3BodyStridor.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyStruma
            // 
            _chU3BodyStruma.AutoSize = true;
            _chU3BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyStruma", true));
            _chU3BodyStruma.Location = new System.Drawing.Point(0, 17);
            _chU3BodyStruma.Name = "_chU3BodyStruma";
            _chU3BodyStruma.Size = new System.Drawing.Size(59, 17);
            _chU3BodyStruma.TabIndex = 1;
            _chU3BodyStruma.Text = "Struma";
            _chU3BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHerzgeraeusch
            // 
            _chU3BodyHerzgeraeusch.AutoSize = true;
            _chU3BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHerzgeraeusch", true));
            _chU3BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 34);
            _chU3BodyHerzgeraeusch.Name = "_chU3BodyHerzgeraeusch";
            _chU3BodyHerzgeraeusch.Size = new System.Drawing.Size(92, 17);
            _chU3BodyHerzgeraeusch.TabIndex = 2;
            _chU3BodyHerzgeraeusch.Text = "Herzgeräusch";
            _chU3BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHerzaktion
            // 
            _chU3BodyHerzaktion.AutoSize = true;
            _chU3BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHerzaktion", true));
            _chU3BodyHerzaktion.Location = new System.Drawing.Point(0, 51);
            _chU3BodyHerzaktion.Name = "_chU3BodyHerzaktion";
            _chU3BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
            _chU3BodyHerzaktion.TabIndex = 3;
            _chU3BodyHerzaktion.Text = "Herzaktion";
            _chU3BodyHerzaktion.UseVisualStyleBackColor = true;
            _chU3BodyHerzaktion.CheckedChanged += new System.EventHandler(this._chU3BodyHerzaktion_CheckedChanged);
            // 
            // _chU3BodyFemoralispulsFehlt
            // 
            _chU3BodyFemoralispulsFehlt.AutoSize = true;
            _chU3BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyFemoralispulsFehlt", true));
            _chU3BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 99);
            _chU3BodyFemoralispulsFehlt.Name = "_chU3BodyFemoralispulsFehlt";
            _chU3BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
            _chU3BodyFemoralispulsFehlt.TabIndex = 7;
            _chU3BodyFemoralispulsFehlt.Text = "Femoralispuls fehlt";
            _chU3BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHerzaktionVerlangsamt
            // 
            _chU3BodyHerzaktionVerlangsamt.AutoSize = true;
            _chU3BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHerzaktionVerlangsamt", true));
            _chU3BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 68);
            _chU3BodyHerzaktionVerlangsamt.Name = "_chU3BodyHerzaktionVerlangsamt";
            _chU3BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
            _chU3BodyHerzaktionVerlangsamt.TabIndex = 5;
            _chU3BodyHerzaktionVerlangsamt.Text = "verlangsamt";
            _chU3BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHerzaktionBeschleunigt
            // 
            _chU3BodyHerzaktionBeschleunigt.AutoSize = true;
            _chU3BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHerzaktionBeschleunigt", true));
            _chU3BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 51);
            _chU3BodyHerzaktionBeschleunigt.Name = "_chU3BodyHerzaktionBeschleunigt";
            _chU3BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
            _chU3BodyHerzaktionBeschleunigt.TabIndex = 4;
            _chU3BodyHerzaktionBeschleunigt.Text = "beschleunigt";
            _chU3BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHerzaktionUnregelmaessig
            // 
            _chU3BodyHerzaktionUnregelmaessig.AutoSize = true;
            _chU3BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHerzaktionUnregelmaessig", true));
            _chU3BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 85);
            _chU3BodyHerzaktionUnregelmaessig.Name = "_chU3BodyHerzaktionUnregelmaessig";
            _chU3BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
            _chU3BodyHerzaktionUnregelmaessig.TabIndex = 6;
            _chU3BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
            _chU3BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
            // 
            // BHalsU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_chU3BodyHerzaktionUnregelmaessig);
            this.Controls.Add(_chU3BodyHerzaktionVerlangsamt);
            this.Controls.Add(_chU3BodyHerzaktionBeschleunigt);
            this.Controls.Add(_chU3BodyFemoralispulsFehlt);
            this.Controls.Add(_chU3BodyHerzaktion);
            this.Controls.Add(_chU3BodyHerzgeraeusch);
            this.Controls.Add(_chU3BodyStruma);
            this.Controls.Add(_chU3BodyStridor);
            this.Name = "BHalsU3UC";
            this.Size = new System.Drawing.Size(210, 120);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent
    }
}
