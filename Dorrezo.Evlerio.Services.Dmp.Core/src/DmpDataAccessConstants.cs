using System;

namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    /// <summary>
    /// Holds the fixed names of the stored procedures and their parameters that the data access
    /// layer uses. The class has no access modifier, so it is internal and only code in this
    /// assembly can use it. Each value is a const, so the compiler copies it into every place that
    /// uses it. Each parameter string must match, character for character apart from case handling
    /// in the database, a parameter that the target procedure declares. If a value is renamed here
    /// without renaming it in the procedure, the call fails at run time and the compiler does not
    /// notice. The names of the C# members may differ from the strings they hold. Always go by the
    /// string value when matching a procedure.
    /// </summary>
    sealed class DmpDataAccessConstants
    {
        #region Parameters

        /// <summary>
        /// Input parameter value for the DmpDocumentationId
        /// </summary>
        public const string PA_DmpDocumentationId = "@DmpDocumentationId";

        /// <summary>
        /// Input parameter value for the identifying name
        /// </summary>
        public const string PA_IdentifyingName = "@IdentifyingName";

        /// <summary>
        /// Input parameter value for the RevisionValidFrom
        /// </summary>
        public const string PA_RevisionValidFrom = "@RevisionValidFrom";
		
		/// <summary>
        /// Input parameter value for the IcfName
        /// </summary>
        public const string PA_IcfName = "@IcfName";
        
        /// <summary>
        /// Input parameter value for the IcfValidFrom
        /// </summary>
        public const string PA_IcfValidFrom = "@IcfValidFrom";

        /// <summary>
        /// Input parameter value for the printed date
        /// </summary>
        public const string PA_PrintedDate = "@PrintedDate";

        /// <summary>
        /// Input parameter value for the validation date
        /// </summary>
        public const string PA_ValidationDate = "@ValidationDate";

        /// <summary>
        /// Input parameter value for the valid flag
        /// </summary>
        public const string PA_Valid = "@Valid";

        /// <summary>
        /// Input parameter value for the Patient_ContractId
        /// </summary>
        public const string PA_Patient_ContractId = "@Patient_ContractId";

        /// <summary>
        /// Input parameter value for the Kvk_id columnname of the HTCM_KvTable Table
        /// </summary>
        public const string PA_KvkId = "@KvkId";

        /// <summary>
        /// Input Param for eMD doucmentation type
        /// </summary>
        public const string PA_Type = "@Type";

        /// <summary>
        /// Input Param for eMD date
        /// </summary>
        public const string PA_Date = "@Date";

       

        /// <summary>
        /// Input Param for KV area
        /// </summary>
        public const string PA_KVBereich = "@KVBereich";

        /// <summary>
        /// Input Param for DMP KV area
        /// </summary>
        public const string PA_DMP = "@DMP";

        /// <summary>
        /// Discriminator for participations
        /// </summary>
        public const string PA_KostentraegerGruppe = "@KostentraegerGruppe";

   
        /// <summary>
        /// This flag, together with PA_IsDmpContract and PA_IsHksContract, marks the kind of
        /// contract a lookup is about. The three are separate parameters, so a caller may set any
        /// combination of them. How the procedure reads that combination is decided in the
        /// database.
        /// </summary>
        public const string PA_IsIntegratedCareContract = "@IsIntegratedCareContract";
       
        /// <summary>
        /// This is the DMP counterpart of PA_IsIntegratedCareContract and PA_IsHksContract. It is
        /// bound as its own parameter.
        /// </summary>
        public const string PA_IsDmpContract = "@IsDmpContract";
       
        /// <summary>
        /// This is the HKS counterpart of PA_IsIntegratedCareContract and PA_IsDmpContract. It is
        /// bound as its own parameter.
        /// </summary>
        public const string PA_IsHksContract = "@IsHksContract";

        public const string PA_RevisionDate = "@RevisionDate";

        /// <summary>
        /// Input Param for DMPParticpation for final diagnose on documenation form
        /// </summary>
        public const string PA_ParticipationDate = "@ParticipationDate";


        /// <summary>
        /// Input Param for DmpPatientParticipationId for final diagnose on documenation form
        /// </summary>
        public const string PA_DmpPatientParticipationId = "@DmpPatientParticipationId";


        /// <summary>
        /// Cost Center id
        /// </summary>
        public const string PA_CostCenterId = "@CostCenterId";

       

        /// <summary>
        /// patient id in DORREZO
        /// </summary>
        public const string PA_PatientId = "@PatientId";

        /// <summary>
        /// Care Provider Id in DORREZO
        /// </summary>
        public const string PA_CareProviderId = "@CareProviderId";

        /// <summary>
        /// Schein Id
        /// </summary>
        public const string PA_ScheinId = "@ScheinId";
  
        /// <summary>
        /// CareProviderContract Id
        /// </summary>
        public const string PA_CareProviderContractId = "@CareProviderContractId";

        /// <summary>
        /// FirstDocumentation
        /// </summary>
        public const string PA_FirstDocumentation = "@FirstDocumentation";

        /// <summary>
        /// Created Date
        /// </summary>
        public const string PA_CreatedDate = "@CreatedDate";

        /// <summary>
        /// This is one of several date parameters for a documentation record, alongside created,
        /// exported, updated and deleted. Each one is bound under its own name.
        /// </summary>
        public const string PA_SignatureDate = "@SignatureDate";

        public const string PA_ExportedDate = "@ExportedDate";

        public const string PA_Status = "@Status";

        /// <summary>
        ///  arztwechsel
        /// </summary>
        public const string PA_Arztwechsel = "@Arztwechsel";

        /// <summary>
        /// Organization IK
        /// </summary>
        public const string PA_OrganizationIK = "@OrganizationIK";

        /// <summary>
        /// Cost center IK
        /// </summary>
        public const string PA_Originator = "@Originator";

        public const string PA_KV = "@KV";

        public const string PA_KbvIdentifierDmp = "@KbvIdentifierDmp";

  
        public const string PA_DmpDocumentVersion = "@DocumentVersion";

     

        /// <summary>
        /// This is the general KBV identifier. The DMP-specific one is PA_KbvIdentifierDmp.
        /// </summary>
        public const string PA_KbvIdentifier = "@KbvIdentifier";

        public const string PA_KTGruppe = "@KTGruppe";
        
        /// <summary>
        /// This is the case number parameter. PA_DmpFallnummerFixed is a separate parameter with
        /// its own name.
        /// </summary>
        public const string PA_DmpFallnummer = "@DmpFallnummer";

        public const string PA_DmpFallnummerFixed = "@DmpFallnummerFixed";

  

        /// <summary>
        /// Deleted Date
        /// </summary>
        public const string PA_DeletedDate = "@DeletedDate";

        /// <summary>
        /// Date FROM
        /// </summary>
        public const string PA_DateFrom = "@DateFrom";

        /// <summary>
        /// Date UNTIL
        /// </summary>
        public const string PA_DateUntil = "@DateUntil";

        /// <summary>
        /// Ik
        /// </summary>
        public const string PA_Ik = "@Ik";

        /// <summary>
        /// Birth Date
        /// </summary>
        public const string PA_BirthDate = "@Geburtsdatum";

        public const string PA_Gender = "@Gender";

        public const string PA_eMDType = "@eMDType";

        public const string PA_StatusXML = "@StatusXML";

        public const string PA_PatientSearchText = "@PatientSearchText";
        
        public const string PA_Name = "@Name";

        /// <summary>
        /// Updated Date
        /// </summary>
        public const string PA_UpdatedDate = "@UpdatedDate";

        public const string PA_ExportDate = "@ExportDate";

        /// <summary>
        /// UserId
        /// </summary>
        public const string PA_UserId = "@UserId";

        /// <summary>
        /// VKNR
        /// </summary>
        public const string PA_VKNR = "@vknr";

        /// <summary>
        /// Searc Word
        /// </summary>
        public const string PA_SearchWord = "@searchword";

        /// <summary>
        /// Search Mode
        /// </summary>
        public const string PA_SearchMode = "@mode";

        public const string PA_Deputy = "@Deputy";

        /// <summary>
        /// LANR
        /// </summary>
        public const string PA_LANR = "@LANR";

        /// <summary>
        /// Include export details
        /// </summary>
        public const string PA_IncludeExportDetails = "@IncludeExportDetails";

        /// <summary>
        /// DmpNumbers
        /// </summary>
        public const string PA_DmpNumbers = "@DmpNumbers";

        /// <summary>
        /// eMD Documentation Type
        /// </summary>
        public const string PA_eMDDocuementationType = "@DocType";

        public const string PA_DmpCostCenterBaseID = "@CostCenterBaseID";

        /// <summary>
        /// Body Height
        /// </summary>
        public const string PA_BodyHeight = "@BodyHeight";

        /// <summary>
        /// Weight
        /// </summary>
        public const string PA_Weight = "@Weight";

        /// <summary>
        /// BP Systolic
        /// </summary>
        public const string PA_BloodPressureSystolic = "@BloodPressureSystolic";

        /// <summary>
        /// BP Diastolic
        /// </summary>
        public const string PA_BloodPressureDiastolic = "@BloodPressureDiastolic";

        /// <summary>
        /// Smoker?
        /// </summary>
        public const string PA_IsSmoker = "@IsSmoker";

       

        /// <summary>
        /// The secondary-disorder flags from here on are each bound as a separate parameter, one
        /// per disorder. A procedure that declares all of them needs every one to be supplied,
        /// unless it gives defaults.
        /// </summary>
        public const string PA_SecondaryDisorderNotSpecified = "@SecondaryDisorderNotSpecified";

        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderArterialHypertension = "@SecondaryDisorderArterialHypertension";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderLipometabolicDisorder = "@SecondaryDisorderLipometabolicDisorder";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderDiabetesMellitus = "@SecondaryDisorderDiabetesMellitus";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderKhk = "@SecondaryDisorderKhk";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderAvk = "@SecondaryDisorderAvk";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderStroke = "@SecondaryDisorderStroke";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderChronCardiacInsufficiency = "@SecondaryDisorderChronCardiacInsufficiency";
        
        /// <summary>
        /// This is one of the per-disorder flags. It is bound on its own, not as part of a combined
        /// value.
        /// </summary>
        public const string PA_SecondaryDisorderAsthmaBronchiale = "@SecondaryDisorderAsthmaBronchiale";
        
        /// <summary>
        /// This is the last of the per-disorder flags. It is bound on its own.
        /// </summary>
        public const string PA_SecondaryDisorderCopd = "@SecondaryDisorderCopd";

        /// <summary>
        /// Serum creatinine is passed in two unit variants plus a not-specified flag. Each of the
        /// three is its own parameter.
        /// </summary>
        public const string PA_SerumCreatinineMol = "@SerumCreatinineMol";
        
        public const string PA_SerumCreatinineMg = "@SerumCreatinineMg";

        /// <summary>
        /// This flag goes with the two creatinine value parameters and is bound separately from
        /// them.
        /// </summary>
        public const string PA_SerumCreatinineNotSpecified = "@SerumCreatinineNotSpecified";

        /// <summary>
        /// The information flags from here on are each a separate parameter.
        /// </summary>
        public const string PA_InformationNonSmoking = "@InformationNonSmoking";
        
        /// <summary>
        /// This is one of the information flags and is bound on its own.
        /// </summary>
        public const string PA_InformationNutritionalAdvice = "@InformationNutritionalAdvice";
        
        /// <summary>
        /// This is one of the information flags and is bound on its own.
        /// </summary>
        public const string PA_InformationWorkout = "@InformationWorkout";
        
        public const string PA_DocumentationInterval = "@DocumentationInterval";
        
        /// <summary>
        /// This is bound under its own name, next to the documentation interval.
        /// </summary>
        public const string PA_NextDocumentationPlanned = "@NextDocumentationPlanned";
        
        /// <summary>
        /// KV for dda
        /// </summary>
        public const string PA_SddaKV = "@SddaKV";
        
        /// <summary>
        /// KT for dda
        /// </summary>
        public const string PA_SddaKT = "@SddaKTGruppe";

        /// <summary>
        /// KBV identifier of the DMP for dda
        /// </summary>        
        public const string PA_SddaKbvIdentifierDmp = "@SddaKbvIdentifierDmp";

        /// <summary>
        /// HbA1c value in percentage
        /// </summary>
        public const string PA_HbA1cValuePercentage = "@HbA1cValue";
        
        /// <summary>
        /// HbA1c value in mole/litre
        /// </summary>
        public const string PA_HbA1cValueMol = "@HbA1cValueMol";

        /// <summary>
        /// PA_EGFRKOF
        /// </summary>
        public const string PA_EGFRKOF = "@eGFRKOF";

        /// <summary>
        /// PA_EGFRNichtBestimmt
        /// </summary>
        public const string PA_EGFRNichtBestimmt = "@eGFRNichtBestimmt";

        /// <summary>
        /// PA_PathUrinAlbuminExpulsion
        /// </summary>
        public const string PA_PathUrinAlbuminExpulsion = "@PathUrinAlbuminExpulsion";
        

        /// <summary>
        /// PA_FootStatus
        /// </summary>
        public const string PA_FootStatus = "@FootStatus";
        
        /// <summary>
        /// PA_AffectedFoot
        /// </summary>
        public const string PA_AffectedFoot = "@AffectedFoot";
        
        /// <summary>
        /// PA_PulseStatus
        /// </summary>
        public const string PA_PulseStatus = "@PulseStatus";
        
        /// <summary>
        /// PA_Esthesiometry
        /// </summary>
        public const string PA_Esthesiometry = "@Esthesiometry";
        
        /// <summary>
        /// PA_WagnerStage
        /// </summary>
        public const string PA_WagnerStage = "@WagnerStage";
        
        /// <summary>
        /// PA_ArmstrongClassification
        /// </summary>
        public const string PA_ArmstrongClassification = "@ArmstrongClassification";
        
        /// <summary>
        /// PA_Injektionsstellen
        /// </summary>
        public const string PA_Injektionsstellen = "@Injektionsstellen";
        
        /// <summary>
        /// PA_LongTermConsequenceDiabeticNephropathy
        /// </summary>
        public const string PA_LongTermConsequenceDiabeticNephropathy = "@LongTermConsequenceDiabeticNephropathy";
        
        /// <summary>
        /// PA_LongTermConsequenceDiabeticNeuropathy
        /// </summary>
        public const string PA_LongTermConsequenceDiabeticNeuropathy = "@LongTermConsequenceDiabeticNeuropathy";
        
        /// <summary>
        /// PA_LongTermConsequenceDiabeticRetinopathy
        /// </summary>
        public const string PA_LongTermConsequenceDiabeticRetinopathy = "@LongTermConsequenceDiabeticRetinopathy";
        
        /// <summary>
        /// PA_RelevantOccurenceNoMentionedOccurrences
        /// </summary>
        public const string PA_RelevantOccurenceNoMentionedOccurrences = "@RelevantOccurenceNoMentionedOccurrences";

       
        /// <summary>
        /// RelevantOccurenceBlindness
        /// </summary>
        public const string PA_RelevantOccurenceBlindness = "@RelevantOccurenceBlindness";
        
        /// <summary>
        /// RelevantOccurenceAmputation
        /// </summary>
        public const string PA_RelevantOccurenceAmputation = "@RelevantOccurenceAmputation";
        
        /// <summary>
        /// RelevantOccurenceNephriticSubstituteTherapy
        /// </summary>
        public const string PA_RelevantOccurenceNephriticSubstituteTherapy = "@RelevantOccurenceNephriticSubstituteTherapy";
        
        /// <summary>
        /// RelevantOccurenceHeartAttack
        /// </summary>
        public const string PA_RelevantOccurenceHeartAttack = "@RelevantOccurenceHeartAttack";
        
        /// <summary>
        /// RelevantOccurenceStroke
        /// </summary>
        public const string PA_RelevantOccurenceStroke = "@RelevantOccurenceStroke";
        
        /// <summary>
        /// HypoglycemiaSinceLastDocumentation
        /// </summary>
        public const string PA_HypoglycemiaSinceLastDocumentation = "@HypoglycemiaSinceLastDocumentation";
        
        /// <summary>
        /// ClinicalTreatmentsHbA1cSinceLastDocumentation
        /// </summary>
        public const string PA_ClinicalTreatmentsHbA1cSinceLastDocumentation = "@ClinicalTreatmentsHbA1cSinceLastDocumentation";
      
        /// <summary>
        /// ClinicalTreatmentsSinceLastDocumentation
        /// </summary>
        public const string PA_ClinicalTreatmentsSinceLastDocumentation = "@ClinicalTreatmentsSinceLastDocumentation";
        
       
        /// <summary>
        /// PA_InsulinTreatment
        /// </summary>
        public const string PA_InsulinTreatment = "@InsulinTreatment";

        /// <summary>
        /// PA_OtherOralAntiDiabeticMedication
        /// </summary>
        public const string PA_OtherOralAntiDiabeticMedication = "@OtherOralAntiDiabeticMedication";

        /// <summary>
        /// PA_OtherAntihypertensiveMedication
        /// </summary>
        public const string PA_OtherAntihypertensiveMedication = "@OtherAntihypertensiveMedication";


        /// <summary>
        /// PA_GlibenclamidPrescribed
        /// </summary>
        public const string PA_GlibenclamidPrescribed = "@GlibenclamidPrescribed";
        
        /// <summary>
        /// PA_GlibenclamidContraIndication
        /// </summary>
        public const string PA_GlibenclamidContraIndication = "@GlibenclamidContraIndication";
        
        /// <summary>
        /// PA_MetforminPrescribed
        /// </summary>
        public const string PA_MetforminPrescribed = "@MetforminPrescribed";
        
        /// <summary>
        /// PA_MetforminContraIndication
        /// </summary>
        public const string PA_MetforminContraIndication = "@MetforminContraIndication";
        
        /// <summary>
        /// PA_PlateletAggregationInhibitorPrescribed
        /// </summary>
        public const string PA_PlateletAggregationInhibitorPrescribed = "@PlateletAggregationInhibitorPrescribed";
        
        /// <summary>
        /// PA_PlateletAggregationInhibitorContraIndication
        /// </summary>
        public const string PA_PlateletAggregationInhibitorContraIndication = "@PlateletAggregationInhibitorContraIndication";
        
        /// <summary>
        /// PA_PlateletAggregationInhibitorCoagulation
        /// </summary>
        public const string PA_PlateletAggregationInhibitorCoagulation = "@PlateletAggregationInhibitorCoagulation";
        
        /// <summary>
        /// PA_BetaBlockerPrescribed
        /// </summary>
        public const string PA_BetaBlockerPrescribed = "@BetaBlockerPrescribed";
        
        /// <summary>
        /// PA_BetaBlockerContraIndication
        /// </summary>
        public const string PA_BetaBlockerContraIndication = "@BetaBlockerContraIndication";
        
        /// <summary>
        /// PA_AceInhibitorPrescribed
        /// </summary>
        public const string PA_AceInhibitorPrescribed = "@AceInhibitorPrescribed";

        /// <summary>
        /// PA_AceInhibitorContraIndication
        /// </summary>
        public const string PA_AceInhibitorContraIndication = "@AceInhibitorContraIndication";

        /// <summary>
        /// PA_AceInhibitorAT1
        /// </summary>
        public const string PA_AceInhibitorAT1 = "@AceInhibitorAT1";
        
        /// <summary>
        /// PA_HmgCoaReductaseInhibitorPrescribed
        /// </summary>
        public const string PA_HmgCoaReductaseInhibitorPrescribed = "@HmgCoaReductaseInhibitorPrescribed";
        
        /// <summary>
        /// PA_HmgCoaReductaseInhibitorContraIndication
        /// </summary>
        public const string PA_HmgCoaReductaseInhibitorContraIndication = "@HmgCoaReductaseInhibitorContraIndication";
        
        /// <summary>
        /// PA_ThiaziddiuretikaPrescribed
        /// </summary>
        public const string PA_ThiaziddiuretikaPrescribed = "@ThiaziddiuretikaPrescribed";
        
        /// <summary>
        /// PA_ThiaziddiuretikaContraIndication
        /// </summary>
        public const string PA_ThiaziddiuretikaContraIndication = "@ThiaziddiuretikaContraIndication";
        
        /// <summary>
        /// PA_TrainingAdvisedDiabeticTraining
        /// </summary>
        public const string PA_TrainingAdvisedDiabeticTraining = "@TrainingAdvisedDiabeticTraining";
        
        /// <summary>
        /// PA_TrainingAdvisedHypertensionTraining
        /// </summary>
        public const string PA_TrainingAdvisedHypertensionTraining = "@TrainingAdvisedHypertensionTraining";
        
        /// <summary>
        ///  PA_TrainingAdvisedNone
        /// </summary>
        public const string PA_TrainingAdvisedNone = "@TrainingAdvisedNone";

        /// <summary>
        /// PA_TrainingStatusDiabeticTraining
        /// </summary>
        public const string PA_TrainingStatusDiabeticTraining = "@TrainingStatusDiabeticTraining";
        
        /// <summary>
        /// PA_TrainingStatusHypertensionTraining
        /// </summary>
        public const string PA_TrainingStatusHypertensionTraining = "@TrainingStatusHypertensionTraining";
        
        /// <summary>
        /// PA_TargetAgreementHbA1c
        /// </summary>
        public const string PA_TargetAgreementHbA1c = "@TargetAgreementHbA1c";
        
        /// <summary>
        /// PA_HbA1cZielwert
        /// </summary>
        public const string PA_HbA1cZielwert = "@HbA1cZielwert";

        /// <summary>
        /// PA_RetinalAnalysisPerformed
        /// </summary>
        public const string PA_RetinalAnalysisPerformed = "@RetinalAnalysisPerformed";
       
        /// <summary>
        /// PA_RetinalAnalysisNotPerformed
        /// </summary>
        public const string PA_RetinalAnalysisNotPerformed = "@RetinalAnalysisNotPerformed";
        
        /// <summary>
        /// PA_RetinalAnalysisInitiated
        /// </summary>
        public const string PA_RetinalAnalysisInitiated = "@RetinalAnalysisInitiated";
        
        /// <summary>
        /// PA_DiabeticReferalNone
        /// </summary>
        public const string PA_DiabeticReferalNone = "@DiabeticReferalNone";
        
        /// <summary>
        /// PA_DiabeticReferalFootSyndrome
        /// </summary>
        public const string PA_DiabeticReferalFootSyndrome = "@DiabeticReferalFootSyndrome";
        
        /// <summary>
        /// PA_DiabeticReferalSpecialist
        /// </summary>
        public const string PA_DiabeticReferalSpecialist = "@DiabeticReferalSpecialist";
       
        /// <summary>
        /// PA_DiabeticReferalOther
        /// </summary>
        public const string PA_DiabeticReferalOther = "@DiabeticReferalOther";

        /// <summary>
        /// PA_FootTreatmentYesNo
        /// </summary>
        public const string PA_FootTreatmentYesNo = "@FootTreatmentYesNo";

        /// <summary>
        /// PA_FootTreatmentInitiated
        /// </summary>
        public const string PA_FootTreatmentInitiated = "@FootTreatmentInitiated";

        /// <summary>
        /// PA_DiabeticConfinementYesNo
        /// </summary>
        public const string PA_DiabeticConfinementYesNo = "@DiabeticConfinementYesNo";

        /// <summary>
        /// PA_DiabeticConfinementInitiated
        /// </summary>
        public const string PA_DiabeticConfinementInitiated = "@DiabeticConfinementInitiated";

        public const string PA_DiabetesType = "@DiabetesType";


        /// <summary>
        /// AdditionalRiskForUlcus
        /// </summary>
        public const string PA_AdditionalRiskForUlcus = "@AdditionalRiskForUlcus";

        /// <summary>
        /// UlcusRiscFootDeformity
        /// </summary>
        public const string PA_UlcusRiscFootDeformity = "@UlcusRiscFootDeformity";

        /// <summary>
        /// UlcusRiscHyperKeratosisWithBleeding
        /// </summary>
        public const string PA_UlcusRiscHyperKeratosisWithBleeding = "@UlcusRiscHyperKeratosisWithBleeding";

        /// <summary>
        /// UlcusRiscPriorUlcus
        /// </summary>
        public const string PA_UlcusRiscPriorUlcus = "@UlcusRiscPriorUlcus";

        /// <summary>
        /// UlcusRiscPriorAmputation
        /// </summary>
        public const string PA_UlcusRiscPriorAmputation = "@UlcusRiscPriorAmputation";

        /// <summary>
        /// Ulcus
        /// </summary>
        public const string PA_Ulcus = "@Ulcus";

        /// <summary>
        /// WoundInfection
        /// </summary>
        public const string PA_WoundInfection = "@WoundInfection";

        /// <summary>
        /// FootInspectionInterval
        /// </summary>
        public const string PA_FootInspectionInterval = "@FootInspectionInterval";

        /// <summary>
        ///  TrainingPriorToDMP
        /// </summary>
        public const string PA_TrainingPriorToDMP = "@TrainingPriorToDMP";

        /// <summary>
        /// PA_DatenannahmestelleXml
        /// </summary>
        public const string PA_DatenannahmestelleXml = "@Datenannahmestelle";

        /// <summary>
        /// PA_SGLT2InhibitorContraIndication
        /// </summary>
        public const string PA_SGLT2InhibitorContraIndication = "@SGLT2InhibitorContraIndication";

        /// <summary>
        /// PA_SGLT2InhibitorPrescribed
        /// </summary>
        public const string PA_SGLT2InhibitorPrescribed = "@SGLT2InhibitorPrescribed";

        /// <summary>
        /// PA_GLP1RezeptoragonistContraIndication
        /// </summary>
        public const string PA_GLP1RezeptoragonistContraIndication = "@GLP1RezeptoragonistContraIndication";

        /// <summary>
        /// PA_GLP1RezeptoragonistPrescribed
        /// </summary>
        public const string PA_GLP1RezeptoragonistPrescribed = "@GLP1RezeptoragonistPrescribed";

        /// <summary>
        /// PA_LdlMg
        /// </summary>
        public const string PA_LdlMg = "@LdlMg";

        /// <summary>
        /// PA_LdlMol
        /// </summary>
        public const string PA_LdlMol = "@LdlMol";

        /// <summary>
        /// PA_LdlNotSpecified
        /// </summary>
        public const string PA_LdlNotSpecified = "@LdlNotSpecified";

        /// <summary>
        /// PA_AnginaPectoris
        /// </summary>
        public const string PA_AnginaPectoris = "@AnginaPectoris";

        /// <summary>
        /// PA_AnginaPectorisQ312
        /// </summary>
        public const string PA_AnginaPectorisQ312 = "@AnginaPectorisQ315";

        /// <summary>
        /// PA_SerumElectrolyte
        /// </summary>
        public const string PA_SerumElectrolyte = "@SerumElectrolyte";

        /// <summary>
        /// PA_AcuteCoronarySyndrome
        /// </summary>
        public const string PA_AcuteCoronarySyndrome = "@AcuteCoronarySyndrome";

        /// <summary>
        /// PA_OccurencesHeartAttack
        /// </summary>
        public const string PA_OccurencesHeartAttack = "@OccurencesHeartAttack";

        /// <summary>
        /// PA_OccurencesAngina
        /// </summary>
        public const string PA_OccurencesAngina = "@OccurencesAngina";

        /// <summary>
        /// PA_OccurencesStroke
        /// </summary>
        public const string PA_OccurencesStroke = "@OccurencesStroke";

        /// <summary>
        /// PA_OccurencesNone
        /// </summary>
        public const string PA_OccurencesNone = "@OccurencesNone";

        /// <summary>
        /// PA_OccurencesHeartAttackWithinLast12Months
        /// </summary>
        public const string PA_OccurencesHeartAttackWithinLast12Months = "@OccurencesHeartAttackWithinLast12Months";

        /// <summary>
        /// PA_CoronaryInterventionCoronaryAngiography
        /// </summary>
        public const string PA_CoronaryInterventionCoronaryAngiography = "@CoronaryInterventionCoronaryAngiography";

        /// <summary>
        /// PA_CoronaryInterventionCoronaryTherapeuticIntervention
        /// </summary>
        public const string PA_CoronaryInterventionCoronaryTherapeuticIntervention = "@CoronaryInterventionCoronaryTherapeuticIntervention";

        /// <summary>
        /// PA_CoronaryInterventionNone
        /// </summary>
        public const string PA_CoronaryInterventionNone = "@CoronaryInterventionNone";

        /// <summary>
        /// PA_CoronaryInterventionPCI
        /// </summary>
        public const string PA_CoronaryInterventionPCI = "@CoronaryInterventionPCI";

        /// <summary>
        /// PA_CoronaryInterventionBypass
        /// </summary>
        public const string PA_CoronaryInterventionBypass = "@CoronaryInterventionBypass";

        /// <summary>
        /// PA_ClinicalEmergencyTreatmentCount
        /// </summary>
        public const string PA_ClinicalEmergencyTreatmentCount = "@ClinicalEmergencyTreatmentCount";

        /// <summary>
        /// PA_OtherMedication
        /// </summary>
        public const string PA_OtherMedication = "@OtherMedication";

        /// <summary>
        /// PA_MedicationStatinDosis
        /// </summary>
        public const string PA_MedicationStatinDosis = "@MedicationStatinDosis";

        /// <summary>
        /// PA_MedicationKontraindikationStatin
        /// </summary>
        public const string PA_MedicationKontraindikationStatin = "@MedicationKontraindikationStatin";

        /// <summary>
        /// PA_MedicationStatinStrategie
        /// </summary>
        public const string PA_MedicationStatinStrategie = "@MedicationStatinStrategie";

        /// <summary>
        /// PA_MedicationStatinBegruendung
        /// </summary>
        public const string PA_MedicationStatinBegruendung = "@MedicationStatinBegruendung";

        /// <summary>
        /// PA_KhkReferalInitiated
        /// </summary>
        public const string PA_KhkReferalInitiated = "@KhkReferalInitiated";

        /// <summary>
        /// PA_KhkConfinement
        /// </summary>
        public const string PA_KhkConfinement = "@KhkConfinement";

        /// <summary>
        /// PA_WeightMonitoringAdvised
        /// </summary>
        public const string PA_WeightMonitoringAdvised = "@WeightMonitoringAdvised";

        /// <summary>
        /// PA_WeightMonitoringNotNecessary
        /// </summary>
        public const string PA_WeightMonitoringNotNecessary = "@WeightMonitoringNotNecessary";

        /// <summary>
        /// PA_ModuleParticipationChronHeartFailure
        /// </summary>
        public const string PA_ModuleParticipationChronHeartFailure = "@ModuleParticipationChronHeartFailure";

        /// <summary>
        /// PA_RegularSportsTraining
        /// </summary>
        public const string PA_RegularSportsTraining = "@TreatmentPlanRegularSportsTraining";

        /// <summary>
        /// PA_TrainingAdvisedYesNo
        /// </summary>
        public const string PA_TrainingAdvisedYesNo = "@TrainingAdvisedYesNo";

        /// <summary>
        /// PA_FractureLast12Months
        /// </summary>
        public const string PA_FractureLast12Months = "@FractureLast12Months";

        /// <summary>
        /// PA_NewFractureSinceLastDocumentation
        /// </summary>
        public const string PA_NewFractureSinceLastDocumentation = "@NewFractureSinceLastDocumentation";

        /// <summary>
        /// PA_FractureProximalFemur
        /// </summary>
        public const string PA_FractureProximalFemur = "@FractureProximalFemur";

        /// <summary>
        /// PA_FractureSingularVertebral
        /// </summary>
        public const string PA_FractureSingularVertebral = "@FractureSingularVertebral";

        /// <summary>
        /// PA_FractureMultipleVertebral
        /// </summary>
        public const string PA_FractureMultipleVertebral = "@FractureMultipleVertebral";

        /// <summary>
        /// PA_FracturePelvis
        /// </summary>
        public const string PA_FracturePelvis = "@FracturePelvis";

        /// <summary>
        /// PA_FractureHumerus
        /// </summary>
        public const string PA_FractureHumerus = "@FractureHumerus";

        /// <summary>
        /// PA_FractureRadius
        /// </summary>
        public const string PA_FractureRadius = "@FractureRadius";

        /// <summary>
        /// PA_FractureOther
        /// </summary>
        public const string PA_FractureOther = "@FractureOther";

        /// <summary>
        /// PA_FallsLast6Months
        /// </summary>
        public const string PA_FallsLast6Months = "@FallsLast6Months";

        /// <summary>
        /// PA_FallsSinceLastDocumentation
        /// </summary>
        public const string PA_FallsSinceLastDocumentation = "@FallsSinceLastDocumentation";

        /// <summary>
        /// PA_IncreasedFallRiskAge70
        /// </summary>
        public const string PA_IncreasedFallRiskAge70 = "@IncreasedFallRiskAge70";

        /// <summary>
        /// PA_FallProphylaxisRecommended
        /// </summary>
        public const string PA_FallProphylaxisRecommended = "@FallProphylaxisRecommended";

        /// <summary>
        /// PA_RegularPhysicalTraining
        /// </summary>
        public const string PA_RegularPhysicalTraining = "@RegularPhysicalTraining";

        /// <summary>
        /// PA_CurrentOstMedication
        /// </summary>
        public const string PA_CurrentOstMedication = "@CurrentOstMedication";

        /// <summary>
        /// PA_OstMedicationDuration
        /// </summary>
        public const string PA_OstMedicationDuration = "@OstMedicationDuration";

        /// <summary>
        /// PA_SymptomFrequency
        /// </summary>
        public const string PA_SymptomFrequency = "@SymptomFrequency";

        /// <summary>
        /// PA_MedicationFrequency
        /// </summary>
        public const string PA_MedicationFrequency = "@MedicationFrequency";

        /// <summary>
        /// PA_RestrictionDailyActivity
        /// </summary>
        public const string PA_RestrictionDailyActivity = "@RestrictionDailyActivity";

        /// <summary>
        /// PA_DisorderSleep
        /// </summary>
        public const string PA_DisorderSleep = "@DisorderSleep";

        /// <summary>
        /// PA_TrainingPerceivedBeforeDMP
        /// </summary>
        public const string PA_TrainingPerceivedBeforeDMP = "@TrainingPerceivedBeforeDMP";

        /// <summary>
        /// PA_PeakFlowValue
        /// </summary>
        public const string PA_PeakFlowValue = "@PeakFlowValue";

        /// <summary>
        /// PA_PeakFlowAccomplished
        /// </summary>
        public const string PA_PeakFlowAccomplished = "@PeakFlowAccomplished";

        /// <summary>
        /// PA_InhalativeGlucocorticoidsOnDemand
        /// </summary>
        public const string PA_InhalativeGlucocorticoidsOnDemand = "@InhalativeGlucocorticoidsOnDemand";

        /// <summary>
        /// PA_InhalativeGlucocorticoidsLongTimeMedication
        /// </summary>
        public const string PA_InhalativeGlucocorticoidsLongTimeMedication = "@InhalativeGlucocorticoidsLongTimeMedication";

        /// <summary>
        /// PA_InhalativeGlucocorticoidsNone
        /// </summary>
        public const string PA_InhalativeGlucocorticoidsNone = "@InhalativeGlucocorticoidsNone";

        /// <summary>
        /// PA_InhalativeGlucocorticoidsContraIndication
        /// </summary>
        public const string PA_InhalativeGlucocorticoidsContraIndication = "@InhalativeGlucocorticoidsContraIndication";

        /// <summary>
        /// PA_SystemicGlucocorticoidsOnDemand
        /// </summary>
        public const string PA_SystemicGlucocorticoidsOnDemand = "@SystemicGlucocorticoidsOnDemand";

        /// <summary>
        /// PA_SystemicGlucocorticoidsLongTimeMedication
        /// </summary>
        public const string PA_SystemicGlucocorticoidsLongTimeMedication = "@SystemicGlucocorticoidsLongTimeMedication";

        /// <summary>
        /// PA_SystemicGlucocorticoidsNone
        /// </summary>
        public const string PA_SystemicGlucocorticoidsNone = "@SystemicGlucocorticoidsNone";

        /// <summary>
        /// PA_SystemicGlucocorticoidsContraIndication
        /// </summary>
        public const string PA_SystemicGlucocorticoidsContraIndication = "@SystemicGlucocorticoidsContraIndication";

        /// <summary>
        /// PA_InhalativeSympathomimeticsOnDemand
        /// </summary>
        public const string PA_InhalativeSympathomimeticsOnDemand = "@InhalativeSympathomimeticsOnDemand";

        /// <summary>
        /// PA_InhalativeSympathomimeticsLongTimeMedication
        /// </summary>
        public const string PA_InhalativeSympathomimeticsLongTimeMedication = "@InhalativeSympathomimeticsLongTimeMedication";

        /// <summary>
        /// PA_InhalativeSympathomimeticsNone
        /// </summary>
        public const string PA_InhalativeSympathomimeticsNone = "@InhalativeSympathomimeticsNone";

        /// <summary>
        /// PA_InhalativeSympathomimeticsContraIndication
        /// </summary>
        public const string PA_InhalativeSympathomimeticsContraIndication = "@InhalativeSympathomimeticsContraIndication";

        /// <summary>
        /// PA_SympathomimeticsOnDemand
        /// </summary>
        public const string PA_SympathomimeticsOnDemand = "@SympathomimeticsOnDemand";

        /// <summary>
        /// PA_SympathomimeticsLongTimeMedication
        /// </summary>
        public const string PA_SympathomimeticsLongTimeMedication = "@SympathomimeticsLongTimeMedication";

        /// <summary>
        /// PA_SympathomimeticsNone
        /// </summary>
        public const string PA_SympathomimeticsNone = "@SympathomimeticsNone";

        /// <summary>
        /// PA_SympathomimeticsContraIndication
        /// </summary>
        public const string PA_SympathomimeticsContraIndication = "@SympathomimeticsContraIndication";

        /// <summary>
        /// PA_WrittenSelfManagementPlanYesNo
        /// </summary>
        public const string PA_WrittenSelfManagementPlanYesNo = "@WrittenSelfManagementPlanYesNo";

        /// <summary>
        /// PA_WrittenSelfManagementPlanOther
        /// </summary>
        public const string PA_WrittenSelfManagementPlanOther = "@WrittenSelfManagementPlanOther";

        /// <summary>
        /// PA_AsthmaReferal
        /// </summary>
        public const string PA_AsthmaReferal = "@AsthmaReferal";

        /// <summary>
        /// PA_TherapyChange
        /// </summary>
        public const string PA_TherapyChange = "@TherapyChange";

        /// <summary>
        /// PA_FEV1Value
        /// </summary>
        public const string PA_FEV1Value = "@FEV1Value";

        /// <summary>
        /// PA_CurrentFev1Value
        /// </summary>
        public const string PA_CurrentFev1Value = "@CurrentFev1Value";

        /// <summary>
        /// PA_Fev1ValueNotSpecified
        /// </summary>
        public const string PA_Fev1ValueNotSpecified = "@Fev1ValueNotSpecified";

        /// <summary>
        /// PA_ExacerbationsSinceLastDocumentation
        /// </summary>
        public const string PA_ExacerbationsSinceLastDocumentation = "@ExacerbationsSinceLastDocumentation";

        /// <summary>
        /// PA_ShortTimeSympathomimeticsOnDemand
        /// </summary>
        public const string PA_ShortTimeSympathomimeticsOnDemand = "@ShortTimeSympathomimeticsOnDemand";

        /// <summary>
        /// PA_ShortTimeSympathomimeticsLongTimeMedication
        /// </summary>
        public const string PA_ShortTimeSympathomimeticsLongTimeMedication = "@ShortTimeSympathomimeticsLongTimeMedication";

        /// <summary>
        /// PA_ShortTimeSympathomimeticsNone
        /// </summary>
        public const string PA_ShortTimeSympathomimeticsNone = "@ShortTimeSympathomimeticsNone";

        /// <summary>
        /// PA_ShortTimeSympathomimeticsContraIndication
        /// </summary>
        public const string PA_ShortTimeSympathomimeticsContraIndication = "@ShortTimeSympathomimeticsContraIndication";

        /// <summary>
        /// PA_LongTimeSympathomimeticsOnDemand
        /// </summary>
        public const string PA_LongTimeSympathomimeticsOnDemand = "@LongTimeSympathomimeticsOnDemand";

        /// <summary>
        /// PA_LongTimeSympathomimeticsLongTimeMedication
        /// </summary>
        public const string PA_LongTimeSympathomimeticsLongTimeMedication = "@LongTimeSympathomimeticsLongTimeMedication";

        /// <summary>
        /// PA_LongTimeSympathomimeticsNone
        /// </summary>
        public const string PA_LongTimeSympathomimeticsNone = "@LongTimeSympathomimeticsNone";

        /// <summary>
        /// PA_LongTimeSympathomimeticsContraIndication
        /// </summary>
        public const string PA_LongTimeSympathomimeticsContraIndication = "@LongTimeSympathomimeticsContraIndication";

        /// <summary>
        /// PA_LongTimeAnticholinergicsOnDemand
        /// </summary>
        public const string PA_LongTimeAnticholinergicsOnDemand = "@LongTimeAnticholinergicsOnDemand";

        /// <summary>
        /// PA_LongTimeAnticholinergicsLongTimeMedication
        /// </summary>
        public const string PA_LongTimeAnticholinergicsLongTimeMedication = "@LongTimeAnticholinergicsLongTimeMedication";

        /// <summary>
        /// PA_LongTimeAnticholinergicsNone
        /// </summary>
        public const string PA_LongTimeAnticholinergicsNone = "@LongTimeAnticholinergicsNone";

        /// <summary>
        /// PA_LongTimeAnticholinergicsContraIndication
        /// </summary>
        public const string PA_LongTimeAnticholinergicsContraIndication = "@LongTimeAnticholinergicsContraIndication";

        /// <summary>
        /// PA_CopdReferal
        /// </summary>
        public const string PA_CopdReferal = "@CopdReferal";

        public const string PA_EstimatedOsteoporosisRisk = "@EstimatedOsteoporosisRisk";

        /// <summary>
        /// Parameter for Training Status Prior To DMP
        /// </summary>
        public const string PA_TrainingPriorToDMPBool = "@TrainingPriorToDMP";

        /// <summary>
        /// PA_QuitSmokingAdvised
        /// </summary>
        public const string PA_QuitSmokingAdvised = "@QuitSmokingAdvised";

        /// <summary>
        /// PA_QuitSmokingProgrammeAdvised
        /// </summary>
        public const string PA_QuitSmokingProgrammeAdvised = "@QuitSmokingProgrammeAdvised";

        /// <summary>
        /// PA_QuitSmokingProgrammeVisited
        /// </summary>
        public const string PA_QuitSmokingProgrammeVisited = "@QuitSmokingProgrammeVisited";

        /// <summary>
        /// PA_PhysicalTrainingAdvised
        /// </summary>
        public const string PA_PhysicalTrainingAdvised = "@PhysicalTrainingAdvised";

        /// <summary>
        /// PA_InhalationTechniqueReviewed
        /// </summary>
        public const string PA_InhalationTechniqueReviewed = "@InhalationTechniqueReviewed";

        /// <summary>
        /// PA_OtherMedicationsNone
        /// </summary>
        public const string PA_OtherMedicationsNone = "@OtherMedicationsNone";

        /// <summary>
        /// PA_OtherMedicationsTheophylline
        /// </summary>
        public const string PA_OtherMedicationsTheophylline = "@OtherMedicationsTheophylline";

        /// <summary>
        /// PA_OtherMedicationsInhalativeGlucocorticoids
        /// </summary>
        public const string PA_OtherMedicationsInhalativeGlucocorticoids = "@OtherMedicationsInhalativeGlucocorticoids";

        /// <summary>
        /// PA_OtherMedicationsSystemicGlucocorticoids
        /// </summary>
        public const string PA_OtherMedicationsSystemicGlucocorticoids = "@OtherMedicationsSystemicGlucocorticoids";

        /// <summary>
        /// PA_OtherMedicationsOther
        /// </summary>
        public const string PA_OtherMedicationsOther = "@OtherMedicationsOther";

        /// <summary>
        /// PA_TrainingAdvised
        /// </summary>
        public const string PA_TrainingAdvised = "@TrainingAdvised";

        /// <summary>
        /// PA_TrainingPerceived
        /// </summary>
        public const string PA_TrainingPerceived = "@TrainingPerceived";

        public const string PA_IsPnp = "@IsPnp";

        /// <summary>
        /// PA_Ein_ErstmanPrimaerTumor
        /// </summary>
        public const string PA_Ein_ErstmanPrimaerTumor = "@Ein_ErstmanPrimaerTumor";

        /// <summary>
        /// PA_Ein_ManifestKolatBrustkrebs
        /// </summary>
        public const string PA_Ein_ManifestKolatBrustkrebs = "@Ein_ManifestKolatBrustkrebs";

        /// <summary>
        /// PA_Ein_LokoregionaeresRezidiv
        /// </summary>
        public const string PA_Ein_LokoregionaeresRezidiv = "@Ein_LokoregionaeresRezidiv";
        
        /// <summary>
        /// PA_Ein_FernmetastErstGesichert
        /// </summary>
        public const string PA_Ein_FernmetastErstGesichert = "@Ein_FernmetastErstGesichert";

        /// <summary>
        /// PA_Ana_BEB_Rechts
        /// </summary>
        public const string PA_Ana_BEB_Rechts = "@Ana_BEB_Rechts";

        /// <summary>
        /// PA_Ana_BEB_Links
        /// </summary>
        public const string PA_Ana_BEB_Links = "@Ana_BEB_Links";

        /// <summary>
        /// PA_Ana_BEB_Beidseits
        /// </summary>
        public const string PA_Ana_BEB_Beidseits = "@Ana_BEB_Beidseits";

        /// <summary>
        /// PA_Ana_AktBehandStatusOpVorgehen
        /// </summary>
        public const string PA_Ana_AktBehandStatusOpVorgehen = "@Ana_AktBehandStatusOpVorgehen";

        /// <summary>
        /// PA_Ana_AOT_BET
        /// </summary>
        public const string PA_Ana_AOT_BET = "@Ana_AOT_BET";

        /// <summary>
        /// PA_Ana_AOT_Mastektomie
        /// </summary>
        public const string PA_Ana_AOT_Mastektomie = "@Ana_AOT_Mastektomie";

        /// <summary>
        /// PA_Ana_AOT_SentLymphkBiopsie
        /// </summary>
        public const string PA_Ana_AOT_SentLymphkBiopsie = "@Ana_AOT_SentLymphkBiopsie";

        /// <summary>
        /// PA_Ana_AOT_AxilLymphonodektomie
        /// </summary>
        public const string PA_Ana_AOT_AxilLymphonodektomie = "@Ana_AOT_AxilLymphonodektomie";

        /// <summary>
        /// PA_Ana_AOT_AnderesVorgehen
        /// </summary>
        public const string PA_Ana_AOT_AnderesVorgehen = "@Ana_AOT_AnderesVorgehen";

        /// <summary>
        /// PA_Ana_AOT_KeineOP
        /// </summary>
        public const string PA_Ana_AOT_KeineOP = "@Ana_AOT_KeineOP";
        
        /// <summary>
        /// PA_BSP_PraeNeoTherapie
        /// </summary>
        public const string PA_BSP_PraeNeoTherapie = "@BSP_PraeNeoTherapie";

        /// <summary>
        /// PA_BSP_pT_x
        /// </summary>
        public const string PA_BSP_pT_x = "@BSP_pT_x";

        /// <summary>
        /// PA_BSP_pT_Tis
        /// </summary>
        public const string PA_BSP_pT_Tis = "@BSP_pT_Tis";

        /// <summary>
        /// PA_BSP_pT_0
        /// </summary>
        public const string PA_BSP_pT_0 = "@BSP_pT_0";
        
        /// <summary>
        /// PA_BSP_pT_1
        /// </summary>
        public const string PA_BSP_pT_1 = "@BSP_pT_1";

        /// <summary>
        /// PA_BSP_pT_2
        /// </summary>
        public const string PA_BSP_pT_2 = "@BSP_pT_2";

        /// <summary>
        /// PA_BSP_pT_3
        /// </summary>
        public const string PA_BSP_pT_3 = "@BSP_pT_3";

        /// <summary>
        /// PA_BSP_pT_4
        /// </summary>
        public const string PA_BSP_pT_4 = "@BSP_pT_4";

        /// <summary>
        /// PA_BSP_pT_KeineOP
        /// </summary>
        public const string PA_BSP_pT_KeineOP = "@BSP_pT_KeineOP";

        /// <summary>
        /// PA_BSP_pN_X
        /// </summary>
        public const string PA_BSP_pN_X = "@BSP_pN_X";

        /// <summary>
        /// PA_BSP_pN_0
        /// </summary>
        public const string PA_BSP_pN_0 = "@BSP_pN_0";

        /// <summary>
        /// PA_BSP_pN_1
        /// </summary>
        public const string PA_BSP_pN_1 = "@BSP_pN_1";

        /// <summary>
        /// PA_BSP_pN_2
        /// </summary>
        public const string PA_BSP_pN_2 = "@BSP_pN_2";

        /// <summary>
        /// PA_BSP_pN_3
        /// </summary>
        public const string PA_BSP_pN_3 = "@BSP_pN_3";

        /// <summary>
        /// PA_BSP_pN_KeineOP
        /// </summary>
        public const string PA_BSP_pN_KeineOP = "@BSP_pN_KeineOP";

        /// <summary>
        /// PA_BSP_M
        /// </summary>
        public const string PA_BSP_M = "@BSP_M";

        /// <summary>
        /// PA_BSP_Grading
        /// </summary>
        public const string PA_BSP_Grading = "@BSP_Grading";

        /// <summary>
        /// PA_BSP_RS_R0
        /// </summary>
        public const string PA_BSP_RS_R0 = "@BSP_RS_R0";

        /// <summary>
        /// PA_BSP_RS_R1
        /// </summary>
        public const string PA_BSP_RS_R1 = "@BSP_RS_R1";

        /// <summary>
        /// PA_BSP_RS_R2
        /// </summary>
        public const string PA_BSP_RS_R2 = "@BSP_RS_R2";

        /// <summary>
        /// PA_BSP_RS_Unbekannt
        /// </summary>
        public const string PA_BSP_RS_Unbekannt = "@BSP_RS_Unbekannt";

        /// <summary>
        /// PA_BSP_RS_KeineOP
        /// </summary>
        public const string PA_BSP_RS_KeineOP = "@BSP_RS_KeineOP";

        /// <summary>
        /// PA_BSP_ImmunhistHormonstatus
        /// </summary>
        public const string PA_BSP_ImmunhistHormonstatus = "@BSP_ImmunhistHormonstatus";

        /// <summary>
        /// PA_BSP_Her2NeuStatus
        /// </summary>
        public const string PA_BSP_Her2NeuStatus = "@BSP_Her2NeuStatus";

        /// <summary>
        /// PA_BPK_Strahlentherapie
        /// </summary>
        public const string PA_BPK_Strahlentherapie = "@BPK_Strahlentherapie";

       

        /// <summary>
        /// PA_BPK_Chemotherapie
        /// </summary>
        public const string PA_BPK_Chemotherapie = "@BPK_Chemotherapie";

        /// <summary>
        /// PA_BPK_EndokrineTherapie
        /// </summary>
        public const string PA_BPK_EndokrineTherapie = "@BPK_EndokrineTherapie";

        /// <summary>
        /// PA_BPK_AntikTrastuzumab
        /// </summary>
        public const string PA_BPK_AntikTrastuzumab = "@BPK_AntikTrastuzumab";

        /// <summary>
        /// PA_BTR_AAT_Praeoperativ
        /// </summary>
        public const string PA_BTR_AAT_Praeoperativ = "@BTR_AAT_Praeoperativ";

        /// <summary>
        /// PA_BTR_AAT_Exzision
        /// </summary>
        public const string PA_BTR_AAT_Exzision = "@BTR_AAT_Exzision";

        /// <summary>
        /// PA_BTR_AAT_Mastektomie
        /// </summary>
        public const string PA_BTR_AAT_Mastektomie = "@BTR_AAT_Mastektomie";

        /// <summary>
        /// PA_BTR_AAT_Strahlentherapie
        /// </summary>
        public const string PA_BTR_AAT_Strahlentherapie = "@BTR_AAT_Strahlentherapie";

        /// <summary>
        /// PA_BTR_AAT_Chemotherapie
        /// </summary>
        public const string PA_BTR_AAT_Chemotherapie = "@BTR_AAT_Chemotherapie";

        /// <summary>
        /// PA_BTR_AAT_EndoTherapie
        /// </summary>
        public const string PA_BTR_AAT_EndoTherapie = "@BTR_AAT_EndoTherapie";

        /// <summary>
        /// PA_BTR_AAT_Andere
        /// </summary>
        public const string PA_BTR_AAT_Andere = "@BTR_AAT_Andere";

        /// <summary>
        /// PA_BTR_AAT_Keine
        /// </summary>
        public const string PA_BTR_AAT_Keine = "@BTR_AAT_Keine";

        /// <summary>
        /// PA_BTF_LOK_Leber
        /// </summary>
        public const string PA_BTF_LOK_Leber = "@BTF_LOK_Leber";

        /// <summary>
        /// PA_BTF_LOK_Lunge
        /// </summary>
        public const string PA_BTF_LOK_Lunge = "@BTF_LOK_Lunge";

        /// <summary>
        /// PA_BTF_LOK_Knochen
        /// </summary>
        public const string PA_BTF_LOK_Knochen = "@BTF_LOK_Knochen";

        /// <summary>
        /// PA_BTF_LOK_Andere
        /// </summary>
        public const string PA_BTF_LOK_Andere = "@BTF_LOK_Andere";

        /// <summary>
        /// PA_BTF_AAT_Operativ
        /// </summary>
        public const string PA_BTF_AAT_Operativ = "@BTF_AAT_Operativ";

        /// <summary>
        /// PA_BTF_AAT_Strahlentherapie
        /// </summary>
        public const string PA_BTF_AAT_Strahlentherapie = "@BTF_AAT_Strahlentherapie";

        /// <summary>
        /// PA_BTF_AAT_Chemotherapie
        /// </summary>
        public const string PA_BTF_AAT_Chemotherapie = "@BTF_AAT_Chemotherapie";

        /// <summary>
        /// PA_BTF_AAT_EndoTherapie
        /// </summary>
        public const string PA_BTF_AAT_EndoTherapie = "@BTF_AAT_EndoTherapie";

        /// <summary>
        /// PA_BTF_AAT_Andere
        /// </summary>
        public const string PA_BTF_AAT_Andere = "@BTF_AAT_Andere";

        /// <summary>
        /// PA_BTF_AAT_Keine
        /// </summary>
        public const string PA_BTF_AAT_Keine = "@BTF_AAT_Keine";

        /// <summary>
        /// PA_BTF_BTK_JaNein
        /// </summary>
        public const string PA_BTF_BTK_JaNein = "@BTF_BTK_JaNein";

        /// <summary>
        /// PA_BTF_BTK_Kontraindikation
        /// </summary>
        public const string PA_BTF_BTK_Kontraindikation = "@BTF_BTK_Kontraindikation";

        /// <summary>
        /// PA_SoB_LymphoedemVorhanden
        /// </summary>
        public const string PA_SoB_LymphoedemVorhanden = "@SoB_LymphoedemVorhanden";

        /// <summary>
        /// PA_EEW_EinschreibungWegen
        /// </summary>
        public const string PA_EEW_EinschreibungWegen = "@EEW_EinschreibungWegen";

        /// <summary>
        /// PA_LDE_ManiLokoRez_Datum
        /// </summary>
        public const string PA_LDE_ManiLokoRez_Datum = "@LDE_ManiLokoRez_Datum";

        /// <summary>
        /// PA_LDE_ManiLokoRez_Nein
        /// </summary>
        public const string PA_LDE_ManiLokoRez_Nein = "@LDE_ManiLokoRez_Nein";

        /// <summary>
        /// PA_LDE_ManiKontraBrk_Datum
        /// </summary>
        public const string PA_LDE_ManiKontraBrk_Datum = "@LDE_ManiKontraBrk_Datum";

        /// <summary>
        /// PA_LDE_ManiKontraBrk_Nein
        /// </summary>
        public const string PA_LDE_ManiKontraBrk_Nein = "@LDE_ManiKontraBrk_Nein";

        /// <summary>
        /// PA_LDE_MFM_Datum
        /// </summary>
        public const string PA_LDE_MFM_Datum = "@LDE_MFM_Datum";
        
        /// <summary>
        /// PA_LDE_MFM_Leber
        /// </summary>
        public const string PA_LDE_MFM_Leber = "@LDE_MFM_Leber";
        
        /// <summary>
        /// PA_LDE_MFM_Lunge
        /// </summary>
        public const string PA_LDE_MFM_Lunge = "@LDE_MFM_Lunge";
        
        /// <summary>
        /// PA_LDE_MFM_Knochen
        /// </summary>
        public const string PA_LDE_MFM_Knochen = "@LDE_MFM_Knochen";
        
        /// <summary>
        /// PA_LDE_MFM_Andere
        /// </summary>
        public const string PA_LDE_MFM_Andere = "@LDE_MFM_Andere";
        
        /// <summary>
        /// PA_LDE_MFM_Nein
        /// </summary>
        public const string PA_LDE_MFM_Nein = "@LDE_MFM_Nein";

        /// <summary>
        /// PA_BFE_ABS_Vollremission
        /// </summary>
        public const string PA_BFE_ABS_Vollremission = "@BFE_ABS_Vollremission";

        /// <summary>
        /// PA_BFE_ABS_Teilremission
        /// </summary>
        public const string PA_BFE_ABS_Teilremission = "@BFE_ABS_Teilremission";

        /// <summary>
        /// PA_BFE_ABS_NoChange
        /// </summary>
        public const string PA_BFE_ABS_NoChange = "@BFE_ABS_NoChange";

        /// <summary>
        /// PA_BFE_ABS_Progress
        /// </summary>
        public const string PA_BFE_ABS_Progress = "@BFE_ABS_Progress";

        /// <summary>
        /// PA_BFE_LLR_Keine
        /// </summary>
        public const string PA_BFE_LLR_Keine = "@BFE_LLR_Keine";

        /// <summary>
        /// PA_BFE_LLR_Praeoperativ
        /// </summary>
        public const string PA_BFE_LLR_Praeoperativ = "@BFE_LLR_Praeoperativ";

        /// <summary>
        /// PA_BFE_LLR_Exzision
        /// </summary>
        public const string PA_BFE_LLR_Exzision = "@BFE_LLR_Exzision";

        /// <summary>
        /// PA_BFE_LLR_Mastektomie
        /// </summary>
        public const string PA_BFE_LLR_Mastektomie = "@BFE_LLR_Mastektomie";

        /// <summary>
        /// PA_BFE_LLR_Strahlentherapie
        /// </summary>
        public const string PA_BFE_LLR_Strahlentherapie = "@BFE_LLR_Strahlentherapie";

        /// <summary>
        /// PA_BFE_LLR_Chemotherapie
        /// </summary>
        public const string PA_BFE_LLR_Chemotherapie = "@BFE_LLR_Chemotherapie";

        /// <summary>
        /// PA_BFE_LLR_EndokrineTherapie
        /// </summary>
        public const string PA_BFE_LLR_EndokrineTherapie = "@BFE_LLR_EndokrineTherapie";

        /// <summary>
        /// PA_BFE_LLR_Andere
        /// </summary>
        public const string PA_BFE_LLR_Andere = "@BFE_LLR_Andere";

        /// <summary>
        /// PA_BFE_LTF_Operativ
        /// </summary>
        public const string PA_BFE_LTF_Operativ = "@BFE_LTF_Operativ";

        /// <summary>
        /// PA_BFE_LTF_Strahlentherapie
        /// </summary>
        public const string PA_BFE_LTF_Strahlentherapie = "@BFE_LTF_Strahlentherapie";

        /// <summary>
        /// PA_BFE_LTF_Chemotherapie
        /// </summary>
        public const string PA_BFE_LTF_Chemotherapie = "@BFE_LTF_Chemotherapie";

        /// <summary>
        /// PA_BFE_LTF_EndokrineTherapie
        /// </summary>
        public const string PA_BFE_LTF_EndokrineTherapie = "@BFE_LTF_EndokrineTherapie";

        /// <summary>
        /// PA_BFE_LTF_Andere
        /// </summary>
        public const string PA_BFE_LTF_Andere = "@BFE_LTF_Andere";

        /// <summary>
        /// PA_BFE_LTF_Keine
        /// </summary>
        public const string PA_BFE_LTF_Keine = "@BFE_LTF_Keine";

        /// <summary>
        /// PA_BFE_BTK_JaNein
        /// </summary>
        public const string PA_BFE_BTK_JaNein = "@BFE_BTK_JaNein";

        /// <summary>
        /// PA_BFE_BTK_Kontraindikation
        /// </summary>
        public const string PA_BFE_BTK_Kontraindikation = "@BFE_BTK_Kontraindikation";

        /// <summary>
        /// PA_Ana_OT_OPGeplant
        /// </summary>
        public const string PA_Ana_OT_OPGeplant = "@Ana_OT_OPGeplant";

        /// <summary>
        /// PA_BSP_TNMClassification
        /// </summary>
        public const string PA_BSP_TNMClassification = "@BSP_TNMClassification";

        /// <summary>
        /// PA_BPK_AktAdjEndokrineTherapie
        /// </summary>
        public const string PA_BPK_AktAdjEndokrineTherapie = "@BPK_AktAdjEndokrineTherapie";

        /// <summary>
        /// PA_BPK_NebenwAktAdjEndokrineTherapie
        /// </summary>
        public const string PA_BPK_NebenwAktAdjEndokrineTherapie = "@BPK_NebenwAktAdjEndokrineTherapie";

        /// <summary>
        /// PA_BPK_FortfAdjEndokrineTherapie
        /// </summary>
        public const string PA_BPK_FortfAdjEndokrineTherapie = "@BPK_FortfAdjEndokrineTherapie";

        /// <summary>
        /// PA_BPK_DXABefund
        /// </summary>
        public const string PA_BPK_DXABefund = "@BPK_DXABefund";

        /// <summary>
        /// PA_BTF_LOK_ZNS
        /// </summary>
        public const string PA_BTF_LOK_ZNS = "@BTF_LOK_ZNS";

        /// <summary>
        /// PA_BTF_DTK_JaNein
        /// </summary>
        public const string PA_BTF_DTK_JaNein = "@BTF_DTK_JaNein";

        /// <summary>
        /// PA_BTF_DTK_Kontraindikation
        /// </summary>
        public const string PA_BTF_DTK_Kontraindikation = "@BTF_DTK_Kontraindikation";

        /// <summary>
        /// PA_SoB_SymptomatischesLymphoedem
        /// </summary>
        public const string PA_SoB_SymptomatischesLymphoedem = "@SoB_SymptomatischesLymphoedem";

        /// <summary>
        /// PA_SoB_EmpfehlungKoerperlTraining
        /// </summary>
        public const string PA_SoB_EmpfehlungKoerperlTraining = "@SoB_EmpfehlungKoerperlTraining";

        /// <summary>
        /// PA_SoB_ZNBesKardiotoxicTTherapie
        /// </summary>
        public const string PA_SoB_ZNBesKardiotoxicTTherapie = "@SoB_ZNBesKardiotoxicTTherapie";

        /// <summary>
        /// PA_SoB_Koerpergroesse
        /// </summary>
        public const string PA_SoB_Koerpergroesse = "@SoB_Koerpergroesse";

        /// <summary>
        /// PA_SoB_Koerpergewicht
        /// </summary>
        public const string PA_SoB_Koerpergewicht = "@SoB_Koerpergewicht";

        /// <summary>
        /// PA_LDE_BioptischeSicherungViszMet
        /// </summary>
        public const string PA_LDE_BioptischeSicherungViszMet = "@LDE_BioptischeSicherungViszMet";

        /// <summary>
        /// PA_BFE_DTK_JaNein
        /// </summary>
        public const string PA_BFE_DTK_JaNein = "@BFE_DTK_JaNein";

        /// <summary>
        /// PA_BFE_DTK_Kontraindikation
        /// </summary>
        public const string PA_BFE_DTK_Kontraindikation = "@BFE_DTK_Kontraindikation";

        /// <summary>
        /// PA_LDE_LOK_ZNS
        /// </summary>
        public const string PA_LDE_LOK_ZNS = "@LDE_LOK_ZNS";

        /// <summary>
        /// TP_DokumentationsIntervall
        /// </summary>
        public const string TP_DokumentationsIntervall = "@TP_DokumentationsIntervall";

        /// <summary>
        /// PA_MalignesMelanom
        /// </summary>
        public const string PA_MalignesMelanom = "@MalignesMelanom";

        /// <summary>
        /// PA_Basalzellkarzinom
        /// </summary>
        public const string PA_Basalzellkarzinom = "@Basalzellkarzinom";

        /// <summary>
        /// PA_SpinozellulaeresKarzinom
        /// </summary>
        public const string PA_SpinozellulaeresKarzinom = "@SpinozellulaeresKarzinom";

        /// <summary>
        /// PA_CheckUp35
        /// </summary>
        public const string PA_CheckUp35 = "@CheckUp35";

        /// <summary>
        /// PA_Ueberweisung
        /// </summary>
        public const string PA_Ueberweisung = "@Ueberweisung";

        /// <summary>
        /// PA_MalignesMelanomDerma
        /// </summary>
        public const string PA_MalignesMelanomDerma = "@MalignesMelanomDerma";

        /// <summary>
        /// PA_BasalzellkarzinomDerma
        /// </summary>
        public const string PA_BasalzellkarzinomDerma = "@BasalzellkarzinomDerma";

        /// <summary>
        /// PA_SpinozellulaeresKarzinomDerma
        /// </summary>
        public const string PA_SpinozellulaeresKarzinomDerma = "@SpinozellulaeresKarzinomDerma";

        /// <summary>
        /// PA_Biopsie
        /// </summary>
        public const string PA_Biopsie = "@Biopsie";

        /// <summary>
        /// PA_HistoMalignesMelanom
        /// </summary>
        public const string PA_HistoMalignesMelanom = "@HistoMalignesMelanom";

        /// <summary>
        /// PA_MelanomInSitu
        /// </summary>
        public const string PA_MelanomInSitu = "@MelanomInSitu";

        /// <summary>
        /// PA_MelanomInvasiv
        /// </summary>
        public const string PA_MelanomInvasiv = "@MelanomInvasiv";

        /// <summary>
        /// PA_MelanomSize
        /// </summary>
        public const string PA_MelanomSize = "@MelanomSize";

        /// <summary>
        /// PA_HistoBasalkarzinom
        /// </summary>
        public const string PA_HistoBasalkarzinom = "@HistoBasalkarzinom";

        /// <summary>
        /// PA_BasalkarzinomHorizontalDiameter
        /// </summary>
        public const string PA_BasalkarzinomHorizontalDiameter = "@BasalkarzinomHorizontalDiameter";

        /// <summary>
        /// PA_BasalkarzinomVerticalDiameter
        /// </summary>
        public const string PA_BasalkarzinomVerticalDiameter = "@BasalkarzinomVerticalDiameter";

        /// <summary>
        /// PA_HistoSpinozellulaeresKarzinom
        /// </summary>
        public const string PA_HistoSpinozellulaeresKarzinom = "@HistoSpinozellulaeresKarzinom";

        /// <summary>
        /// PA_KarzinomInSitu
        /// </summary>
        public const string PA_KarzinomInSitu = "@KarzinomInSitu";

        /// <summary>
        /// PA_KarzinomInvasiv
        /// </summary>
        public const string PA_KarzinomInvasiv = "@KarzinomInvasiv";

        /// <summary>
        /// PA_KarzinomSize
        /// </summary>
        public const string PA_KarzinomSize = "@KarzinomSize";

        /// <summary>
        /// PA_VDAndererHautkrebs
        /// </summary>
        public const string PA_VDAndererHautkrebs = "@VDAndererHautkrebs";

        /// <summary>
        /// PA_SonstigerAbklaerungsbeduerftigerBefund
        /// </summary>
        public const string PA_SonstigerAbklaerungsbeduerftigerBefund = "@SonstAbklaerungsbedBefund";

        /// <summary>
        /// PA_UeberweisungAnDermatologen
        /// </summary>
        public const string PA_UeberweisungAnDermatologen = "@UeberweisungAnDermatologen";

        /// <summary>
        /// PA_UeberweiserHatHKSDurchgefuehrt
        /// </summary>
        public const string PA_UeberweiserHatHKSDurchgefuehrt = "@UeberweiserHatHKSDurchgefuehrt";

        /// <summary>
        /// PA_VDAndererHautkrebsDerma
        /// </summary>
        public const string PA_VDAndererHautkrebsDerma = "@VDAndererHautkrebsDerma";

        /// <summary>
        /// PA_AnzahlBiopsien
        /// </summary>
        public const string PA_AnzahlBiopsien = "@AnzahlBiopsien";

        /// <summary>
        /// PA_AnderweitigeTherapieOderDiagnostik
        /// </summary>
        public const string PA_AnderweitigeTherapieOderDiagnostik = "@AnderweitigeTherapieOderDiagnostik";

        /// <summary>
        ///  PA_DerzeitKeineWeitereTherapieOderDiagnostik
        /// </summary>
        public const string PA_DerzeitKeineWeitereTherapieOderDiagnostik = "@DerzeitKeineWeitereTherapieOderDiagnostik";

        /// <summary>
        /// PA_HistoAndererHautkrebs
        /// </summary>
        public const string PA_HistoAndererHautkrebs = "@HistoAndererHautkrebs";

        /// <summary>
        /// PA_HistoAtypischerNN
        /// </summary>
        public const string PA_HistoAtypischerNN = "@HistoAtypischerNN";

        /// <summary>
        /// PA_HistoJcdAtypischerNN
        /// </summary>
        public const string PA_HistoJcdAtypischerNN = "@HistoJcdAtypischerNN";

        /// <summary>
        /// PA_HistoAktinischeKeratose
        /// </summary>
        public const string PA_HistoAktinischeKeratose = "@HistoAktinischeKeratose";

        /// <summary>
        /// PA_HistoAndereNRHautveraenderung
        /// </summary>
        public const string PA_HistoAndereNRHautveraenderung = "@HistoAndereNRHautveraenderung";
        #region DDA

        /// <summary>
        /// Param for DDAGUID
        /// </summary>
        public const string PA_DA_GUID = "@DaGUID";


        public const string PA_KVDMPKT = "@KVDMPKT";

        /// <summary>
        /// parameter value for DatenannahmestelleGUID
        /// </summary>
        public const string PA_DatenannahmestelleGUID = "@DatenannahmestellenGUID";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_Organization = "@Organization";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_Street = "@Street";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_HouseNumber = "@HouseNumber";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_State = "@State";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_FederalState = "@FederalState";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_AddressAffix = "@AddressAffix";

        /// <summary>
        ///  PA for destination
        /// </summary>
        public const string PA_NameAffix = "@NameAffix";

        /// <summary>
        ///  PA for destination
        /// </summary>
        public const string PA_NameAlt = "@NameAlt";

        /// <summary>
        ///  PA for destination
        /// </summary>
        public const string PA_CellPhone = "@CellPhone";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_POBox = "@POBox";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_ZIP = "@ZIP";

        /// <summary>
        /// PA for destination
        /// </summary>
        public const string PA_City = "@City";

        /// <summary>
        /// PA for responsible person
        /// </summary>
        public const string PA_FirstName = "@Firstname";

        /// <summary>
        /// PA for responsible person
        /// </summary>
        public const string PA_LastName = "@Lastname";

        /// <summary>
        /// PA for responsible person
        /// </summary>
        public const string PA_Prefix = "@Prefix";

        /// <summary>
        /// PA for communication
        /// </summary>
        public const string PA_Phone = "@Phone";

        /// <summary>
        /// PA for communication
        /// </summary>
        public const string PA_Fax = "@Fax";

        /// <summary>
        /// PA for communication
        /// </summary>
        public const string PA_Ftp = "@Ftp";

        /// <summary>
        /// PA for communication
        /// </summary>
        public const string PA_Email = "@Email";

        /// <summary>
        /// PA for communication
        /// </summary>
        public const string PA_Http = "@Http";

        #endregion

        #endregion

        #region Stored Procedures

        /// <summary>
        /// Stored Procedure for getting HKS Documentation
        /// </summary>
        public const string SP_GetHksDocumentation = "HA_GetHksDocumentation";

        /// <summary>
        /// Stored Procedure for getting HKS Documentation without derma data
        /// </summary>
        public const string SP_GetHksDocumentationNoDerma = "HA_GetHksDocumentationNoDerma";
        
        /// <summary>
        /// Stored Procedure for getting Documentation
        /// </summary>
        public const string SP_GetDmpDocumentation = "HA_GetDmpDocumentation";

        /// <summary>
        /// Stored Procedure for deleting Documentation
        /// </summary>
        public const string SP_DeleteDmpDocumentation = "HA_DeleteDmpDocumentation";

        /// <summary>
        /// Stored Procedure for updating documentation status
        /// </summary>
        public const string SP_UpdateDmpDocumentationStatus = "HA_UpdateDmpDocumentationStatus";

        /// <summary>
        /// Stored Procedure for updating documentation version
        /// </summary>
        public const string SP_UpdateDmpDocumentationVersion = "HA_UpdateDmpDocumentationVersion";

        /// <summary>
        /// Stored Procedure for getting Documentation by patient id
        /// </summary>
        public const string SP_GetDmpDocumentationByPatientId = "HA_GetDmpDocumentationByPatientId";

        /// <summary>
        /// This is called as "HA_IsFirstDocumentationPresent". The result it returns is defined in
        /// the database.
        /// </summary>
        public const string SP_IsFirstDocumentationPresent = "HA_IsFirstDocumentationPresent";

        /// <summary>
        /// This is called as "HA_GetPatientDmpFallnummer".
        /// </summary>
        public const string SP_GetPatientDmpFallnummer = "HA_GetPatientDmpFallnummer";

        /// <summary>
        /// The database name of this procedure, "HA_GetExportedDmpCaseNumbers", drops the "Patient"
        /// part that the member name has.
        /// </summary>
        public const string SP_GetExportedPatientDmpCaseNumbers = "HA_GetExportedDmpCaseNumbers";

        /// <summary>
        /// This is called as "HA_GetDmpDocumentationsByCareProviderAndName". It is the
        /// care-provider counterpart of the by-patient procedure below.
        /// </summary>
        public const string SP_GetDmpDocumentationsByCareProviderAndName = "HA_GetDmpDocumentationsByCareProviderAndName";

        /// <summary>
        /// This is called as "HA_GetDmpDocumentationsByPatientAndName". It is the patient
        /// counterpart of the by-care-provider procedure above.
        /// </summary>
        public const string SP_GetDmpDocumentationsByPatientAndName = "HA_GetDmpDocumentationsByPatientAndName";

        /// <summary>
        /// This is called as "HA_GetUsedDmpNumbersByCostCenterAndOtherPatient".
        /// </summary>
        public const string SP_GetUsedDmpNumbersByCostCenterAndOtherPatient = "HA_GetUsedDmpNumbersByCostCenterAndOtherPatient";

        /// <summary>
        /// This is called as "HA_GetOldestDmpDocumentDateByCostcenter". The lower-case "c" in
        /// "Costcenter" is part of the name.
        /// </summary>
        public const string SP_GetOldestDmpDocumentDateByCostcenter = "HA_GetOldestDmpDocumentDateByCostcenter";

        /// <summary>
        /// Stored Procedure for getting DMP care provider participations
        /// </summary>
        public const string SP_GetDmpCareProviderParticipations = "HA_GetDmpCareProviderParticipations";

        /// <summary>
        /// SP GetDiabeticDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationDiabetes = "HA_GetDmpDocumentationDiabetes";

        /// <summary>
        /// SP GetDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationAsthma = "HA_GetDmpDocumentationAsthma";

        /// <summary>
        /// SP GetDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationCopd = "HA_GetDmpDocumentationCopd";

        /// <summary>
        /// SP GetDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationKhk = "HA_GetDmpDocumentationKhk";

        /// <summary>
        /// SP GetDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationOst = "HA_GetDmpDocumentationOst";

        /// <summary>
        /// SP GetDocumentation
        /// </summary>
        public const string SP_GetDmpDocumentationBrustkrebs = "HA_GetDmpDocumentationBrustkrebs";

        /// <summary>
        /// This is called as "HA_GetHKSDocumentation". SP_GetHksDocumentation holds
        /// "HA_GetHksDocumentation", which differs only in letter case. Whether the two resolve to
        /// the same procedure depends on the database collation.
        /// </summary>
        public const string SP_GetHKSDocumentation = "HA_GetHKSDocumentation";

        /// <summary>
        /// Stored Procedure for Save/Update eMD
        /// </summary>
        public const string SP_UpdateDmpDocumentation = "HA_UpdateDmpDocumentation";

        /// <summary>
        /// SP UpdateEMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationDiabetes = "HA_UpdateDmpDocumentationDiabetes";

        /// <summary>
        /// SP UpdateEMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationKhk = "HA_UpdateDmpDocumentationKhk";

        /// <summary>
        /// SP UpdateEMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationOst = "HA_UpdateDmpDocumentationOst";

        /// <summary>
        /// SP UpdateEMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationAsthma = "HA_UpdateDmpDocumentationAsthma";

        /// <summary>
        /// SP UpdateEMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationCopd = "HA_UpdateDmpDocumentationCopd";

        /// <summary>
        /// This is called as "HA_UpdateDmpDocumentationBrustkrebs". It is the update counterpart of
        /// SP_CreateDmpDocumentationBrustkrebs.
        /// </summary>
        public const string SP_UpdateDmpDocumentationBrustkrebs = "HA_UpdateDmpDocumentationBrustkrebs";

        /// <summary>
        /// This is called as "HA_UpdateHKSDocumentation". It is the update counterpart of
        /// SP_CreateHKSDocumentation.
        /// </summary>
        public const string SP_UpdateHKSDocumentation = "HA_UpdateHKSDocumentation";
        
        /// <summary>
        /// Stored Procedure for creating eMD
        /// </summary>
        public const string SP_CreateDmpDocumentation = "HA_CreateDmpDocumentation";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationDiabetes = "HA_CreateDmpDocumentationDiabetes";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationKhk = "HA_CreateDmpDocumentationKhk";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationOst = "HA_CreateDmpDocumentationOst";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationAsthma = "HA_CreateDmpDocumentationAsthma";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationCopd = "HA_CreateDmpDocumentationCopd";

        /// <summary>
        /// SP CreateEMD
        /// </summary>
        public const string SP_CreateDmpDocumentationBrustkrebs = "HA_CreateDmpDocumentationBrustkrebs";

        /// <summary>
        /// This is called as "HA_CreateHKSDocumentation". The procedure names for the skin-cancer
        /// screening records use "HKS" in upper case here.
        /// </summary>
        public const string SP_CreateHKSDocumentation = "HA_CreateHKSDocumentation";
        #region DDA

        /// <summary>
        /// Stored Procedure for getting Sdda's
        /// </summary>
        public const string SP_GetDatenannahmestelle = "C_SDDA_GetSDDA";
       
        /// <summary>
        /// This is called as "HA_GetContractByIdentifyingName". It goes with PA_IdentifyingName.
        /// </summary>
        public const string SP_GetContractByIdentifyingName = "HA_GetContractByIdentifyingName";

       

        /// <summary>
        /// The database name of this procedure is "HA_GetActiveContractList", which ends in "List"
        /// although the member name does not.
        /// </summary>
        public const string SP_GetActiveContracts = "HA_GetActiveContractList";
       
        /// <summary>
        /// This is called as "HA_DMPGetDocumentationList". Its word order differs from the other
        /// "HA_GetDmp..." procedures.
        /// </summary>
        public const string SP_DMPGetDocumentationList = "HA_DMPGetDocumentationList";
        
        /// <summary>
        /// Stored Procedure for Searching Datenstelle
        /// </summary>
        public const string SP_SearchDatenstelle = "C_SDDA_Search";

        /// <summary>
        /// Stored Procedure for SDDA xml serch
        /// </summary>
        public const string SP_SDDA_XMLSearch = "C_SDDA_XMLSearch";

        /// <summary>
        /// Stored Procedure for getting the current DMP sequence number
        /// </summary>
        public const string SP_GetCurrentDMPSequenceNumber = "HA_GetCurrentDMPSequenceNumber";

        /// <summary>
        /// Stored Procedure for Update or Inserting Export for eMD
        /// </summary>
        public const string SP_UpdateDmpDocumentationExport = "HA_InsertDmpDocumentationExport";
        
        /// <summary>
        /// Stored Procedure for getting Sdda summary
        /// </summary>
        public const string SP_SDDA_SummaryByDaGUID = "C_SDDA_GetSummaryByDaGUID";

        /// <summary>
        /// Stored Procedure for getting the DMP KV Geltungsbereich of Sdda's
        /// </summary>
        public const string SP_SDDA_GetDMPKVGeltungsbereich = "C_SDDA_GetDMPKVGeltungsbereich";

        /// <summary>
        /// Stored Procedure for getting KTGruppe list
        /// </summary>
        public const string SP_SDDA_GetKTGruppen = "C_SDDA_GetKTGruppen";
        
        /// <summary>
        /// Stored Procedure for Set Sdda
        /// </summary>
        public const string SP_SDDA_SetSDDA = "C_SDDA_SetSDDA";

        /// <summary>
        /// Stored Procedure for delete Sdda
        /// </summary>
        public const string SP_SDDA_DeleteSDDA = "C_SDDA_DeleteSDDA";

        /// <summary>
        /// Stored Procedure for getting temp. Sdda by organization Ik
        /// </summary>
        public const string SP_SDDA_TempSDDAByOrganizationIK = "C_SDDA_GetTempSDDAByOrganizationIK";
        #endregion

        #endregion
    }
}
