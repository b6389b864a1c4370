using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    #region Enums

    public enum ContractType
    {
        HzV = 0,
        FaV = 1,
        KvV = 2,
		FaIv = 3,
		HaIv = 4,
		// Contracts that are both (100's contract service).
		HzVandFaV = 5,
		FaVandHzV = 6,
		// The contract kind whose account entries 020 clears when a service is saved or deleted.
		ICM = 7
    }

    public enum ParticipationType
    {
        WELDELOR = 0,
        S3C = 1,
		HAEVGDETE = 2,
        // Who the participation entry is for; a contract record entry shows Resident as S3C.
        CareProvider = 3,
        Patient = 4,
        Resident = 5,
        // Kinds of a contract participation as the contract data layer stores them.
        MedicalCare = 6,
        ContractPartner = 7,
        DoctorsNurse = 8,
        FamilyNurse = 9,
        // Hausarzt- and Facharzt-centred care contracts (as ContractType HzV, FaV).
        HzV = 10,
        FaV = 11,
        // The kinds the catalogue's substitution requests name (numbered clear of the members after Undefined).
        IntegratedCare = 16,
        SpecializedService = 17,
        Private = 18,
        // Any other contract (the catalogue's default substitution path).
        OTHER = 12,
        // A family doctor (Hausarzt) contract participation, as the denied-contract store keeps it.
        HA = 13,
        Undefined = -1,
        IntegratedCareContract = 14,
        IV = 15,
        // The practice's own participation, as the medication search's substitution request names it.
        Self = 19,
        // The kinds 049's contract views show besides those above: collective (KV) contracts, single
        // contracts, DMP participations and tariffs of choice.
        KVKed = 20,
        ED = 21,
        DisDmp = 22,
        Wunschtarif = 23,
        // Kinds 100's contract service sets and checks.
        AcknowledgeByPatient = 24,
        DmpHZVTV = 25,
        ModulAVDialyse = 26,
        // A requested participation that starts with the contract's enrolment process (049's contract view).
        Prospective = 27,
        // A participation in an S3C contract together with the HzV (049's record service).
        S3CAndHzv = 28
    }
    
    public enum DispatchType
    {
        Online = 0,
        Offline = 1,
        Both	= 2,
        /// <summary>Participation statements go to the health insurance.</summary>
        HealthInsurance = 3,
        // Dispatch kinds of 100's participation and shipping views.
        WELDELOR = 4,
        Own = 5,
        Postparticipation = 6,
        SamedayDispatch = 7
    }

    /// <summary>
    /// Flags enum: values combine bitwise, so each new member needs an unused bit; 4 is not
    /// assigned here.
    /// </summary>
    [Flags]
    public enum CypherType 
    {
        Undefined = 0,
        Leistung = 1,
        Praxisgebühr = 2,
        Impfziffer = 8,
        /// <summary>
        /// Hex literals keep the bit layout visible: 0x10 is 16, 0x20 is 32.
        /// </summary>
        Informationsziffer = 0x10,
        DMPZiffer = 0x20,
        Blankoziffer = 0x40,
        VorEinschreibeLeistung = 0x80,
        PR = 0x100,
        // Kinds 020's contract code requests ask for: the contract's dummy code and its additional codes.
        Nonstandard = 0x200,
        Additional = 0x400,
        // The cyphers that make a medication plan (BMP) billable (049's record asks for them).
        BillabilityBMP = 0x800
    }

    public enum CypherParticipationContext 
    {
        Undefined = 0,
        NormalParticipation = 1,
        ProxyParticipation = 2,
        // The WELDELOR accounting context of 100's cypher requests.
        WELDELOR_ABRECHNUNG = 3
    }

	public enum AttachmentObjectType 
	{
		Undefined = 0,
		Others = 1,
		ExternalLink = 2,
		Hint = 3,
		FactSheet = 4,
		Document = 5,
		InternalNotification
	}

	public enum AttachmentType 
	{
		Undefined = 0,
		ContractText = 1,
		Document = 2,
		ExternalLink = 3,
		Formular = 4,
		Hints = 5
	}

	public enum MetaInformationType 
	{
		Undefined = 0,
		Arzneimittelmodul = 1,
		/// <summary>
		/// Values are not in declaration order; 7 sits between 1 and 2, so pick new numbers by
		/// value, not by position.
		/// </summary>
		KrankheitsbildAuswertung = 7,
		Teilnahmepruefung = 2,
		UebermittlungAbrechnungsdaten = 3,
		UebermittlungArribaDaten = 4,
		UebermittlungVerordnungsdaten = 5,
		VersichertenEinschreibungAIS = 6,
		UebermittlungEDMPDaten = 8,
		UebermittlungPracManDaten = 9,
		ITVernetzung = 10,
		UnterstuetztDETE = 11,
		Arriba = 12,
		Hzv_Teilnahmekennzeichen = 13,
		// Kinds 100's contract views ask a contract about.
		BilateralWorks = 14,
		DB = 15,
		FromCostCenter = 16,
		HAEVContractNumber = 17,
		ModulInformation = 18,
		Properties = 19,
		PropertyDefinition = 20,
		WeldelorT406 = 21,
		feeannex = 22
	}
    
    public enum ContactDataType
	{
		undefined = 0,
		CaseManagement = 1,
		SupplyControl = 2,
		TransitionSheet = 3,
		SocialService = 4,
		AmbulantSurgery = 5
	}
    
    /// <summary>
    /// No explicit values, so DXG is 0 and History is 7; reordering members changes every stored
    /// number.
    /// </summary>
    public enum MorbiRSAGroupType
    {
        DXG,
        Hierarchy,
        HMG,
        KRH,
        Ambulant,
        Stationary,
        DDD,
        History
    }
		
	public enum CypherAdditionalInfoType 
	{
		Undefined = 0,
		NursingHomeAddress = 1,
		BsnrLanr = 2,
		UnplannedUrgentVisit = 3,
        AdditionalInformation = 4,
        // Information 100's cypher check asks for.
        DRG = 5,
        HealthInsurance = 6
    }
    
    #endregion Enums
}
