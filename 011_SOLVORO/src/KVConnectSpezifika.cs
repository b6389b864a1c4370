using System;


/// <summary>
/// Flags enum: each value is its own bit, so values may be combined with OR and tested with
/// HasFlag.
/// </summary>
[System.FlagsAttribute()]
public enum KVConnectSpezifika : int
{
    
    /// <summary>
    /// Zero is the empty set; testing HasFlag with it is always true.
    /// </summary>
    None_unknown = 0,
    
    /// <summary>
    /// Test and live variants come in pairs of adjacent bits, for example 1 and 2, 64 and 128.
    /// </summary>
    Testabrechnung = 1,
    
    Echtabrechnung = 2,
    
    SammelerklaerungTestpaket = 4,
    
    SammelerklaerungEchtpaket = 8,
    
    AbrechnungSammelerklaerungTestabrechnung = 16,
    
    AbrechnungSammelerklaerungEchtabrechnung = 32,
    
    MDNTestpaket = 64,
    
    MDNEchtpaket = 128,
    
    FachlicheRueckmeldungTestpaket = 256,
    
    FachlicheRueckmeldungEchtpaket = 512,
    
    /// <summary>
    /// Bits 1024 to 262144 are single flags that may be combined, for example AnnahmeDM2 and
    /// AnnahmeKHK give 5120.
    /// </summary>
    AnnahmeDM2 = 1024,
    
    AnnahmeBRK = 2048,
    
    AnnahmeKHK = 4096,
    
    AnnahmeDM1 = 8192,
    
    AnnahmeAsthma = 16384,
    
    AnnahmeCOPD = 32768,
    
    AnnahmeHI = 65536,
    
    AnnahmeDepression = 131072,
    
    AnnahmeRueckenschmerz = 262144,
}
