namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    ///     Zertifikatstyp
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum ZertifikatsTyp
    {
        Arztzertifikat,

        Betriebsstaettenzertifikat
    }

    /// <summary>
    ///     Therapieverfahren
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum Therapieverfahren
    {
        V,

        T,

        N,

        P,

        A
    }

    /// <summary>
    ///     Ueberweisungsart
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum Ueberweisungsart
    {
        KeineAngabe,

        Kurativ,

        Praeventiv,

        Belegaerztlich,

        Paragraph116b
    }

    /// <summary>
    ///     UeberweisungAuftragsart
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum UeberweisungAuftragsart
    {
        KeineAngabe,

        Auftragsleistung,

        Konsiliaruntersuchung,

        MitWeiterbehandlung
    }

    /// <summary>
    ///     Uebertragungsart
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum Uebertragungsart
    {
        Online,

        Datentraeger
    }

    /// <summary>
    ///     TelekonsilTyp
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum TelekonsilTyp
    {
        Adressiert,

        Gerichtet
    }

    /// <summary>
    ///     UebermittlungsStatus
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum UebermittlungsStatus
    {
        KeineAngabe,

        OK,

        FachlicheVerletzung,

        KeineBerechtigungWebService,

        Wartung,

        InternerFehler,

        UngueltigeStammdaten
    }

    /// <summary>
    ///     UebertragungswegType
    /// </summary>
    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum UebertragungswegType
    {
        Unbekannt,

        Offline,

        Online
    }

    [XmlType(Namespace = "http://weldelor-rz.de/hpm")]
    [GeneratedCode("System.Xml", "4.8.9037.0")]
    [Serializable]
    public enum SperrstatusTyp
    {
        Aktiv,

        Gesperrt,

        KeineAngabe
    }
}
