using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// This class combines the Importstatus and the importable status of a
  /// finding, serving as datasource for the status info grid. Instantiated
  /// by DOFinding.
  /// </summary>
  internal class DOStatusInfo
  {
    private int _FindingSeqNr = -1;
    private Bitmap _ImportState;
    private string _InfoText;

    /// <summary>
    /// internally used constructor, called by DOFinding
    /// </summary>
    /// <param name="pDOFinding">finding this instance belongs to</param>
    internal DOStatusInfo(DOFinding pDOFinding, IWin32Window pOwner)
    {
      this.SetProperties(pDOFinding, pOwner);
    }

    #region Properties

    public int FindingSeqNr
    {
      get
      {
        return this._FindingSeqNr;
      }
    }

    public Bitmap ImportState
    {
      get
      {
        return this._ImportState;
      }
    }

    public string InfoText
    {
      get
      {
        return this._InfoText;
      }
    }

    #endregion


    private void SetProperties(DOFinding pDOFinding, IWin32Window pOwner)
    {
      // Both values are read from the finding each time, so calling Update refreshes them after
      // the finding changes.
      this._FindingSeqNr = pDOFinding.Finding.SequenceNumber;
      this._ImportState = pDOFinding.ImportState;

      // set infotext if import not possible
      if (pDOFinding.Finding.GetStatusInfo() != string.Empty)
      {
        this._InfoText = pDOFinding.Finding.GetStatusInfo();
      }
      else if (!GridHelper.IsOrderAccountable(pDOFinding.Finding.Order, pOwner))
      {
        this._InfoText = SR.LdtImportMappingNoSchein;
      }
      else
      {
        this._InfoText = null;
      }
    }

    internal void Update(DOFinding pDOFinding, IWin32Window pOwner)
    {
      this.SetProperties(pDOFinding, pOwner);
    }
  }
}
