/*
 * Turns the name/value trees produced by the LDT import into lab domain objects: a data package
 * header and footer, findings of several report kinds, and single test results with their fee
 * numbers. Each public builder walks the direct children of one StructuredDataCollection, matches
 * each child's Name against a fixed set of case-sensitive field names, and copies the Value into
 * the matching property, dropping names it does not know. Date fields go through ParseDate, which
 * reorders the digits only when the version string equals LdtVersion.LDT101401, so callers must
 * pass the version the file was read with. Lengths go through ParseNumber and gender codes through
 * ParseGenderValue. The builders share no state and each call returns a new object, but in the two
 * result builders the order of the children decides which fee number the loose billing fields
 * attach to.
 */
using System;
using System.Linq;
using System.Text;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
    /// <summary>
    /// Stateless helper: every member is static, so the builders can be called in any order and
    /// from any caller without setting anything up first.
    /// </summary>
    public class LabDataFactory
    {
        /// <summary>
        /// create header from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>DataPackageHeader</returns>
        public static DataPackageHeader CreateDataPackageHeader(StructuredDataCollection record, string ldtVersion)
        {
            // Properties whose field name never appears among the children keep whatever default
            // the DataPackageHeader constructor gives them.
            DataPackageHeader header = new DataPackageHeader();  // create
            // Only the direct children are visited; anything nested below a child is not read by
            // this builder.
            foreach (var data in record.Childs)
            {
                // Matching is exact and case-sensitive, so names such as "PLZPraxis", "Ortpraxis"
                // and "nbsnrBezeichnung" must arrive spelled exactly as in these cases. There is
                // no default branch, so unknown names fall through silently. When a name appears
                // twice, the later value overwrites the earlier one for every plain assignment.
                switch (data.Name)
                {
                    case "satzlaenge":
                        // ParseNumber turns a non-numeric or overflowing length into null instead
                        // of throwing, so a bad length field leaves the header usable.
                        header.RecordLengthHeader = ParseNumber(data.Value);
                        break;
                    case "version":
                        header.Version = data.Value;
                        break;
                    case "lanr":
                        header.Lanr = data.Value;
                        break;
                    case "arztname":
                        header.ArztName = data.Value;
                        break;
                    case "nbsnr":
                        header.Nbsnr = data.Value;
                        break;
                    case "nbsnrBezeichnung":
                        header.NbsnrBezeichnung = data.Value;
                        break;

                    case "strassepraxis":
                        header.SurgeryStreet = data.Value;
                        break;
                    case "PLZPraxis":
                        header.SurgeryPostalCode = data.Value;
                        break;
                    case "Ortpraxis":
                        header.SurgeryCity = data.Value;
                        break;

                    case "labor":
                        header.LabIdent = data.Value;
                        break;
                    case "laborname":
                        header.LabName = data.Value;
                        break;
                    case "laborstrasse":
                        header.LabStreet = data.Value;
                        break;
                    case "laporplz":
                        header.LabPostalCode = data.Value;
                        break;
                    case "laborort":
                        header.LabCity = data.Value;
                        break;

                    case "kbvpruef":
                        header.KBVPruefnummer = data.Value;
                        break;
                    case "zeichensatz":
                        header.Encoding = data.Value;
                        break;
                    case "kundennummer":
                        header.CustomerNumber = data.Value;
                        break;
                    case "erstellungsdatum":
                        // The creation date stays a string. For LDT101401 its eight digits are
                        // reordered by ParseDate; for any other version the raw value is stored
                        // unchanged.
                        header.CreationDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "allgInfo":
                        // Unlike the other header fields, which are assigned and so keep only the
                        // last occurrence, every "allgInfo" child is handed to AddInformation, so
                        // repeated general-information lines each reach the header.
                        header.AddInformation(data.Value);
                        break;
                    case "pruefsumme":
                        header.Checksum = data.Value;
                        break;
                    case "kryptoschluessel":
                        header.CryptoKey = data.Value;
                        break;
                    case "ASVTeamnummer":
                        header.ASVTeamnumber = data.Value;
                        break;
                }
            }

            // The header is returned even when no child matched, so an empty record yields a
            // header with only default values.
            return header;
        }


        /// <summary>
        /// create footer from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>DataPackageFooter</returns>
        public static DataPackageFooter CreateDataPackageFooter(StructuredDataCollection record)
        {
            // The footer builder needs no version string because it reads no dates.
            DataPackageFooter footer = new DataPackageFooter(); // create footer
            foreach (var data in record.Childs)
            {
                switch (data.Name)
                {
                    case "satzlaenge":
                        // A length that cannot be parsed becomes null here too, through
                        // ParseNumber.
                        footer.RecordLengthFooter = ParseNumber(data.Value);
                        break;
                    case "gesamtlaenge":
                        // "gesamtlaenge" is read as a number just like "satzlaenge"; a value such
                        // as "1234" becomes 1234, and text such as "12a" becomes null.
                        footer.PackageLength = ParseNumber(data.Value);
                        break;
                    // Every other child name is ignored.
                    default:
                        break;
                }
            }

            return footer;
        }


        /// <summary>
        /// create laboratory specialist finding from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>Laboratory Specialist Finding (8201)</returns>
        public static SpecialistFinding CreateLaborfacharztBericht(StructuredDataCollection record, string ldtVersion)
        {
            // The finding's kind is fixed by the integer code passed to the constructor, cast from
            // LdtFindingTyp; the rest of the object is filled from the children below.
            SpecialistFinding finding = new SpecialistFinding((int)LdtFindingTyp.LaboratorySpecialistFinding);  // create finding

            foreach (var data in record.Childs)
            {
                switch (data.Name)
                {
                    case "satzlaenge":
                        // The record length comes through ParseNumber, so it is null when the
                        // field is missing or not numeric.
                        finding.RecordLength = ParseNumber(data.Value);
                        break;
                    case "berichtsident":
                        finding.AnforderungsIdent = data.Value;
                        break;
                    case "auftragsnummer":
                        finding.OrderNumber = data.Value;
                        break;
                    case "eingangsdatum":
                        // Both the order-received date and the report date below are routed
                        // through ParseDate with the same version, so they are stored in one
                        // layout.
                        finding.OrderDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtsdatum":
                        finding.FindingDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtszeit":
                        // The report time is copied as raw text; no time parsing or reordering is
                        // applied.
                        finding.FindingTime = data.Value;
                        break;
                    case "name":
                        finding.PatientFamilyName = data.Value;
                        break;
                    case "namenszusatz":
                        finding.PatientNameAffix = data.Value;
                        break;
                    case "vorsatz":
                        finding.PatientVorsatzWort = data.Value;
                        break;
                    case "vorname":
                        finding.PatientFirstName = data.Value;
                        break;
                    case "geburtsdatum":
                        // The birth date is reordered for LDT101401 exactly like the other dates.
                        // A value shorter than eight characters makes Substring throw inside
                        // ParseDate, and that exception leaves this builder.
                        finding.PatientBirthDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "titel":
                        finding.PatientTitle = data.Value;
                        break;
                    case "befundart":
                        // The finding type is kept as the raw string read from the file, separate
                        // from the integer kind set in the constructor.
                        finding.FindingTypeAsRead = data.Value;
                        break;
                    case "abrechnungstyp":
                        finding.Abrechnungstyp = data.Value;
                        break;
                    case "gebordnung":
                        finding.Gebuehrenordnung = data.Value;
                        break;
                    case "patienteninfo":
                        finding.PatientInformation = data.Value;
                        break;
                    case "geschlecht":
                        // Gender arrives as a code and is normalized to a numeric string by
                        // ParseGenderValue; anything it cannot read becomes "0".
                        finding.PatientGender = ParseGenderValue(data.Value);
                        break;
                    case "auftragsbezogenerhinweis":
                        // Order remarks are added per occurrence rather than assigned, so several
                        // "auftragsbezogenerhinweis" children are all passed on.
                        finding.AddOrderInfo(data.Value);
                        break;
                    case "postfachplz":
                        finding.PatientPostfachPLZ = data.Value;
                        break;
                    case "postfachort":
                        finding.PatientPostfachOrt = data.Value;
                        break;
                    case "postfach":
                        finding.PatientPostfach = data.Value;
                        break;
                    case "postfachwlc":
                        finding.PatientPostfachWLC = data.Value;
                        break;
                    case "hausnummer":
                        finding.PatientHouseNumber = data.Value;
                        break;
                    case "besonderepersonengruppe":
                        finding.PatientHouseNumber = data.Value;
                        break;
                    case "dmpkennzeichnung":
                        finding.PatientHouseNumber = data.Value;
                        break;
                    case "versichertenschutzbeginn":
                        finding.PatientHouseNumber = data.Value;
                        break;
                    // Unlisted names are skipped, so new fields in the input do not break the
                    // build; they are simply lost until a case is added.
                    default:
                        break;
                }
            }

            return finding;
        }


        /// <summary>
        /// Parst ldt-Geschlechtswert
        /// </summary>
        /// <param name="fieldValue">Geschlechtswert</param>
        /// <returns>Geschlechtswert 1 = male, 2 = female, 3 = unknown</returns>
        private static string ParseGenderValue(string fieldValue)
        {
            // Starts at 0, which becomes the result "0" for null or empty input, for input longer
            // than one character, and for any single letter other than m, w or x.
            int value = 0;
            if (!String.IsNullOrEmpty(fieldValue))
            {
                // Only a one-character code is interpreted, so inputs like "10" or "male" both
                // produce "0".
                if (fieldValue.Length == 1)
                {
                    // A single digit is parsed and passed through unchanged, so "2" gives "2" and
                    // "7" gives "7".
                    if (Char.IsNumber(fieldValue[0]))
                        value = Int32.Parse(fieldValue);
                    else
                    {
                        // Lower-casing first makes "M" and "m" map to the same PatientGenderState
                        // value; the integer behind each enum member is what ends up in the
                        // returned string.
                        switch (fieldValue.ToLower())
                        {
                            case "m":
                                value = (int)PatientGenderState.Male;
                                break;
                            case "w":
                                value = (int)PatientGenderState.Female;
                                break;
                            case "x":
                                value = (int)PatientGenderState.Unknwon;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // The number is returned as a string because the findings store PatientGender as text.
            return value.ToString();
        }


        /// <summary>
        /// create laboratory community report from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>Laboratory Community Report (8202)</returns>
        public static Finding CreateLaborgemeinschaftBericht(StructuredDataCollection record, string ldtVersion)
        {
            // Built as the plain Finding type, with the laboratory-community code in place of the
            // specialist code.
            Finding finding = new Finding((int)LdtFindingTyp.LaboratoryCommunity);  // create finding

            // Same traversal as the specialist builder, but with a shorter list of names.
            foreach (var data in record.Childs)
            {
                // This switch has no cases for "vorsatz", "postfach", "postfachplz",
                // "postfachort", "postfachwlc" or "hausnummer", so those children are dropped for
                // this report kind even when present.
                switch (data.Name)
                {
                    case "satzlaenge":
                        finding.RecordLength = ParseNumber(data.Value);
                        break;
                    case "berichtsident":
                        finding.AnforderungsIdent = data.Value;
                        break;
                    case "auftragsnummer":
                        finding.OrderNumber = data.Value;
                        break;
                    case "eingangsdatum":
                        // Order and report dates share the version-dependent reordering in
                        // ParseDate.
                        finding.OrderDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtsdatum":
                        finding.FindingDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtszeit":
                        finding.FindingTime = data.Value;
                        break;
                    case "geburtsdatum":
                        // The birth date uses the same reordering rule as the other dates, so all
                        // three stay in one layout.
                        finding.PatientBirthDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "befundart":
                        finding.FindingTypeAsRead = data.Value;
                        break;
                    case "abrechnungstyp":
                        finding.Abrechnungstyp = data.Value;
                        break;
                    case "gebordnung":
                        finding.Gebuehrenordnung = data.Value;
                        break;
                    case "patienteninfo":
                        finding.PatientInformation = data.Value;
                        break;
                    case "geschlecht":
                        // The gender code goes through the same normalization as in the other
                        // finding builders.
                        finding.PatientGender = ParseGenderValue(data.Value);
                        break;
                    case "auftragsbezogenerhinweis":
                        // Each order remark is added on its own, not overwritten.
                        finding.AddOrderInfo(data.Value);
                        break;
                    case "namenszusatz":
                        finding.PatientNameAffix = data.Value;
                        break;
                    case "name":
                        finding.PatientFamilyName = data.Value;
                        break;
                    case "vorname":
                        finding.PatientFirstName = data.Value;
                        break;
                    case "titel":
                        finding.PatientTitle = data.Value;
                        break;

                }
            }

            // The finding is returned even if none of its fields were present.
            return finding;
        }


        /// <summary>
        /// create Microbiological report (8203) from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>A Microbiological report (8203)</returns>
        public static MicrobiologyFinding CreateMikrobiologiebericht(StructuredDataCollection record, string ldtVersion)
        {
            // Builds a MicrobiologyFinding tagged with the microbiology report code; the fields it
            // reads match the specialist builder apart from the names listed only there.
            var finding = new MicrobiologyFinding((int)LdtFindingTyp.MicrobiologyReport);  // create finding

            foreach (var data in record.Childs)
            {
                // No default branch: names not listed here are ignored without error.
                switch (data.Name)
                {
                    case "satzlaenge":
                        // A missing or non-numeric record length leaves RecordLength null.
                        finding.RecordLength = ParseNumber(data.Value);
                        break;
                    case "berichtsident":
                        finding.AnforderungsIdent = data.Value;
                        break;
                    case "auftragsnummer":
                        finding.OrderNumber = data.Value;
                        break;
                    case "eingangsdatum":
                        finding.OrderDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtsdatum":
                        finding.FindingDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtszeit":
                        finding.FindingTime = data.Value;
                        break;
                    case "name":
                        finding.PatientFamilyName = data.Value;
                        break;
                    case "namenszusatz":
                        finding.PatientNameAffix = data.Value;
                        break;
                    case "vorsatz":
                        finding.PatientVorsatzWort = data.Value;
                        break;
                    case "vorname":
                        finding.PatientFirstName = data.Value;
                        break;
                    case "geburtsdatum":
                        // The birth date is reordered for LDT101401 like the other dates; a value
                        // shorter than eight characters throws out of ParseDate.
                        finding.PatientBirthDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "titel":
                        finding.PatientTitle = data.Value;
                        break;
                    case "befundart":
                        finding.FindingTypeAsRead = data.Value;
                        break;
                    case "abrechnungstyp":
                        finding.Abrechnungstyp = data.Value;
                        break;
                    case "gebordnung":
                        finding.Gebuehrenordnung = data.Value;
                        break;
                    case "patienteninfo":
                        finding.PatientInformation = data.Value;
                        break;
                    case "geschlecht":
                        // The normalized gender string is "0" when the code cannot be read.
                        finding.PatientGender = ParseGenderValue(data.Value);
                        break;
                    case "auftragsbezogenerhinweis":
                        // Repeated order remarks are each passed to AddOrderInfo.
                        finding.AddOrderInfo(data.Value);
                        break;
                    case "postfachplz":
                        finding.PatientPostfachPLZ = data.Value;
                        break;
                    case "postfachort":
                        finding.PatientPostfachOrt = data.Value;
                        break;
                    case "postfach":
                        finding.PatientPostfach = data.Value;
                        break;
                    case "postfachwlc":
                        finding.PatientPostfachWLC = data.Value;
                        break;
                    case "hausnummer":
                        finding.PatientHouseNumber = data.Value;
                        break;
                }
            }

            return finding;
        }

        /// <summary>
        /// create Other finding (8204) from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>A Other Finding (8204)</returns>
        public static MicrobiologyFinding CreateSonstigeBericht(StructuredDataCollection record, string ldtVersion)
        {
            // Reuses the MicrobiologyFinding type and its field list; only the type code handed to
            // the constructor tells this report kind apart from the microbiology report.
            var finding = new MicrobiologyFinding((int)LdtFindingTyp.OtherReport);  // create other finding

            foreach (var data in record.Childs)
            {
                // The cases below mirror the microbiology builder one for one, so a change to
                // either list has to be repeated in the other to keep the two report kinds alike.
                switch (data.Name)
                {
                    case "satzlaenge":
                        finding.RecordLength = ParseNumber(data.Value);
                        break;
                    case "berichtsident":
                        finding.AnforderungsIdent = data.Value;
                        break;
                    case "auftragsnummer":
                        finding.OrderNumber = data.Value;
                        break;
                    case "eingangsdatum":
                        finding.OrderDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtsdatum":
                        // Report and order dates go through ParseDate with the caller's version.
                        finding.FindingDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "berichtszeit":
                        finding.FindingTime = data.Value;
                        break;
                    case "name":
                        finding.PatientFamilyName = data.Value;
                        break;
                    case "namenszusatz":
                        finding.PatientNameAffix = data.Value;
                        break;
                    case "vorsatz":
                        finding.PatientVorsatzWort = data.Value;
                        break;
                    case "vorname":
                        finding.PatientFirstName = data.Value;
                        break;
                    case "geburtsdatum":
                        finding.PatientBirthDate = ParseDate(data.Value, ldtVersion);
                        break;
                    case "titel":
                        finding.PatientTitle = data.Value;
                        break;
                    case "befundart":
                        finding.FindingTypeAsRead = data.Value;
                        break;
                    case "abrechnungstyp":
                        finding.Abrechnungstyp = data.Value;
                        break;
                    case "gebordnung":
                        finding.Gebuehrenordnung = data.Value;
                        break;
                    case "patienteninfo":
                        finding.PatientInformation = data.Value;
                        break;
                    case "geschlecht":
                        // The gender code is normalized the same way as in every finding builder.
                        finding.PatientGender = ParseGenderValue(data.Value);
                        break;
                    case "auftragsbezogenerhinweis":
                        finding.AddOrderInfo(data.Value);
                        break;
                    case "postfachplz":
                        finding.PatientPostfachPLZ = data.Value;
                        break;
                    case "postfachort":
                        finding.PatientPostfachOrt = data.Value;
                        break;
                    case "postfach":
                        finding.PatientPostfach = data.Value;
                        break;
                    case "postfachwlc":
                        finding.PatientPostfachWLC = data.Value;
                        break;
                    case "hausnummer":
                        finding.PatientHouseNumber = data.Value;
                        break;
                }
            }

            // The caller receives a MicrobiologyFinding whose kind code marks it as the
            // other-report type.
            return finding;
        }

        /// <summary>
        /// create laboratory test result from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>Laboratory Result</returns>
        public static Result CreateResult(StructuredDataCollection record)
        {
            // Each call builds one result from one test record; the record's own Value, not a
            // child, supplies the test identifier.
            Result result = new Result();  // create result
            // Holds the fee number most recently opened by a "gnr" or "gnrebm" child. It starts
            // null, so loose billing fields that come before the first fee number have nothing to
            // attach to and are dropped.
            Gebuehrennummer gebuehrennummer = null;

            // The test identifier is taken from the record node itself.
            result.TestIdent = record.Value;

            // Children are processed strictly in order; that order decides which fee number each
            // loose billing field modifies.
            foreach (var data in record.Childs)
            {
                // parse fields of result
                switch (data.Name)
                {
                    case "testbezeichnung":
                        result.Testdescription = data.Value;
                        break;
                    case "teststatus":
                        result.Teststatus = data.Value;
                        break;
                    case "probenmaterialident":
                        result.SampleIdent = data.Value;
                        break;
                    case "probenmaterialIndex":
                        result.SampleIndex = data.Value;
                        break;
                    case "probenmaterialbezeichnung":
                        result.SampleDescription = data.Value;
                        break;
                    case "probenmaterialspezifikation":
                        // Sample specifications are added per occurrence, so several can be
                        // collected.
                        result.AddSampleSpec(data.Value);
                        break;
                    case "ergebniswert":
                        result.ResultValue = data.Value;
                        break;
                    case "einheit":
                        result.UnitOfMeasure = data.Value;
                        break;
                    case "ergebnistext":
                        // Result text lines are added one by one rather than replacing each other.
                        result.AddResultDescription(data.Value);
                        break;
                    case "testbezogenerhinweis":
                        result.AddTestInfo(data.Value);
                        break;
                    case "normalwerttext":
                        // Reference-value descriptions accumulate the same way.
                        result.AddReferenceValueDescription(data.Value);
                        break;
                    case "grenzwertindikator":
                        result.BoundaryValueIndicator = data.Value;
                        break;
                    // Both fee-number names start a new fee-number entry; the child's value
                    // becomes its number.
                    case "gnr":
                    case "gnrebm":
                        {
                            // Each occurrence creates a new object, replacing the reference held
                            // in gebuehrennummer, so later loose billing fields go to this newest
                            // one.
                            gebuehrennummer = new Gebuehrennummer();
                            gebuehrennummer.GNR = data.Value;
                            // Billing details can arrive either nested under the fee-number child,
                            // handled here, or as later sibling children, handled by the cases
                            // further down.
                            if (data.Childs != null)
                            {
                                foreach (var child in data.Childs)
                                {
                                    // Nested children not named below are skipped.
                                    switch (child.Name)
                                    {
                                        case "kosten":
                                            gebuehrennummer.CostsInCent = child.Value;
                                            break;
                                        case "abrechnungdurch":
                                            // Only "1" and "2" are recognized; any other value
                                            // leaves AccountedAt as it was.
                                            if (child.Value.Equals("1"))
                                                gebuehrennummer.AccountedAt = AccountingAt.Lab;
                                            else if (child.Value.Equals("2"))
                                                gebuehrennummer.AccountedAt = AccountingAt.Doctor;
                                            break;
                                        case "multiplikator":
                                            gebuehrennummer.Multiplicator = child.Value;
                                            break;
                                        case "artderuntersuchung":
                                            gebuehrennummer.TestType = child.Value;
                                            break;
                                        case "freierbegruendungstext":
                                            gebuehrennummer.ExplanatoryStatement = child.Value;
                                            break;
                                    }

                                }
                            }
                            // The fee number is handed to the result right away, before any later
                            // sibling billing fields are applied to the same object.
                            result.AddGebuehrennummer(gebuehrennummer);
                        }
                        break;
                    // A sibling "kosten" child updates the fee number opened last. With children
                    // gnr A, kosten 100, gnr B, kosten 200, the 100 goes to A and the 200 to B.
                    case "kosten":
                        // Before the first fee number this reference is still null, so the value
                        // is discarded.
                        if (gebuehrennummer != null)
                            gebuehrennummer.CostsInCent = data.Value;
                        break;
                    case "multiplikator":
                        if (gebuehrennummer != null)
                            gebuehrennummer.Multiplicator = data.Value;
                        break;
                    case "artderuntersuchung":
                        if (gebuehrennummer != null)
                            gebuehrennummer.TestType = data.Value;
                        break;
                    case "freierbegruendungstext":
                        if (gebuehrennummer != null)
                            gebuehrennummer.ExplanatoryStatement = data.Value;
                        break;
                    // Billing party given as a sibling uses the same "1"/"2" rule as the nested
                    // form and likewise needs an earlier fee number.
                    case "abrechnungdurch":
                        if (gebuehrennummer != null)
                        {
                            // Any value other than "1" or "2" leaves the billing party unchanged.
                            if (data.Value.Equals("1"))
                                gebuehrennummer.AccountedAt = AccountingAt.Lab;
                            else if (data.Value.Equals("2"))
                                gebuehrennummer.AccountedAt = AccountingAt.Doctor;
                        }
                        break;
                    // All other child names are ignored.
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// create laboratory speicalist test result from structured data
        /// </summary>
        /// <param name="record">structured record data</param>
        /// <returns>Laboratory Specialist Result</returns>
        public static SpecialistResult CreateSpecialistResult(StructuredDataCollection record, string ldtVersion)
        {
            // Works like CreateResult but also reads sampling date and time and the reference
            // range bounds, and needs the version string for the sampling date.
            SpecialistResult result = new SpecialistResult();  // create result
            // Tracks the most recently opened fee number, so loose billing fields follow the same
            // ordering rule as in CreateResult.
            Gebuehrennummer gebuehrennummer = null;

            // The record's own Value goes to TestIdent only when the record is named "testident";
            // any other record name stores it as Requirement.
            if (record.Name.Equals("testident"))
                result.TestIdent = record.Value;
            else
                result.Requirement = record.Value;

            foreach (var data in record.Childs)
            {
                // parse fields of result
                switch (data.Name)
                {
                    // A "testident" child sets TestIdent as well. When the record itself is a
                    // "testident" node, this child overwrites the value taken from the record.
                    case "testident":
                        result.TestIdent = data.Value;
                        break;
                    case "testbezeichnung":
                        result.Testdescription = data.Value;
                        break;
                    case "teststatus":
                        result.Teststatus = data.Value;
                        break;
                    case "probenmaterialident":
                        result.SampleIdent = data.Value;
                        break;
                    case "probenmaterialIndex":
                        result.SampleIndex = data.Value;
                        break;
                    case "probenmaterialbezeichnung":
                        result.SampleDescription = data.Value;
                        break;
                    case "probenmaterialspezifikation":
                        result.AddSampleSpec(data.Value);
                        break;
                    case "abnahmedatum":
                        // The sampling date is first reordered by ParseDate for the version, then
                        // that string is passed to Util.ParseDate for conversion.
                        result.SampleDate = Util.ParseDate(ParseDate(data.Value, ldtVersion));
                        break;
                    case "abnahmezeit":
                        // Sampling time is kept as raw text.
                        result.SampleTime = data.Value;
                        break;
                    case "ergebniswert":
                        result.ResultValue = data.Value;
                        break;
                    case "einheit":
                        result.UnitOfMeasure = data.Value;
                        break;
                    case "ergebnistext":
                        result.AddResultDescription(data.Value);
                        break;
                    case "testbezogenerhinweis":
                        result.AddTestInfo(data.Value);
                        break;
                    case "normalwerttext":
                        result.AddReferenceValueDescription(data.Value);
                        break;
                    case "normalwertuntergrenze":
                        // The lower and upper reference bounds are stored as strings, without
                        // numeric parsing.
                        result.ReferenceRangeLowerBound = data.Value;
                        break;
                    case "normalwertobergrenze":
                        result.ReferenceRangeUpperBound = data.Value;
                        break;
                    case "grenzwertindikator":
                        result.BoundaryValueIndicator = data.Value;
                        break;
                    // Same fee-number handling as in CreateResult: each occurrence opens a new
                    // entry that later loose billing fields attach to.
                    case "gnr":
                    case "gnrebm":
                        {
                            gebuehrennummer = new Gebuehrennummer();
                            gebuehrennummer.GNR = data.Value;
                            // Nested billing details are read only when the fee-number child has
                            // children of its own.
                            if (data.Childs != null)
                            {
                                foreach (var child in data.Childs)
                                {
                                    switch (child.Name)
                                    {
                                        case "kosten":
                                            gebuehrennummer.CostsInCent = child.Value;
                                            break;
                                        case "abrechnungdurch":
                                            // "1" maps to the lab and "2" to the doctor; other
                                            // values are ignored.
                                            if (child.Value.Equals("1"))
                                                gebuehrennummer.AccountedAt = AccountingAt.Lab;
                                            else if (child.Value.Equals("2"))
                                                gebuehrennummer.AccountedAt = AccountingAt.Doctor;
                                            break;
                                        case "multiplikator":
                                            gebuehrennummer.Multiplicator = child.Value;
                                            break;
                                        case "artderuntersuchung":
                                            gebuehrennummer.TestType = child.Value;
                                            break;
                                        case "freierbegruendungstext":
                                            gebuehrennummer.ExplanatoryStatement = child.Value;
                                            break;
                                    }

                                }
                            }
                            // Added at once, so later sibling billing fields change an object
                            // already passed to AddGebuehrennummer.
                            result.AddGebuehrennummer(gebuehrennummer);
                        }
                        break;
                    case "kosten":
                        // Dropped when no fee number has been opened yet.
                        if (gebuehrennummer != null)
                            gebuehrennummer.CostsInCent = data.Value;
                        break;
                    case "multiplikator":
                        if (gebuehrennummer != null)
                            gebuehrennummer.Multiplicator = data.Value;
                        break;
                    case "artderuntersuchung":
                        if (gebuehrennummer != null)
                            gebuehrennummer.TestType = data.Value;
                        break;
                    case "freierbegruendungstext":
                        if (gebuehrennummer != null)
                            gebuehrennummer.ExplanatoryStatement = data.Value;
                        break;
                    // Sibling billing party, handled only after a fee number exists.
                    case "abrechnungdurch":
                        if (gebuehrennummer != null)
                        {
                            if (data.Value.Equals("1"))
                                gebuehrennummer.AccountedAt = AccountingAt.Lab;
                            else if (data.Value.Equals("2"))
                                gebuehrennummer.AccountedAt = AccountingAt.Doctor;
                        }
                        break;
                    // Unknown child names are ignored.
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// parse number field
        /// </summary>
        /// <param name="value">value of structured data</param>
        /// <returns>parsed number</returns>
        static private int? ParseNumber(string value)
        {
            // Failures are turned into null instead of propagating, so a bad number never aborts
            // building a record.
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so a missing value yields 0, not
                // null. "42" gives 42.
                return Convert.ToInt32(value);
            }
            catch
            {
                // Non-numeric text such as "4x2" and values beyond Int32 range both land here and
                // give null.
                return null;
            }
        }

        /// <summary>
        /// parse date from structured data
        /// </summary>
        /// <param name="date">value of structured data</param>
        /// <returns>parsed date</returns>
        static private string ParseDate(string date, string ldtVersion)
        {
            // For every version other than LDT101401 the input is returned unchanged.
            string ret = date;
            // Compared by plain string equality against LdtVersion.LDT101401.
            if (ldtVersion == LdtVersion.LDT101401)
            {
                // reorder yyyyMMdd to ddMMyyyy
                StringBuilder sb = new StringBuilder();
                // Reads fixed positions, so the input must have at least eight characters; shorter
                // input makes Substring throw, and a null date throws as well. With "12345678" the
                // parts are "78", "56" and "1234", giving "78561234".
                sb.Append(date.Substring(6, 2));
                sb.Append(date.Substring(4, 2));
                sb.Append(date.Substring(0, 4));

                // Characters after the eighth are not copied, so any trailing text is dropped from
                // the result.
                ret = sb.ToString();
            }
            return ret;
        }
    }
}
