/*
 * Enumerations and string constants that encode the answers of the documentation forms, such as
 * statin therapy, sports, diabetes, foot findings, breast cancer, asthma and COPD fields, plus
 * document status and progression values. Some are plain choice lists whose stored number is the
 * member's value. Others carry [Flags] with single-bit members, so several answers can be joined
 * with | and tested with &.
 */
using System;

/// <summary>
/// StatinStrategie, StatinDosis, StatinBegruendung, RegularSportsTraining and
/// DmpTreamentPlanExcludingTripleValue sit outside any namespace, so they belong to the global
/// namespace. In each statin enum KeineAngabe is 0, so an unset field reads as "no answer".
/// </summary>
public enum StatinStrategie
{
    KeineAngabe = 0,
    KeineStrategie = 1,
    ZielwertStrategie = 2,
    HochdosisStrategie = 3
}

public enum StatinDosis
{
    KeineAngabe = 0,
    KeinStatin = 1,
    Niedrig = 2,
    Moderat = 3,
    Hoch = 4
}

public enum StatinBegruendung
{
    KeineAngabe = 0,
    KeineBegruendung = 1,
    AblehnungDurchPatienten = 2,
    KontraindikationGegenHochdosis = 3,
    LDLZielwertErreicht = 4,
    Aufdosierungsphase = 5
}

public enum RegularSportsTraining {

	KeineAngabe = 0,
	Ja = 1,
	Nein = 2,
	NichtMoeglich = 3,
	NeinNichtMoeglich = 4,
}

/// <summary>
/// Members take the implicit values 0, 1 and 2, so a default or unset value reads as Yes.
/// </summary>
public enum DmpTreamentPlanExcludingTripleValue {
	Yes,
   No,
   CurrentlyNotPossible
}

namespace Dorrezo.Evlerio.Services.Dmp.Contract {
    /// <summary>
    /// Numbering starts at 1, so default(DmpDiabetesType), which is 0, matches no member.
    /// </summary>
    public enum DmpDiabetesType {
        Type1=1,
        Type2=2
    }
    
    public enum DmpTrainingStatus {
        Yes,
        No, 
        CurrentlyNotPossible,
        NotAdvised
    }
    
    public enum DmpExaminationStatus {
        Yes,
        No,
        NotExamined
    }
    
    public enum DmpAffectedFoot {
        Unassigned,
        Left,
        Right
    }
    
    public enum DmpFootInspectionInterval {
        Annually,
        Biannually,
        QuarterlyOrMore    
    }
    
    public enum DmpUlkus {
        Superficial,
        Deep,
        No,
        NotEvaluated
    }
    
    public enum DmpFootStatus {
        Inconspicuous,
        Conspicuous,
        NotEvaluated
    }
    
    public enum DmpInjektionsstellen{
        Inconspicuous,
        Conspicuous,
        NotEvaluated
    }
    
    public enum DmpArmstrongClassification {
        A,
        B,
        C,
        D
    }
    
    public enum DmpTargetAgreementHbA1c {
        Maintain,
        Reduce,
        Raise
    }
    
    [Flags]
    public enum DmpDocumentationInterval {
        Quaterly,
        EverySecondQuarter,
        EverySecondYear,
        EveryYear
    }
    
    [Flags]
    public enum DmpDocumentStatus : long {
        None = 0,
        NotChecked = 1 << 1,
        OK = 1 << 2,
        Incorrect = 1 << 3,
        Printed = 1 << 4,        
        Exported = 1 << 5,
    }

    [Flags]
    public enum HksDocumentStatus : long
    {
        None = 0,
        NotChecked = 1 << 1,
        OK = 1 << 2,
        Incorrect = 1 << 3,
        Printed = 1 << 4,
        Exported = 1 << 5,
    }
    
    /// <summary>
    /// Both (3) equals First | FollowUp numerically, although the enum has no [Flags] attribute.
    /// </summary>
    public enum DmpDocumentationProgressionType {
        None,
        First = 1,
        FollowUp = 2,
        Both = 3
    }

    public enum HksDocumentationProgressionType
    {
        None,
        First = 1
    }

    public static class eMDDocumentationType
    {
        /// <summary>
        /// String codes that tell DMP and HKS documentations apart, as opposed to the numeric
        /// enums.
        /// </summary>
        public const string DMP = "DMP";
        public const string HKS = "HKS";
    }

    [Flags]
    public enum DmpTherapyChange {
        /// <summary>
        /// None sits on bit 0 with the value 1, so it can be combined with the other changes, and a
        /// value of 0 has no named member.
        /// </summary>
        None = 1 << 0,
        Increasing = 1 << 1,
        Improvement = 1 << 2,
        Reducing = 1 << 3
    }
    
    public enum DmpAnginaPectoris {
        Typical,
        Atypical,
        No
    }
    
    public enum DmpAcuteCoronarySyndrome {
        HeartAttack,
        Other,
        No
    }
    
    public enum DmpAnginaPectorisQ315 {
        No,
        CCSI,
        CCSII,
        CCSIII,
        CCSIV
    }
    
    public enum DmpOstMedication {
        /// <summary>
        /// Bisphosphonate is 1 and the following members count up to HormoneReplacementTherapy = 6.
        /// A default 0 therefore names no medication, not even None (5).
        /// </summary>
        Bisphosphonate = 1,
        Denosumab,
        Raloxifen,
        Teriparatid,
        None,
        HormoneReplacementTherapy
    }
    
    public enum DmpOstMedicationDuration {
        /// <summary>
        /// Values run from 1 to 5, so 0 is not a valid duration.
        /// </summary>
        AbortedBeforeThreeYears = 1, 
        CompletedAfterThreeYears, 
        OngoingLessThanThreeYears, 
        OngoingBeyondThreeYears,
        NeverPerformed
    }
    
    /// <summary>
    /// Keine is a set bit (1), so it can be combined bitwise with other members. None (0) is no
    /// answer.
    /// </summary>
    [Flags]
    public enum DmpBK_BPK_AktAdjEndokrineTherapie
    {
    	Keine = 1 << 0,
    	Aromataseinhibitoren = 1 << 1,
    	Tamoxifen = 1 << 2,
    	Andere = 1 << 3,
    	EndokrineTherapieGeplant = 1 << 4,
    	// No therapy chosen yet: the value 073 starts from before it adds the checked ones.
    	None = 0
    }
    
    public enum DmpBK_BPK_AntikTrastuzumab
    {
    	/// <summary>
    	/// Geplant is 0, so a default or unset value reads as "planned". Chemotherapie,
    	/// EndokrineTherapie and Strahlentherapie use the same 0–4 layout, with Keine at 4.
    	/// </summary>
    	Geplant = 0,
    	Andauernd = 1,
    	RegulaerAbgeschlossen = 2,
    	VorzeitigBeendet = 3,
    	Keine = 4,
    }
    
    public enum DmpBK_BPK_Chemotherapie
    {
    	Geplant = 0,
    	Andauernd = 1,
    	RegulaerAbgeschlossen = 2,
    	VorzeitigBeendet = 3,
    	Keine = 4,
    }
    
    public enum DmpBK_BPK_DXABefund
    {
    	Auffaellig = 0,
    	Unauffaellig = 1,
    	Unbekannt = 2
    }
    
    public enum DmpBK_BPK_EndokrineTherapie
    {
    	Geplant = 0,
    	Andauernd = 1,
    	RegulaerAbgeschlossen = 2,
    	VorzeitigBeendet = 3,
    	Keine = 4,
    }
    
    public enum DmpBK_BPK_FortfAdjEndokrineTherapie
    {
    	AbbruchVor5Jahren = 0,
    	AbschlussNach5Jahren = 1,
    	AndauerndUnter5Jahren = 2,
    	AndauerndUeber5Jahre = 3,
    	KeineEndokrineTherapie = 4
    }
    
    public enum DmpBK_BPK_NebenwAktAdjEndokrineTherapie
    {
    	Nein = 0,
    	NichtBelastend = 1,
    	MaessigBelastend = 2,
    	StarkBelastend = 3,
    	NichtErfragt = 4,
    }
    
    public enum DmpBK_BPK_Strahlentherapie
    {
    	Geplant = 0,
    	Andauernd = 1,
    	RegulaerAbgeschlossen = 2,
    	VorzeitigBeendet = 3,
    	Keine = 4,
    }
    
    public enum DmpBK_EEW_EinschreibungWegen
    {
    	Primärtumors = 0,
    	KontralateralenBrustkrebses = 1,
    	LokoregionaerenRezidivs = 2,
    	Fernmetastasen = 3,
    }
    
    public enum DmpBK_Ana_AktBehandStatusOpVorgehen
    {
    	OPGeplant = 0,
    	OPNichtGeplant = 1,
    	Postoperativ = 2,
    }
    
    public enum DmpBK_BSP_Grading
    {
    	Unbekannt = 0,
    	Eins = 1,
    	Zwei = 2,
    	Drei = 3
    }
    
    public enum DmpBK_BSP_M
    {
    	Null = 0,
    	Eins = 1,
    	X = 2
    }
    
    public enum DmpBK_BSP_ImmunhistHormonstatus
    {
    	Negativ = 0,
    	Positiv = 1,
    	Unbekannt = 2
    }
    
    public enum DmpBK_BSP_Her2NeuStatus
    {
    	Negativ = 0,
    	Positiv = 1,
    	Unbekannt = 2
    }
    
    public enum DmpBK_BSP_TNMCLassification
    {
    	PathologischPostOp = 0,
    	Klinisch = 1,
    	PathologischPostOpNeoAdjTherapie = 2
    }
    
    public enum BioptischeSicherungViszeralerMetastasen
    {
    	Ja,
    	Nein,
    	Geplant
    }
    
    public enum SymptomatischesLymphoedem
    {
		JaMitKompression,
		JaKeineKompression,
		Nein
    }
    
    [Flags]
    public enum ZNBesKardiotoxicTTherapie {

        /// <summary>
        /// NotSet is 0 and each answer is its own bit, so several therapies combine. For example,
        /// Anthrazykline | Trastuzumab = 2 | 4 = 6.
        /// </summary>
        NotSet = 0,
        Nein = 1 << 0,
        Anthrazykline = 1 << 1,
        Trastuzumab = 1 << 2,
        LinksthorakaleBestrahlung = 1 << 3,
        Unbekannt = 1 << 4,
    }

    public enum DMPTrainingPriorToDMP
    {
        None,
        DiabeticTraining = 1,
        HypertonyTraining = 2,
        /// <summary>
        /// Both is 1 | 2 = 3, so testing (value &amp; DiabeticTraining) != 0 is also true for Both.
        /// </summary>
        Both = DiabeticTraining | HypertonyTraining
    }
}

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto {
    public enum DmpAsthmaSymptomFrequency
    {
    	/// <summary>
    	/// The numbers do not follow frequency order: Never is 3, and the finer steps occupy 4 to
    	/// 8. A numeric comparison therefore does not rank how often symptoms occur.
    	/// </summary>
    	Daily = 0,
    	Weekly = 1,
    	LessThanWeekly = 2,
    	Never = 3,
    	MoreThanTwiceWeekly = 4,
    	UpToTwiceWeekly = 5,
    	TwiceAWeek = 6,
    	OnceAWeek = 7,
    	LessThanOnceAWeek = 8
    }

    public enum DmpAsthmaConsumptionMedicationFrequency
    {
        Never = 0,
        MoreThanTwiceWeekly = 1,
        TwiceAWeek = 2,
        OnceAWeek = 3,
        LessThanOnceAWeek = 4
    }

    [Flags]
    public enum DmpCopdMedications
    {
        /// <summary>
        /// 0 &lt;&lt; 0 is 0, so None is the empty set, and each medication below takes one bit.
        /// </summary>
        None                        = 0 << 0,
        Theophylline                = 1 << 0,
        InhalativeGlucocorticoids   = 1 << 1,
        SystemicGlucocorticoids     = 1 << 2,
        Other                       = 1 << 3
    }
}
