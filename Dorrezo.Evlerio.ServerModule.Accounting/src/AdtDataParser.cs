/*
 * Turns a list of patient Schein containers into an ordered set of numbered data packages for an
 * ADT accounting export, and works out the encoding and file name to go with them. The constructor
 * builds one parser object per supported quarter and keys each by a quarter string such as 32009.
 * ParseData looks up the parser for the configured quarter and calls it in a fixed order: header
 * packages, one package per Schein, then closing packages. Each result is stored under a running
 * id in two parallel maps, which callers read through GetDataPackage and PackageTypes. GetFileName
 * and GetEncoding apply the same quarter rule as GetADTFileParams.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    internal class AdtDataParser : AbstractExportDataParser
    {
        #region Fields
        /// <summary>
        /// Containers to export; the constructor requires it to be non-null, and ParseData writes
        /// nothing when it is empty.
        /// </summary>
        private List<KVKScheinContainer> _Scheine;
        private AccountingConfig _Config;
        private CostCenter _CostCenter;
        /// <summary>
        /// Next package id; it starts at 0 and goes up by one after each stored package, so ids
        /// match the order in which packages are produced.
        /// </summary>
        private int _IdCounter;
        private Adt0Information _Adt0Info;
        /// <summary>
        /// Encoding used for quarters before Q2 2010 other than Q1 1998; it is paired with the "A"
        /// file name prefix.
        /// </summary>
        private static readonly Encoding _DestEncoding = Encoding.GetEncoding("iso-8859-1");
        private const string _DestEncodingSign = "3";
        private const string _EncodingSign = "A";
        /// <summary>
        /// Encoding used from Q2 2010 on and for Q1 1998; it is paired with the "Z" file name
        /// prefix.
        /// </summary>
        private static readonly Encoding _NewDestEncoding = Encoding.GetEncoding("iso-8859-15");
        private const string _NewDestEncodingSign = "4";
        private const string _NewEncodingSign = "Z";
        /// <summary>
        /// Passed to ParseCon0 as its decimal string, which is "1".
        /// </summary>
        private const int _AdtHex = 0x01;

        /// <summary>
        /// Keys of the quarters that have a parser, written as quarter digit then year (for example
        /// 12010), in the same form InitializeParserMethods uses.
        /// </summary>
        private static readonly List<string> _Quarters = new List<string>
        {
            "32009", "42009", "12010", "22010",
            "32010", "42010", "12011", "22011",
            "32011", "42011", "12012", "22012",
            "32012", "42012", "12013", "22013",
            "32013", "42013", "12014", "22014",
            "32014", "42014", "12015", "22015",
            "32015", "42015", "12016", "22016",
            "32016", "42016", "12017", "22017",
            "32017", "42017", "12018", "22018",
            "32018", "42018", "12019", "22019",
            "32019", "42019", "12020", "22020",
            "32020", "42020", "12021", "22021",
            "32021", "42021", "12022", "22022",
            "32022", "42022", "12023", "22023",
            "32023", "42023", "12024", "22024",
            "32024", "42024", "12025", "22025",
            "32025", "42025", "12026",
        };
        #endregion
        #region Properties
        /// <summary>
        /// Maps each package id to the package produced by ParseData; it is filled alongside
        /// _IdTypeMap under the same ids.
        /// </summary>
        private Dictionary<int, PackageData> _IdDataMap = new Dictionary<int, PackageData>();
        private Dictionary<int, PackageDataType> _IdTypeMap = new Dictionary<int, PackageDataType>();
        /// <summary>
        /// Parser per quarter key; ParseData and ParseScheineOfPatient index it with
        /// _Config.Quartal.ToString(), so that string must match one of these keys or the lookup
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, AbstractParserMethod> _ParserMethods = new Dictionary<string, AbstractParserMethod>();
        /// <summary>
        /// Returns the static list itself rather than a copy, so it is the same instance for every
        /// parser.
        /// </summary>
        internal static List<string> QuartersWithParserMethods { get { return _Quarters; } }
        #endregion

        /// <summary>
        /// Cached by the first GetFileName call that builds a name.
        /// </summary>
        private string _FileName = null;
        #region Constructors
        static AdtDataParser()
        {
        }

        /// <summary>
        /// Rejects null scheine, config or adt0Info with ArgumentNullException; costCenter is not
        /// checked and is handed as given to every parser method. Parsers are built before the
        /// check runs, and the check may throw InvalidOperationException, so a constructed instance
        /// has its parser table filled.
        /// </summary>
        public AdtDataParser(List<KVKScheinContainer> scheine, AccountingConfig config, Adt0Information adt0Info, CostCenter costCenter)
            : base()
        {
            if (scheine == null)
            {
                throw new ArgumentNullException("scheine");
            }
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            if (adt0Info == null)
            {
                throw new ArgumentNullException("adt0Info");
            }

            _Scheine = scheine;
            _Config = config;
            _Adt0Info = adt0Info;
            _CostCenter = costCenter;
            
            InitializeParserMethods(config, costCenter);
            CheckAllParserMethodsConfigured();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Returns the package stored under the id by ParseData, or null for an id that was never
        /// assigned.
        /// </summary>
        public override PackageData GetDataPackage(int id)
        {
            if (_IdDataMap.ContainsKey(id))
            {
                return _IdDataMap[id];
            }
            return null;
        }

        public override IDictionary<int, PackageDataType> PackageTypes
        {
            get { return _IdTypeMap; }
        }

        /// <summary>
        /// No surgery information is supplied for this export.
        /// </summary>
        public override SurgeryInfo SurgeryInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds the packages in a fixed sequence: Con0, Prax, Besa, Rvsa, Adt0, one package per
        /// Schein, Adt9, Con9. With at least one Schein, Con0, Adt0, Adt9 and Con9 are always
        /// stored, while Prax, Besa and Rvsa are stored only when the parser returns a package. For
        /// example, if Prax returns null and there are two Scheine of known types, the ids run 0
        /// (Con0), 1 (Besa), 2 (Rvsa), 3 (Adt0), 4 and 5 (Scheine), 6 (Adt9), 7 (Con9).
        /// </summary>
        public override void ParseData()
        {
            try
            {
                if (_Scheine.Count > 0)
                {
                    PackageData package;
                    // The file parameters are only used to pass the encoding type to Con0, as the
                    // integer value of the enum turned into a string.
                    ADTFileParams fileParams = GetADTFileParams();
                    AbstractParserMethod currentParser;

                    #region adt0101
                    currentParser = _ParserMethods[_Config.Quartal.ToString()];
                    package = currentParser.ParseCon0(((int)fileParams.DestEncodingType).ToString(), _AdtHex.ToString());
                    _IdTypeMap.Add(_IdCounter, package.Type);
                    _IdDataMap.Add(_IdCounter++, package);
                    #endregion adt0101

                    #region adt1010
                    package = _ParserMethods[_Config.Quartal.ToString()].ParsePrax();
                    if (package != null)
                    {
                        _IdTypeMap.Add(_IdCounter, package.Type);
                        _IdDataMap.Add(_IdCounter++, package);
                    }
                    #endregion adt1010

                    #region adt1021
                    package = _ParserMethods[_Config.Quartal.ToString()].ParseBesa(_Scheine);
                    if (package != null)
                    {
                        _IdTypeMap.Add(_IdCounter, package.Type);
                        _IdDataMap.Add(_IdCounter++, package);
                    }
                    #endregion

                    #region adt1022
                    package = _ParserMethods[_Config.Quartal.ToString()].ParseRvsa(_Scheine);
                    if (package != null)
                    {
                        _IdTypeMap.Add(_IdCounter, package.Type);
                        _IdDataMap.Add(_IdCounter++, package);
                    }
                    #endregion

                    #region AdtHead
                    package = _ParserMethods[_Config.Quartal.ToString()].ParseAdt0(_Adt0Info);
                    _IdTypeMap.Add(_IdCounter, package.Type);
                    _IdDataMap.Add(_IdCounter++, package);
                    #endregion

                    #region Patient-Scheine
                    // Scheine are added in list order; a container whose Schein type has no case
                    // in ParseScheineOfPatient adds nothing and takes no id.
                    foreach (KVKScheinContainer container in _Scheine)
                    {
                        ParseScheineOfPatient(container);
                    }
                    #endregion
                    
                    #region AdtEnd
                    package = _ParserMethods[_Config.Quartal.ToString()].ParseAdt9();
                    _IdTypeMap.Add(_IdCounter, package.Type);
                    _IdDataMap.Add(_IdCounter++, package);
                    #endregion

                    #region Con9
                    package = _ParserMethods[_Config.Quartal.ToString()].ParseCon9();
                    _IdTypeMap.Add(_IdCounter, package.Type);
                    _IdDataMap.Add(_IdCounter++, package);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a quarter with no parser, is logged and then thrown again
                // to the caller.
                Log.Error("AdtDataParser: ParseData.", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Progress is not tracked; this always reports 0.
        /// </summary>
        public override double ProgressInfo
        {
            get { return 0; }
        }

        /// <summary>
        /// Errors are thrown from ParseData rather than stored, so this always returns null.
        /// </summary>
        public override Exception ExceptionOccurred
        {
            get { return null; }
        }

        /// <summary>
        /// There is nothing to stop, because ParseData runs synchronously to its end.
        /// </summary>
        public override void Cancel() { }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the export file name from the encoding prefix, the packages sign, an id part and
        /// ".CON". The name is cached on the first call, so later calls return it unchanged
        /// whatever BSNR and quartal they pass. The encoding prefix follows _Config.Quartal, not
        /// the quartal argument. Example: BSNR 123456789 with config and quartal both Q4 2008 gives
        /// "A" + "01" + "123456789" + ".CON", that is "A01123456789.CON".
        /// </summary>
        internal string GetFileName(string BSNR, Quarter quartal)
        {
            // With a null quartal, the id part is the BSNR unchanged.
            string id = BSNR;

            if (quartal != null)
            {
                id = string.Empty;
                // Q1 1998 and every quarter from Q2 2009 on add a suffix with the current local
                // date and time, such as "_05.03.2024_14.07", so names built in different minutes
                // differ.
                if (quartal.CompareTo(new Quarter(QuarterIndex.Q1, 1998)) == 0)
                {
                    string timesuffix = DateTime.Now.ToString("_dd.MM.yyyy_HH.mm", CultureInfo.InvariantCulture);
                    id = BSNR + timesuffix;
                }
                else if (quartal.CompareTo(new Quarter(QuarterIndex.Q3, 2008)) < 0)
                {
                    // For quarters before Q3 2008 only the five characters from index 2 are kept
                    // (123456789 gives 34567); a BSNR shorter than seven characters throws
                    // ArgumentOutOfRangeException here.
                    id = BSNR.Substring(2, 5);
                }
                else if (quartal.CompareTo(new Quarter(QuarterIndex.Q2, 2009)) < 0)
                {
                    id = BSNR;
                }
                else
                {
                    string timesuffix = DateTime.Now.ToString("_dd.MM.yyyy_HH.mm", CultureInfo.InvariantCulture);
                    id = BSNR + timesuffix;
                }
            }
            if (String.IsNullOrEmpty(_FileName))
            {
                ADTFileParams fileParams = GetADTFileParams();
                _FileName = fileParams.DestEncodingInFileName + GetPackagesSign() + id + fileParams.FileExtension;
            }
            return _FileName;
        }

        internal Encoding GetEncoding()
        {
            
            // Same quarter rule as GetADTFileParams: ISO-8859-15 from Q2 2010 on and for Q1 1998,
            // ISO-8859-1 otherwise.
            if (_Config.Quartal >= new Quarter(QuarterIndex.Q2, 2010) ||_Config.Quartal == new Quarter(QuarterIndex.Q1, 1998))
            {
                return _NewDestEncoding;
            }
            return _DestEncoding;
        }

        /// <summary>
        /// Returns a new object on each call, so callers can change it without touching other
        /// results. The encoding, its file name letter and its enum value are always set as one
        /// matching group.
        /// </summary>
        internal ADTFileParams GetADTFileParams()
        {
            ADTFileParams fileParams = new ADTFileParams();
            fileParams.FileExtension = ".CON";
            if (_Config.Quartal >= new Quarter(QuarterIndex.Q2, 2010) || _Config.Quartal == new Quarter(QuarterIndex.Q1, 1998))
            {
                fileParams.DestEncoding = _NewDestEncoding;
                fileParams.DestEncodingInFileName = _NewEncodingSign;
                fileParams.DestEncodingType = ADTDestinationEncodings.EncodingISO8859_15;
            }
            else
            {
                fileParams.DestEncoding = _DestEncoding;
                fileParams.DestEncodingInFileName = _EncodingSign;
                fileParams.DestEncodingType = ADTDestinationEncodings.EncodingISO8859_1;
            }
            return fileParams;
        }

        /// <summary>
        /// Sends the container to the parse method for its Schein type, using the parser of the
        /// configured quarter. Only the four types handled in the switch produce a package; any
        /// other type leaves package null and nothing is stored.
        /// </summary>
        private void ParseScheineOfPatient(KVKScheinContainer container)
        {
            PackageData package = null;
            AbstractParserMethod parser = _ParserMethods[_Config.Quartal.ToString()];
            switch (container.Schein.ScheinType)
            {
                case ScheinType.Schein_0101:
                    package = parser.Parse0101(container);
                    break;
                case ScheinType.Schein_0102:
                    package = parser.Parse0102(container);
                    break;
                case ScheinType.Schein_0103:
                    package = parser.Parse0103(container);
                    break;
                case ScheinType.Schein_0104:
                    package = parser.Parse0104(container);
                    break;
            }
            if (package != null)
            {
                // Stores under the same id as the other packages, then advances the counter once,
                // keeping both maps in step.
                _IdDataMap.Add(_IdCounter, package);
                _IdTypeMap.Add(_IdCounter++, package.Type);
            }            
        }
        /// <summary>
        /// Registers one parser per quarter from Q3 2009 to Q1 2026 under the same keys as
        /// _Quarters, all sharing the given config and cost center. Dictionary.Add throws
        /// ArgumentException if a key is added twice, so each quarter must appear once.
        /// </summary>
        private void InitializeParserMethods(AccountingConfig config, CostCenter costCenter)
        {
            _ParserMethods.Add("32009", new ParserMethod32009(config, costCenter));
            _ParserMethods.Add("42009", new ParserMethod42009(config, costCenter));
            _ParserMethods.Add("12010", new ParserMethod12010(config, costCenter));
            _ParserMethods.Add("22010", new ParserMethod22010(config, costCenter));
            _ParserMethods.Add("32010", new ParserMethod32010(config, costCenter));
            _ParserMethods.Add("42010", new ParserMethod42010(config, costCenter));
            _ParserMethods.Add("12011", new ParserMethod12011(config, costCenter));
            _ParserMethods.Add("22011", new ParserMethod22011(config, costCenter));
            _ParserMethods.Add("32011", new ParserMethod32011(config, costCenter));
            _ParserMethods.Add("42011", new ParserMethod42011(config, costCenter));
            _ParserMethods.Add("12012", new ParserMethod12012(config, costCenter));
            _ParserMethods.Add("22012", new ParserMethod22012(config, costCenter));
            _ParserMethods.Add("32012", new ParserMethod32012(config, costCenter));
            _ParserMethods.Add("42012", new ParserMethod42012(config, costCenter));
            _ParserMethods.Add("12013", new ParserMethod12013(config, costCenter));
            _ParserMethods.Add("22013", new ParserMethod22013(config, costCenter));
            _ParserMethods.Add("32013", new ParserMethod32013(config, costCenter));
            _ParserMethods.Add("42013", new ParserMethod42013(config, costCenter));
            _ParserMethods.Add("12014", new ParserMethod12014(config, costCenter));
            _ParserMethods.Add("22014", new ParserMethod22014(config, costCenter));
            _ParserMethods.Add("32014", new ParserMethod32014(config, costCenter));
            _ParserMethods.Add("42014", new ParserMethod42014(config, costCenter));
            _ParserMethods.Add("12015", new ParserMethod12015(config, costCenter));
            _ParserMethods.Add("22015", new ParserMethod22015(config, costCenter));
            _ParserMethods.Add("32015", new ParserMethod32015(config, costCenter));
            _ParserMethods.Add("42015", new ParserMethod42015(config, costCenter));
            _ParserMethods.Add("12016", new ParserMethod12016(config, costCenter));
            _ParserMethods.Add("22016", new ParserMethod22016(config, costCenter));
            _ParserMethods.Add("32016", new ParserMethod32016(config, costCenter));
            _ParserMethods.Add("42016", new ParserMethod42016(config, costCenter));
            _ParserMethods.Add("12017", new ParserMethod12017(config, costCenter));
            _ParserMethods.Add("22017", new ParserMethod22017(config, costCenter));
            _ParserMethods.Add("32017", new ParserMethod32017(config, costCenter));
            _ParserMethods.Add("42017", new ParserMethod42017(config, costCenter));
            _ParserMethods.Add("12018", new ParserMethod12018(config, costCenter));
            _ParserMethods.Add("22018", new ParserMethod22018(config, costCenter));
            _ParserMethods.Add("32018", new ParserMethod32018(config, costCenter));
            _ParserMethods.Add("42018", new ParserMethod42018(config, costCenter));
            _ParserMethods.Add("12019", new ParserMethod12019(config, costCenter));
            _ParserMethods.Add("22019", new ParserMethod22019(config, costCenter));
            _ParserMethods.Add("32019", new ParserMethod32019(config, costCenter));
            _ParserMethods.Add("42019", new ParserMethod42019(config, costCenter));
            _ParserMethods.Add("12020", new ParserMethod12020(config, costCenter));
            _ParserMethods.Add("22020", new ParserMethod22020(config, costCenter));
            _ParserMethods.Add("32020", new ParserMethod32020(config, costCenter));
            _ParserMethods.Add("42020", new ParserMethod42020(config, costCenter));
            _ParserMethods.Add("12021", new ParserMethod12021(config, costCenter));
            _ParserMethods.Add("22021", new ParserMethod22021(config, costCenter));
            _ParserMethods.Add("32021", new ParserMethod32021(config, costCenter));
            _ParserMethods.Add("42021", new ParserMethod42021(config, costCenter));
            _ParserMethods.Add("12022", new ParserMethod12022(config, costCenter));
            _ParserMethods.Add("22022", new ParserMethod22022(config, costCenter));
            _ParserMethods.Add("32022", new ParserMethod32022(config, costCenter));
            _ParserMethods.Add("42022", new ParserMethod42022(config, costCenter));
            _ParserMethods.Add("12023", new ParserMethod12023(config, costCenter));
            _ParserMethods.Add("22023", new ParserMethod22023(config, costCenter));
            _ParserMethods.Add("32023", new ParserMethod32023(config, costCenter));
            _ParserMethods.Add("42023", new ParserMethod42023(config, costCenter));
            _ParserMethods.Add("12024", new ParserMethod12024(config, costCenter));
            _ParserMethods.Add("22024", new ParserMethod22024(config, costCenter));
            _ParserMethods.Add("32024", new ParserMethod32024(config, costCenter));
            _ParserMethods.Add("42024", new ParserMethod42024(config, costCenter));
            _ParserMethods.Add("12025", new ParserMethod12025(config, costCenter));
            _ParserMethods.Add("22025", new ParserMethod22025(config, costCenter));
            _ParserMethods.Add("32025", new ParserMethod32025(config, costCenter));
            _ParserMethods.Add("42025", new ParserMethod42025(config, costCenter));
            _ParserMethods.Add("12026", new ParserMethod12026(config, costCenter));
        }

        /// <summary>
        /// Compares the quarter list with the registered parser keys in both directions, resetting
        /// the flag for each entry, and throws InvalidOperationException with the accounting
        /// configuration message when the flag ends up false.
        /// </summary>
        private void CheckAllParserMethodsConfigured()
        {
            bool foundSomething = false;
            foreach (string configuredQuartal in _Quarters)
            {
                foundSomething = false;
                foreach (string parsingPackage in _ParserMethods.Keys)
                {
                    if (configuredQuartal.Equals(parsingPackage, StringComparison.InvariantCulture))
                    {
                        foundSomething = true;
                        break;
                    }
                }

            }
            foreach (string parsingPackage in _ParserMethods.Keys)
            {
                foundSomething = false;
                foreach (string configuredQuartal in _Quarters)
                {
                    if (parsingPackage.Equals(configuredQuartal, StringComparison.InvariantCulture))
                    {
                        foundSomething = true;
                        break;
                    }
                }
            }

            if (!foundSomething)
            {
                throw new InvalidOperationException(SR.InvalidAccountingConfiguration);
            }
        }

        /// <summary>
        /// The counter starts at 0 and is incremented once, so this returns 1 formatted as two
        /// upper-case hex digits, "01".
        /// </summary>
        private static string GetPackagesSign()
        {
            int version = 0;
            version++;
            return version.ToString("X2", CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
