using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
#region Enums
    /// <summary>
    /// Members up to BGRechnung take implicit values 0 to 7, and CommunicationSchein is pinned to
    /// 9, so 8 is unused. Inserting or reordering anything above CommunicationSchein shifts the
    /// implicit numbers of every later implicit member.
    /// </summary>
    public enum ScheinType
    {
        [DisplayText("Ambulante Behandlung")]
        AmbulanteBehandlung = 0,
        [DisplayText("Überweisung")]
        Ueberweisung,
        [DisplayText("Belegärztliche Behandlung")]
        BelegaerztlicheBehandlung,
        [DisplayText("Notfalldienst/Vertretung/Notfall")]
        Notfall,
        [DisplayText("Privat")]
        Privat,
        [DisplayText("Individuelle Gesundheitsleistung")]
        IGel,
        [DisplayText("Kostenerstattung")]
        Kostenerstattung,
        [DisplayText("BG")]
        BGRechnung,
        // Name used by the schein-type lists and the BG schein class for the same kind.
        [DisplayText("BG")]
        BGSchein = BGRechnung,
        [DisplayText("Kommunikationsschein")]
        CommunicationSchein = 9,
        [DisplayText("HÄVG-Schein")]
        IvSchein = 10,
        /// <summary>
        /// This member shares the display text "Kostenerstattung" with Kostenerstattung (6), so a
        /// list built from display texts shows two entries that look the same but have different
        /// values.
        /// </summary>
        [DisplayText("Kostenerstattung")]
        DmpKostenerstattung = 11,
        [DisplayText("Storno")]
        StornoSchein = 12,
        [DisplayText("Präfix")]
        PraefixSchein = 13,
        /// <summary>Refund receipts (Kostenerstattung Belege).</summary>
        [DisplayText("Kostenerstattung")]
        KostenerstattungBelege = 14,
        /// <summary>Private prescription; stored with the PrivatSchein class.</summary>
        [DisplayText("Privatrezept")]
        PrivatRezept = 15,
        // Names the schein list and data layer use for the same kinds.
        [DisplayText("Ambulante Behandlung")]
        Ambulant = AmbulanteBehandlung,
        [DisplayText("Belegärztliche Behandlung")]
        Belegaerztlich = BelegaerztlicheBehandlung,
        [DisplayText("Privat")]
        Privatschein = Privat,
        [DisplayText("Privat")]
        PrivatSchein = Privat,
        [DisplayText("Notfalldienst/Vertretung/Notfall")]
        Notfallschein = Notfall,
        [DisplayText("BG")]
        BG = BGRechnung,
        [DisplayText("Kommunikationsschein")]
        Communication = CommunicationSchein,
        [DisplayText("HÄVG-Schein")]
        IV = IvSchein,
        // The data layer's name for the IV (selective contract) schein kind.
        [DisplayText("HÄVG-Schein")]
        Ambulanteoperation = IvSchein,
        // Schein kinds the lab check (LDT billing type K) and the Sdkv export name.
        [DisplayText("Primärschein")]
        Primärschein = 16,
        [DisplayText("Überweisungsschein")]
        Überweisungsschein = 17,
        [DisplayText("Privatüberweisungsschein")]
        Privatüberweisungsschein = 18,
        [DisplayText("Zukunftsabrechnung")]
        Zukunftsabrechnung = 19,
        [DisplayText("Unbewerteter Schein")]
        UnbewertetSchein = 20,
        [DisplayText("Normalschein")]
        Normalschein = 21,
        [DisplayText("Sonstiger Kostenträger")]
        SonstigerKostentraeger = 22,
        [DisplayText("Ermächtigungsschein")]
        Ermaechtigungsschein = 23,
        // The medication search's names for the scheins its S3C check covers: a regular treatment,
        // a referral (Muster 10), a single and a long-term treatment.
        [DisplayText("Ambulante Behandlung")]
        regular = AmbulanteBehandlung,
        [DisplayText("Überweisung")]
        model10 = Ueberweisung,
        single = 24,
        longTerm = 25,
        // The schein kinds the daily statistic (104) keeps under its GOÄ filter, and the fee
        // schedule schein every other filter leaves out.
        kvpSchein = 26,
        gop7Schein = 27,
        howiSchein = 28,
        gop97Schein = 29,
        GebuehrenordnungSchein = 30,
        // Kinds the Schein module (025) names that have no member above: private schein after
        // BEMA, cost-bearer, stationary private, conurbation fees, and the kinds of its type
        // selection and list order. Its private schein (billing mode Privat) is Privat.
        PrivatNachBema = 31,
        [DisplayText("Privat")]
        PrivateSpecial = Privat,
        KT = 33,
        StationaryPrivat = 34,
        Ballungsraumgebuehren = 35,
        Anstalt = 36,
        H = 37,
        AV = 38,
        Regel = 39,
        Hausarzt = 40,
        BjaAuerhalb = 41,
        BjaInnerhalb = 42,
        AmbulantOperativ = 43,
        // The patient module's names for kinds above (its record's schein labels and permanent
        // diagnosis settings): ambulant treatment, communication, accident (BG), IV and DMP
        // reimbursement.
        [DisplayText("Ambulante Behandlung")]
        AmbulaneBehandlung = AmbulanteBehandlung,
        [DisplayText("Kommunikationsschein")]
        Kommunikation = CommunicationSchein,
        [DisplayText("BG")]
        Unfall = BGRechnung,
        [DisplayText("HÄVG-Schein")]
        Iv = IvSchein,
        [DisplayText("Kostenerstattung")]
        Dmp = DmpKostenerstattung,
        // Kinds the patient module names that have no member above: commissioned services, the
        // statistic's accident insurance (listed beside BG), the KV cost-bearer kinds its
        // quarter billing looks for, other integrated care, IGeL emergency, and the offset schein.
        [DisplayText("Auftragsleistung")]
        Auftragsleistung = 44,
        [DisplayText("UV")]
        UV = 45,
        KvBar = 46,
        KvBVG = 47,
        Kvlke = 48,
        IndeterminedOtherIntegratedCare = 49,
        IGELSchein_Notfall = 50,
        Versatz = 51,
        // The statistic's (100) preventive and chronic-care schein filters.
        [DisplayText("Vorsorgeschein")]
        VorsorgeSchein = 52,
        [DisplayText("Chronikerschein")]
        ChroniSchein = 53,
        // Kinds the accounting module (017) names that have no member above: the KV house call
        // (on request), the KV prescription schein, the insured person's and elective doctor's
        // scheins of its patient receipts, the consultation schein, the old doctor's and sickness
        // scheins, the armed forces schein, and the expenses of its daily statistic filter.
        KVHausbesuch = 54,
        KvReSchein = 55,
        Versichtertenschein = 56,
        Wahlarztschein = 57,
        Konsiliarschein = 58,
        Arztschein = 59,
        Krankenschein = 60,
        Bundeswehrschein = 61,
        Auslagen = 62,
        // The KV-Connect mailbox's (099) names for the scheins an incoming doctor's letter is
        // billed on: the KV (ambulant treatment) schein, the inpatient and the encrypted private
        // schein.
        [DisplayText("Ambulante Behandlung")]
        KVVollSchein = AmbulanteBehandlung,
        Stationaer = 63,
        VerschluesselterPrivatSchein = 64,
    }
    /// <summary>
    /// The underlying type is byte, so every value must stay within 0 to 255. The numbers are
    /// explicit and have gaps, such as 22, 25, 29 and 33 to 40, so a new member needs its own
    /// explicit unused value.
    /// </summary>
    public enum ScheinUntergruppe : byte
    {
        [DisplayText("Ambulante Behandlung")]
        AmbulanteBehandlung = 0,
        [DisplayText("Selbstausstellung")]
        Selbstausstellung = 20,
        [DisplayText("Auftragsleistung")]
        Auftragsleistungen = 21,
        [DisplayText("Konsiliaruntersuchung")]
        Konsiliaruntersuchung = 23,
        [DisplayText("Mit-/Weiterbehandlung")]
        MitWeiterbehandlung = 24,
        [DisplayText("Stationäre Mitbehandlung, Vergütung nach ambulanten Grundsätzen")]
        StationaereMitbehandlung = 26,
        [DisplayText("Überweisungs-/Abrechnungsschein für Laboratoriumsuntersuchungen als Auftragsleistung")]
        UeberweisungsAbrechnungsScheinLabor = 27,
        [DisplayText("Anforderungsschein für Laboratoriumsuntersuchungen bei Laborgemeinschaften")]
        AnforderungsscheinLaboruntersuchungLaborgemeinschaft = 28,
        [DisplayText("Belegärztliche Behandlung")]
        BelegaerztlicheBehandlung = 30,
        [DisplayText("Belegärztliche Mitbehandlung")]
        BelegaerztlicheMitbehandlung = 31,
        [DisplayText("Urlaubs- bzw. Krankheitsvertretung bei belegärztlicher Behandlung")]
        UrlaubsKrankheitsVertretungBelegaerztlicheBehandlung = 32,
        [DisplayText("Ärztlicher Notfalldienst")]
        AerztlicherNotfalldienst = 41,
        [DisplayText("Urlaubs-/bzw. Krankheitsvertretung")]
        UrlaubsKrankheitsVertretung = 42,
        [DisplayText("Notfall")]
        Notfall = 43,
        [DisplayText("Notfalldienst mit Taxi")]
        NotfalldienstMitTaxi = 44,
        [DisplayText("Notarzt-/Rettungswagen (Rettungsdienst)")]
        NotarztRettungswagen = 45,
        [DisplayText("Zentraler Notfalldienst")]
        ZentralerNotfalldienst = 46,
        [DisplayText("BG-Schein")]
        BGSchein = 94,
        [DisplayText("Kostenerstattung")]
        DmpKostenerstattung = 95,
        [DisplayText("HÄVG-Schein")]
        IvSchein = 96,
        /// <summary>
        /// CommunicationSchein, PrivatSchein and IGELSchein have no DisplayText, unlike every other
        /// member of this enum.
        /// </summary>
        CommunicationSchein = 97,
        PrivatSchein = 98,
        IGELSchein = 99,
        ArztAmtGemein = 100,
        Bundeswehr = 101,
        GebManager2000 = 102,
        Polizei = 103,
        Rehabilitationstraeger = 104,
        TechnikerKrankenkasseDaten = 105,
        Igel = 106,
        Privat = 107,
        Diagnose,
        GkvA0280,
        /// <summary>A substitute document (025 sets it on an IV schein made without a card).</summary>
        Ersatzdokument = 110
    }
    /// <summary>
    /// None is 0 and the later members take 1 to 4 implicitly, so their order fixes their numbers.
    /// </summary>
    public enum UeberweisungsArt
    {
        [DisplayText("keine")]
        None = 0,
        [DisplayText("kurativ")]
        Kurativ,
        [DisplayText("präventiv")]
        Praeventiv,
        [DisplayText("Empfängnisregelung, Sterilisation, Schwangerschaftsabbruch")]
        ESS,
        [DisplayText("belegärztliche Behandlung")]
        BelegaerztlicheBehandlung,
        [DisplayText("sonstige")]
        Sonstige,
    }
    /// <summary>
    /// This enumeration represents the usage options of 
    /// variant invoice recipient.
    /// </summary>
    public enum VariantInvoiceRecipientUsageType
    {
        /// <summary>
        /// The default invoice recipient will be used for
        /// billing.
        /// </summary>
        DefaultRecipient,

        /// <summary>
        /// The active variant invoice recipient will be used
        /// for billing.
        /// </summary>
        ActiveOnSchein,

        /// <summary>
        /// The inactive variant invoice recipient will be used
        /// for billing.
        /// </summary>
        InactiveOnSchein,

        /// <summary>
        /// The invoice is mailed to the patient.
        /// </summary>
        MailToPatient
    }
    /// <summary>
    /// Alle is -1, so the next member, Privat, gets 0 implicitly and each later member is one
    /// higher. For example, KostenerstattungEbm is 9 and Standard is 23. Inserting a member in the
    /// middle changes the value of everything after it.
    /// </summary>
    public enum VertragsartPrivat
    {
        [DisplayText("<Alle>")]
        Alle = -1,
        [DisplayText("Privat")]
        Privat,
        [DisplayText("KVB I-III")]
        KVB,
        [DisplayText("Bahn-Unfall")]
        BahnUnfall,
        [DisplayText("Post-B")]
        PostB,
        [DisplayText("Post-Unfall")]
        PostUnfall,
        [DisplayText("Allgemeines Heilverfahren")]
        AllgemeinesHeilverfahren,
        [DisplayText("BG Heilverfahren")]
        BgHeilverfahren,
        [DisplayText("Bundesknappschaft")]
        BundesKnappschaft,
        [DisplayText("Kostenerstattung GOÄ")]
        KostenerstattungGoae,
        [DisplayText("Kostenerstattung EBM")]
        KostenerstattungEbm,
        [DisplayText("Justizvollzugsanstalt")]
        Justizvollzugsanstalt,
        [DisplayText("Jugendarbeitsschutz")]
        Jugendarbeitsschutz,
        [DisplayText("Landesversicherungsanstalt")]
        Landesversicherungsanstalt,
        [DisplayText("Bundesvers.-anstalt für Angestellte")]
        Bundesversorgungsanstalt,
        [DisplayText("Sozialamt")]
        Sozialamt,
        [DisplayText("Sozialgericht")]
        Sozialgericht,
        [DisplayText("Studenten - Deutsche")]
        StudentenDeutsche,
        [DisplayText("Studenten - Ausländer")]
        StudentenAuslaender,
        [DisplayText("Basistarif")]
        Basistarif,
        [DisplayText("Gutachten, ust-pflichtig")]
        Gutachten,
        [DisplayText("DKG-NT")]
        DkgNt,
        [DisplayText("WEST-NT")]
        WestNt,
        [DisplayText("KBV-NT")]
        KbvNt,
        [DisplayText("Standardtarif")]
        Standard,
        [DisplayText("Notfall")]
        Notfall,
        // Contract kinds the Schein module (025) names: KVB and Post-B variants, insurers with
        // own private contracts, and a collective contract.
        OD_KVB,
        Z_KVB,
        GEK,
        MERLIN,
        TECHNIKER,
        DAK,
        GKK,
        CollectivContract,
    }
#endregion
}

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// All values are explicit from 0 to 4, so members can be reordered without changing their
    /// numbers.
    /// </summary>
    public enum DocumentToBeSignedDocumentType
    {
        XML = 0,
        PDF_A = 1,
        Text = 2,
        TIFF_Image = 3,
        Binary_Everything_else = 4
    }
}

namespace Dorrezo.Evlerio.Beo.Sdkv
{
    #region Enums for Sdkv

    /// <summary>
    /// DkmBmaeUsage and DkmEgoUsage list the same members in the same order with the same display
    /// texts, so equal names have equal implicit values, from NONE = 0 to GNRWithMultiplier = 10.
    /// Keep both enums in step if values are ever converted between them.
    /// </summary>
    public enum DkmBmaeUsage
    {
        [DisplayText("Keine Angabe")]
        NONE,
        [DisplayText("Wegepauschale")]
        WF,
        /// <summary>
        /// The member name and the display text ("Ab 2km DKM") describe the rule differently. The
        /// display text is the one shown to users.
        /// </summary>
        [DisplayText("Wegepauschale. Ab 2km DKM")]
        LtTwoKilometers,
        [DisplayText("Doppelkilometer")]
        DKM,
        [DisplayText("Zone bei Hausbesuchen")]
        Zone,
        [DisplayText("Handschriftliche Wegegeldliste")]
        HandWritten,
        [DisplayText("DKM. Bei Notfall auch Wegepauschale")]
        DKMEmergencyWF,
        [DisplayText("Wegepauschale. Bei Notfalldienst DKM")]
        WFEmergencyDKM,
        [DisplayText("DKM nach KV Wegegeldliste. Bei Notfalldienst DKM")]
        DKMKVEmergencyDKM,
        [DisplayText("Wegepauschale. Bei Notfalldienst ab 0.5km DKM")]
        WFEmergency05DKM,
        [DisplayText("KV-Interne GNR mit DKM als Multiplikator")]
        GNRWithMultiplier,
    }
    /// <summary>
    /// Mirrors DkmBmaeUsage member for member, so the implicit values match, 0 to 10.
    /// </summary>
    public enum DkmEgoUsage
    {
        [DisplayText("Keine Angabe")]
        NONE,
        [DisplayText("Wegepauschale")]
        WF,
        [DisplayText("Wegepauschale. Ab 2km DKM")]
        LtTwoKilometers,
        [DisplayText("Doppelkilometer")]
        DKM,
        [DisplayText("Zone bei Hausbesuchen")]
        Zone,
        [DisplayText("Handschriftliche Wegegeldliste")]
        HandWritten,
        [DisplayText("DKM. Bei Notfall auch Wegepauschale")]
        DKMEmergencyWF,
        [DisplayText("Wegepauschale. Bei Notfalldienst DKM")]
        WFEmergencyDKM,
        [DisplayText("DKM nach KV Wegegeldliste. Bei Notfalldienst DKM")]
        DKMKVEmergencyDKM,
        [DisplayText("Wegepauschale. Bei Notfalldienst ab 0.5km DKM")]
        WFEmergency05DKM,
        [DisplayText("KV-Interne GNR mit DKM als Multiplikator")]
        GNRWithMultiplier,
    }
    /// <summary>
    /// None is 0 implicitly, and the trailing comments record the implicit value of each following
    /// member, 1 to 10. The order must stay as it is for those numbers to hold.
    /// </summary>
    public enum AdditionalData4124Spec
    {
        [DisplayText("Keine Angabe")]
        None,
        [DisplayText("Grundlistennummer Versorgungsamt")]
        GrundlistenNummer, //1
        [DisplayText("Registriernummer")]
        Registriernummer, //2
        [DisplayText("Aktenzeichen der Entschädigungsbehörde")]
        AktenzeichenEntschaedigungsbehoerde, //3
        [DisplayText("Aktenzeichen der Kostenstelle")]
        AktenzeichenKostenstelle, //4
        [DisplayText("Name des Auslands")]
        NameAusland, //5
        [DisplayText("Personalnummer")]
        PersonalNummer, //6
        [DisplayText("Personenkennnummer")]
        PersonenKennNummer, //7
        [DisplayText("Dienststelle")]
        Dienststelle, //8
        [DisplayText("Schule / Universität / Kindergarten")]
        Schule, //9
        [DisplayText("Personalnummer der Dienststelle")]
        PersonalNummerDienststelle, //10
        [DisplayText("LIF-LNR")]
        LIF_LNR //11
    }
    /// <summary>
    /// Valid is 1 and Civilian is 2 implicitly. BemerkungBEB is pinned to 4, so 3 is unused.
    /// </summary>
    public enum AdditionalData4125Spec
    {
        [DisplayText("Keine Angabe")]
        None,
        [DisplayText("Gültigkeitszeitraum")]
        Valid, //1
        [DisplayText("Zivildienstdauer")]
        Civilian, //2
        [DisplayText("Bemerkung der Entschädigungsbehörde")]
        BemerkungBEB = 4,
        [DisplayText("Befreiung von der Sozialversicherung")]
        BefreiungSV = 5
    }
    #endregion
}

namespace Dorrezo.Evlerio.Beo.Statistic.Enums
{
    #region Enums for Statistic


    /// <summary>
    /// Strings to Dates take 0 to 3 implicitly even though Undefined is declared after them.
    /// Undefined is explicit at -1 and does not shift the others.
    /// </summary>
    public enum DataTypeEnum
    {
        [DisplayText("Zeichen", true)]
        Strings,
        [DisplayText("Zahlen", true)]
        Digits,
        [DisplayText("Auswahllisten", true)]
        Selections,
        [DisplayText("Datum", true)]
        Dates,
        [DisplayText("Undefined", true)]
        Undefined = -1
    }

    /// <summary>
    /// Values are explicit and sparse: 0, 8 and 9, with -1 for Undefined. A new member should be
    /// given an unused explicit number.
    /// </summary>
    public enum SelectionTypeEnum
    {
        [DisplayText("Geschlecht", true)]
        Gender = 0,
        [DisplayText("Versicherungstatus", true)]
        Insurance = 8,
        [DisplayText("Versicherungstyp", true)]
        Insurant = 9,
        [DisplayText("Undefined", true)]
        Undefined = -1
    }

    #endregion Enums for Statistic
}

namespace Dorrezo.Evlerio.Beo.Text
{
    #region Enums for Text

    /// <summary>
    /// Values are explicit, 0 to 2.
    /// </summary>
    public enum ErrorTypes
    {
        [DisplayText("kein Fehler")]
        NoError = 0,
        [DisplayText("Änderung")]
        Changed = 1,
        [DisplayText("gelöscht")]
        Deleted = 2
    }

    /// <summary>
    /// The underlying type is long, and the values are explicit ids from 0 to 5.
    /// </summary>
    public enum TemplateType : long
    {
        /// <summary>
        /// Represents the hard coded id of undefined template region
        /// </summary>
        [DisplayText("Undefiniert")]
        Undefined = 0,
        /// <summary>
        /// Represents the hard coded id of export template region
        /// </summary>
        [DisplayText("EXPO")]
        Export = 1,
        /// <summary>
        /// Represents the hard coded id of attestation template region
        /// </summary>
        [DisplayText("BEFO")]
        Attestation = 2,
        /// <summary>
        /// Represents the hard coded id of physician letter template region
        /// </summary>
        [DisplayText("ABFO")]
        PhysicianLetter = 3,
        /// <summary>
        /// Represents the hard coded id of invoice template region
        /// </summary>
        [DisplayText("RGFO")]
        Invoice = 4,
        /// <summary>
        /// Unlike the other members, this one has no summary, and its display text is "Path" rather
        /// than a four-letter code.
        /// </summary>
        [DisplayText("Path")]
        OnlyPath = 5,
        TherapyPlan,
        StudyResult,
        /// <summary>
        /// The report region (a document export's margins); numbered on from the last id.
        /// </summary>
        Report
    }

    /// <summary>
    /// Values are explicit and not in declaration order. PatientAge is 60 even though it is listed
    /// first. The compiler accepts two members with the same value and treats them as aliases, so a
    /// new field needs a number that is not used yet. In the ranges below 10001, 13, 14 and 26 are
    /// free, and the highest value is 63.
    /// </summary>
    public enum FieldData
    {
        #region patient fields
        // Patient
        [DisplayText("Alter")]
        PatientAge = 60,
        [DisplayText("Geschlecht")]
        PatientGender = 0,
        [DisplayText("Name")]
        PatientName = 1,
        [DisplayText("Vorname")]
        PatientFirstname = 2,
        [DisplayText("Voller Name (Mustermann, Emil)")]
        PatientFullName = 3,
        [DisplayText("Voller Name und Geburtsdatum (Mustermann, Emil, 21.03.1968)")]
        PatientFullNameBirthdate = 4,
        [DisplayText("Titel Vorname Name (Dr. Emil Mustermann)")]
        PatientTitleFullName = 5,
        [DisplayText("Titel Name (Dr. Mustermann)")]
        PatientTitleName = 6,
        [DisplayText("Adresse (Strasse 1 12345 Musterhausen)")]
        PatientAddress = 7,
        [DisplayText("Anrede (Herr, Frau)")]
        PatientFormOfAddress = 8,
        [DisplayText("Briefanrede (Sehr geehrter Herr, Sehr geehrte Frau)")]
        PatientSalutation = 9,
        [DisplayText("Briefanrede (Sehr geehrte Damen und Herren)")]
        PatientSalutationGeneral = 10,
        [DisplayText("Geburtsdatum")]
        PatientBirthdate = 28,
        [DisplayText("Straße")]
        PatientStreet = 29,
        [DisplayText("PLZ und Ort")]
        PatientZipCity = 30,
        [DisplayText("PLZ")]
        PatientZip = 31,
        [DisplayText("Ort")]
        PatientCity = 32,
        [DisplayText("Telefonnummer")]
        PatientPhoneNumber = 53,
        [DisplayText("Mobilnummer")]
        PatientMobileNumber = 54,
        [DisplayText("EMail")]
        PatientEMail = 55,
        [DisplayText("PatientenId")]
        PatientId = 56,
        [DisplayText("Patientennummer")]
        PatientNumber = 57,
        [DisplayText("PEDVNummer")]
        PatientPEDVNumber = 58,
        [DisplayText("Krankenkassenname")]
        PatientKrankenkassenName = 59,
        #endregion

        #region general fields
        // General
        [DisplayText("Aktuelles Tagesdatum")]
        GeneralActualDate = 11,
        [DisplayText("Aktuelle Uhrzeit")]
        GeneralActualTime = 12,
        [DisplayText("Freitext")]
        GeneralFreeText = 15,
        [DisplayText("Mit freundlichen Grüßen")]
        GeneralWithGreetings = 16,
        [DisplayText("Behandler")]
        GeneralCareProvider = 17,
        [DisplayText("Behandler Titel Vorname Name")]
        GeneralCareProviderTitleFirstNameName = 61,
        [DisplayText("Behandler lebenslange Arztnummer")]
        GeneralCareProviderLANR = 18,
        [DisplayText("Behandler HÄVG Mitgliedsnummer")]
        GeneralCareProviderWELDELORNumber = 19,
        [DisplayText("Behandler HÄVG MediID")]
        GeneralCareProviderWELDELORMediID = 20,
        [DisplayText("Behandler lebenslange Arztnummer (Auswahl)")]
        GeneralCareProviderSelectLANR = 21,
        [DisplayText("Mandant")]
        GeneralCostCenter = 22,
        [DisplayText("Mandant BSNR")]
        GeneralCostCenterBSNR = 23,
        [DisplayText("Mandant KV Abrechnungsnummer")]
        GeneralCostCenterKVNumber = 24,
        [DisplayText("Mandant IK Abrechnungsnummer")]
        GeneralCostCenterIKNumber = 25,
        [DisplayText("Sprungmarke")]
        GeneralPositionMark = 27,
        /// <summary>
        /// 62 and 63 come after GeneralCareProviderTitleFirstNameName (61), which is the highest
        /// value in the patient and general blocks before these two.
        /// </summary>
        [DisplayText("Behandler HÄVG hausarztbezogen")]
        GeneralCareProviderHAEVGVPID_H = 62,
        [DisplayText("Behandler VPID facharztbezogen")]
        GeneralCareProviderHAEVGVPID_F = 63,
        #endregion

        #region patient record fields
        // Patient Record
        [DisplayText("Karteikarte")]
        PatientRecordPatientRecord = 33,
        [DisplayText("Anamnese")]
        PatientRecordAnamnesis = 10001,
        [DisplayText("Befund")]
        PatientRecordFinding = 10003,
        [DisplayText("Diagnose")]
        PatientRecordDiagnosis = 10004,
        [DisplayText("Labor")]
        PatientRecordLaboratory = 10005,
        [DisplayText("KV-Rezept")]
        PatientRecordPrescription = 10056,
        [DisplayText("Sonstiges")]
        PatientRecordOther = 10008,
        [DisplayText("Dauerdiagnose")]
        PatientRecordPermanentDiagnosis = 10017,
        [DisplayText("Dauermedikament")]
        PatientContinuousMedication = 10024,
        [DisplayText("Medikamenteneinnahmeplan")]
        PatientRecordMEP = 10040,
        [DisplayText("Marcumarplan")]
        PatientRecordMAP = 10084,
        [DisplayText("Allergie")]
        PatientRecordAllergy = 10063,
        [DisplayText("Impfung")]
        PatientRecordVaccination = 10064,
        #endregion

        #region addressee fields
        // Recipient
        [DisplayText("Empfänger Name")]
        AddresseeName = 34,
        [DisplayText("Empfänger Vorname")]
        AddresseeFirstName = 35,
        [DisplayText("Empfänger Titel Vorname Name (Dr. Emil Mustermann)")]
        AddresseeTitleFullName = 36,
        [DisplayText("Empfänger Titel Name (Dr. Mustermann)")]
        AddresseeTitleName = 37,
        [DisplayText("Empfänger Adresse")]
        AddresseeAddress = 38,
        [DisplayText("Empfänger Briefanrede (Sehr geehrter Herr, Sehr geehrte Frau)")]
        AddresseeSalutation = 39,
        [DisplayText("Empfänger Briefanrede (Sehr geehrte Damen und Herren)")]
        AddresseeSalutationGeneral = 40,
        [DisplayText("Empfänger Straße")]
        AddresseeStreet = 41,
        [DisplayText("Empfänger PLZ und Ort")]
        AddresseeZipCity = 42,
        [DisplayText("Empfänger PLZ")]
        AddresseeZip = 43,
        [DisplayText("Empfänger Ort")]
        AddresseeCity = 44,
        [DisplayText("Empfänger LANR")]
        AddresseeLANR = 45,
        [DisplayText("Empfänger BSNR")]
        AddresseeBSNR = 46,
        [DisplayText("Empfänger Telefon")]
        AddresseeTelephone = 47,
        [DisplayText("Empfänger Fax")]
        AddresseeFax = 48,
        [DisplayText("Empfänger Grußformel")]
        AddresseeGreetings = 49,
        [DisplayText("Empfänger Briefanschrift")]
        AddresseeLetterAddress = 50,
        /// <summary>
        /// This is the only addressee display text without the "Empfänger" prefix.
        /// </summary>
        [DisplayText("Nachrichtlich")]
        AddresseeForInformation = 51,
        [DisplayText("Empfänger Alle Empfänger")]
        AddresseeAllAddressees = 52,
        #endregion
        // The patient record entries of the kinds the text asks for, each under its heading
        // (100's text editor).
        [DisplayText("Ausgewählte Karteikarteneinträge")]
        DiagnoseAusgewahlte = 64
    }
    /// <summary>
    /// This enumeration represents the values for textfield
    /// regions
    /// </summary>
    public enum FieldRegion
    {
        /// <summary>
        /// General is 0, and the rest take 1 to 4 implicitly in declaration order.
        /// </summary>
        [DisplayText("Allgemein")]
        General = 0,
        [DisplayText("Patient")]
        Patient,
        [DisplayText("Positionierung")]
        Positioning,
        [DisplayText("Karteikarte")]
        PatientRecord,
        [DisplayText("Empfänger")]
        Addressee
    }
    /// <summary>
    /// This enumeration represents the values of textfield
    /// type variants
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// No DisplayText is set on these members. Their values are 0 to 4, in declaration order.
        /// </summary>
        ComboBox,
        CheckBox,
        TextStatic,
        TextDynamic,
        Position,
        // Any field (100's text editor removes all field descriptors with it).
        None
    }
    /// <summary>
    /// This enumeration represents the values for textfield
    /// areas
    /// </summary>
    public enum FieldArea
    {
        /// <summary>
        /// General is 0, so Attestation is 1 and PhysicianLetter is 2 implicitly.
        /// </summary>
        [DisplayText("Allgemein")]
        General = 0,
        [DisplayText("Bescheinigung")]
        Attestation,
        [DisplayText("Arztbrief")]
        PhysicianLetter,
        // 029's field collections list the General fields with a letter's or certificate's own and
        // fill them as Undefined.
        [DisplayText("")]
        Undefined = General
    }
    /// <summary>
    /// This enumeration represents the names of group containers
    /// for text chain entries. Container with value undefined tells the
    /// system to don't associate textchain entry with a container and it
    /// will be automatically handled as default textchain entry.
    /// </summary>
    public enum TextChainEntryType
    {
        /// <summary>
        /// Undefined is 0 implicitly, so it is also the default value of an uninitialised field of
        /// this type.
        /// </summary>
        [DisplayText("nicht festgelegt")]
        Undefined,
        [DisplayText("EBM")]
        EBM,
        [DisplayText("GOÄ")]
        GOAE,
        [DisplayText("BG")]
        BG,
        [DisplayText("WELDELOR")]
        WELDELOR
    }

    /// <summary>
    /// Source of the textdata assigned to the patient record entry
    /// </summary>
    public enum DataReferenceType
    {
        /// <summary>
        /// Display texts repeat: "Kontakt" is used for values 0 and 2, and "Datei" for 1 and 3. A
        /// display text alone does not identify the member.
        /// </summary>
        [DisplayText("Kontakt")]
        TextDataContact,

        [DisplayText("Datei")]
        TextDataFile,

        [DisplayText("Kontakt")]
        PatientWritingContact,

        [DisplayText("Datei")]
        PatientWritingFile,
        RagbDataReference,
        // References 100's text views read from a patient writing.
        PatientRecordEntry,
        PatientWriting
    }

    public enum TextMode
    {
        /// <summary>
        /// Undefined is 0 implicitly and is the default value of this type. The later members take
        /// 1 to 4 in order.
        /// </summary>
        [DisplayText("Undefiniert")]
        Undefined,

        [DisplayText("Vorlage")]
        Template,

        [DisplayText("Patientenschreiben")]
        PatientWriting,

        [DisplayText("Liste")]
        List,


        [DisplayText("Einfach Text")]
        SimpleText,
        Create,
        Edit,
        Form,
        // 100 edits a catalogue text in Edit, loads it in the editor as FreeText and stores it as
        // Resource; it opens a writing as PatientWriting and reads it as Input; a writing made from
        // a text is opened in Create and loaded (fields filled) as PhysicianLetter.
        FreeText = Edit,
        Input = PatientWriting,
        PhysicianLetter = Create,
        TextChain = 11,
        none,
        // Texts from a resource (100's text editor).
        Resource = Edit
    }

    /// <summary>
    /// The underlying type is long, and all values are explicit, 0 to 6. General to PhysicianLetter
    /// share their numbers and display texts with FieldArea and TemplateType only where the shown
    /// values match.
    /// </summary>
    public enum TextRegion : long
    {
        [DisplayText("Allgemein")]
        General = 0,
        [DisplayText("Karteikarte")]
        Phr = 1,
        [DisplayText("Bescheinigung")]
        Attestation = 2,
        [DisplayText("Arztbrief")]
        PhysicianLetter = 3,
        [DisplayText("Header")]
        Header = 4,
        [DisplayText("Footer")]
        Footer = 5,
        // Texts kept per cost center (the medication search's formulas).
        CostCenter = 6,
        // Regions the patient module keeps its texts in: the recall list's internal notes, the
        // combined search, form plus, data visualization, the documentation catalog, own forms,
        // the record's simple-text templates and structured texts, patient and practice letters.
        Intern = 7,
        PatientCombinedSearch = 8,
        FormularPlus = 9,
        DataVisualization = 10,
        Catalog = 11,
        Custom = 12,
        SimpleTextPhrTextTemplateEntry = 13,
        StructuredText = 14,
        Patient = 15,
        Practice = 16
    }
    #endregion
}

namespace Dorrezo.Evlerio.Beo.Statistic
{
    /// <summary>
    /// A chunk exposes a GUI element type name, a settable untyped value, and an SQL fragment built
    /// by the implementer.
    /// </summary>
    public interface IBasicChunk
    {
        string GUIElementType { get; }
        /// <summary>
        /// Typed as object, so any value, including null, can be stored. The implementer decides
        /// which types it accepts.
        /// </summary>
        object ChunkValue { get; set; }
        string GetSQLStatment();
    }
}

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// Values are explicit, 0 to 2. Auto is 0, so it is also the default value of an uninitialised
    /// field of this type.
    /// </summary>
    public enum VSDUpdateStrategy
    {
        Auto = 0,
        Always = 1,
        Never = 2,
        // The card reader profile dialog's names for the same strategies.
        auto = Auto,
        always = Always,
        never = Never
    }
}
