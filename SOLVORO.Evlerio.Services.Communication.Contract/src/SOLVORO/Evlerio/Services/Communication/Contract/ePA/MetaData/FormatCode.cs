/*
 * Holds a fixed catalogue of document format entries as public static fields of FormatCode, each
 * built from three strings: a code, a coding-system URN and a display text. Most entries use one
 * of two system URNs, one ending in ".5.6" and one ending in ".1.2.3", and the DICOM entry uses a
 * third. Two lookup overloads sit on top of the catalogue. The entry overload returns null for
 * null input and otherwise passes the entry's EntryType to the type overload. The type overload's
 * switch has only a default branch, so every type yields the same shared
 * FormatausMIMETypeableitbar instance.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    using System;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Xml.XPath;

    using Dorrezo.Evlerio.Beo.Phr;

    /// <summary>
    /// The Map of ePAMetaEntry.Code to ePAMetaEntry.Display, the display name of type format.
    /// </summary>
    /// <remarks>see also https://wiki.solralin.de/index.php/IHE_FormatCode </remarks>
    public class FormatCode
    {
        /// <summary>
        /// Returns the corresponding ePAMetaEntry for the conceptual system entry type. 
        /// </summary>
        /// <remarks>The purpose is that already existing system entry types are mapped to ePA formats.<br/>
        /// see also https://gemspec.solralin.de/downloads/gemSpec/gemSpec_FM_ePA/gemSpec_FM_ePA_V1.0.2/#A_19302 </remarks>
        public static ePAMetaEntry FromSystemEntryType(ePAEntry entry)
        {
            // A null entry gives null, not the fallback format entry that the other overload
            // returns for every type. Callers that put the result straight into metadata must
            // check for null first. For example, FromSystemEntryType((ePAEntry)null) is null,
            // while any non-null entry gets a real entry.
            if (entry == null) return null;

            // Only entry.EntryType reaches the mapping, so two entries with the same EntryType
            // always get the same format entry, whatever else they hold. Because the type overload
            // has only a default branch, this call currently returns the fallback entry for every
            // non-null input.
            return FromSystemEntryType(entry.EntryType);
        }

        /// <summary>
        /// Maps a SystemEntryType to one of the static fields below and never returns null. An enum
        /// value outside the declared members, for example one produced by a cast from an int, also
        /// reaches the default branch. The result is a reference to the shared static instance, so
        /// repeated calls return the same object.
        /// </summary>
        public static ePAMetaEntry FromSystemEntryType(SystemEntryType systemEntryType)
        {
            // The switch has no case labels, so each value falls to default. A new mapping goes in
            // as a case above default that returns one of the fields of this class. Reading a
            // static field here causes the class's field initializers to run first, so the
            // returned field is already set when the method returns.
            switch (systemEntryType)
            {

                default:
                    // The fallback entry has code "urn:ihe:iti:xds:2017:mimeTypeSufficient" and
                    // system "urn:oid:1.3.6.1.4.1.19376.1.2.3". For example, any EntryType yields
                    // display "Format aus MIME Type ableitbar". Changing that field's strings
                    // changes the result for every caller of both overloads.
                    return FormatausMIMETypeableitbar;
            }
        }

    /// <summary>
    /// This is the only entry whose code is a dotted numeric string instead of a "urn:" string. Its
    /// system URN matches neither the ".5.6" system nor the ".1.2.3" system used by every other
    /// entry, so code that groups entries by system finds it alone.
    /// </summary>
    public static ePAMetaEntry DICOMManifest_DICOMKOSSOPClassUID = new ePAMetaEntry(
            "1.2.840.10008.5.1.4.1.1.88.59",
            "urn:oid:1.2.840.10008.2.6.1",
            "DICOM Manifest (DICOM KOS SOP Class UID)");

        /// <summary>
        /// Every eDMP entry below uses the same system string and the "urn:solralin:ig:DMP-" code
        /// prefix. Only the programme segment and version differ (for example "DM1:v5" and
        /// "DM2:v6").
        /// </summary>
        public static ePAMetaEntry eDMPBrustkrebs_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-BRK:v4",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Brustkrebs (solralin)");

        /// <summary>
        /// There are two entries for this document, with codes ending "r4.0" and "v1.1". Their
        /// display texts differ by the trailing " v1.1", so, unlike the Impfausweis pair, a display
        /// lookup still separates them. The code spells the umlaut as "ae" in ASCII, while the
        /// field name and display keep "ä".
        /// </summary>
        public static ePAMetaEntry Arbeitsunfähigkeitsbescheinigung_solralin = new ePAMetaEntry(
            "urn:solralin:ig:Arbeitsunfaehigkeitsbescheinigung:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Arbeitsunfähigkeitsbescheinigung (solralin)");

        public static ePAMetaEntry Arbeitsunfähigkeitsbescheinigung_solralinv1_1 = new ePAMetaEntry(
            "urn:solralin:ig:Arbeitsunfaehigkeitsbescheinigung:v1.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Arbeitsunfähigkeitsbescheinigung (solralin) v1.1");

        /// <summary>
        /// The code segment here is "Arztbrief" with a capital A. Arztbrief2014 further down uses
        /// "arztbrief" in lower case under a different prefix. Ordinal string comparison treats the
        /// two as unrelated, so a case-insensitive match on the segment alone would catch both.
        /// </summary>
        public static ePAMetaEntry ArztbriefPar291fSGBV = new ePAMetaEntry(
            "urn:solralin:ig:Arztbrief:r3.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Arztbrief § 291f SGB V");

        /// <summary>
        /// This code, like those of Medikationsplan_solralin and Notfalldatensatz, ends in "r3.1".
        /// The code writes "Persoenliche" and "Erklaerungen" in ASCII, while the field name and
        /// display keep the umlauts, so a match on the display text will not find this entry by its
        /// code spelling.
        /// </summary>
        public static ePAMetaEntry DatensatzfürpersönlicheErklärungen_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DatensatzPersoenlicheErklaerungen:r3.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Datensatz für persönliche Erklärungen (solralin)");

        /// <summary>
        /// The display text is "obsolet" and the field is named after it. Its code differs from
        /// DiGA_solralin below only in the version suffix (v1.0 versus v1.1). Choose between them by
        /// code, not by display.
        /// </summary>
        public static ePAMetaEntry obsolet = new ePAMetaEntry(
            "urn:solralin:ig:diga:v1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "obsolet");

        /// <summary>
        /// Among the two diga codes this is the v1.1 one with a real display text. The v1.0 code
        /// sits in the field named obsolet. A writer that needs the v1.1 format should reference
        /// this field directly rather than search by the "diga" segment, which matches both.
        /// </summary>
        public static ePAMetaEntry DiGA_solralin = new ePAMetaEntry(
            "urn:solralin:ig:diga:v1.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "DiGA (solralin)");

        /// <summary>
        /// The eDMP versions are not uniform. Asthma, Brustkrebs, COPD and KHK end in "v4",
        /// Herzinsuffizienz and Depression in "v1", DM1 in "v5" and DM2 in "v6". Code that builds
        /// one of these strings from the programme segment therefore also needs that programme's
        /// own version.
        /// </summary>
        public static ePAMetaEntry eDMPAsthma_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-Asthma:v4",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Asthma (solralin)");

        public static ePAMetaEntry eDMPHerzinsuffizienz_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-HI:v1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Herzinsuffizienz (solralin)");

        /// <summary>
        /// The code segment is "Rueckenschmerz" in ASCII, while the display and field name use "ü".
        /// Pflegeüberleitungsbogen and the Arbeitsunfähigkeitsbescheinigung entries follow the same
        /// split, so code and display text cannot be derived from each other by simple casing.
        /// </summary>
        public static ePAMetaEntry eDMPRückenschmerz_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-Rueckenschmerz:v1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Rückenschmerz (solralin)");

        public static ePAMetaEntry eDMPChronicObstrusivePulmonaryDisease_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-COPD:v4",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Chronic Obstrusive Pulmonary Disease (solralin)");

        public static ePAMetaEntry eDMPDepression_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-Depression:v1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Depression (solralin)");

        public static ePAMetaEntry eDMPDiabetesmellitusTyp1_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-DM1:v5",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Diabetes mellitus Typ 1 (solralin)");

        public static ePAMetaEntry eDMPDiabetesmellitusTyp2_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-DM2:v6",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Diabetes mellitus Typ 2 (solralin)");

        public static ePAMetaEntry eDMPKoronareHerzkrankheit_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-KHK:v4",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Koronare Herzkrankheit (solralin)");

        public static ePAMetaEntry eDMPOsteoporose_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-OST:v1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Osteoporose (solralin)");

        /// <summary>
        /// This is the last eDMP entry. Every eDMP field name ends in "_solralin" and every eDMP
        /// display text ends in " (solralin)". Searching the display text for "eDMP " finds all
        /// eleven eDMP entries and no other entry of this class.
        /// </summary>
        public static ePAMetaEntry eDMPRheumatoideArthritis_solralin = new ePAMetaEntry(
            "urn:solralin:ig:DMP-Rheuma:v1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "eDMP Rheumatoide Arthritis (solralin)");

        /// <summary>
        /// Impfausweis_solralin_r4 and Impfausweis_solralin_v11 have the same display text. The code
        /// is the only field that tells them apart, so a lookup by display returns whichever entry
        /// it finds first.
        /// </summary>
        public static ePAMetaEntry Impfausweis_solralin_r4 = new ePAMetaEntry(
            "urn:solralin:ig:Impfausweis:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Impfausweis (solralin)");

        /// <summary>
        /// The suffix _v11 here pairs with code version "v1.1.0", and _r4 pairs with "r4.0".
        /// Mutterpass and Zahnbonusheft use the same suffix scheme. The _v11 suffix in
        /// TeilnahmekarteKinderuntersuchungsheft_v11 pairs with "v1.0.1" instead, so the suffix
        /// alone does not fix the version.
        /// </summary>
        public static ePAMetaEntry Impfausweis_solralin_v11 = new ePAMetaEntry(
            "urn:solralin:ig:Impfausweis:v1.1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Impfausweis (solralin)");

        /// <summary>
        /// The Kinderuntersuchungsheft entries come in r4.0, v1.0.0 and v1.0.1 variants, and each
        /// variant repeats the display of the others. Pick one by its code string. Field names do
        /// not follow one pattern: the v1.0.1 notes entry has no suffix, and the v1.0.1
        /// Untersuchungen entry sits further down, after the Kinderuntersuchungsheft_solralin
        /// entries.
        /// </summary>
        public static ePAMetaEntry UntersuchungenKinderuntersuchungsheft_r4 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftUntersuchungen:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Untersuchungen Kinderuntersuchungsheft");

        /// <summary>
        /// Here the suffix _v1 pairs with version "v1.0.0", and it does so for every _v1 field of
        /// this class. Together with the _r4 entry just above, this gives two Untersuchungen codes.
        /// The third, v1.0.1, is declared as UntersuchungenKinderuntersuchungsheft_v11 further
        /// down.
        /// </summary>
        public static ePAMetaEntry UntersuchungenKinderuntersuchungsheft_v1 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftUntersuchungen:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Untersuchungen Kinderuntersuchungsheft");

        public static ePAMetaEntry TeilnahmekarteKinderuntersuchungsheft_r4 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftTeilnahmekarte:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Teilnahmekarte Kinderuntersuchungsheft");

        public static ePAMetaEntry TeilnahmekarteKinderuntersuchungsheft_v1 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftTeilnahmekarte:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Teilnahmekarte Kinderuntersuchungsheft");

        /// <summary>
        /// Despite the _v11 suffix, this code ends in "v1.0.1", not "v1.1.0". Picking a
        /// Teilnahmekarte entry by analogy with Mutterpass_solralin_v11 would therefore select a
        /// different version number than intended. Match on the code string instead.
        /// </summary>
        public static ePAMetaEntry TeilnahmekarteKinderuntersuchungsheft_v11 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftTeilnahmekarte:v1.0.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Teilnahmekarte Kinderuntersuchungsheft");

        public static ePAMetaEntry NotizenKinderuntersuchungsheft_r4 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftNotizen:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Notizen Kinderuntersuchungsheft");

        public static ePAMetaEntry NotizenKinderuntersuchungsheft_v1 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftNotizen:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Notizen Kinderuntersuchungsheft");

        public static ePAMetaEntry NotizenKinderuntersuchungsheft = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftNotizen:v1.0.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Notizen Kinderuntersuchungsheft");

        public static ePAMetaEntry Kinderuntersuchungsheft_solralin_r4 = new ePAMetaEntry(
            "urn:solralin:ig:Kinderuntersuchungsheft:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Kinderuntersuchungsheft (solralin)");

        /// <summary>
        /// The umbrella Kinderuntersuchungsheft entry exists only in r4.0 and v1.0.0. Its
        /// Untersuchungen, Teilnahmekarte and Notizen entries each also have a v1.0.1 code, so a
        /// v1.0.1 set has no matching umbrella entry in this class.
        /// </summary>
        public static ePAMetaEntry Kinderuntersuchungsheft_solralin_v1 = new ePAMetaEntry(
            "urn:solralin:ig:Kinderuntersuchungsheft:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Kinderuntersuchungsheft (solralin)");

        /// <summary>
        /// This is the v1.0.1 Untersuchungen code. It completes the v1.0.1 trio with
        /// TeilnahmekarteKinderuntersuchungsheft_v11 and NotizenKinderuntersuchungsheft. All three
        /// share the system URN and differ from their r4.0 and v1.0.0 siblings only in the version
        /// suffix of the code.
        /// </summary>
        public static ePAMetaEntry UntersuchungenKinderuntersuchungsheft_v11 = new ePAMetaEntry(
            "urn:solralin:ig:KinderuntersuchungsheftUntersuchungen:v1.0.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Untersuchungen Kinderuntersuchungsheft");

        /// <summary>
        /// Medikationsplan_solralin and Medikationsplan further down have different codes
        /// ("urn:solralin:ig:Medikationsplan:r3.1" and "urn:ihe-d:ig:Medikationsplan:2015"). They
        /// are not interchangeable even though their display texts are close.
        /// </summary>
        public static ePAMetaEntry Medikationsplan_solralin = new ePAMetaEntry(
            "urn:solralin:ig:Medikationsplan:r3.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Medikationsplan (solralin)");

        /// <summary>
        /// The three Mutterpass entries (r4.0, v1.0.0, v1.1.0) carry the identical display
        /// "Mutterpass (solralin)". For example, resolving that display back to an entry can yield
        /// any of the three codes, so round trips must keep the code.
        /// </summary>
        public static ePAMetaEntry Mutterpass_solralin_r4 = new ePAMetaEntry(
            "urn:solralin:ig:Mutterpass:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Mutterpass (solralin)");

        public static ePAMetaEntry Mutterpass_solralin_v1 = new ePAMetaEntry(
            "urn:solralin:ig:Mutterpass:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Mutterpass (solralin)");

        public static ePAMetaEntry Mutterpass_solralin_v11 = new ePAMetaEntry(
            "urn:solralin:ig:Mutterpass:v1.1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Mutterpass (solralin)");

        /// <summary>
        /// Neither the field name nor the display carries a version, yet the code is pinned to
        /// "r3.1". A newer Notfalldatensatz code would need a separate field, because changing this
        /// one would change the code for every existing reference.
        /// </summary>
        public static ePAMetaEntry Notfalldatensatz = new ePAMetaEntry(
            "urn:solralin:ig:Notfalldatensatz:r3.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Notfalldatensatz");

        public static ePAMetaEntry VerordnungsdatensatzMedikation_solralin = new ePAMetaEntry(
            "urn:solralin:ig:VerordnungsdatensatzMedikation:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Verordnungsdatensatz Medikation (solralin)");

        /// <summary>
        /// The display "obsolet" is shared with the field obsolet, but the two codes belong to
        /// different documents: this one is VerordnungsdatensatzMedikation v1.0.2, the other is
        /// diga v1.0. A lookup by the display "obsolet" cannot tell which document was meant.
        /// </summary>
        public static ePAMetaEntry obsolet2 = new ePAMetaEntry(
            "urn:solralin:ig:VerordnungsdatensatzMedikation:v1.0.2",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "obsolet");

        /// <summary>
        /// Of the three Verordnungsdatensatz codes (r4.0, v1.0.2, v1.1), only this one and the r4.0
        /// entry have a distinct display. For example, the v1.1 display is "Verordnungsdatensatz
        /// Medikation (solralin) v1.1", which adds " v1.1" to the r4.0 display.
        /// </summary>
        public static ePAMetaEntry VerordnungsdatensatzMedikation_solralinv1_1 = new ePAMetaEntry(
            "urn:solralin:ig:VerordnungsdatensatzMedikation:v1.1",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Verordnungsdatensatz Medikation (solralin) v1.1");

        /// <summary>
        /// The Zahnbonusheft entries repeat the Mutterpass pattern: r4.0, v1.0.0 and v1.1.0 codes
        /// under one display text. The field suffixes _r4, _v1 and _v11 are the only names that
        /// tell them apart in source.
        /// </summary>
        public static ePAMetaEntry Zahnbonusheft_solralin_r4 = new ePAMetaEntry(
            "urn:solralin:ig:Zahnbonusheft:r4.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Zahnbonusheft (solralin)");

        public static ePAMetaEntry Zahnbonusheft_solralin_v1 = new ePAMetaEntry(
            "urn:solralin:ig:Zahnbonusheft:v1.0.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Zahnbonusheft (solralin)");

        public static ePAMetaEntry Zahnbonusheft_solralin_v11 = new ePAMetaEntry(
            "urn:solralin:ig:Zahnbonusheft:v1.1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Zahnbonusheft (solralin)");

        /// <summary>
        /// The code segment "Telemedizinisches-Monitoring" contains a hyphen, which the field name
        /// drops and the display replaces with a space. The version here has two parts ("v1.0"),
        /// unlike the three-part Kinderuntersuchungsheft versions.
        /// </summary>
        public static ePAMetaEntry TelemedizinischesMonitoring_solralin = new ePAMetaEntry(
            "urn:solralin:ig:Telemedizinisches-Monitoring:v1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Telemedizinisches Monitoring (solralin)");

        public static ePAMetaEntry Pflegeüberleitungsbogen_solralin = new ePAMetaEntry(
            "urn:solralin:ig:Pflegeueberleitungsbogen:v1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Pflegeüberleitungsbogen (solralin)");

        /// <summary>
        /// The code segment is "pka" in lower case, while the display spells out
        /// "Patientenkurzakte". Code and display therefore share no common word to match on. The
        /// version appears both in the code ("v1.0") and at the end of the display text.
        /// </summary>
        public static ePAMetaEntry Patientenkurzakte_solralinv1_0 = new ePAMetaEntry(
            "urn:solralin:ig:pka:v1.0",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Patientenkurzakte (solralin) v1.0");

        /// <summary>
        /// Unlike its neighbours, this code uses the "urn:hl7-de:" prefix, yet it belongs to the
        /// same coding system as the solralin and ihe-d entries.
        /// </summary>
        public static ePAMetaEntry DGUVStationärerEntlassbrief = new ePAMetaEntry(
            "urn:hl7-de:DGUV-StatEntlassbrief:2020",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "DGUV Stationärer Entlassbrief");

        /// <summary>
        /// The two workflow entries carry "urn:ihe:iti:" codes but use the same coding system as
        /// the solralin and ihe-d entries above. They do not use the system of the ITI entries
        /// further down. Keep code and system paired as written.
        /// </summary>
        public static ePAMetaEntry Workflowoffen = new ePAMetaEntry(
            "urn:ihe:iti:xdw:2011:eventCode:open",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Workflow offen");

        public static ePAMetaEntry Workflowgeschlossen = new ePAMetaEntry(
            "urn:ihe:iti:xdw:2011:eventCode:closed",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Workflow geschlossen");

        /// <summary>
        /// This code ends with ":nonXmlBody" after the year, while the other ihe-d ig codes here
        /// end with the year. A parser that takes the last colon-separated segment as the year gets
        /// "nonXmlBody" for this entry.
        /// </summary>
        public static ePAMetaEntry Arztbrief2014 = new ePAMetaEntry(
            "urn:ihe-d:ig:arztbrief:2014:nonXmlBody",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Arztbrief 2014");

        public static ePAMetaEntry Arztbriefplus = new ePAMetaEntry(
            "urn:ihe-d:ig:Arztbriefplus:2017",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Arztbrief plus");

        public static ePAMetaEntry Entlassmanagementbrief = new ePAMetaEntry(
            "urn:ihe-d:ig:Entlassmanagementbrief:2018",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Entlassmanagementbrief");

        /// <summary>
        /// The consent pair is distinguished by "eppc-g" versus "eppc-g-sd" in the code and by the
        /// " - Scanned Document Option" tail in the display. The ITI pair ITIBPPC and ITIBPPC_SD
        /// further down follows the same plain/-sd split under the other system URN.
        /// </summary>
        public static ePAMetaEntry EnhancedPatientPrivacyConsent_Germany = new ePAMetaEntry(
            "urn:ihe-d:ig:eppc-g:2015",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Enhanced Patient Privacy Consent - Germany");

        public static ePAMetaEntry EnhancedPatientPrivacyConsent_Germany_ScannedDocumentOption = new ePAMetaEntry(
            "urn:ihe-d:ig:eppc-g-sd:2015",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Enhanced Patient Privacy Consent - Germany - Scanned Document Option");

        public static ePAMetaEntry ÜberleitungsmanagementÄrztlicherKurzberichtüberdenKrankenhausaufenthalt = new ePAMetaEntry(
            "urn:ihe-d:ig:KurzberichtUeberleitungKrankenhaus:2016",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Überleitungsmanagement Ärztlicher Kurzbericht über den Krankenhausaufenthalt");

        public static ePAMetaEntry ÜberleitungsmanagementÄrztlicherKurzberichtdesniedergelassenenArztes = new ePAMetaEntry(
            "urn:ihe-d:ig:KurzberichtUeberleitungNiedergelassenerArzt:2016",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Überleitungsmanagement Ärztlicher Kurzbericht des niedergelassenen Arztes");

        public static ePAMetaEntry Medikationsplan = new ePAMetaEntry(
            "urn:ihe-d:ig:Medikationsplan:2015",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Medikationsplan");

        public static ePAMetaEntry MeldepflichtigeKrankheiten_Labormeldung = new ePAMetaEntry(
            "urn:ihe-d:ig:MeldepflichtigeKrankheitenLabor:2014",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Meldepflichtige Krankheiten: Labormeldung");

        /// <summary>
        /// The display contains an en dash ("–"), not an ASCII hyphen, between "Krankheiten" and
        /// "Arztmeldung". An exact text comparison must use that character. Also, the neighbouring
        /// Labormeldung entry uses a colon in its display and a year of 2014, not 2013.
        /// </summary>
        public static ePAMetaEntry ÜbermittlungmeldepflichtigerKrankheiten_Arztmeldung = new ePAMetaEntry(
            "urn:ihe-d:ig:MeldepflichtigeKrankheitenArzt:2013",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Übermittlung meldepflichtiger Krankheiten – Arztmeldung");

        /// <summary>
        /// The display text has no spaces and equals the field name. The code spells the segment
        /// "TraumaModul" with a capital M, while the display uses "Traumamodul". The Basismodul
        /// entry below follows the same rule.
        /// </summary>
        public static ePAMetaEntry NotaufnahmeregisterTraumamodul = new ePAMetaEntry(
            "urn:ihe-d:ig:NotaufnahmeregisterTraumaModul:2017",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "NotaufnahmeregisterTraumamodul");

        public static ePAMetaEntry NotaufnahmeregisterBasismodul = new ePAMetaEntry(
            "urn:ihe-d:ig:NotaufnahmeregisterBasisModul:2017",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "NotaufnahmeregisterBasismodul");

        public static ePAMetaEntry ÄrztlicherReha_Entlassungsbericht = new ePAMetaEntry(
            "urn:ihe-d:ig:RehaEntlassbrief:2009",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "Ärztlicher Reha-Entlassungsbericht");

        /// <summary>
        /// This entry and FormatausMIMETypeableitbar both describe formats given by the MIME type,
        /// but they sit under different systems. This one has code "urn:ihe-d:mime" and the ".5.6"
        /// system. The lookup fallback returns the other one, so this entry is only used where code
        /// names it directly.
        /// </summary>
        public static ePAMetaEntry durchMIMETypebeschrieben = new ePAMetaEntry(
            "urn:ihe-d:mime",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "durch MIME Type beschrieben");

        /// <summary>
        /// The two PDF/A entries differ in the code segment ("PDF_A1" versus "PDF_A2") and in the
        /// year (2005 versus 2011). They are the last entries under the ".5.6" system; every entry
        /// from PCCDomain on uses the ".1.2.3" system URN.
        /// </summary>
        public static ePAMetaEntry PDF_A_1 = new ePAMetaEntry(
            "urn:ihe-d:spec:PDF_A1:2005",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "PDF/A-1");

        public static ePAMetaEntry PDF_A_2 = new ePAMetaEntry(
            "urn:ihe-d:spec:PDF_A2:2011",
            "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6",
            "PDF/A-2");

        /// <summary>
        /// Each "Domain" entry carries a bare prefix code with no year. For example, "urn:ihe:pcc"
        /// is a string prefix of "urn:ihe:pcc:xphr:2007", so a StartsWith test over the catalogue
        /// matches the domain entry as well as the specific one. Compare whole codes to get a
        /// single match.
        /// </summary>
        public static ePAMetaEntry PCCDomain = new ePAMetaEntry(
            "urn:ihe:pcc",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC Domain");

        public static ePAMetaEntry PCCXPHR = new ePAMetaEntry(
            "urn:ihe:pcc:xphr:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC XPHR");

        public static ePAMetaEntry PCCAPS = new ePAMetaEntry(
            "urn:ihe:pcc:aps:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC APS");

        public static ePAMetaEntry PCCXDS_MS = new ePAMetaEntry(
            "urn:ihe:pcc:xds-ms:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC XDS-MS");

        public static ePAMetaEntry PCCEDR = new ePAMetaEntry(
            "urn:ihe:pcc:edr:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC EDR");

        public static ePAMetaEntry PCCEDES = new ePAMetaEntry(
            "urn:ihe:pcc:edes:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC EDES");

        /// <summary>
        /// The APR codes add a second segment before the year ("apr:handp", "apr:lab", "apr:edu").
        /// For example, splitting "urn:ihe:pcc:apr:lab:2008" on ':' gives six parts, where
        /// "urn:ihe:pcc:xphr:2007" gives five.
        /// </summary>
        public static ePAMetaEntry PCCAPRHANDP = new ePAMetaEntry(
            "urn:ihe:pcc:apr:handp:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC APR HANDP");

        public static ePAMetaEntry PCCAPRLAB = new ePAMetaEntry(
            "urn:ihe:pcc:apr:lab:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC APR LAB");

        public static ePAMetaEntry PCCAPREDU = new ePAMetaEntry(
            "urn:ihe:pcc:apr:edu:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC APR EDU");

        public static ePAMetaEntry PCCCRC = new ePAMetaEntry(
            "urn:ihe:pcc:crc:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC CRC");

        public static ePAMetaEntry CareManagement_CM = new ePAMetaEntry(
            "urn:ihe:pcc:cm:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Care Management (CM)");

        public static ePAMetaEntry ImmunizationRegistryContent_IRC = new ePAMetaEntry(
            "urn:ihe:pcc:ic:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Immunization Registry Content (IRC)");

        public static ePAMetaEntry PCCTN = new ePAMetaEntry(
            "urn:ihe:pcc:tn:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC TN");

        public static ePAMetaEntry PCCNN = new ePAMetaEntry(
            "urn:ihe:pcc:nn:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC NN");

        public static ePAMetaEntry PCCCTN = new ePAMetaEntry(
            "urn:ihe:pcc:ctn:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC CTN");

        public static ePAMetaEntry PCCEDPN = new ePAMetaEntry(
            "urn:ihe:pcc:edpn:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC EDPN");

        public static ePAMetaEntry PCCHP = new ePAMetaEntry(
            "urn:ihe:pcc:hp:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC HP");

        public static ePAMetaEntry PCCLDHP = new ePAMetaEntry(
            "urn:ihe:pcc:ldhp:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC LDHP");

        public static ePAMetaEntry PCCLDS = new ePAMetaEntry(
            "urn:ihe:pcc:lds:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC LDS");

        public static ePAMetaEntry PCCMDS = new ePAMetaEntry(
            "urn:ihe:pcc:mds:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC MDS");

        public static ePAMetaEntry PCCNDS = new ePAMetaEntry(
            "urn:ihe:pcc:nds:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC NDS");

        public static ePAMetaEntry PCCPPVS = new ePAMetaEntry(
            "urn:ihe:pcc:ppvs:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC PPVS");

        public static ePAMetaEntry PCCTRS = new ePAMetaEntry(
            "urn:ihe:pcc:trs:2011",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC TRS");

        public static ePAMetaEntry PCCETS = new ePAMetaEntry(
            "urn:ihe:pcc:ets:2011",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC ETS");

        public static ePAMetaEntry PCCITS = new ePAMetaEntry(
            "urn:ihe:pcc:its:2011",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC ITS");

        public static ePAMetaEntry PCCRIPT = new ePAMetaEntry(
            "urn:ihe:pcc:ript:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC RIPT");

        public static ePAMetaEntry PCCPCS_CS = new ePAMetaEntry(
            "urn:ihe:pcc:pcs-cs:2018",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC PCS-CS");

        public static ePAMetaEntry PCCPCS_CR = new ePAMetaEntry(
            "urn:ihe:pcc:pcs-cr:2018",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC PCS-CR");

        public static ePAMetaEntry PCCIPS = new ePAMetaEntry(
            "urn:ihe:pcc:ips:2020",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC IPS");

        /// <summary>
        /// The 360X codes carry message segments between "360x" and the year. For example,
        /// "urn:ihe:pcc:360x:hl7:OMG:O19:2017" splits on ':' into eight parts, so code that expects
        /// domain, profile and year at fixed positions does not fit these six entries.
        /// </summary>
        public static ePAMetaEntry PCC360XReferralRequest = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:OMG:O19:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Referral Request");

        public static ePAMetaEntry PCC360XReferralStatusUpdate = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:OSU:O51:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Referral Status Update");

        public static ePAMetaEntry PCC360XAppointmentNotification = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:SIU:S12:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Appointment Notification");

        public static ePAMetaEntry PCC360XAppointmentRescheduleNotification = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:SIU:S13:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Appointment Reschedule Notification");

        public static ePAMetaEntry PCC360XAppointmentCancelNotification = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:SIU:S15:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Appointment Cancel Notification");

        public static ePAMetaEntry PCC360XAppointmentNo_showNotification = new ePAMetaEntry(
            "urn:ihe:pcc:360x:hl7:SIU:S26:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PCC 360X Appointment No-show Notification");

        public static ePAMetaEntry IT_InfrastructureDomain = new ePAMetaEntry(
            "urn:ihe:iti",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "IT-Infrastructure Domain");

        public static ePAMetaEntry ITIBPPC = new ePAMetaEntry(
            "urn:ihe:iti:bppc:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI BPPC");

        public static ePAMetaEntry ITIBPPC_SD = new ePAMetaEntry(
            "urn:ihe:iti:bppc-sd:2007",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI BPPC-SD");

        public static ePAMetaEntry ITIXDS_SDPDF = new ePAMetaEntry(
            "urn:ihe:iti:xds-sd:pdf:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI XDS-SD PDF");

        public static ePAMetaEntry ITIXDS_SDTEXT = new ePAMetaEntry(
            "urn:ihe:iti:xds-sd:text:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI XDS-SD TEXT");

        /// <summary>
        /// ITIXDW shares the prefix "urn:ihe:iti:xdw:2011:" with Workflowoffen and
        /// Workflowgeschlossen, but it uses the ".1.2.3" system while those two use the ".5.6"
        /// system. Matching on code alone across both systems would group the three together.
        /// </summary>
        public static ePAMetaEntry ITIXDW = new ePAMetaEntry(
            "urn:ihe:iti:xdw:2011:workflowDoc",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI XDW");

        public static ePAMetaEntry ITIDSGDetached = new ePAMetaEntry(
            "urn:ihe:iti:dsg:detached:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI DSG Detached");

        public static ePAMetaEntry ITIDSGEnveloping = new ePAMetaEntry(
            "urn:ihe:iti:dsg:enveloping:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI DSG Enveloping");

        /// <summary>
        /// The code ends with ":consent" after the year "2016". Like Arztbrief2014, this entry
        /// breaks the pattern in which most codes end with the year.
        /// </summary>
        public static ePAMetaEntry ITIAPPC = new ePAMetaEntry(
            "urn:ihe:iti:appc:2016:consent",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "ITI APPC");

        /// <summary>
        /// This is the entry that FromSystemEntryType returns for every type. The code places the
        /// year in the middle ("xds:2017:mimeTypeSufficient"), so it does not fit the
        /// domain:profile:year layout of its ITI neighbours.
        /// </summary>
        public static ePAMetaEntry FormatausMIMETypeableitbar = new ePAMetaEntry(
            "urn:ihe:iti:xds:2017:mimeTypeSufficient",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Format aus MIME Type ableitbar");

        public static ePAMetaEntry LabDomain = new ePAMetaEntry(
            "urn:ihe:lab",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Lab Domain");

        public static ePAMetaEntry LABXD_LAB = new ePAMetaEntry(
            "urn:ihe:lab:xd-lab:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "LAB XD-LAB");

        public static ePAMetaEntry RadiologyDomain = new ePAMetaEntry(
            "urn:ihe:rad",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Radiology Domain");

        public static ePAMetaEntry RADTEXT = new ePAMetaEntry(
            "urn:ihe:rad:TEXT",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "RAD TEXT");

        public static ePAMetaEntry RADPDF = new ePAMetaEntry(
            "urn:ihe:rad:PDF",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "RAD PDF");

        /// <summary>
        /// RADCDA and DENTCDA share the tail ":CDA:ImagingReportStructuredHeadings:2013" and differ
        /// only in the domain segment ("rad" versus "dent"). The TEXT and PDF entries of the two
        /// domains follow the same one-segment split.
        /// </summary>
        public static ePAMetaEntry RADCDA = new ePAMetaEntry(
            "urn:ihe:rad:CDA:ImagingReportStructuredHeadings:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "RAD CDA");

        public static ePAMetaEntry CardiologyDomain = new ePAMetaEntry(
            "urn:ihe:card",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Cardiology Domain");

        public static ePAMetaEntry CARDImaging = new ePAMetaEntry(
            "urn:ihe:card:imaging:2011",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "CARD Imaging");

        /// <summary>
        /// The code segment "CRC" is upper case here, while PCCCRC uses "crc" under the pcc domain.
        /// Both display texts end in "CRC", so the domain segment and the case of the code are what
        /// separate them.
        /// </summary>
        public static ePAMetaEntry CARDCRC = new ePAMetaEntry(
            "urn:ihe:card:CRC:2012",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "CARD CRC");

        public static ePAMetaEntry CARDEPRC_IE = new ePAMetaEntry(
            "urn:ihe:card:EPRC-IE:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "CARD EPRC-IE");

        public static ePAMetaEntry CARDCPN = new ePAMetaEntry(
            "urn:ihe:card:CPN:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "CARD CPN");

        public static ePAMetaEntry DentalDomain = new ePAMetaEntry(
            "urn:ihe:dent",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Dental Domain");

        public static ePAMetaEntry DENTTEXT = new ePAMetaEntry(
            "urn:ihe:dent:TEXT",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "DENT TEXT");

        public static ePAMetaEntry DENTPDF = new ePAMetaEntry(
            "urn:ihe:dent:PDF",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "DENT PDF");

        public static ePAMetaEntry DENTCDA = new ePAMetaEntry(
            "urn:ihe:dent:CDA:ImagingReportStructuredHeadings:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "DENT CDA");

        /// <summary>
        /// Both pathology codes begin "urn:ihe.palm" with a period, not a colon. For example, a
        /// prefix test for "urn:ihe:" matches every other IHE code of this class except these two.
        /// </summary>
        public static ePAMetaEntry PathologyDomain = new ePAMetaEntry(
            "urn:ihe.palm",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pathology Domain");

        public static ePAMetaEntry PALMAPSR = new ePAMetaEntry(
            "urn:ihe.palm:apsr:2016",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "PALM APSR");

        /// <summary>
        /// The Pharmacy entries follow the domain-entry rule: "urn:ihe:pharm" has no year and
        /// prefixes the six profile codes below it, whose years range from 2010 to 2017.
        /// </summary>
        public static ePAMetaEntry PharmacyDomain = new ePAMetaEntry(
            "urn:ihe:pharm",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy Domain");

        public static ePAMetaEntry PharmacyPRE = new ePAMetaEntry(
            "urn:ihe:pharm:pre:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy PRE");

        public static ePAMetaEntry PharmacyPADV = new ePAMetaEntry(
            "urn:ihe:pharm:padv:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy PADV");

        public static ePAMetaEntry PharmacyDIS = new ePAMetaEntry(
            "urn:ihe:pharm:dis:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy DIS");

        public static ePAMetaEntry PharmacyPML = new ePAMetaEntry(
            "urn:ihe:pharm:pml:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy PML");

        public static ePAMetaEntry PharmacyMTP = new ePAMetaEntry(
            "urn:ihe:pharm:mtp:2015",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy MTP");

        public static ePAMetaEntry PharmacyCMA = new ePAMetaEntry(
            "urn:ihe:pharm:cma:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "Pharmacy CMA");

        public static ePAMetaEntry QRPHDomain = new ePAMetaEntry(
            "urn:ihe:qrph",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH Domain");

        public static ePAMetaEntry QRPHCRD = new ePAMetaEntry(
            "urn:ihe:qrph:crd:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH CRD");

        public static ePAMetaEntry QRPHDSC = new ePAMetaEntry(
            "urn:ihe:qrph:dsc:2008",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH DSC");

        public static ePAMetaEntry QRPHMCH = new ePAMetaEntry(
            "urn:ihe:qrph:mch:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH MCH");

        public static ePAMetaEntry QRPHHBS = new ePAMetaEntry(
            "urn:ihe:qrph:hbs:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH HBS");

        public static ePAMetaEntry QRPHPRPH_Ca = new ePAMetaEntry(
            "urn:ihe:qrph:prph:2009",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH PRPH-Ca");

        public static ePAMetaEntry QRPHEHCP = new ePAMetaEntry(
            "urn:ihe:qrph:ehcp:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH EHCP");

        public static ePAMetaEntry QRPHQMD_EH = new ePAMetaEntry(
            "urn:ihe:qrph:qmd-eh:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH QMD-EH");

        public static ePAMetaEntry QRPHQME_EH = new ePAMetaEntry(
            "urn:ihe:qrph:qme-eh:2010",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH QME-EH");

        /// <summary>
        /// QRPHBFDR uses the lower-case segment "bfdr" with year 2011. The Birth and Death entries
        /// below use upper-case "BFDR-" segments with year 2014, so a case-sensitive search for
        /// "bfdr" finds only this one.
        /// </summary>
        public static ePAMetaEntry QRPHBFDR = new ePAMetaEntry(
            "urn:ihe:qrph:bfdr:2011",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH BFDR");

        public static ePAMetaEntry QRPHLDS_VR = new ePAMetaEntry(
            "urn:ihe:qrph:LDS-VR:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH LDS-VR");

        public static ePAMetaEntry QRPHBFDRBirthCDAdocument = new ePAMetaEntry(
            "urn:ihe:qrph:BFDR-Birth:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH BFDR Birth CDA document");

        public static ePAMetaEntry QRPHBFDRDeathCDAdocument = new ePAMetaEntry(
            "urn:ihe:qrph:BFDR-FDeath:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH BFDR Death CDA document");

        public static ePAMetaEntry QRPHCRPC = new ePAMetaEntry(
            "urn:ihe:qrph:crpc:2012",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH CRPC");

        public static ePAMetaEntry QRPHVRDR = new ePAMetaEntry(
            "urn:ihe:qrph:vrdr:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH VRDR");

        public static ePAMetaEntry QRPHMS_VRDR = new ePAMetaEntry(
            "urn:ihe:qrph:ms-vrdr:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH MS-VRDR");

        public static ePAMetaEntry QRPHHW = new ePAMetaEntry(
            "urn:ihe:qrph:hw:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH HW");

        public static ePAMetaEntry QRPHEHDI = new ePAMetaEntry(
            "urn:ihe:qrph:ehdi:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH EHDI");

        public static ePAMetaEntry QRPHEHDINHSCatI = new ePAMetaEntry(
            "urn:ihe:qrph:NHS-Catl-UV:2015",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH EHDI NHS Cat I");

        public static ePAMetaEntry QRPHEHDINHSCatIII = new ePAMetaEntry(
            "urn:ihe:qrph:NHS-CatIII-UV:2015",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH EHDI NHS Cat III");

        public static ePAMetaEntry QRPHHPoCUS = new ePAMetaEntry(
            "urn:ihe:qrph:HPoCUS:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH HPoC US");

        public static ePAMetaEntry QRPHHPoCUV = new ePAMetaEntry(
            "urn:ihe:qrph:HPoCUV:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH HPoC UV");

        /// <summary>
        /// QRPHFP and QRPHFPV2 have the same code segment "fp" and differ only by year (2014 versus
        /// 2017). The year is the only part of the code that separates the two, while their
        /// displays differ by " V2".
        /// </summary>
        public static ePAMetaEntry QRPHFP = new ePAMetaEntry(
            "urn:ihe:qrph:fp:2014",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH FP");

        public static ePAMetaEntry QRPHFPV2 = new ePAMetaEntry(
            "urn:ihe:qrph:fp:2017",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH FP V2");

        /// <summary>
        /// The code segment is "ehdiwd" without a hyphen, while the display and field name use
        /// "EHDI-WD". QRPHEHDI above has segment "ehdi", which is a prefix of "ehdiwd", so a prefix
        /// test on "urn:ihe:qrph:ehdi" matches both.
        /// </summary>
        public static ePAMetaEntry QRPHEHDI_WD = new ePAMetaEntry(
            "urn:ihe:qrph:ehdiwd:2013",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH EHDI-WD");

        public static ePAMetaEntry QRPHPRQ = new ePAMetaEntry(
            "urn:ihe:qrph:prq:2019",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "QRPH PRQ");

        /// <summary>
        /// "urn:hl7" is also a plain string prefix of "urn:hl7-org:..." and "urn:hl7-de:...". For
        /// example, "urn:hl7-org:sdwg:ccda-structuredBody:1.1".StartsWith("urn:hl7") is true, so a
        /// prefix test should include the trailing ':' to keep it to this entry alone.
        /// </summary>
        public static ePAMetaEntry HL7Organization = new ePAMetaEntry(
            "urn:hl7",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "HL7 Organization");

        /// <summary>
        /// The four C-CDA entries vary along two axes: body kind ("structuredBody" or "nonXMLBody")
        /// and version ("1.1" or "2.1"). Each display text is a full sentence ending in a period,
        /// and the field names mirror that period with a trailing underscore.
        /// </summary>
        public static ePAMetaEntry FordocumentsfollowingC_CDA1_1constraintsusingastructuredbody_ = new ePAMetaEntry(
            "urn:hl7-org:sdwg:ccda-structuredBody:1.1",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "For documents following C-CDA 1.1 constraints using a structured body.");

        public static ePAMetaEntry FordocumentsfollowingC_CDA1_1constraintsusinganonstructuredbody_ = new ePAMetaEntry(
            "urn:hl7-org:sdwg:ccda-nonXMLBody:1.1",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "For documents following C-CDA 1.1 constraints using a non structured body.");

        public static ePAMetaEntry FordocumentsfollowingC_CDA2_1constraintsusingastructuredbody_ = new ePAMetaEntry(
            "urn:hl7-org:sdwg:ccda-structuredBody:2.1",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "For documents following C-CDA 2.1 constraints using a structured body.");

        /// <summary>
        /// This is the last entry of the catalogue. It is the 2.1 non-structured-body variant and
        /// pairs with the 2.1 structured-body entry just above. Like every entry from PCCDomain on,
        /// it uses the ".1.2.3" system URN.
        /// </summary>
        public static ePAMetaEntry FordocumentsfollowingC_CDA2_1constraintsusinganonstructuredbody_ = new ePAMetaEntry(
            "urn:hl7-org:sdwg:ccda-nonXMLBody:2.1",
            "urn:oid:1.3.6.1.4.1.19376.1.2.3",
            "For documents following C-CDA 2.1 constraints using a non structured body.");

    }
}
