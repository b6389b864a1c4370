/*
 * Shows EHC contract data by hosting an EhcContractDataView that replaces the designer's contents
 * of the content panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
  /// <summary>
  /// Displays the EhcCardData
  /// </summary>
  public class EhcContractDataDialog : DialogBase
  {
    public EhcContractDataDialog( WorkplaceSetting wp )
    {
      this.InitializeComponent();

      _View = new EhcContractDataView( wp );

      // If reading the contract data fails, the view and the dialog itself are disposed before
      // returning, so the caller receives an already disposed dialog rather than an empty one.
      if (!_View.ReadContractData())
      {
        _View.Dispose();
        this.Dispose();
        return;
      }

      _View.Dock = DockStyle.Fill;

      ContentPanel.Controls.Clear();
      ContentPanel.Controls.Add( _View );
    }

    private EhcContractDataView _View;

    #region Component Designer generated code

    protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private IContainer components = null;


   

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcContractDataDialog));
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      // 
      // BtnPanel
      // 
      resources.ApplyResources(this.BtnPanel, "BtnPanel");
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "EhcContractDataDialog";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
