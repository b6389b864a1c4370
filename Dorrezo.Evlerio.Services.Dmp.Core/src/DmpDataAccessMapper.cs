/*
 * Copies the fields of Dmp documentation objects onto a DBCommandWrapper by passing each one to
 * AddInParameter under an "@"-prefixed name with a fixed DbType, one call per field. Every method
 * is static, takes the wrapper plus one documentation object, and returns the very wrapper it was
 * given, so the calls can be nested or applied one after another to the same command. The methods
 * keep no state of their own; the only conditional logic is in the administrative method, where
 * three values depend on an optional query context and one on a nullable id. Nested sub-objects
 * such as DmpPatientParticipation, DocumentationGeneral or the medication groups are dereferenced
 * without checks, so a null one throws NullReferenceException partway through and leaves the
 * wrapper holding only the parameters added before it.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    using System;
    using System.Data;
    using Dorrezo.Common.Data;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    /// <summary>
    /// Maps Dmp DataAccessObjects to wrappers.
    /// </summary>
    internal class DmpDataAccessMapper
    {
        #region Administrative Data

        /// <summary>
        /// Adds the Dmp administrative data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp documentation.</param>
        /// <param name="creationContext">Information about the context in which the document was created.</param>
        /// <returns>The new wrapper.</returns>
        internal static DBCommandWrapper AddDmpAdministrativeDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentation dmpDocumentation, DmpQueryContext creationContext)
        {
            // Values go straight from the documentation's properties into AddInParameter: nothing
            // in this method validates, converts or defaults them, so whatever a property holds is
            // exactly what the wrapper receives under that name.
            wrapper.AddInParameter("@OrganizationIK", DbType.String, dmpDocumentation.OrganizationIK);
            wrapper.AddInParameter("@KV", DbType.Int32, dmpDocumentation.KV);
            wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32,
                dmpDocumentation.KbvIdentifierDmp);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, dmpDocumentation.CareProviderId);
            // The three reads of creationContext are each guarded on their own, and all test the
            // same reference, so they either all add or all skip. With a null context, as the
            // two-argument overload passes, @ScheinId, @vknr and @CostCenterId are missing from
            // the wrapper altogether rather than present with a null value.
            if (creationContext != null)
            {
                // @ScheinId is the only context value added in the middle of the list, between
                // @CareProviderId and @PrintedDate; the other two context values follow
                // @DocumentVersion at the end.
                wrapper.AddInParameter("@ScheinId", DbType.Int64, creationContext.ScheinId);
            }
            wrapper.AddInParameter("@PrintedDate", DbType.DateTime, dmpDocumentation.PrintedDate);
            wrapper.AddInParameter("@ValidationDate", DbType.DateTime, dmpDocumentation.ValidationDate);
            wrapper.AddInParameter("@Valid", DbType.Boolean, dmpDocumentation.IsValid);
            // Here the method starts reading through dmpDocumentation.DmpPatientParticipation. If
            // that object is null, a NullReferenceException is raised at this line and the wrapper
            // keeps the seven parameters added above, or eight when a context supplied @ScheinId.
            wrapper.AddInParameter("@IdentifyingName", DbType.String, dmpDocumentation.DmpPatientParticipation.IdentifyingName);
            wrapper.AddInParameter("@RevisionValidFrom", DbType.DateTime, dmpDocumentation.DmpPatientParticipation.RevisionValidFrom);
            wrapper.AddInParameter("@FirstDocumentation", DbType.Boolean, dmpDocumentation.IsFirstDocumentation);
            wrapper.AddInParameter("@CreatedDate", DbType.DateTime, dmpDocumentation.CreatedDate);
            wrapper.AddInParameter("@SignatureDate", DbType.DateTime, dmpDocumentation.SignatureDate);
            wrapper.AddInParameter("@Status", DbType.Int32, dmpDocumentation.Status);
            wrapper.AddInParameter("@Arztwechsel", DbType.Boolean, dmpDocumentation.Arztwechsel);
            // The participation id and the patient id both come from the DmpPatientParticipation
            // object, not from the documentation itself, so a documentation attached to a
            // different participation object writes that object's ids.
            wrapper.AddInParameter("@DmpPatientParticipationId", DbType.Int64, dmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId);
            wrapper.AddInParameter("@PatientId", DbType.Int64, dmpDocumentation.DmpPatientParticipation.PatientId);
            // The parameter is spelled with a lowercase n (@DmpFallnummer, @DmpFallnummerFixed)
            // while the properties use DmpFallNummer; search for both spellings when renaming. The
            // Fixed value travels as a DateTime, not as a flag.
            wrapper.AddInParameter("@DmpFallnummer", DbType.String, dmpDocumentation.DmpPatientParticipation.DmpFallNummer);
            wrapper.AddInParameter("@DmpFallnummerFixed", DbType.DateTime, dmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed);
            // DocumentationGeneral is dereferenced here as well; AddDmpGeneralDataToWrapper reads
            // many more fields from the same sub-object, so both methods require it to be
            // non-null.
            wrapper.AddInParameter("@DocumentationInterval", DbType.Int32, dmpDocumentation.DocumentationGeneral.DocumentationInterval);
            wrapper.AddInParameter("@NextDocumentationPlanned", DbType.DateTime, dmpDocumentation.DocumentationGeneral.NextDocumentationPlanned);
            wrapper.AddInParameter("@UpdatedDate", DbType.DateTime, dmpDocumentation.UpdatedDate);
            wrapper.AddInParameter("@Deputy", DbType.Boolean, dmpDocumentation.Deputy);
            wrapper.AddInParameter("@LANR", DbType.String, dmpDocumentation.LANR);
            // This is the last of the unconditional parameters. Counting from @OrganizationIK
            // there are 24 of them, so a call with a null context and no CostCenterBaseID yields
            // 24 parameters, while a call with a context and a CostCenterBaseID yields 28.
            wrapper.AddInParameter("@DocumentVersion", DbType.Int32, dmpDocumentation.DocumentVersion);
            
            // The vknr value is optional: Using the physical care provider (eGk) as authCarId leaves this parameter empty. 
            if (creationContext != null)
            {
                wrapper.AddInParameter("@vknr", DbType.String, creationContext.VKNR);
            }

            // This check repeats the condition of the one just above instead of sharing a block
            // with it; moving @CostCenterId into that block would change nothing, because both
            // test the same reference.
            if (creationContext != null)
            {
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, creationContext.CostCenterId);
            }

            // CostCenterBaseID is nullable, and unlike fields such as PrintedDate it is left out
            // entirely when empty. Example: a CostCenterBaseID of 42 adds @CostCenterBaseID with
            // 42, while null adds no parameter of that name at all.
            if (dmpDocumentation.CostCenterBaseID.HasValue)
            {
                wrapper.AddInParameter("@CostCenterBaseID", DbType.Int64, dmpDocumentation.CostCenterBaseID.Value);
            }

            // The returned object is the wrapper argument itself, now carrying the added
            // parameters; callers can keep using either reference.
            return wrapper;
        }

        /// <summary>
        /// Adds the Dmp administrative data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp documentation.</param>
        /// <returns>The new Wrapper</returns>
        internal static DBCommandWrapper AddDmpAdministrativeDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentation dmpDocumentation)
        {
            // Forwarding null as the context means this overload never adds @ScheinId, @vknr or
            // @CostCenterId; everything else, including the CostCenterBaseID rule, behaves as in
            // the three-argument version.
            return AddDmpAdministrativeDataToWrapper(wrapper, dmpDocumentation, null);
        }
        #endregion

        #region General Data
        /// <summary>
        /// Adds the Dmp general data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp documentation.</param>
        /// <returns>The new Wrapper</returns>
        internal static DBCommandWrapper AddDmpGeneralDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentation dmpDocumentation)
        {
            // @DmpDocumentationId is added here and again by the Brustkrebs and HKS methods, each
            // of which supplies the id on its own from its own documentation object.
            wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentation.DmpDocumentationId);
            // The DbTypes differ within the measurements: @BodyHeight is Decimal while @Weight and
            // both blood pressure values are Int32; a change to a property's type needs the
            // matching DbType here.
            wrapper.AddInParameter("@BodyHeight", DbType.Decimal, dmpDocumentation.DocumentationGeneral.BodyHeight);
            wrapper.AddInParameter("@Weight", DbType.Int32, dmpDocumentation.DocumentationGeneral.Weight);
            // Blood pressure values pass through unchecked; no range or systolic-above-diastolic
            // rule is applied in this method.
            wrapper.AddInParameter("@BloodPressureSystolic", DbType.Int32, dmpDocumentation.DocumentationGeneral.BloodPressureSystolic);
            wrapper.AddInParameter("@BloodPressureDiastolic", DbType.Int32, dmpDocumentation.DocumentationGeneral.BloodPressureDiastolic);
            wrapper.AddInParameter("@IsSmoker", DbType.Boolean, dmpDocumentation.DocumentationGeneral.IsSmoker);
            // SecondaryDisorders must be non-null, and each of its flags becomes its own Boolean
            // parameter. NotSpecified is sent next to the individual disorders; nothing here
            // prevents it from being true together with any of them.
            wrapper.AddInParameter("@SecondaryDisorderNotSpecified", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.NotSpecified);
            wrapper.AddInParameter("@SecondaryDisorderArterialHypertension", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.ArterialHypertension);
            wrapper.AddInParameter("@SecondaryDisorderLipometabolicDisorder", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.LipometabolicDisorder);
            wrapper.AddInParameter("@SecondaryDisorderDiabetesMellitus", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.DiabetesMellitus);
            wrapper.AddInParameter("@SecondaryDisorderKhk", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.Khk);
            wrapper.AddInParameter("@SecondaryDisorderAvk", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.Avk);
            wrapper.AddInParameter("@SecondaryDisorderStroke", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.Stroke);
            wrapper.AddInParameter("@SecondaryDisorderChronCardiacInsufficiency", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.ChronCardiacInsufficiency);
            wrapper.AddInParameter("@SecondaryDisorderAsthmaBronchiale", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.AsthmaBronchiale);
            wrapper.AddInParameter("@SecondaryDisorderCopd", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SecondaryDisorders.Copd);
            // Serum creatinine goes out in two units plus a NotSpecified flag, each taken as
            // stored: @SerumCreatinineMol as Int32 and @SerumCreatinineMg as Decimal. No
            // conversion links them, so a value set in only one unit leaves the other parameter
            // with whatever its property holds.
            wrapper.AddInParameter("@SerumCreatinineMol", DbType.Int32, dmpDocumentation.DocumentationGeneral.SerumCreatinineMol);
            wrapper.AddInParameter("@SerumCreatinineMg", DbType.Decimal, dmpDocumentation.DocumentationGeneral.SerumCreatinineMg);
            wrapper.AddInParameter("@SerumCreatinineNotSpecified", DbType.Boolean, dmpDocumentation.DocumentationGeneral.SerumCreatinineNotSpecified);
            // The three information flags come from the OfferOfInformation sub-object, which must
            // be non-null for these lines to run.
            wrapper.AddInParameter("@InformationNonSmoking", DbType.Boolean, dmpDocumentation.DocumentationGeneral.OfferOfInformation.NonSmoking);
            wrapper.AddInParameter("@InformationNutritionalAdvice", DbType.Boolean, dmpDocumentation.DocumentationGeneral.OfferOfInformation.NutritionalAdvice);
            wrapper.AddInParameter("@InformationWorkout", DbType.Boolean, dmpDocumentation.DocumentationGeneral.OfferOfInformation.Workout);
            // Returns the same wrapper after adding 22 general parameters, from
            // @DmpDocumentationId through @InformationWorkout.
            return wrapper;
        }
        #endregion

        #region Diabetes
        /// <summary>
        /// Adds the Dmp diabetes specific data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp diabetes documentation.</param>
        /// <returns>The new Wrapper</returns>
        internal static DBCommandWrapper AddDmpDiabetesDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationDiabetes dmpDocumentation)
        {
            // The HbA1c value is sent twice, from HbA1cValuePercentage to @HbA1cValue and from
            // HbA1cValueMol to @HbA1cValueMol, both as Decimal; neither is computed from the other
            // here.
            wrapper.AddInParameter("@HbA1cValue", DbType.Decimal, dmpDocumentation.HbA1cValuePercentage);
            wrapper.AddInParameter("@HbA1cValueMol", DbType.Decimal, dmpDocumentation.HbA1cValueMol);
            // The eGFR sub-object supplies a Decimal KOF value and a NichtBestimmt flag; both are
            // sent independently, so a true flag does not blank the value.
            wrapper.AddInParameter("@eGFRKOF", DbType.Decimal, dmpDocumentation.eGFR.KOF);
            wrapper.AddInParameter("@eGFRNichtBestimmt", DbType.Boolean, dmpDocumentation.eGFR.NichtBestimmt);
            // From here several properties go out as Int32 codes (urine albumin, foot status,
            // pulse, esthesiometry, Wagner stage, Armstrong classification, injection sites); the
            // meaning of each number is not defined in this method.
            wrapper.AddInParameter("@PathUrinAlbuminExpulsion", DbType.Int32, dmpDocumentation.PathUrinAlbuminExpulsion);
            wrapper.AddInParameter("@AffectedFoot", DbType.Int32, dmpDocumentation.AffectedFoot);
            wrapper.AddInParameter("@FootStatus", DbType.Int32, dmpDocumentation.FootStatus);
            wrapper.AddInParameter("@PulseStatus", DbType.Int32, dmpDocumentation.PulseStatus);
            wrapper.AddInParameter("@Esthesiometry", DbType.Int32, dmpDocumentation.Esthesiometry);
            wrapper.AddInParameter("@WagnerStage", DbType.Int32, dmpDocumentation.WagnerStage);
            wrapper.AddInParameter("@ArmstrongClassification", DbType.Int32, dmpDocumentation.ArmstrongClassification);
            wrapper.AddInParameter("@Injektionsstellen", DbType.Int32, dmpDocumentation.Injektionsstellen);
            // LongTermConsequences and, below, RelevantOccurences are sub-objects read flag by
            // flag; NoMentionedOccurrences is sent alongside the specific occurrences without any
            // exclusivity check.
            wrapper.AddInParameter("@LongTermConsequenceDiabeticNephropathy", DbType.Boolean, dmpDocumentation.LongTermConsequences.DiabeticNephropathy);
            wrapper.AddInParameter("@LongTermConsequenceDiabeticNeuropathy", DbType.Boolean, dmpDocumentation.LongTermConsequences.DiabeticNeuropathy);
            wrapper.AddInParameter("@LongTermConsequenceDiabeticRetinopathy", DbType.Boolean, dmpDocumentation.LongTermConsequences.DiabeticRetinopathy);
            wrapper.AddInParameter("@RelevantOccurenceNoMentionedOccurrences", DbType.Boolean, dmpDocumentation.RelevantOccurences.NoMentionedOccurrences);
            wrapper.AddInParameter("@RelevantOccurenceBlindness", DbType.Boolean, dmpDocumentation.RelevantOccurences.Blindness);
            wrapper.AddInParameter("@RelevantOccurenceAmputation", DbType.Boolean, dmpDocumentation.RelevantOccurences.Amputation);
            wrapper.AddInParameter("@RelevantOccurenceNephriticSubstituteTherapy", DbType.Boolean, dmpDocumentation.RelevantOccurences.NephriticSubstituteTherapy);
            wrapper.AddInParameter("@RelevantOccurenceHeartAttack", DbType.Boolean, dmpDocumentation.RelevantOccurences.HeartAttack);
            wrapper.AddInParameter("@RelevantOccurenceStroke", DbType.Boolean, dmpDocumentation.RelevantOccurences.Stroke);
            // The three counts since the last documentation are Int32 and pass unchanged,
            // including zero.
            wrapper.AddInParameter("@HypoglycemiaSinceLastDocumentation", DbType.Int32, dmpDocumentation.HypoglycemiaSinceLastDocumentation);
            wrapper.AddInParameter("@ClinicalTreatmentsHbA1cSinceLastDocumentation", DbType.Int32, dmpDocumentation.ClinicalTreatmentsHbA1cSinceLastDocumentation);
            wrapper.AddInParameter("@ClinicalTreatmentsSinceLastDocumentation", DbType.Int32, dmpDocumentation.ClinicalTreatmentsSinceLastDocumentation);
            wrapper.AddInParameter("@InsulinTreatment", DbType.Boolean, dmpDocumentation.InsulinTreatment);
            wrapper.AddInParameter("@OtherOralAntiDiabeticMedication", DbType.Boolean, dmpDocumentation.OtherOralAntiDiabeticMedication);
            wrapper.AddInParameter("@OtherAntihypertensiveMedication", DbType.Boolean, dmpDocumentation.OtherAntihypertensiveMedication);
            // Each medication group follows the Prescribed / ContraIndication pattern, one Boolean
            // parameter per member; the groups Glibenclamid, Metformin and the ones below must all
            // be non-null.
            wrapper.AddInParameter("@GlibenclamidPrescribed", DbType.Boolean, dmpDocumentation.Glibenclamid.Prescribed);
            wrapper.AddInParameter("@GlibenclamidContraIndication", DbType.Boolean, dmpDocumentation.Glibenclamid.ContraIndication);
            wrapper.AddInParameter("@MetforminPrescribed", DbType.Boolean, dmpDocumentation.Metformin.Prescribed);
            wrapper.AddInParameter("@MetforminContraIndication", DbType.Boolean, dmpDocumentation.Metformin.ContraIndication);
            wrapper.AddInParameter("@PlateletAggregationInhibitorPrescribed", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.Prescribed);
            wrapper.AddInParameter("@PlateletAggregationInhibitorContraIndication", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.ContraIndication);
            // PlateletAggregationInhibitor.AdditionalValue is what becomes
            // @PlateletAggregationInhibitorCoagulation; the parameter name, not the property,
            // carries the meaning, and the Khk method uses the same mapping.
            wrapper.AddInParameter("@PlateletAggregationInhibitorCoagulation", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.AdditionalValue);
            wrapper.AddInParameter("@BetaBlockerPrescribed", DbType.Boolean, dmpDocumentation.BetaBlocker.Prescribed);
            wrapper.AddInParameter("@BetaBlockerContraIndication", DbType.Boolean, dmpDocumentation.BetaBlocker.ContraIndication);
            wrapper.AddInParameter("@AceInhibitorPrescribed", DbType.Boolean, dmpDocumentation.AceInhibitor.Prescribed);
            wrapper.AddInParameter("@AceInhibitorContraIndication", DbType.Boolean, dmpDocumentation.AceInhibitor.ContraIndication);
            // Likewise AceInhibitor.AdditionalValue becomes @AceInhibitorAT1, matching the Khk
            // method's line for the same parameter.
            wrapper.AddInParameter("@AceInhibitorAT1", DbType.Boolean, dmpDocumentation.AceInhibitor.AdditionalValue);
            wrapper.AddInParameter("@HmgCoaReductaseInhibitorPrescribed", DbType.Boolean, dmpDocumentation.HmgCoaReductaseInhibitor.Prescribed);
            wrapper.AddInParameter("@HmgCoaReductaseInhibitorContraIndication", DbType.Boolean, dmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication);
            wrapper.AddInParameter("@ThiaziddiuretikaPrescribed", DbType.Boolean, dmpDocumentation.Thiaziddiuretika.Prescribed);
            wrapper.AddInParameter("@ThiaziddiuretikaContraIndication", DbType.Boolean, dmpDocumentation.Thiaziddiuretika.ContraIndication);
            // The TrainingAdvised sub-object feeds three flags; the Khk method writes these same
            // three parameter names from its TrainingAdvisedOld object instead.
            wrapper.AddInParameter("@TrainingAdvisedDiabeticTraining", DbType.Boolean, dmpDocumentation.TrainingAdvised.DiabeticTraining);
            wrapper.AddInParameter("@TrainingAdvisedHypertensionTraining", DbType.Boolean, dmpDocumentation.TrainingAdvised.HypertensionTraining);
            wrapper.AddInParameter("@TrainingAdvisedNone", DbType.Boolean, dmpDocumentation.TrainingAdvised.None);
            // The training status parameters take the DiabeticTraining and HypertensionTraining
            // properties as Int32, so they are codes rather than the yes/no flags of the
            // TrainingAdvised group above.
            wrapper.AddInParameter("@TrainingStatusDiabeticTraining", DbType.Int32, dmpDocumentation.DiabeticTraining);
            wrapper.AddInParameter("@TrainingStatusHypertensionTraining", DbType.Int32, dmpDocumentation.HypertensionTraining);
            // The HbA1c target goes out twice in different forms: TargetAgreementHbA1c as an Int32
            // code and HbA1cZielwert as a Boolean.
            wrapper.AddInParameter("@TargetAgreementHbA1c", DbType.Int32, dmpDocumentation.TargetAgreementHbA1c);
            wrapper.AddInParameter("@HbA1cZielwert", DbType.Boolean, dmpDocumentation.HbA1cZielwert);
            wrapper.AddInParameter("@RetinalAnalysisPerformed", DbType.Boolean, dmpDocumentation.RetinalAnalysis.Performed);
            wrapper.AddInParameter("@RetinalAnalysisInitiated", DbType.Boolean, dmpDocumentation.RetinalAnalysis.Initiated);
            // DiabeticReferal.None is sent together with the three specific referral flags; no
            // rule here keeps it exclusive.
            wrapper.AddInParameter("@DiabeticReferalNone", DbType.Boolean, dmpDocumentation.DiabeticReferal.None);
            wrapper.AddInParameter("@DiabeticReferalFootSyndrome", DbType.Boolean, dmpDocumentation.DiabeticReferal.FootSyndrome);
            wrapper.AddInParameter("@DiabeticReferalSpecialist", DbType.Boolean, dmpDocumentation.DiabeticReferal.Specialist);
            wrapper.AddInParameter("@DiabeticReferalOther", DbType.Boolean, dmpDocumentation.DiabeticReferal.Other);
            // FootTreatment and DiabeticConfinement share the YesNo / Initiated shape, each member
            // a separate Boolean.
            wrapper.AddInParameter("@FootTreatmentYesNo", DbType.Boolean, dmpDocumentation.FootTreatment.YesNo);
            wrapper.AddInParameter("@FootTreatmentInitiated", DbType.Boolean, dmpDocumentation.FootTreatment.Initiated);
            wrapper.AddInParameter("@DiabeticConfinementYesNo", DbType.Boolean, dmpDocumentation.DiabeticConfinement.YesNo);
            wrapper.AddInParameter("@DiabeticConfinementInitiated", DbType.Boolean, dmpDocumentation.DiabeticConfinement.Initiated);
            wrapper.AddInParameter("@DiabetesType", DbType.Int32, dmpDocumentation.DiabetesType);
            wrapper.AddInParameter("@AdditionalRiskForUlcus", DbType.Int32, dmpDocumentation.AdditionalRiskForUlcus);
            // The four ulcus risk flags are top-level properties, while @AdditionalRiskForUlcus
            // above them is an Int32 code; both sets are sent.
            wrapper.AddInParameter("@UlcusRiscFootDeformity", DbType.Boolean, dmpDocumentation.UlcusRiscFootDeformity);
            wrapper.AddInParameter("@UlcusRiscHyperKeratosisWithBleeding", DbType.Boolean, dmpDocumentation.UlcusRiscHyperKeratosisWithBleeding);
            wrapper.AddInParameter("@UlcusRiscPriorUlcus", DbType.Boolean, dmpDocumentation.UlcusRiscPriorUlcus);
            wrapper.AddInParameter("@UlcusRiscPriorAmputation", DbType.Boolean, dmpDocumentation.UlcusRiscPriorAmputation);
            // The parameter @Ulcus is filled from the property spelled Ulkus, so a search by
            // either spelling alone finds only one side of this mapping.
            wrapper.AddInParameter("@Ulcus", DbType.Int32, dmpDocumentation.Ulkus);
            wrapper.AddInParameter("@WoundInfection", DbType.Int32, dmpDocumentation.WoundInfection);
            wrapper.AddInParameter("@FootInspectionInterval", DbType.Int32, dmpDocumentation.FootInspectionInterval);
            // @TrainingPriorToDMP is Int32 here but Boolean in the Copd method; each method's
            // DbTypes stand on their own even where parameter names repeat.
            wrapper.AddInParameter("@TrainingPriorToDMP", DbType.Int32, dmpDocumentation.TrainingPriorToDMP);
            // The property names SGLT2_Inhibitor and GLP_1_Rezeptoragonist contain underscores
            // that the parameter names drop.
            wrapper.AddInParameter("@SGLT2InhibitorPrescribed", DbType.Boolean, dmpDocumentation.SGLT2_Inhibitor.Prescribed);
            wrapper.AddInParameter("@SGLT2InhibitorContraIndication", DbType.Boolean, dmpDocumentation.SGLT2_Inhibitor.ContraIndication);
            wrapper.AddInParameter("@GLP1RezeptoragonistPrescribed", DbType.Boolean, dmpDocumentation.GLP_1_Rezeptoragonist.Prescribed);
            wrapper.AddInParameter("@GLP1RezeptoragonistContraIndication", DbType.Boolean, dmpDocumentation.GLP_1_Rezeptoragonist.ContraIndication);

            // Returns the same wrapper after 74 diabetes parameters, from @HbA1cValue through
            // @GLP1RezeptoragonistContraIndication.
            return wrapper;
        }
        #endregion

        #region Khk
        /// <summary>
        /// Adds the Dmp Khk specific data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp Khk documentation.</param>
        /// <returns>The new Wrapper</returns>
        internal static DBCommandWrapper AddDmpKhkDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationKhk dmpDocumentation)
        {
            // LDL is sent in two units plus a NotSpecified flag, as stored: @LdlMg as Int32 and
            // @LdlMol as Decimal, with no conversion between them.
            wrapper.AddInParameter("@LdlMg", DbType.Int32, dmpDocumentation.LdlMg);
            wrapper.AddInParameter("@LdlMol", DbType.Decimal, dmpDocumentation.LdlMol);
            wrapper.AddInParameter("@LdlNotSpecified", DbType.Boolean, dmpDocumentation.LdlNotSpecified);
            // AnginaPectoris and AnginaPectorisQ315 are separate Int32 properties sent side by
            // side; neither is derived from the other here.
            wrapper.AddInParameter("@AnginaPectoris", DbType.Int32, dmpDocumentation.AnginaPectoris);
            wrapper.AddInParameter("@AnginaPectorisQ315", DbType.Int32, dmpDocumentation.AnginaPectorisQ315);
            wrapper.AddInParameter("@SerumElectrolyte", DbType.Boolean, dmpDocumentation.SerumElectrolyte);
            wrapper.AddInParameter("@AcuteCoronarySyndrome", DbType.Int32, dmpDocumentation.AcuteCoronarySyndrome);
            // This RelevantOccurences has different members from the diabetes one (Angina, None,
            // HeartAttackWithinLast12Months), and its parameters use the prefix @Occurences rather
            // than @RelevantOccurence.
            wrapper.AddInParameter("@OccurencesHeartAttack", DbType.Boolean, dmpDocumentation.RelevantOccurences.HeartAttack);
            wrapper.AddInParameter("@OccurencesAngina", DbType.Boolean, dmpDocumentation.RelevantOccurences.Angina);
            wrapper.AddInParameter("@OccurencesStroke", DbType.Boolean, dmpDocumentation.RelevantOccurences.Stroke);
            wrapper.AddInParameter("@OccurencesNone", DbType.Boolean, dmpDocumentation.RelevantOccurences.None);
            wrapper.AddInParameter("@OccurencesHeartAttackWithinLast12Months", DbType.Boolean, dmpDocumentation.RelevantOccurences.HeartAttackWithinLast12Months);
            // CoronaryIntervention supplies five independent flags, None among them; nothing here
            // checks that None excludes the others.
            wrapper.AddInParameter("@CoronaryInterventionCoronaryAngiography", DbType.Boolean, dmpDocumentation.CoronaryIntervention.CoronaryAngiography);
            wrapper.AddInParameter("@CoronaryInterventionCoronaryTherapeuticIntervention", DbType.Boolean, dmpDocumentation.CoronaryIntervention.CoronaryTherapeuticIntervention);
            wrapper.AddInParameter("@CoronaryInterventionNone", DbType.Boolean, dmpDocumentation.CoronaryIntervention.None);
            wrapper.AddInParameter("@CoronaryInterventionPCI", DbType.Boolean, dmpDocumentation.CoronaryIntervention.PCI);
            wrapper.AddInParameter("@CoronaryInterventionBypass", DbType.Boolean, dmpDocumentation.CoronaryIntervention.Bypass);
            wrapper.AddInParameter("@ClinicalEmergencyTreatmentCount", DbType.Int32, dmpDocumentation.ClinicalEmergencyTreatmentCount);
            // These medication parameters reuse the exact names and the same Prescribed /
            // ContraIndication / AdditionalValue mapping as the diabetes method, so both methods
            // stay in step only if edited together.
            wrapper.AddInParameter("@PlateletAggregationInhibitorPrescribed", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.Prescribed);
            wrapper.AddInParameter("@PlateletAggregationInhibitorContraIndication", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.ContraIndication);
            wrapper.AddInParameter("@PlateletAggregationInhibitorCoagulation", DbType.Boolean, dmpDocumentation.PlateletAggregationInhibitor.AdditionalValue);
            wrapper.AddInParameter("@BetaBlockerPrescribed", DbType.Boolean, dmpDocumentation.BetaBlocker.Prescribed);
            wrapper.AddInParameter("@BetaBlockerContraIndication", DbType.Boolean, dmpDocumentation.BetaBlocker.ContraIndication);
            wrapper.AddInParameter("@AceInhibitorPrescribed", DbType.Boolean, dmpDocumentation.AceInhibitor.Prescribed);
            wrapper.AddInParameter("@AceInhibitorContraIndication", DbType.Boolean, dmpDocumentation.AceInhibitor.ContraIndication);
            wrapper.AddInParameter("@AceInhibitorAT1", DbType.Boolean, dmpDocumentation.AceInhibitor.AdditionalValue);
            // The three statin values are passed through an explicit int cast, so the wrapper
            // receives their integer form; for example a member whose underlying value is 2
            // arrives as 2. Most other Int32 parameters in this method, such as AnginaPectoris,
            // are passed without a cast.
            wrapper.AddInParameter("@MedicationStatinDosis", DbType.Int32, (int)dmpDocumentation.StatinDosierung);
            wrapper.AddInParameter("@MedicationStatinStrategie", DbType.Int32, (int)dmpDocumentation.StatinDosierungsStrategie);
            // The property is spelled StatinBegrunedungLowDose while the parameter is
            // @MedicationStatinBegruendung; keep both spellings in mind when searching.
            wrapper.AddInParameter("@MedicationStatinBegruendung", DbType.Int32, (int)dmpDocumentation.StatinBegrunedungLowDose);
            // StatinKontraindikation is sent as its own flag in addition to the
            // HmgCoaReductaseInhibitor Prescribed / ContraIndication pair below; no rule ties them
            // together here.
            wrapper.AddInParameter("@MedicationKontraindikationStatin", DbType.Boolean, dmpDocumentation.StatinKontraindikation);
            wrapper.AddInParameter("@HmgCoaReductaseInhibitorPrescribed", DbType.Boolean, dmpDocumentation.HmgCoaReductaseInhibitor.Prescribed);
            wrapper.AddInParameter("@HmgCoaReductaseInhibitorContraIndication", DbType.Boolean, dmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication);
            wrapper.AddInParameter("@OtherMedication", DbType.Boolean, dmpDocumentation.OtherMedication);
            // The three @TrainingAdvised* flags come from TrainingAdvisedOld, not from
            // TrainingAdvised; the latter is a single Boolean that goes out as
            // @TrainingAdvisedYesNo a few lines below.
            wrapper.AddInParameter("@TrainingAdvisedDiabeticTraining", DbType.Boolean, dmpDocumentation.TrainingAdvisedOld.DiabeticTraining);
            wrapper.AddInParameter("@TrainingAdvisedHypertensionTraining", DbType.Boolean, dmpDocumentation.TrainingAdvisedOld.HypertensionTraining);
            wrapper.AddInParameter("@TrainingAdvisedNone", DbType.Boolean, dmpDocumentation.TrainingAdvisedOld.None);
            wrapper.AddInParameter("@TrainingStatusDiabeticTraining", DbType.Int32, dmpDocumentation.DiabeticTraining);
            wrapper.AddInParameter("@TrainingStatusHypertensionTraining", DbType.Int32, dmpDocumentation.HypertensionTraining);
            wrapper.AddInParameter("@TrainingAdvisedYesNo", DbType.Boolean, dmpDocumentation.TrainingAdvised);
            // @TrainingPerceivedBeforeDMP is Int32 in this method but Boolean in the Ost and
            // Asthma methods.
            wrapper.AddInParameter("@TrainingPerceivedBeforeDMP", DbType.Int32, dmpDocumentation.TrainingPerceivedBeforeDMP);
            wrapper.AddInParameter("@KhkReferalInitiated", DbType.Boolean, dmpDocumentation.KhkReferalInitiated);
            // The Confinement property goes out under the prefixed name @KhkConfinement, and the
            // referral flag as @KhkReferalInitiated.
            wrapper.AddInParameter("@KhkConfinement", DbType.Boolean, dmpDocumentation.Confinement);
            wrapper.AddInParameter("@WeightMonitoringAdvised", DbType.Boolean, dmpDocumentation.WeightMonitoring.Advised);
            wrapper.AddInParameter("@WeightMonitoringNotNecessary", DbType.Boolean, dmpDocumentation.WeightMonitoring.NotNecessary);
            // This reads DocumentationGeneral.ModuleParticipation from the Khk documentation, so
            // both that object and its ModuleParticipation must be non-null or the method throws
            // before its last parameter.
            wrapper.AddInParameter("@ModuleParticipationChronHeartFailure", DbType.Boolean, dmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure);
            // RegularSportsTrainingStatus is cast to int like the statin values, so its integer
            // form is sent.
            wrapper.AddInParameter("@TreatmentPlanRegularSportsTraining", DbType.Int32, (int)dmpDocumentation.RegularSportsTrainingStatus);
            // Returns the same wrapper after 46 Khk parameters, from @LdlMg through
            // @TreatmentPlanRegularSportsTraining.
            return wrapper;
        }
        #endregion

        #region Ost
        /// <summary>
        /// Adds the Dmp data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp documentation.</param>
        /// <returns>The new wrapper.</returns>
        internal static DBCommandWrapper AddDmpOstDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationOsteoporose dmpDocumentation)
        {
            // The fracture flags distinguish fractures in the last 12 months from new ones since
            // the last documentation; both are sent as stored, without one being derived from the
            // other.
            wrapper.AddInParameter("@FractureLast12Months", DbType.Boolean, dmpDocumentation.FractureLast12Months);
            wrapper.AddInParameter("@NewFractureSinceLastDocumentation", DbType.Boolean, dmpDocumentation.NewFractureSinceLastDocumentation);
            // FractureLocations must be non-null; its seven location flags are sent independently.
            wrapper.AddInParameter("@FractureProximalFemur", DbType.Boolean, dmpDocumentation.FractureLocations.ProximalFemur);
            wrapper.AddInParameter("@FractureSingularVertebral", DbType.Boolean, dmpDocumentation.FractureLocations.SingularVertebral);
            wrapper.AddInParameter("@FractureMultipleVertebral", DbType.Boolean, dmpDocumentation.FractureLocations.MultipleVertebral);
            wrapper.AddInParameter("@FracturePelvis", DbType.Boolean, dmpDocumentation.FractureLocations.Pelvis);
            wrapper.AddInParameter("@FractureHumerus", DbType.Boolean, dmpDocumentation.FractureLocations.Humerus);
            wrapper.AddInParameter("@FractureRadius", DbType.Boolean, dmpDocumentation.FractureLocations.Radius);
            wrapper.AddInParameter("@FractureOther", DbType.Boolean, dmpDocumentation.FractureLocations.Other);
            // The two fall counts are Int32 and pass unchanged, zero included.
            wrapper.AddInParameter("@FallsLast6Months", DbType.Int32, dmpDocumentation.FallsLast6Months);
            wrapper.AddInParameter("@FallsSinceLastDocumentation", DbType.Int32, dmpDocumentation.FallsSinceLastDocumentation);
            // IncreasedFallRiskAge70 is sent as the stored flag; no age is computed in this
            // method.
            wrapper.AddInParameter("@IncreasedFallRiskAge70", DbType.Boolean, dmpDocumentation.IncreasedFallRiskAge70);
            wrapper.AddInParameter("@FallProphylaxisRecommended", DbType.Boolean, dmpDocumentation.FallProphylaxisRecommended);
            // RegularPhysicalTraining uses a plain int cast, while the three values cast to int?
            // below let a null property stay null and turn a present value into its integer, for
            // instance a member with underlying value 3 becomes 3.
            wrapper.AddInParameter("@RegularPhysicalTraining", DbType.Int32, (int)dmpDocumentation.RegularPhysicalTraining);
            wrapper.AddInParameter("@CurrentOstMedication", DbType.Int32, (int?)dmpDocumentation.CurrentOstMedication);
            wrapper.AddInParameter("@OstMedicationDuration", DbType.Int32, (int?)dmpDocumentation.OstMedicationDuration);
            // Here @TrainingPerceivedBeforeDMP and @TrainingAdvised are Boolean, whereas
            // @TrainingPerceived goes through the int? cast.
            wrapper.AddInParameter("@TrainingPerceivedBeforeDMP", DbType.Boolean, dmpDocumentation.TrainingPerceivedBeforeDMP);
            wrapper.AddInParameter("@TrainingAdvised", DbType.Boolean, dmpDocumentation.TrainingAdvised);
            wrapper.AddInParameter("@TrainingPerceived", DbType.Int32, (int?)dmpDocumentation.TrainingPerceived);
            // Returns the same wrapper after 19 Ost parameters.
            return wrapper;
        }
        #endregion

        #region Asthma
        /// <summary>
        /// Adds the Dmp Asthma data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp Asthma documentation.</param>
        /// <returns>The new Wrapper</returns>
        internal static DBCommandWrapper AddDmpAsthmaDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationAsthma dmpDocumentation)
        {
            // Symptom and medication frequency are Int32 codes; the two following flags are
            // Boolean.
            wrapper.AddInParameter("@SymptomFrequency", DbType.Int32, dmpDocumentation.SymptomFrequency);
            wrapper.AddInParameter("@MedicationFrequency", DbType.Int32, dmpDocumentation.MedicationFrequency);
            wrapper.AddInParameter("@RestrictionDailyActivity", DbType.Boolean, dmpDocumentation.RestrictionDailyActivity);
            wrapper.AddInParameter("@DisorderSleep", DbType.Boolean, dmpDocumentation.DisorderSleep);
            wrapper.AddInParameter("@TrainingPerceivedBeforeDMP", DbType.Boolean, dmpDocumentation.TrainingPerceivedBeforeDMP);
            // A literal null is passed, so no property of dmpDocumentation feeds @PeakFlowValue;
            // the value held in PeakFlow goes out as @FEV1Value at the end of this method instead.
            wrapper.AddInParameter("@PeakFlowValue", DbType.Int32, null); //obsolete
            // PeakFlow must be non-null both here and at the final @FEV1Value line.
            wrapper.AddInParameter("@PeakFlowAccomplished", DbType.Boolean, dmpDocumentation.PeakFlow.Accomplished);
            wrapper.AddInParameter("@ClinicalTreatmentsSinceLastDocumentation", DbType.Int32, dmpDocumentation.ClinicalTreatmentsSinceLastDocumentation);
            // Four substance groups follow, each with the same four flags (OnDemand,
            // LongTimeMedication, None, ContraIndication), 16 Boolean parameters in all; None is
            // not checked against the other members.
            wrapper.AddInParameter("@InhalativeGlucocorticoidsOnDemand", DbType.Boolean, dmpDocumentation.InhalativeGlucocorticoids.OnDemand);
            wrapper.AddInParameter("@InhalativeGlucocorticoidsLongTimeMedication", DbType.Boolean, dmpDocumentation.InhalativeGlucocorticoids.LongTimeMedication);
            wrapper.AddInParameter("@InhalativeGlucocorticoidsNone", DbType.Boolean, dmpDocumentation.InhalativeGlucocorticoids.None);
            wrapper.AddInParameter("@InhalativeGlucocorticoidsContraIndication", DbType.Boolean, dmpDocumentation.InhalativeGlucocorticoids.ContraIndication);
            wrapper.AddInParameter("@SystemicGlucocorticoidsOnDemand", DbType.Boolean, dmpDocumentation.SystemicGlucocorticoids.OnDemand);
            wrapper.AddInParameter("@SystemicGlucocorticoidsLongTimeMedication", DbType.Boolean, dmpDocumentation.SystemicGlucocorticoids.LongTimeMedication);
            wrapper.AddInParameter("@SystemicGlucocorticoidsNone", DbType.Boolean, dmpDocumentation.SystemicGlucocorticoids.None);
            wrapper.AddInParameter("@SystemicGlucocorticoidsContraIndication", DbType.Boolean, dmpDocumentation.SystemicGlucocorticoids.ContraIndication);
            wrapper.AddInParameter("@InhalativeSympathomimeticsOnDemand", DbType.Boolean, dmpDocumentation.InhalativeSympathomimetics.OnDemand);
            wrapper.AddInParameter("@InhalativeSympathomimeticsLongTimeMedication", DbType.Boolean, dmpDocumentation.InhalativeSympathomimetics.LongTimeMedication);
            wrapper.AddInParameter("@InhalativeSympathomimeticsNone", DbType.Boolean, dmpDocumentation.InhalativeSympathomimetics.None);
            wrapper.AddInParameter("@InhalativeSympathomimeticsContraIndication", DbType.Boolean, dmpDocumentation.InhalativeSympathomimetics.ContraIndication);
            wrapper.AddInParameter("@SympathomimeticsOnDemand", DbType.Boolean, dmpDocumentation.Sympathomimetics.OnDemand);
            wrapper.AddInParameter("@SympathomimeticsLongTimeMedication", DbType.Boolean, dmpDocumentation.Sympathomimetics.LongTimeMedication);
            wrapper.AddInParameter("@SympathomimeticsNone", DbType.Boolean, dmpDocumentation.Sympathomimetics.None);
            wrapper.AddInParameter("@SympathomimeticsContraIndication", DbType.Boolean, dmpDocumentation.Sympathomimetics.ContraIndication);
            // The three other-medication flags are top-level properties of the documentation, not
            // a sub-object.
            wrapper.AddInParameter("@OtherMedicationsNone", DbType.Boolean, dmpDocumentation.OtherMedicationsNone);
            wrapper.AddInParameter("@OtherMedicationsSystemicGlucocorticoids", DbType.Boolean, dmpDocumentation.OtherMedicationsSystemicGlucocorticoids);
            wrapper.AddInParameter("@OtherMedicationsOther", DbType.Boolean, dmpDocumentation.OtherMedicationsOther);
            wrapper.AddInParameter("@InhalationTechniqueReviewed", DbType.Boolean, dmpDocumentation.InhalationTechniqueReviewed);
            wrapper.AddInParameter("@TrainingAdvised", DbType.Boolean, dmpDocumentation.TrainingAdvised);
            // TrainingPerceived is Int32 and passed without a cast, unlike the Ost method's int?
            // conversion for the same parameter name.
            wrapper.AddInParameter("@TrainingPerceived", DbType.Int32, dmpDocumentation.TrainingPerceived);
            // WrittenSelfManagementPlan supplies a YesNo and an Other flag, both sent
            // independently.
            wrapper.AddInParameter("@WrittenSelfManagementPlanYesNo", DbType.Boolean, dmpDocumentation.WrittenSelfManagementPlan.YesNo);
            wrapper.AddInParameter("@WrittenSelfManagementPlanOther", DbType.Boolean, dmpDocumentation.WrittenSelfManagementPlan.Other);
            wrapper.AddInParameter("@AsthmaReferal", DbType.Boolean, dmpDocumentation.AsthmaReferal);
            // TherapyChange is an Int32 code, passed unchanged.
            wrapper.AddInParameter("@TherapyChange", DbType.Int32, dmpDocumentation.TherapyChange);
            // PeakFlow.Value is sent as Decimal under @FEV1Value and is the last asthma parameter
            // added.
            wrapper.AddInParameter("@FEV1Value", DbType.Decimal, dmpDocumentation.PeakFlow.Value);

            // Returns the same wrapper after 35 asthma parameters, the always-null @PeakFlowValue
            // included.
            return wrapper;
        }
        #endregion

        #region Copd
        /// <summary>
        /// Adds the Dmp Copd data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp Copd documentation.</param>
        /// <returns>The new Wrapper.</returns>
        internal static DBCommandWrapper AddDmpCopdDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationCopd dmpDocumentation)
        {
            // The FEV1 value comes from its own CurrentFev1Value property here, not from a
            // PeakFlow object as in the asthma method, and is sent next to the
            // Fev1ValueNotSpecified flag without any clearing.
            wrapper.AddInParameter("@CurrentFev1Value", DbType.Decimal, dmpDocumentation.CurrentFev1Value);
            wrapper.AddInParameter("@Fev1ValueNotSpecified", DbType.Boolean, dmpDocumentation.Fev1ValueNotSpecified);
            // Exacerbations and inpatient treatments since the last documentation are Int32
            // counts, passed unchanged.
            wrapper.AddInParameter("@ExacerbationsSinceLastDocumentation", DbType.Int32, dmpDocumentation.ExacerbationsSinceLastDocumentation);
            wrapper.AddInParameter("@ClinicalTreatmentsSinceLastDocumentation", DbType.Int32, dmpDocumentation.ClinicalTreatmentsSinceLastDocumentation);
            // Three substance groups share the asthma method's four-flag shape, giving 12 Boolean
            // parameters; each sub-object must be non-null.
            wrapper.AddInParameter("@ShortTimeSympathomimeticsOnDemand", DbType.Boolean, dmpDocumentation.ShortTimeSympathomimetics.OnDemand);
            wrapper.AddInParameter("@ShortTimeSympathomimeticsLongTimeMedication", DbType.Boolean, dmpDocumentation.ShortTimeSympathomimetics.LongTimeMedication);
            wrapper.AddInParameter("@ShortTimeSympathomimeticsNone", DbType.Boolean, dmpDocumentation.ShortTimeSympathomimetics.None);
            wrapper.AddInParameter("@ShortTimeSympathomimeticsContraIndication", DbType.Boolean, dmpDocumentation.ShortTimeSympathomimetics.ContraIndication);
            wrapper.AddInParameter("@LongTimeSympathomimeticsOnDemand", DbType.Boolean, dmpDocumentation.LongTimeSympathomimetics.OnDemand);
            wrapper.AddInParameter("@LongTimeSympathomimeticsLongTimeMedication", DbType.Boolean, dmpDocumentation.LongTimeSympathomimetics.LongTimeMedication);
            wrapper.AddInParameter("@LongTimeSympathomimeticsNone", DbType.Boolean, dmpDocumentation.LongTimeSympathomimetics.None);
            wrapper.AddInParameter("@LongTimeSympathomimeticsContraIndication", DbType.Boolean, dmpDocumentation.LongTimeSympathomimetics.ContraIndication);
            wrapper.AddInParameter("@LongTimeAnticholinergicsOnDemand", DbType.Boolean, dmpDocumentation.LongTimeAnticholinergics.OnDemand);
            wrapper.AddInParameter("@LongTimeAnticholinergicsLongTimeMedication", DbType.Boolean, dmpDocumentation.LongTimeAnticholinergics.LongTimeMedication);
            wrapper.AddInParameter("@LongTimeAnticholinergicsNone", DbType.Boolean, dmpDocumentation.LongTimeAnticholinergics.None);
            wrapper.AddInParameter("@LongTimeAnticholinergicsContraIndication", DbType.Boolean, dmpDocumentation.LongTimeAnticholinergics.ContraIndication);
            wrapper.AddInParameter("@InhalationTechniqueReviewed", DbType.Boolean, dmpDocumentation.InhalationTechniqueReviewed);
            // The five other-medication flags are top-level properties and are sent independently,
            // None among them.
            wrapper.AddInParameter("@OtherMedicationsNone", DbType.Boolean, dmpDocumentation.OtherMedicationsNone);
            wrapper.AddInParameter("@OtherMedicationsTheophylline", DbType.Boolean, dmpDocumentation.OtherMedicationsTheophylline);
            wrapper.AddInParameter("@OtherMedicationsInhalativeGlucocorticoids", DbType.Boolean, dmpDocumentation.OtherMedicationsInhalativeGlucocorticoids);
            wrapper.AddInParameter("@OtherMedicationsSystemicGlucocorticoids", DbType.Boolean, dmpDocumentation.OtherMedicationsSystemicGlucocorticoids);
            wrapper.AddInParameter("@OtherMedicationsOther", DbType.Boolean, dmpDocumentation.OtherMedicationsOther);
            wrapper.AddInParameter("@TrainingAdvised", DbType.Boolean, dmpDocumentation.TrainingAdvised);
            wrapper.AddInParameter("@TrainingPerceived", DbType.Int32, dmpDocumentation.TrainingPerceived);
            wrapper.AddInParameter("@CopdReferal", DbType.Boolean, dmpDocumentation.CopdReferal);
            // EstimatedOsteoporosisRisk and TrainingPriorToDMP are Boolean here; the diabetes
            // method sends a parameter named @TrainingPriorToDMP as Int32.
            wrapper.AddInParameter("@EstimatedOsteoporosisRisk", DbType.Boolean, dmpDocumentation.EstimatedOsteoporosisRisk);
            wrapper.AddInParameter("@TrainingPriorToDMP", DbType.Boolean, dmpDocumentation.TrainingPriorToDMP);
            // Smoking cessation has two Boolean advice flags and an Int32 for the visited
            // programme; @PhysicalTrainingAdvised below is Int32 too.
            wrapper.AddInParameter("@QuitSmokingAdvised", DbType.Boolean, dmpDocumentation.QuitSmokingAdvised);
            wrapper.AddInParameter("@QuitSmokingProgrammeAdvised", DbType.Boolean, dmpDocumentation.QuitSmokingProgrammeAdvised);
            wrapper.AddInParameter("@QuitSmokingProgrammeVisited", DbType.Int32, dmpDocumentation.QuitSmokingProgrammeVisited);
            wrapper.AddInParameter("@PhysicalTrainingAdvised", DbType.Int32, dmpDocumentation.PhysicalTrainingAdvised);
            // Returns the same wrapper after 31 Copd parameters.
            return wrapper;
        }
        #endregion

        #region Brustkrebs

        /// <summary>
        /// Adds the  Dmp Brustkrebs data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="dmpDocumentation">The Dmp Brustkrebs documentation.</param>
        /// <returns>
        /// The new DBcommandWrapper
        /// </returns>
        internal static DBCommandWrapper AddDmpBrustkrebsDataToWrapper(
            DBCommandWrapper wrapper, DmpDocumentationBrustkrebs dmpDocumentation)
        {
            // The method adds its own @DmpDocumentationId, taken from the Brustkrebs
            // documentation, alongside @IsPnp.
            wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentation.DmpDocumentationId);
            wrapper.AddInParameter("@IsPnp", DbType.Boolean, dmpDocumentation.IsPnp);

            // These four values come from the properties ending in Str and are typed AnsiString,
            // the non-Unicode string DbType, unlike the String parameters of the administrative
            // method.
            wrapper.AddInParameter("@Ein_ErstmanPrimaerTumor", DbType.AnsiString, dmpDocumentation.Ein_ErstmanPrimaerTumorStr);
            wrapper.AddInParameter("@Ein_ManifestKolatBrustkrebs", DbType.AnsiString, dmpDocumentation.Ein_ManifestKolatBrustkrebsStr);
            wrapper.AddInParameter("@Ein_LokoregionaeresRezidiv", DbType.AnsiString, dmpDocumentation.Ein_LokoregionaeresRezidivStr);
            wrapper.AddInParameter("@Ein_FernmetastErstGesichert", DbType.AnsiString, dmpDocumentation.Ein_FernmetastErstGesichertStr);

            // Ana_BetroffeneBrust supplies three flags (Rechts, Links, Beidseits) sent
            // independently; nothing here keeps them exclusive.
            wrapper.AddInParameter("@Ana_BEB_Rechts", DbType.Boolean, dmpDocumentation.Ana_BetroffeneBrust.Rechts);
            wrapper.AddInParameter("@Ana_BEB_Links", DbType.Boolean, dmpDocumentation.Ana_BetroffeneBrust.Links);
            wrapper.AddInParameter("@Ana_BEB_Beidseits", DbType.Boolean, dmpDocumentation.Ana_BetroffeneBrust.Beidseits);

            wrapper.AddInParameter("@Ana_AktBehandStatusOpVorgehen", DbType.Int32, dmpDocumentation.Ana_AktBehandStatusOpVorgehen);

            // Six of the Ana_ArtOperativeTherapie flags are sent here under the @Ana_AOT_ prefix;
            // its seventh, OPGeplant, goes out much later as @Ana_OT_OPGeplant.
            wrapper.AddInParameter("@Ana_AOT_BET", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.BET);
            wrapper.AddInParameter("@Ana_AOT_Mastektomie", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.Mastektomie);
            // Several parameter names are shortened forms of their properties, such as
            // SentinelLymphknotenBiopsie to @Ana_AOT_SentLymphkBiopsie, so searching by property
            // name is more reliable than by parameter name.
            wrapper.AddInParameter("@Ana_AOT_SentLymphkBiopsie", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.SentinelLymphknotenBiopsie);
            wrapper.AddInParameter("@Ana_AOT_AxilLymphonodektomie", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.AxillaereLymphonodektomie);
            wrapper.AddInParameter("@Ana_AOT_AnderesVorgehen", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.AnderesVorgehen);
            wrapper.AddInParameter("@Ana_AOT_KeineOP", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.KeineOP);

            wrapper.AddInParameter("@BSP_PraeNeoTherapie", DbType.Boolean, dmpDocumentation.BSP_PraeNeoTherapie);

            // BSP_pT members map to digit-suffixed parameters: x to _x, Tis to _Tis, Null to _0,
            // Eins to _1, Zwei to _2, Drei to _3, Vier to _4, plus KeineOP; eight Boolean
            // parameters in all.
            wrapper.AddInParameter("@BSP_pT_x", DbType.Boolean, dmpDocumentation.BSP_pT.x);
            wrapper.AddInParameter("@BSP_pT_Tis", DbType.Boolean, dmpDocumentation.BSP_pT.Tis);
            wrapper.AddInParameter("@BSP_pT_0", DbType.Boolean, dmpDocumentation.BSP_pT.Null);
            wrapper.AddInParameter("@BSP_pT_1", DbType.Boolean, dmpDocumentation.BSP_pT.Eins);
            wrapper.AddInParameter("@BSP_pT_2", DbType.Boolean, dmpDocumentation.BSP_pT.Zwei);
            wrapper.AddInParameter("@BSP_pT_3", DbType.Boolean, dmpDocumentation.BSP_pT.Drei);
            wrapper.AddInParameter("@BSP_pT_4", DbType.Boolean, dmpDocumentation.BSP_pT.Vier);
            wrapper.AddInParameter("@BSP_pT_KeineOP", DbType.Boolean, dmpDocumentation.BSP_pT.KeineOP);

            // BSP_pN uses an uppercase X member and runs Null to Drei, so it has no _4 parameter,
            // unlike BSP_pT above.
            wrapper.AddInParameter("@BSP_pN_X", DbType.Boolean, dmpDocumentation.BSP_pN.X);
            wrapper.AddInParameter("@BSP_pN_0", DbType.Boolean, dmpDocumentation.BSP_pN.Null);
            wrapper.AddInParameter("@BSP_pN_1", DbType.Boolean, dmpDocumentation.BSP_pN.Eins);
            wrapper.AddInParameter("@BSP_pN_2", DbType.Boolean, dmpDocumentation.BSP_pN.Zwei);
            wrapper.AddInParameter("@BSP_pN_3", DbType.Boolean, dmpDocumentation.BSP_pN.Drei);
            wrapper.AddInParameter("@BSP_pN_KeineOP", DbType.Boolean, dmpDocumentation.BSP_pN.KeineOP);

            // BSP_M and BSP_Grading are Int32 codes, passed unchanged.
            wrapper.AddInParameter("@BSP_M", DbType.Int32, dmpDocumentation.BSP_M);
            wrapper.AddInParameter("@BSP_Grading", DbType.Int32, dmpDocumentation.BSP_Grading);

            // BSP_Resektionsstatus supplies five flags, R0, R1, R2, Unbekannt and KeineOP, each
            // its own Boolean parameter.
            wrapper.AddInParameter("@BSP_RS_R0", DbType.Boolean, dmpDocumentation.BSP_Resektionsstatus.R0);
            wrapper.AddInParameter("@BSP_RS_R1", DbType.Boolean, dmpDocumentation.BSP_Resektionsstatus.R1);
            wrapper.AddInParameter("@BSP_RS_R2", DbType.Boolean, dmpDocumentation.BSP_Resektionsstatus.R2);
            wrapper.AddInParameter("@BSP_RS_Unbekannt", DbType.Boolean, dmpDocumentation.BSP_Resektionsstatus.Unbekannt);
            wrapper.AddInParameter("@BSP_RS_KeineOP", DbType.Boolean, dmpDocumentation.BSP_Resektionsstatus.KeineOP);

            // The hormone and Her2 statuses, and the four BPK therapy values below, are Int32
            // codes whose numbers are not interpreted here.
            wrapper.AddInParameter("@BSP_ImmunhistHormonstatus", DbType.Int32, dmpDocumentation.BSP_ImmunhistHormonstatus);
            wrapper.AddInParameter("@BSP_Her2NeuStatus", DbType.Int32, dmpDocumentation.BSP_Her2NeuStatus);

            wrapper.AddInParameter("@BPK_Strahlentherapie", DbType.Int32, dmpDocumentation.BPK_Strahlentherapie);
            wrapper.AddInParameter("@BPK_Chemotherapie", DbType.Int32, dmpDocumentation.BPK_Chemotherapie);
            wrapper.AddInParameter("@BPK_EndokrineTherapie", DbType.Int32, dmpDocumentation.BPK_EndokrineTherapie);
            wrapper.AddInParameter("@BPK_AntikTrastuzumab", DbType.Int32, dmpDocumentation.BPK_AntikTrastuzumab);

            // BTR_AndAbgTherapie feeds eight @BTR_AAT_ flags; its EndokrineTherapie member is sent
            // as @BTR_AAT_EndoTherapie.
            wrapper.AddInParameter("@BTR_AAT_Praeoperativ", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Praeoperativ);
            wrapper.AddInParameter("@BTR_AAT_Exzision", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Exzision);
            wrapper.AddInParameter("@BTR_AAT_Mastektomie", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Mastektomie);
            wrapper.AddInParameter("@BTR_AAT_Strahlentherapie", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Strahlentherapie);
            wrapper.AddInParameter("@BTR_AAT_Chemotherapie", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Chemotherapie);
            wrapper.AddInParameter("@BTR_AAT_EndoTherapie", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.EndokrineTherapie);
            wrapper.AddInParameter("@BTR_AAT_Andere", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Andere);
            wrapper.AddInParameter("@BTR_AAT_Keine", DbType.Boolean, dmpDocumentation.BTR_AndAbgTherapie.Keine);

            // Only four BTF_Lokalisation flags are sent here; the ZNS member is added in the
            // trailing block as @BTF_LOK_ZNS.
            wrapper.AddInParameter("@BTF_LOK_Leber", DbType.Boolean, dmpDocumentation.BTF_Lokalisation.Leber);
            wrapper.AddInParameter("@BTF_LOK_Lunge", DbType.Boolean, dmpDocumentation.BTF_Lokalisation.Lunge);
            wrapper.AddInParameter("@BTF_LOK_Knochen", DbType.Boolean, dmpDocumentation.BTF_Lokalisation.Knochen);
            wrapper.AddInParameter("@BTF_LOK_Andere", DbType.Boolean, dmpDocumentation.BTF_Lokalisation.Andere);

            // BTF_AndAbgTherapie supplies six @BTF_AAT_ flags, Keine among them, each sent
            // independently.
            wrapper.AddInParameter("@BTF_AAT_Operativ", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.Operativ);
            wrapper.AddInParameter("@BTF_AAT_Strahlentherapie", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.Strahlentherapie);
            wrapper.AddInParameter("@BTF_AAT_Chemotherapie", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.Chemotherapie);
            wrapper.AddInParameter("@BTF_AAT_EndoTherapie", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.EndokrineTherapie);
            wrapper.AddInParameter("@BTF_AAT_Andere", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.Andere);
            wrapper.AddInParameter("@BTF_AAT_Keine", DbType.Boolean, dmpDocumentation.BTF_AndAbgTherapie.Keine);

            // The BisphoTheraKnochMet JaNein / Kontraindikation pair is sent here; the parallel
            // DenosumabTheraKnochMet pair for BTF follows in the trailing block.
            wrapper.AddInParameter("@BTF_BTK_JaNein", DbType.Boolean, dmpDocumentation.BTF_BisphoTheraKnochMet.JaNein);
            wrapper.AddInParameter("@BTF_BTK_Kontraindikation", DbType.Boolean, dmpDocumentation.BTF_BisphoTheraKnochMet.Kontraindikation);

            // SoB_LymphoedemVorhanden is a Boolean, while SoB_SymptomatischesLymphoedem, added in
            // the trailing block, is an Int32; both are sent.
            wrapper.AddInParameter("@SoB_LymphoedemVorhanden", DbType.Boolean, dmpDocumentation.SoB_LymphoedemVorhanden);

            wrapper.AddInParameter("@EEW_EinschreibungWegen", DbType.Int32, dmpDocumentation.EEW_EinschreibungWegen);

            // Each LDE date is paired with a Nein flag; both are sent as stored, so a true Nein
            // does not clear the date parameter.
            wrapper.AddInParameter("@LDE_ManiLokoRez_Datum", DbType.DateTime, dmpDocumentation.LDE_ManiLokoRez.Datum);
            wrapper.AddInParameter("@LDE_ManiLokoRez_Nein", DbType.Boolean, dmpDocumentation.LDE_ManiLokoRez.Nein);

            wrapper.AddInParameter("@LDE_ManiKontraBrk_Datum", DbType.DateTime, dmpDocumentation.LDE_ManiKontraBrk.Datum);
            wrapper.AddInParameter("@LDE_ManiKontraBrk_Nein", DbType.Boolean, dmpDocumentation.LDE_ManiKontraBrk.Nein);

            // LDE_ManiFernMeta supplies a date, four location flags and Nein here; its ZNS member
            // is sent later under the different prefix @LDE_LOK_ZNS.
            wrapper.AddInParameter("@LDE_MFM_Datum", DbType.DateTime, dmpDocumentation.LDE_ManiFernMeta.Datum);
            wrapper.AddInParameter("@LDE_MFM_Leber", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.Leber);
            wrapper.AddInParameter("@LDE_MFM_Lunge", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.Lunge);
            wrapper.AddInParameter("@LDE_MFM_Knochen", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.Knochen);
            wrapper.AddInParameter("@LDE_MFM_Andere", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.Andere);
            wrapper.AddInParameter("@LDE_MFM_Nein", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.Nein);

            // BFE_AktBehandStatus supplies four flags sent independently; nothing here enforces
            // that only one is set.
            wrapper.AddInParameter("@BFE_ABS_Vollremission", DbType.Boolean, dmpDocumentation.BFE_AktBehandStatus.Vollremission);
            wrapper.AddInParameter("@BFE_ABS_Teilremission", DbType.Boolean, dmpDocumentation.BFE_AktBehandStatus.Teilremission);
            wrapper.AddInParameter("@BFE_ABS_NoChange", DbType.Boolean, dmpDocumentation.BFE_AktBehandStatus.NoChange);
            wrapper.AddInParameter("@BFE_ABS_Progress", DbType.Boolean, dmpDocumentation.BFE_AktBehandStatus.Progress);

            // BFE_LetzteDokuAbgTherLR feeds eight @BFE_LLR_ flags with Keine first, whereas the
            // BTR group above lists Keine last; the order of calls here follows no shared pattern.
            wrapper.AddInParameter("@BFE_LLR_Keine", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Keine);
            wrapper.AddInParameter("@BFE_LLR_Praeoperativ", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Praeoperativ);
            wrapper.AddInParameter("@BFE_LLR_Exzision", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Exzision);
            wrapper.AddInParameter("@BFE_LLR_Mastektomie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Mastektomie);
            wrapper.AddInParameter("@BFE_LLR_Strahlentherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Strahlentherapie);
            wrapper.AddInParameter("@BFE_LLR_Chemotherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Chemotherapie);
            wrapper.AddInParameter("@BFE_LLR_EndokrineTherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.EndokrineTherapie);
            wrapper.AddInParameter("@BFE_LLR_Andere", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherLR.Andere);

            // BFE_LetzteDokuAbgTherFern feeds six @BFE_LTF_ flags, mirroring the
            // BTF_AndAbgTherapie group.
            wrapper.AddInParameter("@BFE_LTF_Operativ", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.Operativ);
            wrapper.AddInParameter("@BFE_LTF_Strahlentherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.Strahlentherapie);
            wrapper.AddInParameter("@BFE_LTF_Chemotherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.Chemotherapie);
            wrapper.AddInParameter("@BFE_LTF_EndokrineTherapie", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.EndokrineTherapie);
            wrapper.AddInParameter("@BFE_LTF_Andere", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.Andere);
            wrapper.AddInParameter("@BFE_LTF_Keine", DbType.Boolean, dmpDocumentation.BFE_LetzteDokuAbgTherFern.Keine);

            wrapper.AddInParameter("@BFE_BTK_JaNein", DbType.Boolean, dmpDocumentation.BFE_BisphoTheraKnochMet.JaNein);
            wrapper.AddInParameter("@BFE_BTK_Kontraindikation", DbType.Boolean, dmpDocumentation.BFE_BisphoTheraKnochMet.Kontraindikation);
            // From here on, fields belonging to several earlier sections are appended out of
            // section order, so a maintainer looking for a section's parameters must also check
            // this trailing block.
            wrapper.AddInParameter("@Ana_OT_OPGeplant", DbType.Boolean, dmpDocumentation.Ana_ArtOperativeTherapie.OPGeplant);
            wrapper.AddInParameter("@BSP_TNMClassification", DbType.Int32, dmpDocumentation.BSP_TNMClassification);
            // The three adjuvant endocrine therapy values and the DXA finding are Int32 codes,
            // passed unchanged.
            wrapper.AddInParameter("@BPK_AktAdjEndokrineTherapie", DbType.Int32, dmpDocumentation.BPK_AktAdjEndokrineTherapie);
            wrapper.AddInParameter("@BPK_NebenwAktAdjEndokrineTherapie", DbType.Int32, dmpDocumentation.BPK_NebenwAktAdjEndokrineTherapie);
            wrapper.AddInParameter("@BPK_FortfAdjEndokrineTherapie", DbType.Int32, dmpDocumentation.BPK_FortfAdjEndokrineTherapie);
            wrapper.AddInParameter("@BPK_DXABefund", DbType.Int32, dmpDocumentation.BPK_DXABefund);
            wrapper.AddInParameter("@BTF_LOK_ZNS", DbType.Boolean, dmpDocumentation.BTF_Lokalisation.ZNS);
            // The Denosumab pairs for BTF here and for BFE below have the same JaNein /
            // Kontraindikation shape as the Bispho pairs sent earlier.
            wrapper.AddInParameter("@BTF_DTK_JaNein", DbType.Boolean, dmpDocumentation.BTF_DenosumabTheraKnochMet.JaNein);
            wrapper.AddInParameter("@BTF_DTK_Kontraindikation", DbType.Boolean, dmpDocumentation.BTF_DenosumabTheraKnochMet.Kontraindikation);
            wrapper.AddInParameter("@SoB_SymptomatischesLymphoedem", DbType.Int32, dmpDocumentation.SoB_SymptomatischesLymphoedem);
            wrapper.AddInParameter("@SoB_EmpfehlungKoerperlTraining", DbType.Boolean, dmpDocumentation.SoB_EmpfehlungKoerperlTraining);
            wrapper.AddInParameter("@SoB_ZNBesKardiotoxicTTherapie", DbType.Int32, dmpDocumentation.SoB_ZNBesKardiotoxicTTherapie);
            // Body size and weight go out as Int32 in this method.
            wrapper.AddInParameter("@SoB_Koerpergroesse", DbType.Int32, dmpDocumentation.SoB_Koerpergroesse);
            wrapper.AddInParameter("@SoB_Koerpergewicht", DbType.Int32, dmpDocumentation.SoB_Koerpergewicht);
            // LDE_BioptischeSicherungViszMet is an Int32 code, passed unchanged.
            wrapper.AddInParameter("@LDE_BioptischeSicherungViszMet", DbType.Int32, dmpDocumentation.LDE_BioptischeSicherungViszMet);
            wrapper.AddInParameter("@BFE_DTK_JaNein", DbType.Boolean, dmpDocumentation.BFE_DenosumabTheraKnochMet.JaNein);
            wrapper.AddInParameter("@BFE_DTK_Kontraindikation", DbType.Boolean, dmpDocumentation.BFE_DenosumabTheraKnochMet.Kontraindikation);
            wrapper.AddInParameter("@LDE_LOK_ZNS", DbType.Boolean, dmpDocumentation.LDE_ManiFernMeta.ZNS);
            wrapper.AddInParameter("@TP_DokumentationsIntervall", DbType.Boolean, dmpDocumentation.DocumentationInterval);
            // Returns the same wrapper once the trailing block has been added.
            return wrapper;
        }

        #endregion

        #region HKS

        /// <summary>
        /// Adds the Hks data to the wrapper.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="documentation">The documentation.</param>
        /// <returns>The new Wrapper.</returns>
        internal static DBCommandWrapper AddHksDataToWrapper(DBCommandWrapper wrapper, HksDocumentation documentation)
        {
            // HKS data also carries its own @DmpDocumentationId, read from the HksDocumentation
            // rather than from a DmpDocumentation.
            wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, documentation.DmpDocumentationId);
            // The three cancer flags here are repeated later with a Derma suffix as separate
            // properties; both sets are sent, and neither is derived from the other.
            wrapper.AddInParameter("@MalignesMelanom", DbType.Boolean, documentation.MalignesMelanom);
            wrapper.AddInParameter("@Basalzellkarzinom", DbType.Boolean, documentation.Basalzellkarzinom);
            wrapper.AddInParameter("@SpinozellulaeresKarzinom", DbType.Boolean, documentation.SpinozellulaeresKarzinom);
            wrapper.AddInParameter("@CheckUp35", DbType.Boolean, documentation.CheckUp35);
            wrapper.AddInParameter("@Ueberweisung", DbType.Boolean, documentation.Ueberweisung);
            // The Derma-suffixed flags are distinct properties of the documentation, sent next to
            // their plain counterparts above.
            wrapper.AddInParameter("@MalignesMelanomDerma", DbType.Boolean, documentation.MalignesMelanomDerma);
            wrapper.AddInParameter("@BasalzellkarzinomDerma", DbType.Boolean, documentation.BasalzellkarzinomDerma);
            wrapper.AddInParameter("@SpinozellulaeresKarzinomDerma", DbType.Boolean, documentation.SpinozellulaeresKarzinomDerma);
            wrapper.AddInParameter("@Biopsie", DbType.Boolean, documentation.Biopsie);
            wrapper.AddInParameter("@HistoMalignesMelanom", DbType.Boolean, documentation.HistoMalignesMelanom);
            // Melanoma in situ and invasive are separate flags, and MelanomSize is an Int32 sent
            // regardless of either flag.
            wrapper.AddInParameter("@MelanomInSitu", DbType.Boolean, documentation.MelanomInSitu);
            wrapper.AddInParameter("@MelanomInvasiv", DbType.Boolean, documentation.MelanomInvasiv);
            wrapper.AddInParameter("@MelanomSize", DbType.Int32, documentation.MelanomSize);
            wrapper.AddInParameter("@HistoBasalkarzinom", DbType.Boolean, documentation.HistoBasalkarzinom);
            // The two basal cell carcinoma diameters are the only DbType.Double parameters in this
            // class; other sizes such as MelanomSize and KarzinomSize are Int32.
            wrapper.AddInParameter("@BasalkarzinomHorizontalDiameter", DbType.Double, documentation.BasalkarzinomHorizontalDiameter);
            wrapper.AddInParameter("@BasalkarzinomVerticalDiameter", DbType.Double, documentation.BasalkarzinomVerticalDiameter);
            wrapper.AddInParameter("@HistoSpinozellulaeresKarzinom", DbType.Boolean, documentation.HistoSpinozellulaeresKarzinom);
            // KarzinomInSitu and KarzinomInvasiv mirror the melanoma pair, with KarzinomSize as an
            // Int32.
            wrapper.AddInParameter("@KarzinomInSitu", DbType.Boolean, documentation.KarzinomInSitu);
            wrapper.AddInParameter("@KarzinomInvasiv", DbType.Boolean, documentation.KarzinomInvasiv);
            wrapper.AddInParameter("@KarzinomSize", DbType.Int32, documentation.KarzinomSize);
            // From here every value is an Int32; two parameter names are shortened from their
            // properties, VerdachtAndererHautkrebs to @VDAndererHautkrebs and
            // SonstigerAbklaerungsbeduerftigerBefund to @SonstAbklaerungsbedBefund.
            wrapper.AddInParameter("@VDAndererHautkrebs", DbType.Int32, documentation.VerdachtAndererHautkrebs);
            wrapper.AddInParameter("@SonstAbklaerungsbedBefund", DbType.Int32, documentation.SonstigerAbklaerungsbeduerftigerBefund);
            wrapper.AddInParameter("@UeberweisungAnDermatologen", DbType.Int32, documentation.UeberweisungAnDermatologen);
            wrapper.AddInParameter("@UeberweiserHatHKSDurchgefuehrt", DbType.Int32, documentation.UeberweiserHatHKSDurchgefuehrt);
            wrapper.AddInParameter("@VDAndererHautkrebsDerma", DbType.Int32, documentation.VDAndererHautkrebsDerma);
            // AnzahlBiopsien is an Int32 passed unchanged, separate from the Boolean @Biopsie flag
            // above.
            wrapper.AddInParameter("@AnzahlBiopsien", DbType.Int32, documentation.AnzahlBiopsien);
            wrapper.AddInParameter("@AnderweitigeTherapieOderDiagnostik", DbType.Int32, documentation.AnderweitigeTherapieOderDiagnostik);
            wrapper.AddInParameter("@DerzeitKeineWeitereTherapieOderDiagnostik", DbType.Int32, documentation.DerzeitKeineWeitereTherapieOderDiagnostik);
            // These Histo parameters are Int32, unlike the Boolean Histo flags for melanoma, basal
            // cell and spinocellular carcinoma added earlier.
            wrapper.AddInParameter("@HistoAndererHautkrebs", DbType.Int32, documentation.HistoAndererHautkrebs);
            wrapper.AddInParameter("@HistoAtypischerNN", DbType.Int32, documentation.HistoAtypischerNN);
            wrapper.AddInParameter("@HistoJcdAtypischerNN", DbType.Int32, documentation.HistoJcdAtypischerNN);
            wrapper.AddInParameter("@HistoAktinischeKeratose", DbType.Int32, documentation.HistoAktinischeKeratose);
            wrapper.AddInParameter("@HistoAndereNRHautveraenderung", DbType.Int32, documentation.HistoAndereNRHautveraenderung);

            // Returns the same wrapper after 34 HKS parameters, from @DmpDocumentationId through
            // @HistoAndereNRHautveraenderung.
            return wrapper;
        }
        #endregion
    }
}
