/// <summary>
/// Values are stored ints; 99 marks undefined apart from the 0 to 40 run.
/// </summary>
public enum MedicalMessageServiceType : int
{
    
    /// <summary>
    /// OneClick is 0, which is also the value of an unset field of this type.
    /// </summary>
    OneClick = 0,
    
    eArztbrief = 1,
    
    eNachricht = 2,
    
    eQSDoku = 3,
    
    eDMP = 4,
    
    DaleUV = 5,
    
    eHKS = 6,
    
    eKolo = 7,
    
    eDialyseDoku = 8,
    
    Labor = 9,
    
    eArztbriefMDN = 10,
    
    eNachrichtMDN = 11,
    
    eDMPQuittung = 12,
    
    DaleUVQuittung = 13,
    
    GenericMDN = 14,
    
    eArztbrief_Pruefprotokoll = 15,
    
    OneClickMDN = 16,
    
    OneClick_Pruefprotokoll = 17,
    
    OneClickRueckmeldung = 18,
    
    TSSVCodeAnforderungMuster6 = 19,
    
    TSSVCodeAnforderungPTV11 = 20,
    
    TSSVCodeLieferungMuster6 = 21,
    
    TSSVCodeLieferungPTV11 = 22,
    
    ZALVINIAFehlernachricht = 23,
    
    ZALVINIAAbrechnungsinformationAnforderung = 24,
    
    ZALVINIAAbrechnungsinformationLieferung = 25,
    
    eAU = 26,
    
    eAUStorno = 27,
    
    eAUFehlerbericht = 28,
    
    MDN = 29,
    
    SDN = 30,
    
    eAUMDN = 31,
    
    OneClickKim = 32,
    
    eErsatzbescheinigung = 33,
    
    TESTAbrechnung = 34,
    
    eTerminservice = 35,
    
    Abrechnung = 36,
    
    Notfalldaten = 37,
    
    KOM_LE = 38,
    
    KIM_KONNEKTORSTATUSREPORT = 39,
    
    /// <summary>
    /// OneClick_UD closes the explicit run at 40; 41 to 98 are unused.
    /// </summary>
    OneClick_UD = 40,
    
    /// <summary>
    /// Undefined is 99, so each unnumbered member after it counts up from 100: ASV_Genehmigung is
    /// 100, AbrBel_Kv is 103 and eAbrechnungFehler is 133.
    /// </summary>
    Undefined = 99,
    
    ASV_Genehmigung,
    
    ASV_Kooperation,
    
    ASV_Verordnung,
    
    AbrBel_Kv,
    
    Abrechnungsfehlerbericht,
    
    Abrechnungsquittung,
    
    ArztbelastbarTest,
    
    Arztbrief_AnforderungElektArztbrMitZustimmungAerztUPS,
    
    Arztbrief_AnforderungVHitG,
    
    Arztbrief_AnforderungVHitG_Initiierung,
    
    Arztbrief_AntwortAnforderung,
    
    Arztbrief_AntwortAnfrage,
    
    Arztbrief_AntwortWeitereZustimmung,
    
    Arztbrief_ErweiterteAnforderung,
    
    Arztbrief_WeitereZustimmungAnfordern,
    
    Arztbrief_Zusatzinformation,
    
    BaebAbrechnung,
    
    DAV_AufhebungGenehmigung,
    
    FMA_Notfallauswertung,
    
    Insel_Abrechnung,
    
    /// <summary>
    /// KIMForMedicalMessage is 120; KIM_QTA1 to KIM_QTA8 take 121 to 125, and KIM_TA1 to KIM_TA8
    /// take 126 to 131.
    /// </summary>
    KIMForMedicalMessage,
    
    KIM_QTA1,
    
    KIM_QTA2,
    
    KIM_QTA3,
    
    KIM_QTA4,
    
    KIM_QTA8,
    
    KIM_TA1,
    
    KIM_TA2,
    
    KIM_TA3,
    
    KIM_TA4,
    
    KIM_TA6,
    
    KIM_TA8,
    
    eAbrechnung,
    
    eAbrechnungFehler,

    // The names 099's KIM/KV-Connect mailbox sorts its messages by (KIM message kinds, the
    // KV-Connect applications and the identity response of the eEB request).
    KIM_NachrichtOneClick,

    /// <summary>
    /// Counting continues here: KIM_NachrichtOneClick is 134, so this member is 135.
    /// </summary>
    KIM_NachrichtOneClickFehler,

    KIM_FehlermeldungOneClick,

    KIM_HINNachricht,

    KIM_eAUFehler,

    KIM_eAUFehlermeldung_nicht_dekodierbar,

    KIM_eAUFehlernachricht,

    KIM_eArztbriefAntwort,

    KIM_eArztbriefFehlernachricht,

    KIM_Messenger,

    KIM_KVC_CommonMsg,

    /// <summary>
    /// IdentityInformationResponse is 145, and the Anwendung members after it run from 146 to 159.
    /// </summary>
    IdentityInformationResponse,

    AnwendungeBriefumschlag,

    AnwendungsNotfalldaten,

    AnwendungehOzg,

    AnwendungeBriefincgAnhang,

    AnwendungedmpIs,

    AnwendungdmpIsn,

    AnwendungNachrichtUeberweiserHblLdt,

    AnwendungBestellungHblLdt,

    AnwendungeJustitiablesDokument,

    AnwendungAnfrageKvNummeritlZuwDatensatz,

    AnwendungAntwortKvNummeritlZuwDatensatz,

    AnwendungAnfragePseudoKvNummer,

    AnwendungAntwortPseudoKvNr,

    /// <summary>
    /// As the last member, this is 159. Appending keeps every earlier value, while inserting or
    /// reordering above shifts every member that follows.
    /// </summary>
    AnwendungDavCard,
}
