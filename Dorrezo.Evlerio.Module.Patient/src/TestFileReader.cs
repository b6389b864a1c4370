/*
 * Reads a key=value test file describing a health insurance card and builds a filled-in KVK object
 * from it. CreateTestHC opens the file, ReadTestFile turns its lines into a dictionary,
 * GetHealthCardType decides from which keys are present whether the data is eGK or KVK, and
 * ParseEgk or ParseKVK maps the entries onto the object. ParseKVK indexes its keys directly and
 * copies values as they are, while ParseEgk checks each key first and cuts values to fixed
 * lengths. Both parsers finish by deriving the insurance and insurant type and by taking the ID of
 * the cost center currently selected in the user management service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient
{
    internal static class TestFileReader
    {
        /// <summary>
        /// Matches "postfach" with an optional colon, ignoring case, anywhere in the string;
        /// ParseKVK uses it to treat a street value such as "Postfach 1234" as a post office box
        /// address.
        /// </summary>
        private static Regex postFachRE = new Regex(@"postfach:?", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Both accepted branches also require mode to be AdmissionMode.KVK, so any other mode
        /// throws. A file classified as Unknown also throws, and that includes a file without a
        /// KrankenKassenName key, because ReadTestFile returns an empty dictionary for it.
        /// </summary>
        internal static KVK CreateTestHC(AdmissionMode mode, string sourceFilePath)
        {
            // FileMode.Open throws if the file does not exist. The stream is closed when the
            // StreamReader's using block in ReadTestFile disposes the reader.
            var dictionary = ReadTestFile(new FileStream(sourceFilePath, FileMode.Open));
            // GetHealthCardType is evaluated again for the second condition; the dictionary is not
            // changed in between, so both calls give the same answer.
            if (GetHealthCardType(dictionary) == HealthCardType.eGK && mode == AdmissionMode.KVK)
                return ParseEgk(dictionary);
            else if (GetHealthCardType(dictionary) == HealthCardType.KVK && mode == AdmissionMode.KVK)
                return ParseKVK(dictionary);
            else
                throw new ApplicationException("Testdaten können keinem Kartentyp zugewiesen werden.");
        }

        /// <summary>
        /// Lines have the form key=value, and lines that begin with '#' are comments. A file
        /// without a KrankenKassenName key yields an empty dictionary, which GetHealthCardType then
        /// reports as Unknown.
        /// </summary>
        private static Dictionary<string, string> ReadTestFile(Stream source)
        {
            var dictionary = new Dictionary<string, string>();
            using (var reader = new StreamReader(source, Encoding.UTF8))
            {
                // Peek returns -1 at the end of the stream, which ends the loop.
                while (reader.Peek() >= 0)
                {
                    // Only the first character decides whether a line is a comment. Each comment
                    // line overwrites the previous "Comment" entry, so only the text of the last
                    // comment, without its '#', is kept.
                    if (reader.Peek() == '#')
                    {
                        dictionary["Comment"] = reader.ReadLine().Substring(1);
                        continue;
                    }
                    // The line is split on every '=', but only the first two parts are used, so
                    // "A=b=c" stores "b" under "A". Blank lines and lines with no '=' produce a
                    // single part and are skipped by the length check.
                    var line = reader.ReadLine().Split(new[] { '=' });
                    // The duplicate check and Add both use the trimmed key, so "Name" followed
                    // by " Name" keeps the first value.
                    if (!dictionary.ContainsKey(line[0].Trim()) && !(line.Length < 2))
                    {
                        dictionary.Add(line[0].Trim(), line[1].Trim());
                    }
                }
            }
            // KrankenKassenName is the one key every valid test file must contain;
            // GetHealthCardType requires it for both card types.
            if (dictionary.ContainsKey("KrankenKassenName"))
                return dictionary;

            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Every key read here with the indexer must be present, otherwise KeyNotFoundException is
        /// thrown. The values are stored without any length limit, unlike in ParseEgk.
        /// </summary>
        private static KVK ParseKVK(Dictionary<string, string> kvkDict)
        {
            var kvk = new KVK();
            kvk.IsApproved = true;
            kvk.KVName = kvkDict["KrankenKassenName"];
            kvk.OriginalKVName = kvkDict["KrankenKassenName"];
            kvk.IK = kvkDict["KrankenKassenNummer"];
            kvk.MembershipID = kvkDict["VersichertenNummer"];
            kvk.Versichertenstatus = kvkDict["VersichertenStatus"];

            kvk.Title = kvkDict["Titel"];
            kvk.FirstName = kvkDict["VorName"];
            kvk.NameAffix = kvkDict["Namenszusatz"];
            kvk.Name = kvkDict["FamilienName"];

            // Dots are removed, so a birth date written as dd.MM.yyyy becomes an eight-digit
            // string.
            kvk.DateOfBirth = kvkDict["GeburtsDatum"].Replace(".", "");

            string origStreet = kvkDict["StraßenName"];
            string streetOhneHN;
            string hausNummer;
            // The split runs before the empty check, so StraßenName must be present even when its
            // value is empty.
            RegexUtil.SplitStreetAndHousenumber(origStreet, out streetOhneHN, out hausNummer);
            // With an empty street, only zip code, city and country code are set, and street and
            // house number stay unset.
            if (!string.IsNullOrEmpty(origStreet))
            {
                // In the post office box case, the zip code, city and country code go to the
                // Postfach fields and the regular address fields stay unset. The number taken from
                // the street text becomes the box number.
                if (postFachRE.IsMatch(origStreet))
                {
                    kvk.Postfach = hausNummer;
                    kvk.PostfachZipCode = kvkDict["Postleitzahl"];
                    kvk.PostfachCity = kvkDict["OrtsName"];
                    kvk.PostfachWLC = kvkDict["WohnsitzLänderCode"];
                }
                else
                {
                    kvk.StreetOhneHN = streetOhneHN;
                    kvk.Hausnummer = hausNummer;
                    kvk.ZipCode = kvkDict["Postleitzahl"];
                    kvk.City = kvkDict["OrtsName"];
                    kvk.WLC = kvkDict["WohnsitzLänderCode"];
                }
            }
            else
            {
                kvk.ZipCode = kvkDict["Postleitzahl"];
                kvk.City = kvkDict["OrtsName"];
                kvk.WLC = kvkDict["WohnsitzLänderCode"];
            }
            // Country is always emptied here; in ParseEgk, WLC is instead derived from Country.
            kvk.Country = string.Empty;
            bool isQuaterData;
            // The quarter flag returned by the conversion is not used.
            kvk.ValidUntil = Tools.ConvertMMyyToDateTime(kvkDict["GültigkeitsDatum"], out isQuaterData);
            kvk.VKNR = kvkDict["VKNR"];
            kvk.Statusergaenzung = kvkDict["StatusErgänzung"];

            // ZulassungsNummer is optional. A missing key and an empty value are treated the same
            // way and leave ReaderApprovalNumber unset.
            if (kvkDict.ContainsKey("ZulassungsNummer") && !string.IsNullOrEmpty(kvkDict["ZulassungsNummer"]))
            {
                kvk.ReaderApprovalNumber = kvkDict["ZulassungsNummer"];
            }

            if (kvkDict.ContainsKey("EinleseDatum") && !string.IsNullOrEmpty(kvkDict["EinleseDatum"]))
            {
                // The date must be exactly two digits for day, two for month and four for year
                // with no separators. Any other form makes ParseExact throw FormatException.
                kvk.LastRead = DateTime.ParseExact(kvkDict["EinleseDatum"], "ddMMyyyy",
                    System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                kvk.LastRead = DateTime.Now;
            }
            // LastRead is assigned in both branches above, so the cast to DateTime always has a
            // value.
            kvk.Quarter = (DateTime)kvk.LastRead;

            // This runs after IK and VKNR are assigned, because their values are passed in.
            Tools.SetVKNRandWOB(kvk.IK, kvk.VKNR, kvk);

            kvk.InsuranceType = kvk.GetInsuranceType();
            kvk.InsurantType = kvk.GetInsurantType();
            // Needs a registered IUserManagementService with a selected cost center at the time of
            // the call.
            kvk.CostCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;

            return kvk;
        }

        /// <summary>
        /// Every key is optional. A missing key leaves the property at its default, and an empty
        /// value sets string.Empty. A longer value is cut to the field's limit, so a 50-character
        /// VorName keeps its first 45 characters.
        /// </summary>
        private static KVK ParseEgk(Dictionary<string, string> egkDict)
        {
            var kvk = new KVK();
            kvk.IsApproved = true;
            if (egkDict.ContainsKey("VersichertenNummer"))
            {
                if (string.IsNullOrEmpty(egkDict["VersichertenNummer"]))
                    kvk.MembershipID = string.Empty;
                else if (egkDict["VersichertenNummer"].Length > 10)
                    kvk.MembershipID = egkDict["VersichertenNummer"].Substring(0, 10);
                else
                    kvk.MembershipID = egkDict["VersichertenNummer"];
            }
            if (egkDict.ContainsKey("VorName"))
            {
                if (string.IsNullOrEmpty(egkDict["VorName"]))
                    kvk.FirstName = string.Empty;
                else if (egkDict["VorName"].Length > 45)
                    kvk.FirstName = egkDict["VorName"].Substring(0, 45);
                else
                    kvk.FirstName = egkDict["VorName"];
            }
            if (egkDict.ContainsKey("FamilienName"))
            {
                if (string.IsNullOrEmpty(egkDict["FamilienName"]))
                    kvk.Name = string.Empty;
                else if (egkDict["FamilienName"].Length > 45)
                    kvk.Name = egkDict["FamilienName"].Substring(0, 45);
                else
                    kvk.Name = egkDict["FamilienName"];
            }
            if (egkDict.ContainsKey("GeburtsDatum"))
            {
                if (string.IsNullOrEmpty(egkDict["GeburtsDatum"]))
                {
                    kvk.DateOfBirth = string.Empty;
                }
                else
                {
                    kvk.DateOfBirth = egkDict["GeburtsDatum"].Replace(".", "");
                }
            }
            // Only the codes M, W, X and D are mapped. Any other value leaves Gender unchanged,
            // which also decides the CardType check at the end.
            if (egkDict.ContainsKey("Geschlecht") && !string.IsNullOrEmpty(egkDict["Geschlecht"]))
            {
                if (egkDict["Geschlecht"] == "M")
                    kvk.Gender = GenderDef.mann;
                else if (egkDict["Geschlecht"] == "W")
                    kvk.Gender = GenderDef.frau;
                else if (egkDict["Geschlecht"] == "X")
                    kvk.Gender = GenderDef.unbekannt;
                else if (egkDict["Geschlecht"] == "D")
                    kvk.Gender = GenderDef.divers;
            }
            if (egkDict.ContainsKey("Namenszusatz"))
            {
                if (string.IsNullOrEmpty(egkDict["Namenszusatz"]))
                    kvk.NameAffix = string.Empty;
                else if (egkDict["Namenszusatz"].Length > 20)
                    kvk.NameAffix = egkDict["Namenszusatz"].Substring(0, 20);
                else
                    kvk.NameAffix = egkDict["Namenszusatz"];
            }
            if (egkDict.ContainsKey("Vorsatzwort"))
            {
                if (string.IsNullOrEmpty(egkDict["Vorsatzwort"]))
                    kvk.Vorsatzwort = string.Empty;
                else if (egkDict["Vorsatzwort"].Length > 20)
                    kvk.Vorsatzwort = egkDict["Vorsatzwort"].Substring(0, 20);
                else
                    kvk.Vorsatzwort = egkDict["Vorsatzwort"];
            }
            if (egkDict.ContainsKey("Titel"))
            {
                if (string.IsNullOrEmpty(egkDict["Titel"]))
                    kvk.Title = string.Empty;
                else if (egkDict["Titel"].Length > 20)
                    kvk.Title = egkDict["Titel"].Substring(0, 20);
                else
                    kvk.Title = egkDict["Titel"];
            }
            if (egkDict.ContainsKey("OrtsName"))
            {
                if (string.IsNullOrEmpty(egkDict["OrtsName"]))
                    kvk.City = string.Empty;
                else if (egkDict["OrtsName"].Length > 40)
                    kvk.City = egkDict["OrtsName"].Substring(0, 40);
                else
                    kvk.City = egkDict["OrtsName"];
            }
            if (egkDict.ContainsKey("WohnsitzLänderCode"))
            {
                if (string.IsNullOrEmpty(egkDict["WohnsitzLänderCode"]))
                    kvk.Country = string.Empty;
                else if (egkDict["WohnsitzLänderCode"].Length > 3)
                    kvk.Country = egkDict["WohnsitzLänderCode"].Substring(0, 3);
                else
                    kvk.Country = egkDict["WohnsitzLänderCode"];
            }

            bool isQuaterData;
            // When a separate Hausnr is given, StraßenName is taken as the bare street name.
            // Without it, the street text is cut to 46 characters first and then split into street
            // and house number.
            if (egkDict.ContainsKey("Hausnr") && !string.IsNullOrEmpty(egkDict["Hausnr"]))
            {
                kvk.Hausnummer = egkDict["Hausnr"];
                if (egkDict.ContainsKey("StraßenName"))
                {
                    if (string.IsNullOrEmpty(egkDict["StraßenName"]))
                        kvk.StreetOhneHN = string.Empty;
                    else if (egkDict["StraßenName"].Length > 46)
                        kvk.StreetOhneHN = egkDict["StraßenName"].Substring(0, 46);
                    else
                        kvk.StreetOhneHN = egkDict["StraßenName"];
                }
            }
            else
            {
                if (egkDict.ContainsKey("StraßenName") && !string.IsNullOrEmpty(egkDict["StraßenName"]))
                {
                    string streetNoHouseNo;
                    string hausNummer;

                    if (egkDict["StraßenName"].Length > 46)
                        RegexUtil.SplitStreetAndHousenumber(egkDict["StraßenName"].Substring(0, 46), out streetNoHouseNo,
                            out hausNummer);
                    else
                        RegexUtil.SplitStreetAndHousenumber(egkDict["StraßenName"], out streetNoHouseNo, out hausNummer);
                    kvk.StreetOhneHN = streetNoHouseNo;
                    kvk.Hausnummer = hausNummer;
                }
            }
            if (egkDict.ContainsKey("Postleitzahl"))
            {
                if (string.IsNullOrEmpty(egkDict["Postleitzahl"]))
                    kvk.ZipCode = string.Empty;
                else if (egkDict["Postleitzahl"].Length > 10)
                    kvk.ZipCode = egkDict["Postleitzahl"].Substring(0, 10);
                else kvk.ZipCode = egkDict["Postleitzahl"];
            }

            if (egkDict.ContainsKey("Postfach"))
            {
                if (string.IsNullOrEmpty(egkDict["Postfach"]))
                    kvk.Postfach = string.Empty;
                else if (egkDict["Postfach"].Length > 8)
                    kvk.Postfach = egkDict["Postfach"].Substring(0, 8);
                else
                    kvk.Postfach = egkDict["Postfach"];
            }
            if (egkDict.ContainsKey("PostfachOrt"))
            {
                if (string.IsNullOrEmpty(egkDict["PostfachOrt"]))
                    kvk.PostfachCity = string.Empty;
                else if (egkDict["PostfachOrt"].Length > 40)
                    kvk.PostfachCity = egkDict["PostfachOrt"].Substring(0, 40);
                else
                    kvk.PostfachCity = egkDict["PostfachOrt"];
            }
            if (egkDict.ContainsKey("PostfachPLZ"))
            {
                if (string.IsNullOrEmpty(egkDict["PostfachPLZ"]))
                    kvk.PostfachZipCode = string.Empty;
                else if (egkDict["PostfachPLZ"].Length > 10)
                    kvk.PostfachZipCode = egkDict["PostfachPLZ"].Substring(0, 10);
                else
                    kvk.PostfachZipCode = egkDict["PostfachPLZ"];
            }
            if (egkDict.ContainsKey("PostfachWohnsitzlaendercode"))
            {
                if (string.IsNullOrEmpty(egkDict["PostfachWohnsitzlaendercode"]))
                    kvk.PostfachWLC = string.Empty;
                else if (egkDict["PostfachWohnsitzlaendercode"].Length > 3)
                    kvk.PostfachWLC = egkDict["PostfachWohnsitzlaendercode"].Substring(0, 3);
                else
                    kvk.PostfachWLC = egkDict["PostfachWohnsitzlaendercode"];
            }
            // If either billing entry (AbrIK or AbrKrankenkassenname) has a value, both IK and
            // KVName come only from the Abr keys. For example, a non-empty AbrIK with no
            // AbrKrankenkassenname key leaves KVName unset even if KrankenKassenName has a value.
            if (egkDict.ContainsKey("AbrIK") && !string.IsNullOrEmpty(egkDict["AbrIK"]) ||
                egkDict.ContainsKey("AbrKrankenkassenname") && !string.IsNullOrEmpty(egkDict["AbrKrankenkassenname"]))
            {
                if (egkDict.ContainsKey("AbrIK"))
                {
                    if (string.IsNullOrEmpty(egkDict["AbrIK"]))
                        kvk.IK = string.Empty;
                    else if (egkDict["AbrIK"].Length > 9)
                        kvk.IK = egkDict["AbrIK"].Substring(0, 9);
                    else
                        kvk.IK = egkDict["AbrIK"];
                }
                if (egkDict.ContainsKey("AbrKrankenkassenname"))
                {
                    if (string.IsNullOrEmpty(egkDict["AbrKrankenkassenname"]))
                        kvk.KVName = string.Empty;
                    else if (egkDict["AbrKrankenkassenname"].Length > 45)
                        kvk.KVName = egkDict["AbrKrankenkassenname"].Substring(0, 45);
                    else
                        kvk.KVName = egkDict["AbrKrankenkassenname"];
                    // OriginalKVName receives the already shortened name.
                    kvk.OriginalKVName = kvk.KVName;
                }
            }
            else
            {
                if (egkDict.ContainsKey("KrankenKassenNummer"))
                {
                    if (string.IsNullOrEmpty(egkDict["KrankenKassenNummer"]))
                        kvk.IK = string.Empty;
                    else if (egkDict["KrankenKassenNummer"].Length > 9)
                        kvk.IK = egkDict["KrankenKassenNummer"].Substring(0, 9);
                    else
                        kvk.IK = egkDict["KrankenKassenNummer"];
                }
                if (egkDict.ContainsKey("KrankenKassenName"))
                {
                    if (string.IsNullOrEmpty(egkDict["KrankenKassenName"]))
                        kvk.KVName = string.Empty;
                    else if (egkDict["KrankenKassenName"].Length > 45)
                        kvk.KVName = egkDict["KrankenKassenName"].Substring(0, 45);
                    else
                        kvk.KVName = egkDict["KrankenKassenName"];
                    kvk.OriginalKVName = kvk.KVName;
                }
            }

            if (egkDict.ContainsKey("EinleseDatum") && !string.IsNullOrEmpty(egkDict["EinleseDatum"]))
                kvk.LastRead = DateTime.ParseExact(egkDict["EinleseDatum"], "ddMMyyyy",
                    System.Globalization.CultureInfo.InvariantCulture);
            else
            {
                kvk.LastRead = DateTime.Now;
            }
            kvk.Quarter = (DateTime)kvk.LastRead;

            // Without a validity date, the card is valid until KVK.EndOfQuarter of today plus
            // three months.
            if (egkDict.ContainsKey("GültigkeitsDatum") && !string.IsNullOrEmpty(egkDict["GültigkeitsDatum"]))
                kvk.ValidUntil = Tools.ConvertMMyyToDateTime(egkDict["GültigkeitsDatum"], out isQuaterData);
            else
                kvk.ValidUntil = KVK.EndOfQuarter(DateTime.Today).AddMonths(3);


            // ValidFrom is set here from the MMyy form, but the GueltigAb block below overwrites
            // it whenever GueltigAb parses.
            if (egkDict.ContainsKey("GültigkeitsDatumAb") && !string.IsNullOrEmpty(egkDict["GültigkeitsDatumAb"]))
                kvk.ValidFrom = Tools.ConvertMMyyToDateTime(egkDict["GültigkeitsDatumAb"], out isQuaterData);

            if (egkDict.ContainsKey("GueltigAb") && !string.IsNullOrEmpty(egkDict["GueltigAb"]))
            {
                var date = DateTime.MinValue;
                // TryParse uses the current culture. If parsing fails, ValidFrom keeps whatever
                // value it already had.
                if (DateTime.TryParse(egkDict["GueltigAb"], out date))
                    kvk.ValidFrom = date;
            }

            if (egkDict.ContainsKey("Versichertenart") && !string.IsNullOrEmpty(egkDict["Versichertenart"]))
            {
                // Only the first character of Versichertenart is kept as the status.
                if (egkDict["Versichertenart"].Length > 1)
                    kvk.Versichertenstatus = egkDict["Versichertenart"].Substring(0, 1);
                else
                    kvk.Versichertenstatus = egkDict["Versichertenart"];
            }

            // The comparison ignores case: "de" or "DE" maps to "D", and any other country code is
            // copied as it is.
            if (kvk.Country.ToUpper() == "DE")
                kvk.WLC = "D";
            else
                kvk.WLC = kvk.Country;

            // The eGK path always uses this fixed VKNR, since GetHealthCardType only chooses eGK
            // when the file has no VKNR key.
            kvk.VKNR = "00001";

            // WOP is copied without a length limit or an empty check.
            if (egkDict.ContainsKey("WOP"))
                kvk.WOP = egkDict["WOP"];


            // Codes 1 to 6 are mapped, and any other non-empty value sets not_set. A missing or
            // empty entry leaves DmpKennzeichen at its default.
            if (egkDict.ContainsKey("DMPKennzeichen") && !string.IsNullOrEmpty(egkDict["DMPKennzeichen"]))
            {
                switch (egkDict["DMPKennzeichen"])
                {
                    case "1":
                        kvk.DmpKennzeichen = DMPKennzeichen.KARDIOLOGIE;
                        break;
                    case "2":
                        kvk.DmpKennzeichen = DMPKennzeichen.ASTHMA;
                        break;
                    case "3":
                        kvk.DmpKennzeichen = DMPKennzeichen.DIABETES;
                        break;
                    case "4":
                        kvk.DmpKennzeichen = DMPKennzeichen.BRUSTKREBS;
                        break;
                    case "5":
                        kvk.DmpKennzeichen = DMPKennzeichen.KORONARERUNDHERZ;
                        break;
                    case "6":
                        kvk.DmpKennzeichen = DMPKennzeichen.COPD;
                        break;
                    default:
                        kvk.DmpKennzeichen = DMPKennzeichen.not_set;
                        break;
                }
            }

            // Only codes 4, 6, 7, 8 and 9 are mapped, and other non-empty values set not_set.
            if (egkDict.ContainsKey("BesonderePersonengruppe") && !string.IsNullOrEmpty(egkDict["BesonderePersonengruppe"]))
            {
                switch (egkDict["BesonderePersonengruppe"])
                {
                    case "4":
                        kvk.BesPersonengruppe = BesonderePersonengruppe.RotesKreuz;
                        break;
                    case "6":
                        kvk.BesPersonengruppe = BesonderePersonengruppe.HeilberufsgesetzePersonengruppe;
                        break;
                    case "7":
                        kvk.BesPersonengruppe = BesonderePersonengruppe.HeilmittelerbringerGruppe;
                        break;
                    case "8":
                        kvk.BesPersonengruppe = BesonderePersonengruppe.LeistungsberechtigtenachdemAsylbewerberleistungsgesetz;
                        break;
                    case "9":
                        kvk.BesPersonengruppe = BesonderePersonengruppe.HausarztzentrierteVersorgung;
                        break;
                    default:
                        kvk.BesPersonengruppe = BesonderePersonengruppe.not_set;
                        break;
                }
            }

            // CardType becomes eGK2 only when Gender holds one of the four values the Geschlecht
            // mapping can produce; otherwise it keeps its default.
            if (kvk.Gender == GenderDef.mann || kvk.Gender == GenderDef.frau ||
                kvk.Gender == GenderDef.divers || kvk.Gender == GenderDef.unbekannt)
            {
                kvk.CardType = KVKCardType.eGK2;
            }

            kvk.InsuranceType = kvk.GetInsuranceType();
            kvk.InsurantType = kvk.GetInsurantType();
            kvk.CostCenterId =
                ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter().ID;
            return kvk;
        }

        /// <summary>
        /// Both card types need KrankenKassenName. eGK needs Geschlecht and no VKNR, and KVK needs
        /// VKNR and no Geschlecht. A file with both keys or neither key gives Unknown.
        /// </summary>
        private static HealthCardType GetHealthCardType(Dictionary<string, string> dictionary)
        {
            if (dictionary.ContainsKey("Geschlecht") && dictionary.ContainsKey("KrankenKassenName") && !dictionary.ContainsKey("VKNR"))
            {
                return HealthCardType.eGK;
            }
            else if (dictionary.ContainsKey("VKNR") && dictionary.ContainsKey("KrankenKassenName") && !dictionary.ContainsKey("Geschlecht"))
            {
                return HealthCardType.KVK;
            }
            else
            {
                return HealthCardType.Unknown;
            }
        }

        /// <summary>
        /// Unknown is what CreateTestHC rejects with an exception.
        /// </summary>
        private enum HealthCardType
        {
            eGK,
            KVK,
            Unknown
        }
    }
}
