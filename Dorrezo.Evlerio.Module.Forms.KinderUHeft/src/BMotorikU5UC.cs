/*
 * Shows the motor findings of a U5 record as ten check boxes. Each box is bound by CheckState
 * through bindingSource1 to a U5BO property. Only the box bound to
 * U5BodyGezieltesGreifenMitDerHandFehlt has a handler. That handler and the constructor both call
 * EnableDisableGeziehltesGreifen, which enables the re. and li. boxes beside it only while it is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// user control for B -Body values of the U5 entity  - Motorik
    /// </summary>
    public class BMotorikU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BMotorikU5UC()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the boxes. CheckedChanged fires only
            // on later changes, so this call gives the side boxes their starting state.
            EnableDisableGeziehltesGreifen();
        }

        #region Implementation

        /// <summary>
        /// Checked is also true for an indeterminate CheckState, so the side boxes are enabled then
        /// as well. Disabled boxes keep their bound values.
        /// </summary>
        private void EnableDisableGeziehltesGreifen()
        {
            if (!this._chU5BodyGezieltesGreifenMitDerHandFehlt.Checked)
            {
                this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Enabled = false;
                this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Enabled = false;
            }
            else
            {
                this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Enabled = true;
                this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Enabled = true;
            }

        }

        /// <summary>
        /// Also fires when binding loads a value into the main box, since setting its CheckState
        /// raises CheckedChanged, so the side boxes follow loaded data.
        /// </summary>
        private void _chU5BodyGezieltesGreifenMitDerHandFehlt_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableGeziehltesGreifen();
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
            // Disposing components also disposes bindingSource1, which was created inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Tab order runs down the column, with re. (8) before li. (9), although li. sits further
        /// right at x=180.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU5BodyKopfkontrolle = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyKonstanteAsymmetrie = new System.Windows.Forms.CheckBox();
            this._chU5BodyBewegungsunruhe = new System.Windows.Forms.CheckBox();
            this._chU5BodyBewegungsarmut = new System.Windows.Forms.CheckBox();
            this._chU5BodyHypertonie = new System.Windows.Forms.CheckBox();
            this._chU5BodyHypotonie = new System.Windows.Forms.CheckBox();
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden = new System.Windows.Forms.CheckBox();
            this._chU5BodyGezieltesGreifenMitDerHandFehlt = new System.Windows.Forms.CheckBox();
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks = new System.Windows.Forms.CheckBox();
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyKopfkontrolle
            // 
            this._chU5BodyKopfkontrolle.AutoSize = true;
            this._chU5BodyKopfkontrolle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKopfkontrolle", true));
            this._chU5BodyKopfkontrolle.Location = new System.Drawing.Point(0, 99);
            this._chU5BodyKopfkontrolle.Name = "_chU5BodyKopfkontrolle";
            this._chU5BodyKopfkontrolle.Size = new System.Drawing.Size(154, 30);
            this._chU5BodyKopfkontrolle.TabIndex = 5;
            this._chU5BodyKopfkontrolle.Text = "Kopfkontrolle bei Änderung\r\n der Kopfhaltung fehlt";
            this._chU5BodyKopfkontrolle.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U5BO);
            // 
            // _chU5BodyKonstanteAsymmetrie
            // 
            this._chU5BodyKonstanteAsymmetrie.AutoSize = true;
            this._chU5BodyKonstanteAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKonstanteAsymmetrie", true));
            this._chU5BodyKonstanteAsymmetrie.Location = new System.Drawing.Point(0, 68);
            this._chU5BodyKonstanteAsymmetrie.Name = "_chU5BodyKonstanteAsymmetrie";
            this._chU5BodyKonstanteAsymmetrie.Size = new System.Drawing.Size(186, 30);
            this._chU5BodyKonstanteAsymmetrie.TabIndex = 4;
            this._chU5BodyKonstanteAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\nBewegungen, Reflexen";
            this._chU5BodyKonstanteAsymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyBewegungsunruhe
            // 
            this._chU5BodyBewegungsunruhe.AutoSize = true;
            this._chU5BodyBewegungsunruhe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyBewegungsunruhe", true));
            this._chU5BodyBewegungsunruhe.Location = new System.Drawing.Point(0, 51);
            this._chU5BodyBewegungsunruhe.Name = "_chU5BodyBewegungsunruhe";
            this._chU5BodyBewegungsunruhe.Size = new System.Drawing.Size(115, 17);
            this._chU5BodyBewegungsunruhe.TabIndex = 3;
            this._chU5BodyBewegungsunruhe.Text = "Bewegungsunruhe";
            this._chU5BodyBewegungsunruhe.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyBewegungsarmut
            // 
            this._chU5BodyBewegungsarmut.AutoSize = true;
            this._chU5BodyBewegungsarmut.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyBewegungsarmut", true));
            this._chU5BodyBewegungsarmut.Location = new System.Drawing.Point(0, 34);
            this._chU5BodyBewegungsarmut.Name = "_chU5BodyBewegungsarmut";
            this._chU5BodyBewegungsarmut.Size = new System.Drawing.Size(108, 17);
            this._chU5BodyBewegungsarmut.TabIndex = 2;
            this._chU5BodyBewegungsarmut.Text = "Bewegungsarmut";
            this._chU5BodyBewegungsarmut.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHypertonie
            // 
            this._chU5BodyHypertonie.AutoSize = true;
            this._chU5BodyHypertonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHypertonie", true));
            this._chU5BodyHypertonie.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyHypertonie.Name = "_chU5BodyHypertonie";
            this._chU5BodyHypertonie.Size = new System.Drawing.Size(77, 17);
            this._chU5BodyHypertonie.TabIndex = 1;
            this._chU5BodyHypertonie.Text = "Hypertonie";
            this._chU5BodyHypertonie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHypotonie
            // 
            this._chU5BodyHypotonie.AutoSize = true;
            this._chU5BodyHypotonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHypotonie", true));
            this._chU5BodyHypotonie.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyHypotonie.Name = "_chU5BodyHypotonie";
            this._chU5BodyHypotonie.Size = new System.Drawing.Size(74, 17);
            this._chU5BodyHypotonie.TabIndex = 0;
            this._chU5BodyHypotonie.Text = "Hypotonie";
            this._chU5BodyHypotonie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAbstuetzenMitGeoeffnetenHaenden
            // 
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.AutoSize = true;
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAbstuetzenMitGeoeffnetenHaenden", true));
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.Location = new System.Drawing.Point(0, 131);
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.Name = "_chU5BodyAbstuetzenMitGeoeffnetenHaenden";
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.Size = new System.Drawing.Size(187, 43);
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.TabIndex = 6;
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.Text = "Abstützen mit geöffneten Händen \r\nbei aufrechter Kopfhaltung in\r\nBauchlage fehlt";
            this._chU5BodyAbstuetzenMitGeoeffnetenHaenden.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyGezieltesGreifenMitDerHandFehlt
            // 
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.AutoSize = true;
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyGezieltesGreifenMitDerHandFehlt", true));
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.Location = new System.Drawing.Point(0, 175);
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.Name = "_chU5BodyGezieltesGreifenMitDerHandFehlt";
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.Size = new System.Drawing.Size(131, 30);
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.TabIndex = 7;
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.Text = "gezieltes Greifen mit\r\nder ganzen Hand fehlt";
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.UseVisualStyleBackColor = true;
            this._chU5BodyGezieltesGreifenMitDerHandFehlt.CheckedChanged += new System.EventHandler(this._chU5BodyGezieltesGreifenMitDerHandFehlt_CheckedChanged);
            // 
            // _chU5BodyGezieltesGreifenMitDerHandFehltLinks
            // 
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.AutoSize = true;
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyGezieltesGreifenMitDerHandFehltLinks", true));
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Location = new System.Drawing.Point(180, 182);
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Name = "_chU5BodyGezieltesGreifenMitDerHandFehltLinks";
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Size = new System.Drawing.Size(33, 17);
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.TabIndex = 9;
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.Text = "li.";
            this._chU5BodyGezieltesGreifenMitDerHandFehltLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyGezieltesGreifenMitDerHandFehltRechts
            // 
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.AutoSize = true;
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyGezieltesGreifenMitDerHandFehltRechts", true));
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Location = new System.Drawing.Point(140, 182);
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Name = "_chU5BodyGezieltesGreifenMitDerHandFehltRechts";
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Size = new System.Drawing.Size(38, 17);
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.TabIndex = 8;
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.Text = "re.";
            this._chU5BodyGezieltesGreifenMitDerHandFehltRechts.UseVisualStyleBackColor = true;
            // 
            // BMotorikU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyGezieltesGreifenMitDerHandFehltRechts);
            this.Controls.Add(this._chU5BodyGezieltesGreifenMitDerHandFehltLinks);
            this.Controls.Add(this._chU5BodyGezieltesGreifenMitDerHandFehlt);
            this.Controls.Add(this._chU5BodyAbstuetzenMitGeoeffnetenHaenden);
            this.Controls.Add(this._chU5BodyKopfkontrolle);
            this.Controls.Add(this._chU5BodyKonstanteAsymmetrie);
            this.Controls.Add(this._chU5BodyBewegungsunruhe);
            this.Controls.Add(this._chU5BodyBewegungsarmut);
            this.Controls.Add(this._chU5BodyHypertonie);
            this.Controls.Add(this._chU5BodyHypotonie);
            this.Name = "BMotorikU5UC";
            this.Size = new System.Drawing.Size(210, 216);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _chU5BodyKopfkontrolle;
        private System.Windows.Forms.CheckBox _chU5BodyKonstanteAsymmetrie;
        private System.Windows.Forms.CheckBox _chU5BodyBewegungsunruhe;
        private System.Windows.Forms.CheckBox _chU5BodyBewegungsarmut;
        private System.Windows.Forms.CheckBox _chU5BodyHypertonie;
        private System.Windows.Forms.CheckBox _chU5BodyHypotonie;
        private System.Windows.Forms.CheckBox _chU5BodyAbstuetzenMitGeoeffnetenHaenden;
        private System.Windows.Forms.CheckBox _chU5BodyGezieltesGreifenMitDerHandFehlt;
        private System.Windows.Forms.CheckBox _chU5BodyGezieltesGreifenMitDerHandFehltLinks;
        private System.Windows.Forms.CheckBox _chU5BodyGezieltesGreifenMitDerHandFehltRechts;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }

}
