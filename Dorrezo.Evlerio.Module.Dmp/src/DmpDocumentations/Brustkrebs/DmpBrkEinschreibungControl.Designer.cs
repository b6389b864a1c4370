using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
  partial class DmpBrkEinschreibungControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._gpEinschreibung = new System.Windows.Forms.GroupBox();
      this._lblEin_FernmetastErstGesichert = new System.Windows.Forms.Label();
      this._lblEin_LokoregionaeresRezidiv = new System.Windows.Forms.Label();
      this._lblEin_ManifestKolatBrustkrebs = new System.Windows.Forms.Label();
      this._lblEin_ErstmanPrimaerTumor = new System.Windows.Forms.Label();
      this._txtEin_ErstmanPrimaerTumor = new System.Windows.Forms.MaskedTextBox();
      this._txtEin_ManifestKolatBrustkrebs = new System.Windows.Forms.MaskedTextBox();
      this._txtEin_LokoregionaeresRezidiv = new System.Windows.Forms.MaskedTextBox();
      this._txtEin_FernmetastErstGesichert = new System.Windows.Forms.MaskedTextBox();
      this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
      this._gpEinschreibung.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
      this.SuspendLayout();
      // 
      // _gpEinschreibung
      // 
      this._gpEinschreibung.Controls.Add(this._txtEin_FernmetastErstGesichert);
      this._gpEinschreibung.Controls.Add(this._txtEin_LokoregionaeresRezidiv);
      this._gpEinschreibung.Controls.Add(this._txtEin_ManifestKolatBrustkrebs);
      this._gpEinschreibung.Controls.Add(this._txtEin_ErstmanPrimaerTumor);
      this._gpEinschreibung.Controls.Add(this._lblEin_FernmetastErstGesichert);
      this._gpEinschreibung.Controls.Add(this._lblEin_LokoregionaeresRezidiv);
      this._gpEinschreibung.Controls.Add(this._lblEin_ManifestKolatBrustkrebs);
      this._gpEinschreibung.Controls.Add(this._lblEin_ErstmanPrimaerTumor);
      this._gpEinschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gpEinschreibung.Location = new System.Drawing.Point(3, 3);
      this._gpEinschreibung.Name = "_gpEinschreibung";
      this._gpEinschreibung.Size = new System.Drawing.Size(679, 138);
      this._gpEinschreibung.TabIndex = 0;
      this._gpEinschreibung.TabStop = false;
      this._gpEinschreibung.Text = "Einschreibung";
      // 
      // _lblEin_FernmetastErstGesichert
      // 
      this._lblEin_FernmetastErstGesichert.AutoSize = true;
      this._lblEin_FernmetastErstGesichert.Location = new System.Drawing.Point(6, 106);
      this._lblEin_FernmetastErstGesichert.Name = "_lblEin_FernmetastErstGesichert";
      this._lblEin_FernmetastErstGesichert.Size = new System.Drawing.Size(172, 13);
      this._lblEin_FernmetastErstGesichert.TabIndex = 6;
      this._lblEin_FernmetastErstGesichert.Text = "Fernmetastasen erstmals gesichert:";
      // 
      // _lblEin_LokoregionaeresRezidiv
      // 
      this._lblEin_LokoregionaeresRezidiv.AutoSize = true;
      this._lblEin_LokoregionaeresRezidiv.Location = new System.Drawing.Point(6, 79);
      this._lblEin_LokoregionaeresRezidiv.Name = "_lblEin_LokoregionaeresRezidiv";
      this._lblEin_LokoregionaeresRezidiv.Size = new System.Drawing.Size(121, 13);
      this._lblEin_LokoregionaeresRezidiv.TabIndex = 4;
      this._lblEin_LokoregionaeresRezidiv.Text = "Lokoregionäres Rezidiv:";
      // 
      // _lblEin_ManifestKolatBrustkrebs
      // 
      this._lblEin_ManifestKolatBrustkrebs.AutoSize = true;
      this._lblEin_ManifestKolatBrustkrebs.Location = new System.Drawing.Point(6, 52);
      this._lblEin_ManifestKolatBrustkrebs.Name = "_lblEin_ManifestKolatBrustkrebs";
      this._lblEin_ManifestKolatBrustkrebs.Size = new System.Drawing.Size(238, 13);
      this._lblEin_ManifestKolatBrustkrebs.TabIndex = 2;
      this._lblEin_ManifestKolatBrustkrebs.Text = "Manifestation eines kontralateralen Brustkrebses:";
      // 
      // _lblEin_ErstmanPrimaerTumor
      // 
      this._lblEin_ErstmanPrimaerTumor.AutoSize = true;
      this._lblEin_ErstmanPrimaerTumor.Location = new System.Drawing.Point(6, 25);
      this._lblEin_ErstmanPrimaerTumor.Name = "_lblEin_ErstmanPrimaerTumor";
      this._lblEin_ErstmanPrimaerTumor.Size = new System.Drawing.Size(173, 13);
      this._lblEin_ErstmanPrimaerTumor.TabIndex = 0;
      this._lblEin_ErstmanPrimaerTumor.Text = "Erstmanifestation des Primärtumors:";
      // 
      // _txtEin_ErstmanPrimaerTumor
      // 
      this._txtEin_ErstmanPrimaerTumor.Location = new System.Drawing.Point(322, 22);
      this._txtEin_ErstmanPrimaerTumor.Mask = "00/00/0000";
      this._txtEin_ErstmanPrimaerTumor.Name = "_txtEin_ErstmanPrimaerTumor";
      this._txtEin_ErstmanPrimaerTumor.Size = new System.Drawing.Size(75, 20);
      this._txtEin_ErstmanPrimaerTumor.TabIndex = 1;
      this._txtEin_ErstmanPrimaerTumor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this._txtEin_ErstmanPrimaerTumor.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this._txtEin_ErstmanPrimaerTumor.ValidatingType = typeof(System.DateTime);
      // 
      // _txtEin_ManifestKolatBrustkrebs
      // 
      this._txtEin_ManifestKolatBrustkrebs.Location = new System.Drawing.Point(322, 49);
      this._txtEin_ManifestKolatBrustkrebs.Mask = "00/00/0000";
      this._txtEin_ManifestKolatBrustkrebs.Name = "_txtEin_ManifestKolatBrustkrebs";
      this._txtEin_ManifestKolatBrustkrebs.Size = new System.Drawing.Size(75, 20);
      this._txtEin_ManifestKolatBrustkrebs.TabIndex = 3;
      this._txtEin_ManifestKolatBrustkrebs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this._txtEin_ManifestKolatBrustkrebs.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this._txtEin_ManifestKolatBrustkrebs.ValidatingType = typeof(System.DateTime);
      // 
      // _txtEin_LokoregionaeresRezidiv
      // 
      this._txtEin_LokoregionaeresRezidiv.Location = new System.Drawing.Point(322, 76);
      this._txtEin_LokoregionaeresRezidiv.Mask = "00/00/0000";
      this._txtEin_LokoregionaeresRezidiv.Name = "_txtEin_LokoregionaeresRezidiv";
      this._txtEin_LokoregionaeresRezidiv.Size = new System.Drawing.Size(75, 20);
      this._txtEin_LokoregionaeresRezidiv.TabIndex = 5;
      this._txtEin_LokoregionaeresRezidiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this._txtEin_LokoregionaeresRezidiv.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this._txtEin_LokoregionaeresRezidiv.ValidatingType = typeof(System.DateTime);
      // 
      // _txtEin_FernmetastErstGesichert
      // 
      this._txtEin_FernmetastErstGesichert.Location = new System.Drawing.Point(322, 103);
      this._txtEin_FernmetastErstGesichert.Mask = "00/00/0000";
      this._txtEin_FernmetastErstGesichert.Name = "_txtEin_FernmetastErstGesichert";
      this._txtEin_FernmetastErstGesichert.Size = new System.Drawing.Size(75, 20);
      this._txtEin_FernmetastErstGesichert.TabIndex = 7;
      this._txtEin_FernmetastErstGesichert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this._txtEin_FernmetastErstGesichert.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this._txtEin_FernmetastErstGesichert.ValidatingType = typeof(System.DateTime);
      // 
      // _bsGeneral
      // 
      this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
      // 
      // DmpBrkEinschreibungControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gpEinschreibung);
      this.Name = "DmpBrkEinschreibungControl";
      this.Padding = new System.Windows.Forms.Padding(3);
      this.Size = new System.Drawing.Size(685, 144);
      this._gpEinschreibung.ResumeLayout(false);
      this._gpEinschreibung.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.GroupBox _gpEinschreibung;
    private System.Windows.Forms.Label _lblEin_ErstmanPrimaerTumor;
    private System.Windows.Forms.BindingSource _bsGeneral;
    private System.Windows.Forms.Label _lblEin_FernmetastErstGesichert;
    private System.Windows.Forms.Label _lblEin_LokoregionaeresRezidiv;
    private System.Windows.Forms.Label _lblEin_ManifestKolatBrustkrebs;
    private System.Windows.Forms.MaskedTextBox _txtEin_FernmetastErstGesichert;
    private System.Windows.Forms.MaskedTextBox _txtEin_LokoregionaeresRezidiv;
    private System.Windows.Forms.MaskedTextBox _txtEin_ManifestKolatBrustkrebs;
    private System.Windows.Forms.MaskedTextBox _txtEin_ErstmanPrimaerTumor;
  }
}
