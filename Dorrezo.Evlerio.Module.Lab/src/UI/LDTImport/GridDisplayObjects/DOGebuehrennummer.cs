/*
 * Wraps one Gebuehrennummer as a row of the Gebuehrennummer grid band. The constructor copies the
 * values once, together with the sequence number of the finding it belongs to, so later changes to
 * pNummer do not show up here. Every property is read-only except Import, which backs the only
 * editable column of that band.
 */
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// Display-Object for the Gebuehrennummer-Grid (DOFinding is displayed in
  /// the Main-Grid). Instantiated by DOFinding.
  /// </summary>
  internal class DOGebuehrennummer
  {
    /// <summary>
    /// Initial -1 is always overwritten by the constructor.
    /// </summary>
    private int _FindingSeqNr = -1;
    private long? _GebuehrennummerID;
    /// <summary>
    /// Default true is replaced by pNummer.ToImport in the constructor, so a new row's checkbox
    /// mirrors the business object's flag.
    /// </summary>
    private bool _Import = true;
    private string _Leistungsziffer;
    private string _CostsInCent;
    private string _TestType;
    private string _Multiplicator;
    private string _ExplanatoryStatement;

    /// <summary>
    /// internally used constructor, called by DOFinding
    /// </summary>
    /// <param name="pFindingSeqNr">SequenzNr of the finding the gebuehrennummer belongs to</param>
    /// <param name="pNummer">represented Gebuehrennummer</param>
    internal DOGebuehrennummer(int pFindingSeqNr, Gebuehrennummer pNummer)
    {
      // Ties this row to its parent finding; GridBuilder hides this column and GebuehrennummerID.
      this._FindingSeqNr = pFindingSeqNr;
      this._GebuehrennummerID = pNummer.GebuehrennummerID;
      this._Import = pNummer.ToImport;
      this._Leistungsziffer = pNummer.GNR;
      this._CostsInCent = pNummer.CostsInCent;
      this._TestType = pNummer.TestType;
      this._Multiplicator = pNummer.Multiplicator;
      this._ExplanatoryStatement = pNummer.ExplanatoryStatement;
    }

    #region Properties

    public int FindingSeqNr
    {
      get
      {
        return this._FindingSeqNr;
      }
    }

    public long? GebuehrennummerID
    {
      get
      {
        return this._GebuehrennummerID;
      }
    }

    /// <summary>
    /// The setter changes only this display object's flag, not the Gebuehrennummer it was built
    /// from.
    /// </summary>
    public bool Import
    {
      get
      {
        return this._Import;
      }
      set
      {
        this._Import = value;
      }
    }

    public string Leistungsziffer
    {
      get
      {
        return this._Leistungsziffer;
      }
    }

    public string CostsInCent
    {
      get
      {
        return this._CostsInCent;
      }
    }

    public string Multiplicator
    {
      get
      {
        return this._Multiplicator;
      }
    }

    public string TestType
    {
      get
      {
        return this._TestType;
      }
    }

    public string ExplanatoryStatement
    {
      get
      {
        return this._ExplanatoryStatement;
      }
    }

    #endregion
  }
}
