/*
 * Flattens one lab Result into display strings for the result band: the test ident, a colon-joined
 * test description, a multi-line result description, reference text, unit, boundary indicator and
 * test information. The constructor computes every value once, and the properties only read them
 * back. The static GetTooltip4BoundaryValue turns a boundary indicator into German tooltip text.
 */
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// Display-Object for the finding grid (DOFinding is displayed in
  /// the Main-Grid). Instantiated by DOFindingDetail.
  /// </summary>
  internal class DOResult
  {
    private int _ResultSeqNr = -1;
    private string _TestIdent;
    private string _TestDescription;
    private string _ResultDescription;
    private string _UnitOfMeasure;
    private string _References;
    private string _BoundaryValueIndicator;
    private string _TestInformation;


    /// <summary>
    /// The five indicator values that GetTooltip4BoundaryValue recognises. The match is exact, so
    /// for example " +" gets no tooltip.
    /// </summary>
    public const string BOUNDARY_VALUE_PLUS = "+";
    public const string BOUNDARY_VALUE_PLUSPLUS = "++";
    public const string BOUNDARY_VALUE_MINUS = "-";
    public const string BOUNDARY_VALUE_MINUSMINUS = "--";
    public const string BOUNDARY_VALUE_EXCL_MARK = "!";

    /// <summary>
    /// internally used constructor, called by DOFindingDetail
    /// </summary>
    /// <param name="pResult">LDT result to reflect</param>
    internal DOResult(Result pResult)
    {
      StringBuilder stringbuilder = new StringBuilder();
      this._ResultSeqNr = pResult.SequenceNumber;

      if (pResult is SpecialistResult)
      {
        SpecialistResult specRes = pResult as SpecialistResult;
        // For a specialist result a non-empty Requirement replaces the test ident. For example,
        // Requirement "" or null falls back to pResult.TestIdent.
        _TestIdent = !string.IsNullOrEmpty(specRes.Requirement) ? specRes.Requirement : pResult.TestIdent;
      }
      else
      {
        // important only for specialist reports
        _TestIdent = pResult.TestIdent;
      }


      // build test description from different testresult properties
      List<string> strings = new List<string>();
      // The four fixed parts are always added in this order, even when null or empty. How they are
      // joined is left to GridHelper.
      strings.Add(pResult.Testdescription);
      strings.Add(pResult.SampleIdent);
      strings.Add(pResult.SampleIndex);
      strings.Add(pResult.SampleDescription);
      // SampleSpecs may be null. When present, its entries follow the four fixed parts.
      if (pResult.SampleSpecs != null && pResult.SampleSpecs.Count > 0)
      {
        strings.AddRange(pResult.SampleSpecs);
      }
      this._TestDescription = GridHelper.CreateColonConcatination(strings);

      // build result description from different testresult properties
      this._ResultDescription = CreateResultDescription(pResult);
      this._BoundaryValueIndicator = pResult.BoundaryValueIndicator;

      // concatenate all information lines into one string
      foreach (string info in pResult.TestInformation)
      {
        // Each information line ends with a newline, so the text always ends with one. An empty
        // list yields "".
        stringbuilder.AppendLine(info);
      }
      this._TestInformation = stringbuilder.ToString();

      // build reference values string
      stringbuilder = new StringBuilder();
      // Reference descriptions come first, and the range bounds line follows them.
      foreach (string infoline in pResult.ReferenceValueDescriptions)
      {
        stringbuilder.AppendLine(infoline);
      }

      // append lower and upper bound of the reference range
      strings = new List<string>();
      strings.Add(pResult.ReferenceRangeLowerBound);
      strings.Add(pResult.ReferenceRangeUpperBound);
      // The bounds line is appended even when both bounds are missing, so References always
      // contains at least one line break.
      stringbuilder.AppendLine(GridHelper.CreateSpaceConcatination(strings));
      this._References = stringbuilder.ToString();

      this._UnitOfMeasure = pResult.UnitOfMeasure;
    }

    #region Properties

    public int ResultSeqNr
    {
      get
      {
        return this._ResultSeqNr;
      }
    }

    public string TestIdent
    {
      get
      {
        return this._TestIdent;
      }
    }

    public string TestDescription
    {
      get
      {
        return this._TestDescription;
      }
    }

    public string ResultDescription
    {
      get
      {
        return this._ResultDescription;
      }
    }

    public string UnitOfMeasure
    {
      get
      {
        return this._UnitOfMeasure;
      }
    }

    public string References
    {
      get
      {
        return this._References;
      }
    }

    public string BoundaryValueIndicator
    {
      get
      {
        return this._BoundaryValueIndicator;
      }
    }

    public string TestInformation
    {
      get
      {
        return this._TestInformation;
      }
    }

    #endregion


    private string CreateResultDescription(Result pResult)
    {
      StringBuilder stringbuilder = new StringBuilder();

      // result description may be absent due to standardized methodology and
      // standardized results
      if (!string.IsNullOrEmpty(pResult.ResultValue))
      {
        // A missing value is skipped rather than producing an empty first line.
        stringbuilder.AppendLine(pResult.ResultValue);
      }
      foreach (string resultinfo in pResult.ResultDescriptions)
      {
        stringbuilder.AppendLine(resultinfo);
      }

      // The result text is built in a fixed order: value, then descriptions, then one status line.
      // Only "B", "K" and "F" add a status line, and any other status adds nothing.
      switch (pResult.Teststatus)
      {
        case "B":
          stringbuilder.AppendLine("Bereits berichtet");
          break;
        case "K":
          stringbuilder.AppendLine("Korrigierter Wert");
          break;
        case "F":
          stringbuilder.AppendLine("Fehlt/Folgt");
          break;
        default:
          break;
      }

      return stringbuilder.ToString();
    }

    /// <summary>
    /// Returns "" for any value that is not one of the five constants, including null.
    /// </summary>
    internal static string GetTooltip4BoundaryValue(string pValue)
    {
      switch (pValue)
      {
        case DOResult.BOUNDARY_VALUE_EXCL_MARK:
          return "Auffällig";
        case DOResult.BOUNDARY_VALUE_MINUS:
          return "Mäßig erniedrigt";
        case DOResult.BOUNDARY_VALUE_MINUSMINUS:
          return "Stark erniedrigt";
        case DOResult.BOUNDARY_VALUE_PLUS:
          return "Leicht erhöht";
        case DOResult.BOUNDARY_VALUE_PLUSPLUS:
          return "Stark erhöht";
        default:
          return string.Empty;
      }
    }
  }
}
