/*
 * Turns one COPD disease-management documentation into a template context of a header and a body
 * of paragraphs, each paragraph holding parameters that carry result values. BuildContext first
 * loads the care provider, cost center and patient through base-class helpers, then settles the
 * documentation type and builds the header and body. The body is built by overriding the base
 * class's paragraph hooks. Each hook reads the single documentation passed to the constructor and
 * adds or leaves out parameters by comparing its date with the IsPreQ12018, IsPreQ22018 and
 * IsDocumentationPreQ22024 checks. Several hooks read the signature date, falling back to the
 * created date, so a documentation with neither set cannot be exported.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
  /// <summary>
  /// Supplies the COPD-specific overrides for the shared DMP template builder; an instance serves
  /// one documentation and keeps it for every hook call.
  /// </summary>
  public class CopdTemplateContextBuilder : DmpTemplateContextBuilder
  {
    /// <summary>
    /// Source of every value written by this builder; it is set once in the constructor and read by
    /// all overrides.
    /// </summary>
    private DmpDocumentationCopd _Documentation;

    public CopdTemplateContextBuilder(DmpDocumentationCopd doc)
    {
      this._Documentation = doc;
    }

    /// <summary>
    /// The lookups run before the context is created, and DocumentationType is stored on the
    /// builder before the header and body are built. A missing CreatedDate throws here through
    /// .Value, even when a signature date exists.
    /// </summary>
    public override DmpTemplateContext BuildContext()
    {
      this.GetCareProvider(this._Documentation.CareProviderId);
      this.GetCostCenter(this._Documentation.CareProviderContractId);
      this.GetPatient(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CreatedDate.Value);
      DmpTemplateContext templateContext = new DmpTemplateContext();
      // The type is kept on the builder as well as in the returned context, so it is available
      // while BuildHeader and BuildBody run.
      this.DocumentationType = this.GetDocumentationType();
      templateContext.DocumentationType = this.DocumentationType;
      templateContext.Header = this.BuildHeader(this._Documentation);
      templateContext.Body = this.BuildBody();
      return templateContext;
    }

    /// <summary>
    /// A null IsFirstDocumentation counts as a follow-up, so only an explicit true yields the
    /// first-documentation type.
    /// </summary>
    protected override DmpDocumentationTypes GetDocumentationType()
    {
      return this._Documentation.IsFirstDocumentation.HasValue && this._Documentation.IsFirstDocumentation.Value ? DmpDocumentationTypes.CopdFirstDocumentation : DmpDocumentationTypes.CopdFollowupDocumentation;
    }

    protected override string GetIdentifyingName()
    {
      return "DMP_COPD";
    }

    /// <summary>
    /// These overrides return fixed identifier strings for the COPD module that the base class
    /// requests through its hooks.
    /// </summary>
    protected override string GetKbvPruefnummer()
    {
      return "Y/105/2201/24/346";
    }

    protected override string GetXpmSoftwareName()
    {
      return KBVSoftwareNames.XPM_ECOPD;
    }

    protected override string GetXpmSoftwareVersion()
    {
      return "2.00";
    }

    protected override string GetXsdSoftwareName()
    {
      return KBVSoftwareNames.XSD_ECOPD;
    }

    protected override string GetXsdSoftwareVersion()
    {
      return "2.02";
    }

    /// <summary>
    /// Lists a registration-cause result for each documentation of the patient in the same year as
    /// CompareDate. It then adds a coronary module participation when both this documentation and a
    /// matching KHK entry fall before the IsPreQ22018 cutoff.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
    {
      SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.AdministrativeData);
      SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.RegistrationCause);
      List<DmpDocumentationSameYear> sameYearsOfPatient = this.DMPService.GetDocumentationTypesOfPatientOfSameYear(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CompareDate);
      foreach (DmpDocumentationSameYear sameYear in sameYearsOfPatient)
      {
        // The lookup covers the whole list, so whether an asthma entry is skipped depends on any
        // COPD entry in the year, not on order.
        DmpDocumentationSameYear copdFromList = sameYearsOfPatient.Find(x => x.IdentifyingName == Results.RegistrationCauseCOPD);
        // Asthma entries are dropped only when a COPD entry exists; with no COPD entry, an asthma
        // entry is written like any other cause.
        if (!(sameYear.IdentifyingName == Results.RegistrationCauseAsthma) || copdFromList == null)
        {
          SciphoxResultElement resultElement = new SciphoxResultElement(sameYear.IdentifyingName);
          parameterElement1.AddResultElement(resultElement);
        }
      }
      paragraphElement.AddParameterElement(parameterElement1);
      // The signature date takes priority; the created date is used only when no signature is
      // recorded.
      DateTime? nullable = this._Documentation.SignatureDate;
      if (DmpUtilities.IsPreQ22018(nullable ?? this._Documentation.CreatedDate))
      {
        // Only the first KHK entry whose own signature-or-created date passes IsPreQ22018 is used;
        // later matches are ignored.
        DmpDocumentationSameYear documentationSameYear = sameYearsOfPatient.Find(x =>
        {
          if (!(x.IdentifyingName == Results.RegistrationCauseKHK))
            return false;
          DateTime? signatureDate = x.Documentation.SignatureDate;
          DateTime? createdDate = x.Documentation.CreatedDate;
          return DmpUtilities.IsPreQ22018(signatureDate ?? createdDate);
        });
        if (documentationSameYear != null)
        {
          this.AddModuleParticipationResult(documentationSameYear.Documentation, paragraphElement);
        }
      }
      return paragraphElement;
    }

    /// <summary>
    /// Writes the shared anamnesis parameters, then the FEV1 result, then the osteoporosis risk
    /// when allowed by date and value.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphAnamnesis()
    {
      SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.Anamnese);
      List<SciphoxParameterElement> commonDataAnamnesis = this.BuildCommonDataAnamnesis(this._Documentation.DocumentationGeneral);
      if (commonDataAnamnesis.Count > 0)
      {
        foreach (SciphoxParameterElement parameterElement in commonDataAnamnesis)
          paragraphElement.AddParameterElement(parameterElement);
      }
      // The parameter name switches on the IsDocumentationPreQ22024 check, but the result rules
      // below depend only on IsPreQ12018.
      SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(DmpUtilities.IsDocumentationPreQ22024(this._Documentation) ? Parameters.Fev1Value : Parameters.Fev1ValueNew);
      SciphoxResultElement resultElement;
      // Not-accomplished wins when the not-specified flag is true or no value is present, so a
      // value with the flag set is not written.
      if (this._Documentation.Fev1ValueNotSpecified.HasValue && this._Documentation.Fev1ValueNotSpecified.Value || !this._Documentation.CurrentFev1Value.HasValue)
        resultElement = new SciphoxResultElement(Results.NotAccomplished);
      else if (DmpUtilities.IsPreQ12018(this.GetDocumentationDate()))
        resultElement = new SciphoxResultElement(this.ConvertDecimalToString(this._Documentation.CurrentFev1Value, ""), Units.Liter);
      else
        resultElement = new SciphoxResultElement(this._Documentation.CurrentFev1Value.Value.ToString("00#.0").Replace(",", "."), Units.ProzentDesSoll_Wertes);
      parameterElement1.AddResultElement(resultElement);
      paragraphElement.AddParameterElement(parameterElement1);
      // Only documentations dated on or after the IsPreQ12018 cutoff carry this parameter, and
      // only when a value is set.
      if (!DmpUtilities.IsPreQ12018(this.GetDocumentationDate()) && this._Documentation.EstimatedOsteoporosisRisk.HasValue)
      {
        SciphoxParameterElement parameterElement2 = new SciphoxParameterElement(Parameters.COPD_EstimatedOsteoporosisRisk);
        SciphoxResultElement resultElement1 = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.EstimatedOsteoporosisRisk));
        parameterElement2.AddResultElement(resultElement1);
        paragraphElement.AddParameterElement(parameterElement2);
      }
      return paragraphElement;
    }

    /// <summary>
    /// Follow-ups get exacerbation and treatment counts since the last documentation; a first
    /// documentation returns null instead of an empty paragraph.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
    {
      if (!this._Documentation.IsFirstDocumentation.GetValueOrDefault(false))
      {
        SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.RelevantOccurences);
        SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.ExacerbationsSinceLastDocumentation);
        SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertInt32ToString(this._Documentation.ExacerbationsSinceLastDocumentation, 0), Units.Number);
        parameterElement1.AddResultElement(resultElement);
        paragraphElement.AddParameterElement(parameterElement1);
        // Only the parameter name depends on the IsDocumentationPreQ22024 check; the value still
        // comes from ClinicalTreatmentsSinceLastDocumentation.
        SciphoxParameterElement parameterElement2 = new SciphoxParameterElement(DmpUtilities.IsDocumentationPreQ22024(this._Documentation) ? Parameters.ClinicalTreatmentsCopdSinceLastDocumentation : Parameters.TreatmentsCopdSinceLastDocumentation);
        resultElement = new SciphoxResultElement(this.ConvertInt32ToString(this._Documentation.ClinicalTreatmentsSinceLastDocumentation, 0), Units.Number);
        parameterElement2.AddResultElement(resultElement);
        paragraphElement.AddParameterElement(parameterElement2);
        return paragraphElement;
      }
      return null;
    }

    /// <summary>
    /// Each of the three drug groups yields one result per status flag that is true, so several
    /// statuses can appear together and a group with none still adds an empty parameter.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphMedication()
    {
      SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.Medication);
      SciphoxParameterElement parameterElement = new SciphoxParameterElement(Parameters.ShortTimeSympathomimetics);
      // A null flag is treated as false and adds nothing.
      if (this._Documentation.ShortTimeSympathomimetics.OnDemand.GetValueOrDefault(false))
        parameterElement.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand));
      if (this._Documentation.ShortTimeSympathomimetics.LongTimeMedication.GetValueOrDefault(false))
        parameterElement.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication));
      if (this._Documentation.ShortTimeSympathomimetics.None.GetValueOrDefault(false))
        parameterElement.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone));
      if (this._Documentation.ShortTimeSympathomimetics.ContraIndication.GetValueOrDefault(false))
        parameterElement.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication));
      paragraphElement.AddParameterElement(parameterElement);
      SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.LongTimeSympathomimetics);
      if (this._Documentation.LongTimeSympathomimetics.OnDemand.GetValueOrDefault(false))
        parameterElement1.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand));
      if (this._Documentation.LongTimeSympathomimetics.LongTimeMedication.GetValueOrDefault(false))
        parameterElement1.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication));
      if (this._Documentation.LongTimeSympathomimetics.None.GetValueOrDefault(false))
        parameterElement1.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone));
      if (this._Documentation.LongTimeSympathomimetics.ContraIndication.GetValueOrDefault(false))
        parameterElement1.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication));
      paragraphElement.AddParameterElement(parameterElement1);
      SciphoxParameterElement parameterElement2 = new SciphoxParameterElement(Parameters.LongTimeAnticholinergics);
      if (this._Documentation.LongTimeAnticholinergics.OnDemand.GetValueOrDefault(false))
        parameterElement2.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand));
      if (this._Documentation.LongTimeAnticholinergics.LongTimeMedication.GetValueOrDefault(false))
        parameterElement2.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication));
      if (this._Documentation.LongTimeAnticholinergics.None.GetValueOrDefault(false))
        parameterElement2.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone));
      if (this._Documentation.LongTimeAnticholinergics.ContraIndication.GetValueOrDefault(false))
        parameterElement2.AddResultElement(new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication));
      paragraphElement.AddParameterElement(parameterElement2);
      SciphoxParameterElement parameterElement3 = new SciphoxParameterElement(Parameters.InhalationTechniqueReviewed);
      // The inhalation-technique parameter is added even when no answer is recorded; it then has
      // no result.
      if (this._Documentation.InhalationTechniqueReviewed.HasValue)
        parameterElement3.AddResultElement(new SciphoxResultElement(this.ConvertBoolToString(new bool?(this._Documentation.InhalationTechniqueReviewed.Value))));
      paragraphElement.AddParameterElement(parameterElement3);
      // The other-medication parameter collects one result per checked option, with "No" added as
      // a result of its own when OtherMedicationsNone is set.
      SciphoxParameterElement parameterElement4 = new SciphoxParameterElement(Parameters.CopdOtherMedication);
      if (this._Documentation.OtherMedicationsNone.GetValueOrDefault(false))
        parameterElement4.AddResultElement(new SciphoxResultElement(Results.No));
      // Theophylline is written only for documentations that pass the IsDocumentationPreQ22024
      // check, even if its flag is set on a later one.
      if (DmpUtilities.IsDocumentationPreQ22024(this._Documentation) && this._Documentation.OtherMedicationsTheophylline.GetValueOrDefault(false))
        parameterElement4.AddResultElement(new SciphoxResultElement(Results.OtherMedicationTheophylline));
      if (this._Documentation.OtherMedicationsInhalativeGlucocorticoids.GetValueOrDefault(false))
        parameterElement4.AddResultElement(new SciphoxResultElement(Results.OtherMedicationsInhalativeGlucocorticoids));
      if (this._Documentation.OtherMedicationsSystemicGlucocorticoids.GetValueOrDefault(false))
        parameterElement4.AddResultElement(new SciphoxResultElement(Results.OtherMedicationsSystemicGlucocorticoids));
      if (this._Documentation.OtherMedicationsOther.GetValueOrDefault(false))
        parameterElement4.AddResultElement(new SciphoxResultElement(Results.OtherMedicationsOther));
      paragraphElement.AddParameterElement(parameterElement4);
      return paragraphElement;
    }

    /// <summary>
    /// The advised-training parameter is always present, empty when unanswered; the perceived and
    /// prior-to-DMP parameters appear only when their values are set.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphTraining()
    {
      SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.Training);
      SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.CopdTrainingStatus);
      if (this._Documentation.TrainingAdvised.HasValue)
        parameterElement1.AddResultElement(new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.TrainingAdvised)));
      paragraphElement.AddParameterElement(parameterElement1);
      if (this._Documentation.TrainingPerceived.HasValue)
      {
        SciphoxParameterElement parameterElement2 = new SciphoxParameterElement(Parameters.CopdTrainingPerceived);
        SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertDmpTrainingStatus(this._Documentation.TrainingPerceived));
        parameterElement2.AddResultElement(resultElement);
        paragraphElement.AddParameterElement(parameterElement2);
      }
      // Prior training needs both a date on or after the IsPreQ12018 cutoff and a value; its
      // parameter name then depends on the IsDocumentationPreQ22024 check.
      if (!DmpUtilities.IsPreQ12018(this.GetDocumentationDate()) && this._Documentation.TrainingPriorToDMP.HasValue)
      {
        SciphoxParameterElement parameterElement2 = new SciphoxParameterElement(DmpUtilities.IsDocumentationPreQ22024(this._Documentation) ? Parameters.COPD_TrainingPriorToDMP : Parameters.COPD_TrainingPriorToDMPNew);
        SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.TrainingPriorToDMP));
        parameterElement2.AddResultElement(resultElement);
        paragraphElement.AddParameterElement(parameterElement2);
      }
      return paragraphElement;
    }

    /// <summary>
    /// Starts with the shared treatment parameters, then adds COPD items whose presence depends on
    /// the documentation date and on which answers are set.
    /// </summary>
    protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
    {
      SciphoxParagraphElement paragraphElement = new SciphoxParagraphElement(Paragraphs.TreatmentPlan);
      List<SciphoxParameterElement> commonDataTreatment = this.BuildCommonDataTreatment(this._Documentation.DocumentationGeneral);
      if (commonDataTreatment.Count > 0)
      {
        foreach (SciphoxParameterElement parameterElement in commonDataTreatment)
          paragraphElement.AddParameterElement(parameterElement);
      }
      // The referral parameter exists only before the IsDocumentationPreQ22024 cutoff, and it is
      // written there even when CopdReferal has no value.
      if (DmpUtilities.IsDocumentationPreQ22024(this._Documentation))
      {
        SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.CopdReferal);
        SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.CopdReferal));
        parameterElement1.AddResultElement(resultElement);
        paragraphElement.AddParameterElement(parameterElement1);
      }
      // The smoking and physical-training items apply only from the IsPreQ12018 cutoff on, and
      // each is added only when its answer is set.
      if (!DmpUtilities.IsPreQ12018(this.GetDocumentationDate()))
      {
        if (this._Documentation.QuitSmokingAdvised.HasValue)
        {
          SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.COPD_QuitSmokingAdvised);
          SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.QuitSmokingAdvised));
          parameterElement1.AddResultElement(resultElement);
          paragraphElement.AddParameterElement(parameterElement1);
        }
        if (this._Documentation.QuitSmokingProgrammeAdvised.HasValue)
        {
          SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.COPD_QuitSmokingProgrammeAdvised);
          SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.QuitSmokingProgrammeAdvised));
          parameterElement1.AddResultElement(resultElement);
          paragraphElement.AddParameterElement(parameterElement1);
        }
        if (this._Documentation.QuitSmokingProgrammeVisited.HasValue)
        {
          SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.COPD_QuitSmokingProgrammeVisited);
          // Programme attendance uses a separate converter from the yes/no answers above.
          SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertDmpTreamentPlanExcludingTripleValueToString(this._Documentation.QuitSmokingProgrammeVisited));
          parameterElement1.AddResultElement(resultElement);
          paragraphElement.AddParameterElement(parameterElement1);
        }
        if (this._Documentation.PhysicalTrainingAdvised.HasValue)
        {
          SciphoxParameterElement parameterElement1 = new SciphoxParameterElement(Parameters.COPD_PhysicalTrainingAdvised);
          SciphoxResultElement resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.PhysicalTrainingAdvised));
          parameterElement1.AddResultElement(resultElement);
          paragraphElement.AddParameterElement(parameterElement1);
        }
      }
      return paragraphElement;
    }

    /// <summary>
    /// Signature date when set, else created date; .Value throws when both are missing, so every
    /// caller depends on CreatedDate being present for unsigned documentations.
    /// </summary>
    private DateTime? GetDocumentationDate()
    {
      return new DateTime?(this._Documentation.SignatureDate.HasValue ? this._Documentation.SignatureDate.Value : this._Documentation.CreatedDate.Value);
    }
  }
}
