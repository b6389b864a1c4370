using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BMotorikU6UC.
    /// </summary>
    public partial class BMotorikU6UC
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyHypertoniezeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyHypotoniezeichen = new System.Windows.Forms.CheckBox();
            this._chU6BodyKonstanteAsymmetrie = new System.Windows.Forms.CheckBox();
            this._chU6BodyBewegungsunruhe = new System.Windows.Forms.CheckBox();
            this._chU6BodyBewegungsarmut = new System.Windows.Forms.CheckBox();
            this._chU6BodyGezieltesGreifen = new System.Windows.Forms.CheckBox();
            this._chU6BodyFreierSitzMitGerademRuecken = new System.Windows.Forms.CheckBox();
            this._chU6BodyHochziehenZumStehenFehlt = new System.Windows.Forms.CheckBox();
            this._chU6BodyKoordiniertesKrabbeln = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyHypertoniezeichen
            // 
            this._chU6BodyHypertoniezeichen.AutoSize = true;
            this._chU6BodyHypertoniezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHypertonie", true));
            this._chU6BodyHypertoniezeichen.Location = new System.Drawing.Point(0, 204);
            this._chU6BodyHypertoniezeichen.Name = "_chU6BodyHypertoniezeichen";
            this._chU6BodyHypertoniezeichen.Size = new System.Drawing.Size(114, 17);
            this._chU6BodyHypertoniezeichen.TabIndex = 8;
            this._chU6BodyHypertoniezeichen.Text = "Hypertoniezeichen";
            this._chU6BodyHypertoniezeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyHypotoniezeichen
            // 
            this._chU6BodyHypotoniezeichen.AutoSize = true;
            this._chU6BodyHypotoniezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHypotonie", true));
            this._chU6BodyHypotoniezeichen.Location = new System.Drawing.Point(0, 187);
            this._chU6BodyHypotoniezeichen.Name = "_chU6BodyHypotoniezeichen";
            this._chU6BodyHypotoniezeichen.Size = new System.Drawing.Size(111, 17);
            this._chU6BodyHypotoniezeichen.TabIndex = 7;
            this._chU6BodyHypotoniezeichen.Text = "Hypotoniezeichen";
            this._chU6BodyHypotoniezeichen.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyKonstanteAsymmetrie
            // 
            this._chU6BodyKonstanteAsymmetrie.AutoSize = true;
            this._chU6BodyKonstanteAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyKonstanteAsymmetrie", true));
            this._chU6BodyKonstanteAsymmetrie.Location = new System.Drawing.Point(0, 153);
            this._chU6BodyKonstanteAsymmetrie.Name = "_chU6BodyKonstanteAsymmetrie";
            this._chU6BodyKonstanteAsymmetrie.Size = new System.Drawing.Size(186, 30);
            this._chU6BodyKonstanteAsymmetrie.TabIndex = 6;
            this._chU6BodyKonstanteAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\n Bewegungen, Reflexen";
            this._chU6BodyKonstanteAsymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyBewegungsunruhe
            // 
            this._chU6BodyBewegungsunruhe.AutoSize = true;
            this._chU6BodyBewegungsunruhe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyBewegungsunruhe", true));
            this._chU6BodyBewegungsunruhe.Location = new System.Drawing.Point(0, 136);
            this._chU6BodyBewegungsunruhe.Name = "_chU6BodyBewegungsunruhe";
            this._chU6BodyBewegungsunruhe.Size = new System.Drawing.Size(115, 17);
            this._chU6BodyBewegungsunruhe.TabIndex = 5;
            this._chU6BodyBewegungsunruhe.Text = "Bewegungsunruhe";
            this._chU6BodyBewegungsunruhe.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyBewegungsarmut
            // 
            this._chU6BodyBewegungsarmut.AutoSize = true;
            this._chU6BodyBewegungsarmut.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyBewegungsarmut", true));
            this._chU6BodyBewegungsarmut.Location = new System.Drawing.Point(0, 119);
            this._chU6BodyBewegungsarmut.Name = "_chU6BodyBewegungsarmut";
            this._chU6BodyBewegungsarmut.Size = new System.Drawing.Size(108, 17);
            this._chU6BodyBewegungsarmut.TabIndex = 4;
            this._chU6BodyBewegungsarmut.Text = "Bewegungsarmut";
            this._chU6BodyBewegungsarmut.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyGezieltesGreifen
            // 
            this._chU6BodyGezieltesGreifen.AutoSize = true;
            this._chU6BodyGezieltesGreifen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyGezieltesGreifen", true));
            this._chU6BodyGezieltesGreifen.Location = new System.Drawing.Point(0, 85);
            this._chU6BodyGezieltesGreifen.Name = "_chU6BodyGezieltesGreifen";
            this._chU6BodyGezieltesGreifen.Size = new System.Drawing.Size(166, 30);
            this._chU6BodyGezieltesGreifen.TabIndex = 3;
            this._chU6BodyGezieltesGreifen.Text = "gezieltes Greifen mit \r\nDaumen und Zeigefinger fehlt";
            this._chU6BodyGezieltesGreifen.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyFreierSitzMitGerademRuecken
            // 
            this._chU6BodyFreierSitzMitGerademRuecken.AutoSize = true;
            this._chU6BodyFreierSitzMitGerademRuecken.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyFreierSitzMitGerademRuecken", true));
            this._chU6BodyFreierSitzMitGerademRuecken.Location = new System.Drawing.Point(0, 51);
            this._chU6BodyFreierSitzMitGerademRuecken.Name = "_chU6BodyFreierSitzMitGerademRuecken";
            this._chU6BodyFreierSitzMitGerademRuecken.Size = new System.Drawing.Size(194, 30);
            this._chU6BodyFreierSitzMitGerademRuecken.TabIndex = 2;
            this._chU6BodyFreierSitzMitGerademRuecken.Text = "freier Sitz mit geradem Rücken \r\nund locker gestreckten Beinen fehlt";
            this._chU6BodyFreierSitzMitGerademRuecken.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyHochziehenZumStehenFehlt
            // 
            this._chU6BodyHochziehenZumStehenFehlt.AutoSize = true;
            this._chU6BodyHochziehenZumStehenFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHochziehenZumStehenFehlt", true));
            this._chU6BodyHochziehenZumStehenFehlt.Location = new System.Drawing.Point(0, 34);
            this._chU6BodyHochziehenZumStehenFehlt.Name = "_chU6BodyHochziehenZumStehenFehlt";
            this._chU6BodyHochziehenZumStehenFehlt.Size = new System.Drawing.Size(165, 17);
            this._chU6BodyHochziehenZumStehenFehlt.TabIndex = 1;
            this._chU6BodyHochziehenZumStehenFehlt.Text = "Hochziehen zum Stehen fehlt";
            this._chU6BodyHochziehenZumStehenFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyKoordiniertesKrabbeln
            // 
            this._chU6BodyKoordiniertesKrabbeln.AutoSize = true;
            this._chU6BodyKoordiniertesKrabbeln.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyKoordiniertesKrabbeln", true));
            this._chU6BodyKoordiniertesKrabbeln.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyKoordiniertesKrabbeln.Name = "_chU6BodyKoordiniertesKrabbeln";
            this._chU6BodyKoordiniertesKrabbeln.Size = new System.Drawing.Size(156, 30);
            this._chU6BodyKoordiniertesKrabbeln.TabIndex = 0;
            this._chU6BodyKoordiniertesKrabbeln.Text = "Koordiniertes Krabbeln\r\nauf Händen und Knien fehlt";
            this._chU6BodyKoordiniertesKrabbeln.UseVisualStyleBackColor = true;
            // 
            // BMotorikU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyHypertoniezeichen);
            this.Controls.Add(this._chU6BodyHypotoniezeichen);
            this.Controls.Add(this._chU6BodyKonstanteAsymmetrie);
            this.Controls.Add(this._chU6BodyBewegungsunruhe);
            this.Controls.Add(this._chU6BodyBewegungsarmut);
            this.Controls.Add(this._chU6BodyGezieltesGreifen);
            this.Controls.Add(this._chU6BodyFreierSitzMitGerademRuecken);
            this.Controls.Add(this._chU6BodyHochziehenZumStehenFehlt);
            this.Controls.Add(this._chU6BodyKoordiniertesKrabbeln);
            this.Name = "BMotorikU6UC";
            this.Size = new System.Drawing.Size(210, 221);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Control Declarations

        internal System.Windows.Forms.BindingSource bindingSource1;
        private CheckBox _chU6BodyHypertoniezeichen;
        private CheckBox _chU6BodyHypotoniezeichen;
        private CheckBox _chU6BodyKonstanteAsymmetrie;
        private CheckBox _chU6BodyBewegungsunruhe;
        private CheckBox _chU6BodyBewegungsarmut;
        private CheckBox _chU6BodyGezieltesGreifen;
        private CheckBox _chU6BodyFreierSitzMitGerademRuecken;
        private CheckBox _chU6BodyHochziehenZumStehenFehlt;
        private CheckBox _chU6BodyKoordiniertesKrabbeln;

        #endregion
    }
}
