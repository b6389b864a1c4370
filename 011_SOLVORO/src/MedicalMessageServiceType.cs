/// <summary>
/// Values are stored ints; 99 marks undefined apart from the 0 to 40 run.
/// </summary>
public enum MedicalMessageServiceType : int
{
    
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
    
    /// <summary>
    /// 29 and 30 are general receipt types next to the service-specific ones.
    /// </summary>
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
    
    OneClick_UD = 40,
    
    Undefined = 99,
}
