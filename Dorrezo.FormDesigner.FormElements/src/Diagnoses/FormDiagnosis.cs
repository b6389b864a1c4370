/*
 * Holds one diagnosis entry (ICD code, text, date, sureness, side localization, primary and
 * accountable flags, and an id) as a serializable value whose equality depends on its data, not
 * its reference. Equals(FormDiagnosis) compares all of these fields, comparing the date by
 * calendar day only. It also treats any two diagnoses that IsEmptyDiagnosis judges blank as equal.
 * Equals(object) forwards to it, and GetHashCode hashes only the fields that equal diagnoses
 * share.
 */
using System;
using System.Globalization;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
  [Serializable]
  public class FormDiagnosis : IEquatable<FormDiagnosis>
  {

    /// <summary>
    /// A default-constructed diagnosis has null strings, no date and id 0, so it counts as empty
    /// for equality; IsPrimary and IsAccountable start as true.
    /// </summary>
    public FormDiagnosis()
    {

    }
    /// <summary>
    /// Fills every field except IsAccountable, which keeps its default of true; the property
    /// setters used here store their values unchanged.
    /// </summary>
    public FormDiagnosis(long scheinDiagnosisId, string icdCode, string diagnosisText, DateTime? date, string ds, string sl, bool isPrimary)
    {
      this._ScheinDiagnosisId = scheinDiagnosisId;
      this.IcdCode = icdCode;
      this.DiagnosisText = diagnosisText;
      this.Date = date;
      this._DiagnosisSureness = ds;
      this._SideLocalization = sl;
      this._isPrimary = isPrimary;
    }

    #region Properties...
    private string _IcdCode;

    public string IcdCode
    {
      get { return this._IcdCode; }
      set { this._IcdCode = value; }
    }

    private string _DiagnosisText;

    public string DiagnosisText
    {
      get { return this._DiagnosisText; }
      set { this._DiagnosisText = value; }
    }

    private DateTime? _Date;

    public DateTime? Date
    {
      get { return this._Date; }
      set { this._Date = value; }
    }

    private long _ScheinDiagnosisId;

    public long ScheinDiagnosisId
    {
      get { return this._ScheinDiagnosisId; }
      set { this._ScheinDiagnosisId = value; }
    }
    private string _DiagnosisSureness;

    /// <summary>
    /// Yields the current value of the DiagnosisSureness field.
    /// </summary>
    public string DiagnosisSureness
    {
      get { return this._DiagnosisSureness; }
      set { this._DiagnosisSureness = value; }
    }
    private string _SideLocalization;

    /// <summary>
    /// Yields the current value of the SideLocalization field.
    /// </summary>
    public string SideLocalization
    {
      get { return this._SideLocalization; }
      set { this._SideLocalization = value; }
    }

    private bool _isPrimary = true;
    public bool IsPrimary
    {
      get { return this._isPrimary; }
      set { this._isPrimary = value; }
    }

    private bool _IsAccountable = true;
    public bool IsAccountable
    {
      get { return this._IsAccountable; }
      set { this._IsAccountable = value; }
    }
    #endregion

    #region IEquatable<FormDiagnosis> Members

    /// <summary>
    /// Returns true if data values of equal.
    /// </summary>
    public bool Equals(FormDiagnosis other)
    {
      // A null argument is never equal to a diagnosis.
      if (other == null) return false;

      // The same instance short-circuits to true. Each string test below is case-sensitive and
      // uses invariant-culture rules; two nulls compare equal, but a null and an empty string do
      // not.
      if (object.ReferenceEquals(this, other)) return true;
      bool StringComparison = String.Compare(this.DiagnosisSureness, other.DiagnosisSureness, false, CultureInfo.InvariantCulture) == 0;
      StringComparison = StringComparison && String.Compare(this.DiagnosisText, other.DiagnosisText, false, CultureInfo.InvariantCulture) == 0;
      StringComparison = StringComparison && String.Compare(this.IcdCode, other.IcdCode, false, CultureInfo.InvariantCulture) == 0;
      StringComparison = StringComparison && String.Compare(this.SideLocalization, other.SideLocalization, false, CultureInfo.InvariantCulture) == 0;

      // Ids must match exactly. The date test that follows counts two missing dates as equal and
      // one missing date as unequal; two present dates are equal when they fall on the same
      // calendar day, whatever their times.
      bool idComparison = this.ScheinDiagnosisId == other.ScheinDiagnosisId;
      //dates ignoring time
      bool DateComparison = this.Date.HasValue || other.Date.HasValue ? this.Date.HasValue && other.Date.HasValue ? new DateTime(this.Date.Value.Year, this.Date.Value.Month, this.Date.Value.Day) == new DateTime(other.Date.Value.Year, other.Date.Value.Month, other.Date.Value.Day) : false : true;
      // IsPrimary and IsAccountable must also match, and every one of these results must hold for
      // a data match.
      bool booleanAccountable = this.IsPrimary == other.IsPrimary;
      bool booleanPrimary = this.IsAccountable == other.IsAccountable;
      var result =  StringComparison && idComparison && DateComparison && booleanAccountable && booleanPrimary;

      // Diagnoses that differ still count as equal when both are blank; that check ignores
      // DiagnosisText and both flags. For example, one with text and IsPrimary false equals a
      // default-constructed one if each has id 0, no date, and null or empty code, sureness and
      // side.
      return result || (IsEmptyDiagnosis(this) && IsEmptyDiagnosis(other));
    }


    #endregion

    public override bool Equals(object obj)
    {
      // A null argument is never equal to a diagnosis.
      if (obj == null)
      { return false; }

      // Any object that is not a FormDiagnosis makes the as-cast yield null and is therefore
      // unequal; otherwise the typed Equals decides.
      FormDiagnosis atd = obj as FormDiagnosis;

      if (atd == null)
      { return false; }

      return this.Equals(atd);
    }

    public override int GetHashCode()
    {
      // The hash uses only the id and the date part, which every pair of equal diagnoses shares
      // (empty diagnoses have id 0 and no date).
      int dateHash = this.Date.HasValue ? this.Date.Value.Date.Ticks.GetHashCode() : 0;
      // XOR combines the two parts, so a diagnosis with id 0 and no date hashes to 0.
      return this.ScheinDiagnosisId.GetHashCode() ^ dateHash;
    }

    /// <summary>
    /// A diagnosis is blank when it has no date, id 0, and a null or empty ICD code, sureness and
    /// side localization. A null argument throws, although Equals only ever passes non-null values.
    /// </summary>
    private static bool IsEmptyDiagnosis(FormDiagnosis diag)
    {
      if (diag == null) throw new ArgumentNullException("diag");

      return !diag.Date.HasValue && String.IsNullOrEmpty(diag.DiagnosisSureness) && String.IsNullOrEmpty(diag.IcdCode) && diag.ScheinDiagnosisId == 0 && String.IsNullOrEmpty(diag.SideLocalization);
    }
  }

}
