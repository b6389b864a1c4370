/*
 * A WinForms user control with four check boxes and two 60-character comment boxes, each bound
 * through bindingSource1 to a U6BO property. Each comment box can be edited only while the check
 * box above it is checked. The constructor applies that rule once after the controls exist, and
 * the CheckedChanged handlers apply it again on each toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Supplementary details for the U6 examination.
    /// </summary>
    public class CErgaenzendeAngabenU6UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Container that owns bindingSource1, so Dispose releases it with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public CErgaenzendeAngabenU6UC()
        {
            // Must run before the two EnableDisable calls, because they read controls created here
            // and would otherwise throw NullReferenceException.
            InitializeComponent();
            EnableDisableElternUnzufrieden();
            EnableDisableFrueherkennung();
        }
        
        /// <summary>
        /// Switches the box to read-only with a grey background rather than disabling it, so any
        /// text it holds stays visible and stays bound; unchecking does not clear it.
        /// </summary>
        private void EnableDisableElternUnzufrieden()
        {
            if (!_chU6BodyElternUnzufrieden.Checked)
            {
                _tbU6BodyKommentarZuElternUnzufrieden.ReadOnly = true;
                this._tbU6BodyKommentarZuElternUnzufrieden.BackColor = Color.WhiteSmoke;	
            }
            else
            {
                _tbU6BodyKommentarZuElternUnzufrieden.ReadOnly = false;
                this._tbU6BodyKommentarZuElternUnzufrieden.BackColor = Color.White;	
            }
        }			

        private void EnableDisableFrueherkennung()
        {
            if (!_chU6BodyFrueherkennungsuntersuchung.Checked)
            {
                _tbU6BodyKommentarZuFrueherkennung.ReadOnly = true;
                this._tbU6BodyKommentarZuFrueherkennung.BackColor = Color.WhiteSmoke;	
            }
            else
            {
                _tbU6BodyKommentarZuFrueherkennung.ReadOnly = false;
                this._tbU6BodyKommentarZuFrueherkennung.BackColor = Color.White;	
            }
        }			
    
        /// <summary>
        /// Also runs when a bound CheckState change flips Checked, so loaded data updates the box
        /// state too.
        /// </summary>
        private void _chU6BodyElternUnzufrieden_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableElternUnzufrieden();
        }
        
        private void _chU6BodyFrueherkennungsuntersuchung_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableFrueherkennung();
        }
    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tbU6BodyKommentarZuFrueherkennung = new System.Windows.Forms.RichTextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyFrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
            this._tbU6BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
            this._chU6BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
            this._chU6BodyRachitisFluoridprophylaxe = new System.Windows.Forms.CheckBox();
            this._chU6BodyKeineAltersgemErnaehrung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU6BodyKommentarZuFrueherkennung
            // 
            this._tbU6BodyKommentarZuFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyKommentarZuFrueherkennung", true));
            this._tbU6BodyKommentarZuFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyKommentarZuFrueherkennung.Location = new System.Drawing.Point(13, 173);
            this._tbU6BodyKommentarZuFrueherkennung.MaxLength = 60;
            this._tbU6BodyKommentarZuFrueherkennung.Name = "_tbU6BodyKommentarZuFrueherkennung";
            this._tbU6BodyKommentarZuFrueherkennung.Size = new System.Drawing.Size(190, 60);
            this._tbU6BodyKommentarZuFrueherkennung.TabIndex = 5;
            this._tbU6BodyKommentarZuFrueherkennung.Text = "";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyFrueherkennungsuntersuchung
            // 
            this._chU6BodyFrueherkennungsuntersuchung.AutoSize = true;
            this._chU6BodyFrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyFrueherkennungsuntersuchung", true));
            this._chU6BodyFrueherkennungsuntersuchung.Location = new System.Drawing.Point(0, 127);
            this._chU6BodyFrueherkennungsuntersuchung.Name = "_chU6BodyFrueherkennungsuntersuchung";
            this._chU6BodyFrueherkennungsuntersuchung.Size = new System.Drawing.Size(218, 43);
            this._chU6BodyFrueherkennungsuntersuchung.TabIndex = 4;
            this._chU6BodyFrueherkennungsuntersuchung.Text = "seit letzter Früherkennungsuntersuchung\r\nentwicklungsgefährdende Erkrankung \r\noder" +
                " Operation, welche:";
            this._chU6BodyFrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
            this._chU6BodyFrueherkennungsuntersuchung.CheckedChanged += new System.EventHandler(this._chU6BodyFrueherkennungsuntersuchung_CheckedChanged);
            // 
            // _tbU6BodyKommentarZuElternUnzufrieden
            // 
            this._tbU6BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyKommentarZuElternUnzufrieden", true));
            this._tbU6BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(13, 68);
            this._tbU6BodyKommentarZuElternUnzufrieden.MaxLength = 60;
            this._tbU6BodyKommentarZuElternUnzufrieden.Name = "_tbU6BodyKommentarZuElternUnzufrieden";
            this._tbU6BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
            this._tbU6BodyKommentarZuElternUnzufrieden.TabIndex = 3;
            this._tbU6BodyKommentarZuElternUnzufrieden.Text = "";
            // 
            // _chU6BodyElternUnzufrieden
            // 
            this._chU6BodyElternUnzufrieden.AutoSize = true;
            this._chU6BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyElternUnzufrieden", true));
            this._chU6BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 34);
            this._chU6BodyElternUnzufrieden.Name = "_chU6BodyElternUnzufrieden";
            this._chU6BodyElternUnzufrieden.Size = new System.Drawing.Size(191, 30);
            this._chU6BodyElternUnzufrieden.TabIndex = 2;
            this._chU6BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung \r\nund Verhalten des Kindes, weil:";
            this._chU6BodyElternUnzufrieden.UseVisualStyleBackColor = true;
            this._chU6BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(this._chU6BodyElternUnzufrieden_CheckedChanged);
            // 
            // _chU6BodyRachitisFluoridprophylaxe
            // 
            this._chU6BodyRachitisFluoridprophylaxe.AutoSize = true;
            this._chU6BodyRachitisFluoridprophylaxe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyRachitisFluoridprophylaxe", true));
            this._chU6BodyRachitisFluoridprophylaxe.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyRachitisFluoridprophylaxe.Name = "_chU6BodyRachitisFluoridprophylaxe";
            this._chU6BodyRachitisFluoridprophylaxe.Size = new System.Drawing.Size(214, 17);
            this._chU6BodyRachitisFluoridprophylaxe.TabIndex = 1;
            this._chU6BodyRachitisFluoridprophylaxe.Text = "Rachitis/Fluoridprophyl. nicht fortgeführt";
            this._chU6BodyRachitisFluoridprophylaxe.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyKeineAltersgemErnaehrung
            // 
            this._chU6BodyKeineAltersgemErnaehrung.AutoSize = true;
            this._chU6BodyKeineAltersgemErnaehrung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyKeineAltersgemErnaehrung", true));
            this._chU6BodyKeineAltersgemErnaehrung.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyKeineAltersgemErnaehrung.Name = "_chU6BodyKeineAltersgemErnaehrung";
            this._chU6BodyKeineAltersgemErnaehrung.Size = new System.Drawing.Size(155, 17);
            this._chU6BodyKeineAltersgemErnaehrung.TabIndex = 0;
            this._chU6BodyKeineAltersgemErnaehrung.Text = "keine altersgem. Ernährung";
            this._chU6BodyKeineAltersgemErnaehrung.UseVisualStyleBackColor = true;
            // 
            // CErgaenzendeAngabenU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tbU6BodyKommentarZuFrueherkennung);
            this.Controls.Add(this._chU6BodyFrueherkennungsuntersuchung);
            this.Controls.Add(this._tbU6BodyKommentarZuElternUnzufrieden);
            this.Controls.Add(this._chU6BodyElternUnzufrieden);
            this.Controls.Add(this._chU6BodyRachitisFluoridprophylaxe);
            this.Controls.Add(this._chU6BodyKeineAltersgemErnaehrung);
            this.Name = "CErgaenzendeAngabenU6UC";
            this.Size = new System.Drawing.Size(218, 240);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.RichTextBox _tbU6BodyKommentarZuFrueherkennung;
        private System.Windows.Forms.CheckBox _chU6BodyFrueherkennungsuntersuchung;
        private System.Windows.Forms.RichTextBox _tbU6BodyKommentarZuElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU6BodyElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU6BodyRachitisFluoridprophylaxe;
        private System.Windows.Forms.CheckBox _chU6BodyKeineAltersgemErnaehrung;
        /// <summary>
        /// Internal so code in the same assembly can assign the U6BO instance these controls bind
        /// to.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
