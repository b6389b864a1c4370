/*
 * Lists coded block headings whose XML text equals their numeric value, such as 412 for
 * Dauermedikation; MedicationBlock writes one as attribute c.
 */
using System.ComponentModel;
using System.Xml.Serialization;

public enum ZwischenueberschriftCode
{
    /// <summary>
    /// None has no XmlEnum name, so MedicationBlock keeps it out of the XML through
    /// CodierteUeberschriftSpecified. It also marks a block without a coded heading.
    /// </summary>
    None                                                = 0,
    [XmlEnum("411")]
    Bedarfsmedikation                                   = 411,
    [XmlEnum("412")]
    Dauermedikation                                     = 412,
    /// <summary>
    /// Only some members carry a Description; enum ToString, as MedicationBlock uses it, prints the
    /// member name either way.
    /// </summary>
    [XmlEnum("413")]
    [Description("Intramuskuläre Anwendung")]
    IntramuskulaereAnwendung                            = 413,
    [XmlEnum("414")]
    [Description("Besondere Anwendung")]
    BesondereAnwendung                                  = 414,
    [XmlEnum("415")]
    [Description("Intravenöse Anwendung")]
    IntravenoeseAnwendung                               = 415,
    [XmlEnum("416")]
    [Description("Anwendung unter die Haut")]   
    AnwendungUnterDieHaut                               = 416,
    [XmlEnum("417")]
    Fertigspritze                                       = 417,
    [XmlEnum("418")]
    Selbstmedikation                                    = 418,
    [XmlEnum("419")]
    Allergiehinweise                                    = 419,
    /// <summary>
    /// The values jump from 419 to 421, so no member has 420.
    /// </summary>
    [XmlEnum("421")]
    [Description("Wichtige Hinweise")]
    WichtigeHinweise                                    = 421,
    [XmlEnum("422")]
    [Description("Wichtige Angaben")]
    WichtigeAngaben                                     = 422,
    [XmlEnum("423")]
    [Description("zu besonderen Zeiten anzuwendende Medikamente")]
    ZuBesonderenZeitenAnzuwendendeMedikamente           = 423,
    [XmlEnum("424")]
    [Description("zeitlich befristet anzuwendende Medikamente")]
    ZeitlichBefristetAnzuwendendeMedikamente            = 424
}
