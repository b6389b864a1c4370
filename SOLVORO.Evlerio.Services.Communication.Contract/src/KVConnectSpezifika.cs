/*
 * Bit flags describing a KV-Connect data acceptance point: test and live billing, declarations,
 * receipts and feedback, accepted programs, functions and insurer groups. Each member is a single
 * power of two from 2^0 to 2^37, so values combine by OR; for example, Testabrechnung |
 * MDNTestpaket = 1 + 64 = 65.
 */
using System;


[System.FlagsAttribute()]
public enum KVConnectSpezifika : long
{
    
    /// <summary>
    /// Zero sets no bit, so HasFlag(None_unknown) is true for every value; test for it with ==
    /// instead.
    /// </summary>
    None_unknown = 0,
    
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
    
    AnnahmeDM2 = 1024,
    
    AnnahmeBRK = 2048,
    
    AnnahmeKHK = 4096,
    
    AnnahmeDM1 = 8192,
    
    AnnahmeAsthma = 16384,
    
    AnnahmeCOPD = 32768,
    
    AnnahmeHI = 65536,
    
    AnnahmeDepression = 131072,
    
    AnnahmeRueckenschmerz = 262144,
    
    /// <summary>
    /// Functions ("Fkt 1" to "Fkt 10") and the insurer groups (keys "01" to "09") a data
    /// acceptance point declares; from bit 2^19 on, past an int, hence the long underlying type.
    /// </summary>
    Funktion1 = 524288,
    
    Funktion2 = 1048576,
    
    Funktion3 = 2097152,
    
    Funktion4 = 4194304,
    
    Funktion5 = 8388608,
    
    Funktion6 = 16777216,
    
    Funktion7 = 33554432,
    
    Funktion8 = 67108864,
    
    Funktion9 = 134217728,
    
    Funktion10 = 268435456,
    
    PKV = 536870912,
    
    BKK = 1073741824,
    
    /// <summary>
    /// This is 2^31, one past Int32.MaxValue, and the first member an int base type could not hold.
    /// </summary>
    IKK = 2147483648,
    
    KNAPPSCHAFT = 4294967296,
    
    VALRODEX_PLUS = 8589934592,
    
    BKV = 17179869184,
    
    IV = 34359738368,
    
    SBS = 68719476736,
    
    AOKUNABHAENGIG = 137438953472,
}
