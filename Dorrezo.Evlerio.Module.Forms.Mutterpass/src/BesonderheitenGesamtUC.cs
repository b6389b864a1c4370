/*
 * Shows a document's BesonderheitenList in a TableControlUC inside a group box. The hidden
 * BesonderheitenHeadUC1 and BesonderheitenRowUC1 instances exist only to supply their runtime
 * types as the table's header and row control types. The document constructor assigns the data and
 * both types before calling InitView.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Mutterpass = Dorrezo.Evlerio.Module.Forms.Mutterpass;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
  public class BesonderheitenGesamtUC : UserControl
  {
    private IContainer components;
    GroupBox _grpBesonderheiten;
    BesonderheitenRowUC BesonderheitenRowUC1;
    BesonderheitenHeadUC BesonderheitenHeadUC1;
    public TableControlUC BesonderheitenTableControlUC;

    //############################################################################
    public BesonderheitenGesamtUC()
    {
      // Without a document, the table keeps the null Data, HeaderControl and RowControl values set
      // by the designer code, and InitView is never called.
      InitializeComponent();
    }

    //############################################################################
    public BesonderheitenGesamtUC(MutterpassDocument doc)
    {
      InitializeComponent();
      BesonderheitenTableControlUC.Data = doc.BesonderheitenList;
      BesonderheitenTableControlUC.HeaderControl = BesonderheitenHeadUC1.GetType();
      BesonderheitenTableControlUC.RowControl = BesonderheitenRowUC1.GetType();
      BesonderheitenTableControlUC.InitView(doc);
    }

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
        this._grpBesonderheiten = new System.Windows.Forms.GroupBox();
        this.BesonderheitenRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.BesonderheitenRowUC();
        this.BesonderheitenHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.BesonderheitenHeadUC();
        this.BesonderheitenTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
        this._grpBesonderheiten.SuspendLayout();
        this.SuspendLayout();
        // 
        // _grpBesonderheiten
        // 
        this._grpBesonderheiten.Controls.Add(this.BesonderheitenRowUC1);
        this._grpBesonderheiten.Controls.Add(this.BesonderheitenHeadUC1);
        this._grpBesonderheiten.Controls.Add(this.BesonderheitenTableControlUC);
        this._grpBesonderheiten.Location = new System.Drawing.Point(0, 0);
        this._grpBesonderheiten.Name = "_grpBesonderheiten";
        this._grpBesonderheiten.Size = new System.Drawing.Size(755, 408);
        this._grpBesonderheiten.TabIndex = 0;
        this._grpBesonderheiten.TabStop = false;
        this._grpBesonderheiten.Text = "Besondere Untersuchungen";
        // 
        // BesonderheitenRowUC1
        // 
        this.BesonderheitenRowUC1.BackColor = System.Drawing.Color.Transparent;
        this.BesonderheitenRowUC1.CurrentViewState = Mutterpass.UI.TableRowUC.ViewState.SummaryView;
        this.BesonderheitenRowUC1.Data = null;
        this.BesonderheitenRowUC1.Location = new System.Drawing.Point(0, 39);
        this.BesonderheitenRowUC1.Name = "BesonderheitenRowUC1";
        this.BesonderheitenRowUC1.Size = new System.Drawing.Size(741, 363);
        this.BesonderheitenRowUC1.TabIndex = 2;
        this.BesonderheitenRowUC1.Visible = false;
        // 
        // BesonderheitenHeadUC1
        // 
        this.BesonderheitenHeadUC1.BackColor = System.Drawing.Color.Transparent;
        this.BesonderheitenHeadUC1.Location = new System.Drawing.Point(0, 22);
        this.BesonderheitenHeadUC1.Name = "BesonderheitenHeadUC1";
        this.BesonderheitenHeadUC1.Size = new System.Drawing.Size(721, 20);
        this.BesonderheitenHeadUC1.TabIndex = 3;
        this.BesonderheitenHeadUC1.Visible = false;
        // 
        // BesonderheitenTableControlUC
        // 
        this.BesonderheitenTableControlUC.BackColor = System.Drawing.Color.Transparent;
        this.BesonderheitenTableControlUC.Data = null;
        this.BesonderheitenTableControlUC.HeaderControl = null;
        this.BesonderheitenTableControlUC.Location = new System.Drawing.Point(0, 16);
        this.BesonderheitenTableControlUC.Margin = new System.Windows.Forms.Padding(0);
        this.BesonderheitenTableControlUC.Name = "BesonderheitenTableControlUC";
        this.BesonderheitenTableControlUC.RowControl = null;
        this.BesonderheitenTableControlUC.Size = new System.Drawing.Size(741, 386);
        this.BesonderheitenTableControlUC.TabIndex = 0;
        this.BesonderheitenTableControlUC.ToggleDetail = false;
        // 
        // BesonderheitenGesamtUC
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this._grpBesonderheiten);
        this.Name = "BesonderheitenGesamtUC";
        this.Size = new System.Drawing.Size(761, 414);
        this._grpBesonderheiten.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
  }
}
