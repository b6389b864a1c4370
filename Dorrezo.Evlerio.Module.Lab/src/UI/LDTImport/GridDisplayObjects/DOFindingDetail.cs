using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// This class combines the information of the finding table gathered from
  /// the LDT interface with the order data table gathered from the legacy.
  /// It serves as the data source for the subgrid holding several properties
  /// to be displayed in the Importgrid. Instantiated by DOFinding.
  /// </summary>
  internal class DOFindingDetail
  {
    private int _FindingSeqNr = -1;
    private string _Caption;
    private List<string> _OrderRelatedInfo;
    private List<DOResult> _DOResult;

    /// <summary>
    /// internally used constructor, called by DOFinding
    /// </summary>
    /// <param name="pFinding">LDT finding, finding holding e.g. special order data</param>
    internal DOFindingDetail(Finding pFinding)
    {
      // Grid bands match child rows to their finding through this number; it stays -1 only if no
      // finding was given.
      this._FindingSeqNr = pFinding.SequenceNumber;
      this._OrderRelatedInfo = new List<string>();
      this._DOResult = new List<DOResult>();

      // convert finding specific labresults to displayobject
      this._OrderRelatedInfo = pFinding.OrderRelatedInformation;
      foreach (Result result in pFinding.Results)
      {
        this._DOResult.Add(new DOResult(result));
      }

      // Only record types 8201 to 8204 get a caption; every other type gets an empty caption
      // rather than null.
      switch (pFinding.Satzart)
      {
        // gefüllt mit Laborbefunden
        case 8201:
        case 8202:
        case 8203:
        case 8204:
          this._Caption = SR.Grid_Caption_LabValues;
          break;
        default:
          this._Caption = string.Empty;
          break;
      }
    }

    #region Properties

    public int FindingSeqNr
    {
      get
      {
        return this._FindingSeqNr;
      }
    }

    public string Caption
    {
      get
      {
        return this._Caption;
      }
    }

    public List<string> OrderRelatedInfo
    {
      get
      {
        return this._OrderRelatedInfo;
      }
    }

    public List<DOResult> DOResult
    {
      get
      {
        return _DOResult;
      }
    }

    #endregion
  }
}
