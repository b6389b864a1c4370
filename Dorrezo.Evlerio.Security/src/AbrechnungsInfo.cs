using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
  /// <summary>
  /// Enthält Abrechnungsinformationen für einen Abrechner.
  /// </summary>
	[Serializable()]
	public struct AbrechnungsInfoData
	{
    /// <summary>
    /// Die Abrechnungsart
    /// </summary>
    public AccountingMode AbrechnungsArt;

    /// <summary>
    /// Die Id des Abrechners
    /// </summary>
	  public long CareProviderID;

    /// <summary>
    /// Die Id der Kostenstelle in deren Kontext abgerechnet wird
    /// </summary>
	  public long CostCenterID;

    /// <summary>
    /// liefert die Standardwerte
    /// </summary>
    public static AbrechnungsInfoData Default
    {
      get
      {
        return new AbrechnungsInfoData();
      }
    }

    public override string ToString()
    {
      string s;

      if (AbrechnungsArt == AccountingMode.IV)
      {
        s = SR.UM_WELDELOR;
      }
      else if (AbrechnungsArt == AccountingMode.Gesetzlich)
      {
        s = SR.UM_Gesetzlich;
      }
      else
      {
        s = AbrechnungsArt.ToString();
      }

      return s;
    }

    /// <summary>
    /// Überprüft die Werte auf Plausibilität.
    /// Wirft eine Exception falls die Werte nicht gültig sind
    /// </summary>
    internal void Validate()
    {
      // Validation only rejects Unknown and ids below 1; the row constructor's fallback of -1 for
      // missing ids therefore fails here if such data is later passed back through Data or the
      // public constructor.
      if (AbrechnungsArt == AccountingMode.Unknown || this.CareProviderID < 1 || this.CostCenterID < 1)
      {
        throw new ValidationException(@"Die AbrechnungsInfo IDs dürfen nicht kleiner 1 sein", null);
      }
    }
	}

  /// <summary>
  /// Stellt Abrechnungsinformationen für einen Abrechner bereit.
  /// </summary>
	[Serializable()]
	public class AbrechnungsInfo
	{
    private CostCenter _CostCenter;

    /// <summary>
    /// Alle daten einer AbrechnungsInfo
    /// </summary>
    public AbrechnungsInfoData Data
    {
      get { return this._Data; }
      set
      {
        // Validate runs before the database write, so an invalid value throws without persisting
        // anything and leaves _Data unchanged.
        value.Validate();
        World.Dal.CreateAbrechnungsInfo(value);
        // The field is assigned only after CreateAbrechnungsInfo returns; if the write throws, the
        // object keeps its previous data.
        this._Data = value;
      }
    }

    /// <summary>
    /// Die Abrechnungsart
    /// </summary>
    public AccountingMode AbrechnungsArt
    {
      get
      {
        return this._Data.AbrechnungsArt;
      }
    }

    /// <summary>
    /// Die Kostenstelle in deren Kontext Abgerechnet wird
    /// </summary>
    public CostCenter RelatedCostCenter
    {
      get
      {
        return this._CostCenter;
      }
    }

    /// <summary>
    /// Der Abrechner
    /// </summary>
    public CareProvider RelatedCareProvider
    {
      get
      {
        // Looked up on every access rather than cached, so it reflects the current CareProviderID
        // in _Data.
        return CareProvider.FindByID(this._Data.CareProviderID);
      }
    }


    private AbrechnungsInfoData _Data = AbrechnungsInfoData.Default;

    /// <summary>
    /// Erzeugt ein AbrechnungsInfo-Objekt.
    /// </summary>
    /// <param name="id">Id des Eintrags</param>
    /// <param name="data">Daten</param>
    public AbrechnungsInfo(long id, CostCenter cc, AbrechnungsInfoData data)
    {
      // The id argument is not stored; only cc and the validated data are kept.
      data.Validate();

      this._CostCenter = cc;
      this._Data = data;
    }

    public AbrechnungsInfo()
    {
    }

    internal AbrechnungsInfo(DataRow row, CostCenter cc)
    {
      this._CostCenter = cc;

      FromDataSetHelper data = new FromDataSetHelper(row);
      this._Data = AbrechnungsInfoData.Default;
      // A missing AccountingMode column falls back to Gesetzlich, while missing ids become -1,
      // which Validate would reject.
      this._Data.AbrechnungsArt = (AccountingMode)data.ToInt32("AccountingMode", (int)AccountingMode.Gesetzlich);
      this._Data.CareProviderID = data.ToInt64("CareProviderID", -1L);
      this._Data.CostCenterID = data.ToInt64("CostCenterID", -1L);
    }
	}
}
