/*
 * Header strip for the Besonderheiten table: four labels captioned Datum, Art der U., Ergebnis and
 * Arzt, each with a tooltip from one shared ToolTip.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
  public class BesonderheitenHeadUC : TableHeaderUC
  {
    /// <summary>
    /// Created in InitializeComponent and passed to the ToolTip constructor, so disposing it in
    /// Dispose also disposes the tooltip.
    /// </summary>
    private IContainer components;
    Label _ulBesonderheitenArt;
    Label _ulBesonderheitenArzt;
    Label _ulBesonderheitenErgebnis;
    Label _ulBesonderheitenDatum;
    ToolTip _ttpBesonderheiten;

    //############################################################################
    public BesonderheitenHeadUC()
    {
      InitializeComponent();
    }

    //============================================================================
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this._ulBesonderheitenArt = new System.Windows.Forms.Label();
        this._ulBesonderheitenArzt = new System.Windows.Forms.Label();
        this._ulBesonderheitenErgebnis = new System.Windows.Forms.Label();
        this._ulBesonderheitenDatum = new System.Windows.Forms.Label();
        this._ttpBesonderheiten = new System.Windows.Forms.ToolTip(this.components);
        this.SuspendLayout();
        // 
        // _ulBesonderheitenArt
        // 
        this._ulBesonderheitenArt.AutoSize = true;
        this._ulBesonderheitenArt.Location = new System.Drawing.Point(78, 3);
        this._ulBesonderheitenArt.Name = "_ulBesonderheitenArt";
        this._ulBesonderheitenArt.Size = new System.Drawing.Size(52, 13);
        this._ulBesonderheitenArt.TabIndex = 82;
        this._ulBesonderheitenArt.Text = "Art der U.";
        this._ttpBesonderheiten.SetToolTip(this._ulBesonderheitenArt, "Art der Untersuchung");
        // 
        // _ulBesonderheitenArzt
        // 
        this._ulBesonderheitenArzt.AutoSize = true;
        this._ulBesonderheitenArzt.Location = new System.Drawing.Point(621, 3);
        this._ulBesonderheitenArzt.Name = "_ulBesonderheitenArzt";
        this._ulBesonderheitenArzt.Size = new System.Drawing.Size(25, 13);
        this._ulBesonderheitenArzt.TabIndex = 85;
        this._ulBesonderheitenArzt.Text = "Arzt";
        this._ttpBesonderheiten.SetToolTip(this._ulBesonderheitenArzt, "Arzt");
        // 
        // _ulBesonderheitenErgebnis
        // 
        this._ulBesonderheitenErgebnis.AutoSize = true;
        this._ulBesonderheitenErgebnis.Location = new System.Drawing.Point(146, 3);
        this._ulBesonderheitenErgebnis.Name = "_ulBesonderheitenErgebnis";
        this._ulBesonderheitenErgebnis.Size = new System.Drawing.Size(48, 13);
        this._ulBesonderheitenErgebnis.TabIndex = 84;
        this._ulBesonderheitenErgebnis.Text = "Ergebnis";
        this._ttpBesonderheiten.SetToolTip(this._ulBesonderheitenErgebnis, "Ergebnis");
        // 
        // _ulBesonderheitenDatum
        // 
        this._ulBesonderheitenDatum.AutoSize = true;
        this._ulBesonderheitenDatum.Location = new System.Drawing.Point(3, 3);
        this._ulBesonderheitenDatum.Name = "_ulBesonderheitenDatum";
        this._ulBesonderheitenDatum.Size = new System.Drawing.Size(38, 13);
        this._ulBesonderheitenDatum.TabIndex = 83;
        this._ulBesonderheitenDatum.Text = "Datum";
        this._ttpBesonderheiten.SetToolTip(this._ulBesonderheitenDatum, "Datum");
        // 
        // BesonderheitenHeadUC
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this._ulBesonderheitenArt);
        this.Controls.Add(this._ulBesonderheitenArzt);
        this.Controls.Add(this._ulBesonderheitenErgebnis);
        this.Controls.Add(this._ulBesonderheitenDatum);
        this.Name = "BesUntersuchungenHeadUC";
        this.Size = new System.Drawing.Size(753, 19);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

  }
}
