using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using System.Collections.Generic;
using System;
using System.IO;
using System.Diagnostics;
using System.Text;

using System.Globalization;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Class with some generic util methods
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// Built once when the class is first used; if one of the four encodings is not available
        /// on the machine, the type initializer fails and every member of Util becomes unusable.
        /// </summary>
        private static IDictionary<string, string> _EncoingMap = InitEncodingMap();

        /// <summary>
        /// Create a map of encodings which can be stored in an .xdt file
        /// </summary>
        /// <returns>Dictionary with codepage to xdt id</returns>
        private static IDictionary<string, string> InitEncodingMap()
        {
            // Keyed by BodyName, so GetEncodingValue must look up with BodyName as well; adding
            // two encodings with the same BodyName would throw.
            IDictionary<string, string> encodings = new Dictionary<string, string>();
            // 7 bit us ascii
            encodings.Add(Encoding.GetEncoding("us-ascii").BodyName, "1");
            // 8 bit oem us
            encodings.Add(Encoding.GetEncoding("ibm437").BodyName, "2");
            // ISO 8859-1 Latin 1
            encodings.Add(Encoding.GetEncoding("iso-8859-1").BodyName, "3");
            // ISO 8859-1 Latin 9
            encodings.Add(Encoding.GetEncoding("iso-8859-15").BodyName, "4");
            return encodings;
        }

        /// <summary>
        /// Opens a File and read the entire content into an byte[]
        /// </summary>
        /// <param name="url">File Path</param>
        /// <returns>byte[] with the entire File</returns>
        internal static byte[] ReadFile(string url)
        {
            return File.ReadAllBytes(url);
        }

        /// <summary>
        /// Writes an Exception Message into the Debugger. 
        /// Normally the message is displayed inside the Looging Window in the Design Environment
        /// </summary>
        /// <param name="message">the User Message</param>
        /// <param name="exName">the Name of the Exception</param>
        /// <param name="exMessage">the Exception Message</param>
        /// <param name="exLineNumber">the Line Number which emitted the Exception, or -1</param>
        internal static void TraceMessage(string message, string exName, string exMessage, int exLineNumber)
        {
            string line = string.Format("Message: {0}{4}at Line {3} {1} = {2}", message, exName, exMessage, exLineNumber, Environment.NewLine) ;
            Trace.WriteLine(line);
        }

        /// <summary>
        /// Gets the Insurant Type from a String, in most cases, the String is normally the XDT Identifier. CSDataProvider takes different Values 
        /// </summary>
        /// <param name="insuranttypeString">XDT.7 (CSDataProvider: XDT-8, DocXLS: Column I)</param>
        /// <returns>The Insurant Type</returns>
        internal static InsurantTypes GetInsurantType(string insuranttypeString)
        {
            // Throws FormatException for non-numeric text and ArgumentNullException-free zero for
            // null, since Convert.ToInt32(null) returns 0 and so maps to Undefined.
            int value = Convert.ToInt32(insuranttypeString, CultureInfo.InvariantCulture);
            if (value == 1)
            {
                return InsurantTypes.Compulsory;
            }
            else if (value == 3)
            {
                return InsurantTypes.Free;
            }
            else if (value == 5)
            {
                return InsurantTypes.Voluntary;
            }
            else if (value == 7)
            {
                return InsurantTypes.Undefined;
            }
            else if (value == 0)
            {
                return InsurantTypes.Undefined;
            }
            // Any other number, such as 2 or 9, is rejected rather than mapped to Undefined.
            throw new InvalidSourceDataException();
        }

        /// <summary>
        /// Gets the Insurant Type from a String, in most cases, the String is normally the XDT Identifier. The Last XDT Version has not Fielkey 8228
        /// </summary>
        /// <param name="findingtypeString">XDT.p8228 (CSDataProvider: XDT-22, DocXLS: Column H)</param>
        /// <returns>The Insurant Type</returns>
        internal static Dorrezo.Evlerio.Beo.Lab.FindingType GetFindingType(string findingtypeString)
        {
            // Comparison is ordinal and case sensitive, so "e" or " E" fall through to the
            // exception.
            if ("E".Equals(findingtypeString))
            {
                return Dorrezo.Evlerio.Beo.Lab.FindingType.Endbefund;
            }
            else if ("T".Equals(findingtypeString))
            {
                return Dorrezo.Evlerio.Beo.Lab.FindingType.Teilbefund;
            }
            else if ("V".Equals(findingtypeString))
            {
                return Dorrezo.Evlerio.Beo.Lab.FindingType.VorlaeufigerBefund;
            }
            else if ("A".Equals(findingtypeString))
            {
                return Dorrezo.Evlerio.Beo.Lab.FindingType.Archivbefund;
            }
            else if ("N".Equals(findingtypeString))
            {
                return Dorrezo.Evlerio.Beo.Lab.FindingType.Nachforderung;
            }
            throw new InvalidSourceDataException();
        }

        /// <summary>
        /// Copy the Fields form the KVK inside the Patien
        /// KVK are only imported if field inside paitent is not set
        /// Void is not copied
        /// </summary>
        /// <param name="patient">Patient Data</param>
        internal static void KvkDataAsPatientData(Patient patient)
        {
            // Without a card there is nothing to copy; existing patient values always win over
            // card values, and only null or empty fields are filled.
            if (patient.KVK == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(patient.BirthDate))
            {
                patient.BirthDate = patient.KVK.DateOfBirth;
            }
            if (string.IsNullOrEmpty(patient.City))
            {
                patient.City = patient.KVK.City;
            }
            if (string.IsNullOrEmpty(patient.FirstName))
            {
                patient.FirstName = patient.KVK.FirstName;
            }
            if (string.IsNullOrEmpty(patient.Name))
            {
                patient.Name = patient.KVK.Name;
            }
            if (string.IsNullOrEmpty(patient.NameAffix))
            {
                patient.NameAffix = patient.KVK.NameAffix;
            }
            if (string.IsNullOrEmpty(patient.StreetOhneHN))
            {
                patient.StreetOhneHN = patient.KVK.StreetOhneHN;
            }
            if (string.IsNullOrEmpty(patient.HausNummer))
            {
                patient.HausNummer = patient.KVK.Hausnummer;
            }
            if (string.IsNullOrEmpty(patient.Title))
            {
                patient.Title = patient.KVK.Title;
            }
            if (string.IsNullOrEmpty(patient.ZipCode))
            {
                patient.ZipCode = patient.KVK.ZipCode;
            }
            if (string.IsNullOrEmpty(patient.AddressCode))
            {
                patient.AddressCode = patient.KVK.WLC;
            }
            if (string.IsNullOrEmpty(patient.VorsatzWort))
            {
                patient.VorsatzWort = patient.KVK.Vorsatzwort;
            }
            if (string.IsNullOrEmpty(patient.AnschriftZusatz))
            {
                patient.AnschriftZusatz = patient.KVK.AnschriftZusatz;
            }
            // This repeats the check above and has no further effect, since the field is already
            // filled if the card had a value.
            if (string.IsNullOrEmpty(patient.AnschriftZusatz))
            {
                patient.AnschriftZusatz = patient.KVK.AnschriftZusatz;
            }
            if (string.IsNullOrEmpty(patient.PostFach))
            {
                patient.PostFach = patient.KVK.Postfach;
            }
            if (string.IsNullOrEmpty(patient.PostFachZipCode))
            {
                patient.PostFachZipCode = patient.KVK.PostfachZipCode;
            }
            if (string.IsNullOrEmpty(patient.PostFachCity))
            {
                patient.PostFachCity = patient.KVK.PostfachCity;
            }
            if (string.IsNullOrEmpty(patient.PostFachWLC))
            {
                patient.PostFachWLC = patient.KVK.PostfachWLC;
            }
        }

        /// <summary>
        /// Gets the Gender from a String, in most cases, the String is normally the XDT Identifier. CSDataProvider takes different Values 
        /// </summary>
        /// <param name="genderString">XDT.3 (CSDataProvider: XDT-17, DocXLS: Column Q)</param>
        /// <returns>The Gender</returns>
        internal static GenderDef GetGender(string genderString, int lineNumber)
        {
            // Letters are matched case-insensitively, so "m" and "M" both give Male; null or any
            // other value throws with the line number in the message.
            if ("0".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Unknown;
            }
            else if ("1".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Male;
            }
            else if ("M".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Male;
            }
            else if ("2".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Female;
            }
            else if ("W".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Female;
            }
            else if ("3".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Divers;
            }
            else if ("X".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Divers;
            }
            else if ("4".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Undefined;
            }
            else if ("D".Equals(genderString, StringComparison.InvariantCultureIgnoreCase))
            {
                return GenderDef.Undefined;
            }
            string message = ExceptionMessages.InvalidGender + " " + genderString + ExceptionMessages.LineNumber + ": " + lineNumber;
            throw new InvalidSourceDataException(message);
        }

        /// <summary>
        /// Converts certainty information from the HL7 Format to BEO Format
        /// </summary>
        /// <param name="fieldkey6003">the 6003</param>
        /// <returns>The BEO Format</returns>
        internal static Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness ConvertFK6003(string fieldkey6003)
        {
            // Zero is the result for null, empty or unrecognised input, so callers get the enum's
            // zero value rather than an error.
            Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness certaintyFlag = 0;

            if ("G".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "gesichert".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase))
            {
                certaintyFlag = Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.Assured;
            }
            else if ("Z".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "Z.n.".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "Zustand nach".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase))
            {
                certaintyFlag = Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.ConditionAfter;
            }
            else if ("A".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "A.v.".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "Aussschluss von".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase))
            {
                certaintyFlag = Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.ExclusionOf;
            }
            else if ("V".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "V.a.".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase) || "Verdacht auf".Equals(fieldkey6003, StringComparison.InvariantCultureIgnoreCase))
            {
                certaintyFlag = Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.SuspicionOf;
            }

            return certaintyFlag;
        }

        /// <summary>
        /// Converts side localization from the HL7 Format to BEO Format
        /// </summary>
        /// <param name="fieldkey6004">the 6004</param>
        /// <returns>The BEO Format</returns>
        internal static Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization ConvertFK6004(string fieldkey6004)
        {
            // As with ConvertFK6003, unmatched input returns the zero value of the enum instead of
            // throwing.
            Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization sidelocalizationFlag = 0;

            if ("K".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "keine".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase))
            {
                sidelocalizationFlag = Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.None;
            }
            else if ("B".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "P".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "beidseits".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "beidseitig".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase))
            {
                sidelocalizationFlag = Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.BothSides;
            }
            else if ("L".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "links".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase))
            {
                sidelocalizationFlag = Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.Left;
            }
            else if ("R".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase) || "rechts".Equals(fieldkey6004, StringComparison.InvariantCultureIgnoreCase))
            {
                sidelocalizationFlag = Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.Right;
            }

            return sidelocalizationFlag;
        }

        /// <summary>
        /// Create the 3 Digit (001, 045, 046) Value Length for the XDT Standard
        /// </summary>
        /// <param name="length">byte size of data</param>
        /// <returns>a string reprecenting the XDT Length</returns>
        internal static string ToDataLength(int length)
        {
            // Pads to at least three digits, e.g. 7 becomes "007"; values of 1000 or more give
            // four digits and are not truncated.
            return length.ToString("000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sorts Data to by the maximal Data field lenght
        /// </summary>
        /// <param name="values">data to split</param>
        /// <param name="maxDataLength">the max length of each column</param>
        /// <returns>List of Strings with lenghts =&lt; 250</returns>
        internal static List<string> Split(string[] values, int maxDataLength)
        {
            // Each input string is cut into chunks of maxDataLength, e.g. a 600-character value
            // with max 250 gives parts of 250, 250 and 100. An empty string still yields one empty
            // entry, a null entry throws, and maxDataLength must be positive or the loop never
            // ends.
            int offSet = 0;
            List<string> strList = new List<string>();
            for (int i = 0; i < values.Length; i++)
            {
                offSet = 0;
                while (offSet + maxDataLength < values[i].Length)
                {
                    strList.Add(values[i].Substring(offSet, maxDataLength));
                    offSet += maxDataLength;
                }
                strList.Add(values[i].Substring(offSet));

            }
            return strList;
        }

        /// <summary>
        /// Calculates the Length Field Value for a get data Field
        /// </summary>
        /// <param name="currentLength">length of package until here</param>
        /// <param name="dataLengthOffset">How many bytes the Field takes</param>
        /// <remarks>Sometimes we have large Length Fiels with large Data Block, so Length Value +1</remarks>
        internal static int GetDataLengthFieldValue(int currentLength, int dataLengthOffset)
        {
            return GetDataLengthFieldValue(currentLength, dataLengthOffset, false);
        }

        /// <summary>
        /// Calculates the Length Field Value for a get data Field
        /// </summary>
        /// <param name="currentLength">length of package until here</param>
        /// <param name="dataLengthOffset">How many bytes the Field takes</param>
        /// <param name="PadLengthTo5Chars">Pad the length with zeros to 5 Chars</param>
        /// <remarks>Sometimes we have large Length Fiels with large Data Block, so Length Value +1</remarks>
        internal static int GetDataLengthFieldValue(int currentLength, int dataLengthOffset, bool PadLengthTo5Chars)
        {
            // The length field counts its own digits, so adding them can push the total into one
            // more digit. Example: currentLength 995 with offset 3 gives 3+3+995 = 1001, four
            // digits, so the result is 3+3+1 = 7.
            string length = currentLength.ToString(CultureInfo.InvariantCulture);
            // With padding the digit count is fixed at five unless the value itself is longer.
            if (PadLengthTo5Chars) { length = length.PadLeft(5, '0'); }
            if ((length.Length + dataLengthOffset + currentLength).ToString(CultureInfo.InvariantCulture).Length > length.Length)
            {
                return length.Length + dataLengthOffset + 1;
            }
            return length.Length + dataLengthOffset;
        }

        /// <summary>
        /// Gets the Current Date in an XDT friendly Format: DDMMJJJJ
        /// </summary>
        /// <returns>Local Time as String</returns>
        internal static string GetTodayString()
        {
            // Uses local time and the invariant calendar, e.g. 5 March 2024 gives "05032024".
            return DateTime.Now.ToString("ddMMyyyy", DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Gets the Current Time in an XDT friendly Format: HHmmssf
        /// </summary>
        /// <returns>Local Time as String (hhmmssf)</returns>
        internal static string GetTimeString()
        {
            DateTime td = DateTime.Now;
            // The parts are not zero-padded, so the string length varies; 09:05:03.450 gives
            // "95345" rather than a fixed-width value.
            return
                td.Hour.ToString(CultureInfo.InvariantCulture) +
                td.Minute.ToString(CultureInfo.InvariantCulture) +
                td.Second.ToString(CultureInfo.InvariantCulture) +
                (td.Millisecond / 10).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a Codepage into the XDT Id
        /// </summary>
        /// <param name="destEncoding">the codepage of the xml</param>
        /// <returns>XDT Encoding Value</returns>
        internal static string GetEncodingValue(Encoding destEncoding)
        {
            // Unknown encodings and a null encoding both fall back to "3", the id mapped to
            // iso-8859-1 above.
            try
            {
                return _EncoingMap[destEncoding.BodyName];
            }
            catch (KeyNotFoundException)
            {
                // default codepage iso-8859-1
                return "3";
            }
            catch (NullReferenceException)
            {
                // default codepage iso-8859-1
                return "3";
            }
        }

        /// <summary>
        /// Calculates the two Data Length fields Normaly the first is the Length of the entire Package
        /// the second is the length of only the current Package
        /// </summary>
        /// <param name="totalLength">length of entire package until here</param>
        /// <param name="packageLength">length of this package</param>
        /// <param name="dataLengthOffset">byte for length Fields. normally 3</param>
        /// <returns>Length Fiels</returns>
        internal static int[] GetBothLengthFields(int totalLength, int packageLength, int dataLengthOffset)
        {
            // Two length fields each count their own digits and each other's, so growing one can
            // push the other across a digit boundary; the two blocks check this in both orders.
            int totalLengthByte = totalLength.ToString(CultureInfo.InvariantCulture).Length;
            int packageLengthByte = packageLength.ToString(CultureInfo.InvariantCulture).Length;

            // Adding the digits may make the total value longer than its own digit count, in which
            // case the total field needs one more digit and the package length is checked again.
            if ((dataLengthOffset * 2 + packageLengthByte + totalLengthByte + totalLength + packageLength).ToString(CultureInfo.InvariantCulture).Length > totalLengthByte)
            {
                totalLengthByte++;
                if ((dataLengthOffset * 2 + packageLengthByte + totalLengthByte + packageLength).ToString(CultureInfo.InvariantCulture).Length > packageLengthByte)
                {
                    packageLengthByte++;
                }
            }

            // The same check starting from the package length, so a carry in either field is
            // caught whichever overflows first.
            if ((dataLengthOffset * 2 + packageLengthByte + totalLengthByte + packageLength).ToString(CultureInfo.InvariantCulture).Length > packageLengthByte)
            {
                packageLengthByte++;
                if ((dataLengthOffset * 2 + packageLengthByte + totalLengthByte + totalLength + packageLength).ToString(CultureInfo.InvariantCulture).Length > totalLengthByte)
                {
                    totalLengthByte++;
                }
            }

            // The first entry is the package length, the second the total length; both include 2 ×
            // dataLengthOffset and the digits of both fields.
            return new int[] {
                dataLengthOffset * 2 + packageLengthByte + totalLengthByte + packageLength,
                dataLengthOffset * 2 + packageLengthByte + totalLengthByte + totalLength + packageLength
            };
        }

        /// <summary>
        /// Return quarter for current date
        /// </summary>
        /// <returns>string in form "QYYYY"</returns>
        public static string GetTodayQuarter()
        {
            // Local date, e.g. 15 May 2024 gives "22024".
            return GetQuartalByDate(DateTime.Now);
        }

        /// <summary>
        /// Parses the Quartal to Date
        /// </summary>
        /// <param name="quartal">6420 Field</param>
        /// <returns>Date of the first Day</returns>
        internal static DateTime GetDateForQuartal(string quartal)
        {
            // Expects the first character to be the quarter and the next four the year, e.g.
            // "32024" gives 1 July 2024; a quarter outside 1 to 4 throws
            // ArgumentOutOfRangeException.
            return new DateTime(Convert.ToInt32(quartal.Substring(1, 4), CultureInfo.InvariantCulture),
                Convert.ToInt32(quartal.Substring(0, 1), CultureInfo.InvariantCulture) * 3 - 2, 1);
        }

        /// <summary>
        /// Parses the Long Date Format
        /// </summary>
        /// <param name="p">Field in the Format of DDMMYYYY</param>
        /// <returns>DateTime Type</returns>
        internal static DateTime ParseDate(string p)
        {
            // Takes everything after position 4 as the year, so "05032024" gives 5 March 2024;
            // strings shorter than four characters throw.
            return new DateTime(Convert.ToInt32(p.Substring(4), CultureInfo.InvariantCulture),
                Convert.ToInt32(p.Substring(2, 2), CultureInfo.InvariantCulture),
                Convert.ToInt32(p.Substring(0, 2), CultureInfo.InvariantCulture));
        }


        /// <summary>
        /// Parses the Short Date Format
        /// </summary>
        /// <param name="p">Field in the Format of MMYY</param>
        /// <returns>DateTime Type</returns>
        internal static DateTime ParseShortDate(string p)
        {
            // Two-digit years up to the current year's last two digits are taken as 2000s, larger
            // ones as 1900s; in 2024, "0525" gives May 2025? No: 25 > 24, so it gives May 1925.
            int y = Convert.ToInt32(p.Substring(2), CultureInfo.InvariantCulture);
            return new DateTime(y + (y > DateTime.Today.Year % 100 ? 1900 : 2000), 
                Convert.ToInt32(p.Substring(0, 2), CultureInfo.InvariantCulture), 1);
        }


        /// <summary>
        /// Gets the Quartal from a Dat in the form MMYYYY
        /// </summary>
        /// <param name="dateTime">Date</param>
        /// <returns>Quartal for that Date, e.g. 12005</returns>
        internal static string GetQuartalByDate(DateTime dateTime)
        {
            // Month 1–3 gives quarter 1 and 10–12 gives 4; the year is appended without padding,
            // e.g. November 2005 gives "42005".
            return ((dateTime.Month - 1) / 3 + 1).ToString(CultureInfo.InvariantCulture) + dateTime.Year;
        }


        /// <summary>
        /// Fills the Package with the Pocessdata f 
        /// </summary>
        /// <param name="kvk">KVD Data</param>
        /// <param name="rootPackageData">Current RootPackage</param>
        internal static void AddInsuranceDataToPackage(KVK kvk, PackageData rootPackageData, bool addKVNameInFK2002 = false)
        {
            // A missing card adds nothing; each field below is added only when it has a value, so
            // absent data never produces an empty field.
            if (kvk is null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(kvk.VKNR))
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4104,
                    Value = kvk.VKNR,
                    Type = FieldType.Normal
                });
            }
            if (!string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4108,
                    Value = kvk.ReaderApprovalNumber,
                    Type = FieldType.Normal
                });
            }
            if (kvk.LastRead.HasValue)
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4109,
                    Value = kvk.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture),
                    Type = FieldType.Normal
                });
            }
            if (kvk.ValidFrom.HasValue)
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4133,
                    Value = kvk.ValidFrom.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture),
                    Type = FieldType.Normal
                });
            }
            if (kvk.ValidUntil.HasValue)
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4110,
                    Value = kvk.ValidUntil.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture),
                    Type = FieldType.Normal
                });
            }
            if (!string.IsNullOrEmpty(kvk.IK))
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4111,
                    Value = kvk.IK,
                    Type = FieldType.Normal
                });
            }
            if (!string.IsNullOrEmpty(kvk.Versichertenstatus))
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4112,
                    Value = kvk.Versichertenstatus,
                    Type = FieldType.Normal
                });
            }
            if (!string.IsNullOrEmpty(kvk.Statusergaenzung))
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4113,
                    Value = kvk.Statusergaenzung,
                    Type = FieldType.Normal
                });
            }
            // The enums are written as their numeric value; the Keine and Kein members mark
            // "nothing to write".
            if (kvk.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4131,
                    Value = ((int)kvk.BesPersonengruppe).ToString(CultureInfo.InvariantCulture),
                    Type = FieldType.Normal
                });
            }
            if (kvk.DmpKennzeichen != DMPKennzeichen.Kein)
            {
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4132,
                    Value = ((int)kvk.DmpKennzeichen).ToString(CultureInfo.InvariantCulture),
                    Type = FieldType.Normal
                });
            }
            if (!string.IsNullOrEmpty(kvk.KVName))
            {
                // With the flag set the insurer name is written twice, first as FK2002 and then as
                // FK4134.
                if (addKVNameInFK2002)
                {
                    rootPackageData.SubPackages.AddLast(new SubPackageData
                    {
                        Field = Enums.FieldKey.FK2002,
                        Value = kvk.KVName,
                        Type = FieldType.Normal
                    });
                }
                rootPackageData.SubPackages.AddLast(new SubPackageData
                {
                    Field = Enums.FieldKey.FK4134,
                    Value = kvk.KVName,
                    Type = FieldType.Normal
                });
            }
        }
    }
}
