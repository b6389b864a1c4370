/*
 * Converts a diagnosis record entry into a single-element Diagnosis array. Map always creates the
 * Diagnosis and returns it, even when FillDiagnosis stops early. An entry whose detail is neither
 * a Schein nor a permanent Schein diagnosis therefore yields a diagnosis that carries only its
 * type, diagnosing professional and long-term flag. Otherwise FillDiagnosis reads the date,
 * sureness, side, comments, medications and custom diagnosis from whichever detail type matched.
 * It then maps them onto the Diagnosis, its ICD-10 code, its text and its note.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {

  using System;
  using System.Collections.Generic;
  using System.Text;
  using Evlerio.Beo.Diagnoses;
  using Evlerio.Beo.Phr;
  using Evlerio.Services.Communication.Telematics.Mapping;
  using Dorrezo.Communication.Data;
  using Dorrezo.Common;
  using CustomDiagnosis = Evlerio.Beo.Diagnoses.CustomDiagnosis;
  using DiagnosticSureness = Evlerio.Beo.Diagnoses.DiagnosticSureness;

  public class DiagnosisMapper : PhrMapperBase, IMapper<PatientRecordEntry, Dorrezo.Communication.BaseHealthRecordEntry[]> {

    #region Constants

    /// <summary>
    /// The first entry is the code-system id paired with _IcdSystemName for every diagnosis code
    /// built in FillDiagnosis.
    /// </summary>
    static private readonly string[] _CodeSystemStrings = new string[] {
      "1.2.276.0.76.5.330",
      "2.16.840.1.113883.6.3", };

    static private readonly string _IcdSystemName = "ICD-10";

    #endregion Constants

    public Dorrezo.Communication.BaseHealthRecordEntry[] Map(PatientRecordEntry from) {
      var diag = new Dorrezo.Communication.Data.Diagnosis[] { new Dorrezo.Communication.Data.Diagnosis() };
      FillDiagnosis(TeleCont, from, diag[0]);
      return diag;
    }

    public DiagnosisMapper(TelematicsContainer TeleCont) {
      this.TeleCont = TeleCont;
    }

    private void FillDiagnosis(TelematicsContainer TeleCont, PatientRecordEntry pre, Dorrezo.Communication.Data.Diagnosis diag) {
      diag.Type = DiagnosisType.Unknown;

      Dorrezo.Communication.Data.MedicalProfessional caring = MappingUtils.ConvertCareProvider(TeleCont.System, pre.CareProviderId, pre.CostCenterId);

      diag.DiagnosedBy = caring;

      DateTime? dateTime;
      DiagnosticSureness diagnosticSureness;
      SideLocalization sideLocalization;
      IList<string> comments;
      IList<string> medications;
      CustomDiagnosis customDiagnosis;
      var scheinDiagnosis = pre.EntryDetail as ScheinDiagnosis;
      var permanentDiagnosis = pre.EntryDetail as PermanentScheinDiagnosis;
      // Quarterly diagnoses are marked long-term; every other entry type, including Schein
      // diagnoses, is not.
      if (pre.EntryType.SystemEntryType == SystemEntryType.QuarterlyDiagnosis) {
        diag.Longterm = true;
      } else {
        diag.Longterm = false;
      }
      //was a convertion possible?
      if (scheinDiagnosis != null) {
        dateTime = scheinDiagnosis.Date;
        diagnosticSureness = scheinDiagnosis.FK6003;
        sideLocalization = scheinDiagnosis.FK6004;
        comments = scheinDiagnosis.FK6006;
        medications = scheinDiagnosis.FK6008;
        customDiagnosis = scheinDiagnosis.CustomDiagnosis.ToCustomDiagnosis();
      } else if (permanentDiagnosis != null) {
        dateTime = permanentDiagnosis.Date;
        diagnosticSureness = permanentDiagnosis.FK3674;
        sideLocalization = permanentDiagnosis.FK3675;
        comments = permanentDiagnosis.FK3676;
        medications = permanentDiagnosis.FK3677;
        customDiagnosis = permanentDiagnosis.PermanentDiagnosis.CustomDiagnosis;
        diag.State = DiagnosisState.Current;
      } else {
        // With neither detail type, the diagnosis keeps only the Type, DiagnosedBy and Longterm
        // values already set.
        return;
      }

      //handle diagnosis date
      if (dateTime.HasValue) {
        diag.FirstDiagnoseDate = new PartialDate(dateTime.Value);
      } else {
        diag.FirstDiagnoseDate = new PartialDate(pre.TimeInserted);
      }

      // Any side value other than left, right or both leaves Localization at its default.
      switch (sideLocalization) {
      case SideLocalization.Left:
        diag.Localization = DiagnosisLocalization.Left;
        break;
      case SideLocalization.Right:
        diag.Localization = DiagnosisLocalization.Right;
        break;
      case SideLocalization.BothSides:
        diag.Localization = DiagnosisLocalization.Both;
        break;
      default:
        break;
      }

      // Any sureness other than the four handled values leaves Addendum at its default.
      switch (diagnosticSureness) {
      case DiagnosticSureness.ExclusionOf:
        diag.Addendum = DiagnosisAddendum.Exclusion;
        break;
      case DiagnosticSureness.ConditionAfter:
        diag.Addendum = DiagnosisAddendum.Condition;
        break;
      case DiagnosticSureness.Assured:
        diag.Addendum = DiagnosisAddendum.Certain;
        break;
      case DiagnosticSureness.SuspicionOf:
        diag.Addendum = DiagnosisAddendum.Suspected;
        break;
      default:
        break;
      }

      diag.Emergency = false;

      diag.Code = new Dorrezo.Communication.Data.Code();
      // Every code gets the same ICD-10 code system, whatever detail type it came from.
      var codeSystem = new Dorrezo.Communication.Data.CodeSystem(_CodeSystemStrings[0], _IcdSystemName);
      diag.Code.System = codeSystem;

      //handle diagnosis text and code
      var textBuilder = new StringBuilder();
      // The text is FK6100 followed by the custom text in brackets, e.g. "Hypertension" and "mild"
      // give "Hypertension | (mild)"; with only custom text the result starts with " | (". Without
      // a custom diagnosis, Code.Value and Text stay unset.
      if (customDiagnosis != null) {
        if (customDiagnosis.Diagnosis != null) {
          if (!string.IsNullOrEmpty(customDiagnosis.Diagnosis.FK6001)) {
            diag.Code.Value = customDiagnosis.Diagnosis.FK6001;
          } else {
            diag.Code.Value = string.Empty;
          }

          if (!string.IsNullOrEmpty(customDiagnosis.Diagnosis.FK6100)) {
            textBuilder.Append(customDiagnosis.Diagnosis.FK6100);
          }
        }

        if (!string.IsNullOrEmpty(customDiagnosis.CustomText)) {
          textBuilder.Append(" | (");
          textBuilder.Append(customDiagnosis.CustomText);
          textBuilder.Append(")");
        }
        diag.Text = textBuilder.ToString();
        // A fresh builder keeps the diagnosis text out of the note.
        textBuilder = new StringBuilder();
      }
      //handle diagnosis note
      foreach (var comment in comments) {
        textBuilder.Append(comment + Environment.NewLine);
      }
      textBuilder.Append(Environment.NewLine);
      foreach (var medication in medications) {
        textBuilder.Append(medication + Environment.NewLine);
      }

      diag.Note = textBuilder.ToString();
    }
  }
}
