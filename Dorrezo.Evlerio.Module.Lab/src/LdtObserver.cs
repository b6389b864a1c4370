using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt.Ldt;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Observer used for LDT structure. Observes the StructuredDataCollection
    /// for changes and takes some measures based on the change.
    /// </summary>
    public class LdtObserver : AbstractFormatter, IProgressInfoProvider
    {
        // Fields in the Rules and Mappings XML file
        private const string RULES = "rules";
        private const string MAPPINGS = "mappings";
        private const string VALUE = "value";

        // Specific LDT packages (Datentraeger et al)
        private const string DATENTRAEGER_HEADER = "datentraeger";
        private const string DATENTRAEGER_FOOTER = "datentraegerfooter";
        private const string L_DATENPAKET_HEADER = "ldatenpacket";
        private const string L_DATENPAKET_FOOTER = "ldatenpacketfooter";

		private const string LABORFACHARZT_BERICHT = "laborfacharztbericht";
        private const string LG_BERICHT = "lgbericht";
		private const string MIKROBIOLOGIE_BERICHT = "mikrobiologiebericht";
        private const string FACHARZTBERICHT_SONSTIGE_EINSENDEPRAXEN = "facharztberichtsonstigeeinsendepraxen";

        private const string TEST_IDENT = "testident";
        private const string ANFORDERUNG = "anforderungen";

        private const string AUFTRAGSBEZOGENER_HINWEIS = "auftragsbezogenerhinweis";

        // The file contains unknown package types (6101,6103,6102)
        private const string UNKNOWN_PACKAGE = "unknownPackage";

        private IWin32Window _WinContext;
        private ArrayList _ErrorList;
        private Hashtable _RulesTable;
        private Hashtable _MappingTable;

        private DataPackageHeader _DataPackageHeader;

        // Temporary storage of incoming Findings 
        private int _findingSequenceNumber;
        private int _resultSequenceNumber;
        private Finding _currentFinding;
        private Result _currentResult;

        private bool _HasDatentraegerHeader;
        private bool _HasDatentraegerFooter;

        private string _LdtVersion;

        // Flag that indicates tolerance to minor errors
        private bool _tolerateLDTErrors;

        #region Constructors

        /// <summary>
        /// Constructor for the LDT observer.
        /// </summary>
        /// <param name="winContext">
        /// The Win32 window context. This is used as parent for 
        /// for example error messages.
        /// </param>
        public LdtObserver(IWin32Window winContext) : this(winContext, true)
        { }

        /// <summary>
        /// Alternative constructor.
        /// </summary>
        /// <param name="winContext">
        /// The Win32 window context. This is used as parent for 
        /// for example error messages.
        /// </param>
        /// <param name="tolerateLDTErrors">A flag that indicates tolerance to some minor LDT related errors.</param>
        public LdtObserver(IWin32Window winContext, bool tolerateLDTErrors)
        {
            if (winContext == null)
            {
                throw new ArgumentNullException("winContext");
            }

            _WinContext = winContext; // For error-dialog
            _ErrorList = new ArrayList();

            _RulesTable = new System.Collections.Hashtable();
            _MappingTable = new Hashtable();

            _HasDatentraegerHeader = false;
            _HasDatentraegerFooter = false;

            _DataPackageHeader = null;
            _findingSequenceNumber = 0;
            CorrectFileState = true;

            _tolerateLDTErrors = tolerateLDTErrors;

            // Default rules until the package header supplies its version, which reloads the
            // tables.
            _LdtVersion = LdtVersion.LDT101401;

            SetUpRulesTables();
        }

        #endregion

        /// <summary>
        /// Verify that object represents a correct filestate.
        /// </summary>
        public override void VerifyReadState()
        {
            if (!CorrectFileState)
            {
                throw new Exception(SR.ErrorReportHeader);
            }
        }

        #region Observer actions

        /// <summary>
        /// Notification from subject. This method is activated when change
        /// in structure StructuredDataCollection Data member variable.
        ///  This class takes action on this method depending on data received.
        /// </summary>
		public override void Notify()
		{
			// After the first fatal error further records are ignored; VerifyReadState below
			// throws to stop the import.
			if (!CorrectFileState)
			{
				return;
			}

			// A second carrier header or footer marks the file as structurally broken.
			if (DATENTRAEGER_HEADER.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				if (!_HasDatentraegerHeader)
				{
					_HasDatentraegerHeader = true;
					return;
				}
				else
				{
					_ErrorList.Add(SR.ErrorStructuralProblems1);
					CorrectFileState = false;
				}
			}

			if (DATENTRAEGER_FOOTER.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				if (!_HasDatentraegerFooter)
				{
					_HasDatentraegerFooter = true;
					return;
				}
				else
				{
					_ErrorList.Add(SR.ErrorStructuralProblems1);
					CorrectFileState = false;
				}
			}

			if (L_DATENPAKET_HEADER.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				// The version must be set before the header is verified, so the header is checked
				// against the rules of its own version.
				SetVersion(Data);
				BuildDataPackageHeader(Data);
			}

			if (LABORFACHARZT_BERICHT.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build8201(Data);
			}

			if (LG_BERICHT.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build8202(Data);
			}

			if (MIKROBIOLOGIE_BERICHT.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build8203(Data);
			}

			if (FACHARZTBERICHT_SONSTIGE_EINSENDEPRAXEN.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build8204(Data);
			}

			if (TEST_IDENT.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase) || ANFORDERUNG.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				BuildResult(Data);
			}

			if (AUFTRAGSBEZOGENER_HINWEIS.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				BuildOrderRelatedInfo(Data);
			}

			if (L_DATENPAKET_FOOTER.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				BuildDataPackageFooter(Data);
			}

            if (UNKNOWN_PACKAGE.Equals(Data.Name, StringComparison.InvariantCultureIgnoreCase))
            {
                _ErrorList.Add(SR.ErrorStructuralProblems6);
                CorrectFileState = false;
            }

			// Throws whenever any branch above set the state to incorrect, which ends the import
			// and sets ExceptionOccurred.
			VerifyReadState();
		}

        #endregion

        /// <summary>
        /// The created DataPackageHeader with Findings and Results attached.
        /// </summary>
        public DataPackageHeader DataPackage
        {
            get
            {
                return _DataPackageHeader;
            }
        }

        /// <summary>
        /// Returns an ArrayList with errors occurring when data is verified.
        /// </summary>
        /// <returns>List of errors.</returns>
        public ArrayList GetErrorList()
        {
            return _ErrorList;
        }

        /// <summary>
        /// Indicates whether the incoming file has a Datentraeger footer.
        /// </summary>
        public bool HasDatentraegerFooter
        {
            get
            {
                return _HasDatentraegerFooter;
            }
        }

        private void SetVersion(StructuredDataCollection data)
        {
            foreach (StructuredDataCollection child in data.ChildArray)
            {
                if (child.Name.Equals("version", StringComparison.InvariantCultureIgnoreCase))
                {
                    _LdtVersion = child.Value;
                    break;
                }
            }

            // Rebuilds both tables; an unknown version is passed unchanged to LdtService.
            SetUpRulesTables();
        }

        private void SetUpRulesTables()
        {
            string rulesXml = LdtService.GetLdtRules(_LdtVersion);
            string fieldsXml = LdtService.GetLdtRulesToFields(_LdtVersion);

            _RulesTable = new Hashtable();
            _MappingTable = new Hashtable();

            StringReader reader = new StringReader(rulesXml);
            XmlDocument rules = new XmlDocument();
            rules.Load(reader);

            reader = new StringReader(fieldsXml);
            XmlDocument fields = new XmlDocument();
            fields.Load(reader);

            string name, value;

            // Each entry is read as two child elements: name from the first, value from the
            // second; a duplicate name makes Add throw.
            foreach (XmlNode child in rules.SelectSingleNode(RULES).ChildNodes)
            {
                name = child.FirstChild.Attributes[VALUE].Value;
                value = child.FirstChild.NextSibling.Attributes[VALUE].Value;

                _RulesTable.Add(name, value);
            }

            foreach (XmlNode child in fields.SelectSingleNode(MAPPINGS).ChildNodes)
            {
                name = child.FirstChild.Attributes[VALUE].Value;
                value = child.FirstChild.NextSibling.Attributes[VALUE].Value;

                _MappingTable.Add(name, value);
            }
        }

        /// <summary>
        /// Verify that a fieldContent value with a provided regular
        /// expression. 
        /// </summary>
        /// <param name="fieldContent">fieldContent value to be tested.</param>
        /// <param name="regex">Regular expression.</param>
        /// <returns>True if fieldContent can be matched against regular expression.</returns>
        private bool FollowsRule(string fieldContent, string regex)
        {
            // An empty or missing value counts as a rule violation.
            if (string.IsNullOrEmpty(fieldContent))
            {
                return false;
            }

            return Regex.Match(fieldContent, regex).Success;
        }

        private void RegisterError(string attribName, string lineNumber, string ruleNumber)
        {
            _ErrorList.Add(string.Format(SR.FormatRuleError, attribName, lineNumber, ruleNumber));
        }

        /// <summary>
        /// Verifies a record at attribute level. Validates that the value 
        /// of the tag follows the regular expression description of the attribute
        /// in LDT standard description.
        /// </summary>
        /// <param name="record">
        /// The record (Finding, Result, DataPackageHeader et al) to be verified.
        /// </param>
        private void Verify(StructuredDataCollection record)
        {
            foreach (StructuredDataCollection node in record.Childs)
            {
                // Fields without a mapping are not checked at all.
                if (_MappingTable.ContainsKey(node.Name))
                {
                    string ruleNumber = (string)_MappingTable[node.Name];
                    string regex = (string)_RulesTable[ruleNumber];

                    if (!FollowsRule(node.Value, regex))
                    {
                        switch (ruleNumber)
                        {
                            // Rule 031 failures only count for the version field and only when
                            // errors are not tolerated.
                            case "031":
                                if (node.Name.Equals("version") && !_tolerateLDTErrors)
                                {
                                    RegisterError(node.Name, node.LineNumber.ToString(), ruleNumber);
                                }

                                break;

                            case "9996":
                                _ErrorList.Add(string.Format(SR.DataTypeError4, node.Name, node.LineNumber.ToString()));
                                break;

                            case "9997":
                                _ErrorList.Add(string.Format(SR.DataTypeError3, node.Name, node.LineNumber.ToString()));
                                break;

                            case "9998":
                                _ErrorList.Add(string.Format(SR.DataTypeError2, node.Name, node.LineNumber.ToString()));
                                break;

							// A result value is tolerated if minor errors are allowed.
                            case "9999":

                                // With tolerance enabled a malformed result value is accepted;
                                // every other 9999 field still fails.
                                if (node.Name.Equals("ergebniswert") && _tolerateLDTErrors)
                                {
                                    break;
                                }

                                _ErrorList.Add(string.Format(SR.DataTypeError1, node.Name, node.LineNumber.ToString()));

                                break;

                            default:
                                RegisterError(node.Name, node.LineNumber.ToString(), ruleNumber);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A check as defined that an initial import package header is existing.
        /// </summary>
        /// <returns>
        /// True if import package exists.
        /// </returns>
        private bool StructureIsCorrect()
        {
            if (_DataPackageHeader == null)
            {
                _ErrorList.Add(SR.ErrorStructuralProblems5);
                CorrectFileState = false;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Build the complete data package header with all added findings added 
        /// to it. Each Finding object stores a LIQList (list of results) with straight
        /// added results. This method adds each result from LIQList to DataPackageHeader
        /// where the findings are stored in a tree with results (DN - tree values) attached
        /// to them.
        /// </summary>
        private void BuildDataPackageHeader(StructuredDataCollection data)
        {
            int errorCount = _ErrorList.Count;

            Verify(data);

            // The header and footer honour the tolerance flag; findings and results below reject
            // the file on any error.
            if (0 < _ErrorList.Count && !_tolerateLDTErrors)
            {
                CorrectFileState = false;
                return;
            }

            if (_tolerateLDTErrors)
            {
                _ErrorList.RemoveRange(errorCount, _ErrorList.Count - errorCount);
            }

            if (_DataPackageHeader == null)
            {
                _DataPackageHeader = LabDataFactory.CreateDataPackageHeader(data, _LdtVersion);
            }
        }

        /// <summary>
        /// Builds a Finding from a StructureDataCollection containing 
        /// values maps to TAGS that corresponds to a Evlerio Finding.
        /// </summary>
        /// <param name="data">
        /// StructuredDataCollection with values (type, content et al) added.
        /// </param>
        private void Build8201(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            Verify(data);

            // The error count covers the whole file so far, so any earlier error also stops each
            // later finding.
            if (0 < _ErrorList.Count)
            {
                CorrectFileState = false;

                return;
            }

            SpecialistFinding finding = LabDataFactory.CreateLaborfacharztBericht(data, _LdtVersion);
            // Sequence numbers start at 1 and increase across all finding types in file order.
            finding.SequenceNumber = ++_findingSequenceNumber;

            SetCurrentFinding(finding);

            _DataPackageHeader.AddFinding(finding);
        }

        private void Build8202(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            Verify(data);

            if (0 < _ErrorList.Count)
            {
                CorrectFileState = false;

                return;
            }

            Finding finding = LabDataFactory.CreateLaborgemeinschaftBericht(data, _LdtVersion);
            finding.SequenceNumber = ++_findingSequenceNumber;

            SetCurrentFinding(finding);

            _DataPackageHeader.AddFinding(finding);
        }

        private void Build8203(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            Verify(data);

            if (0 < _ErrorList.Count)
            {
                CorrectFileState = false;

                return;
            }

			Finding finding = LabDataFactory.CreateMikrobiologiebericht(data, _LdtVersion);
            finding.SequenceNumber = ++_findingSequenceNumber;

            SetCurrentFinding(finding);

            _DataPackageHeader.AddFinding(finding);
        }

		private void Build8204(StructuredDataCollection data)
		{
			if (!StructureIsCorrect())
			{
				return;
			}

			Verify(data);

			if (0 < _ErrorList.Count)
			{
				CorrectFileState = false;

				return;
			}

			Finding finding = LabDataFactory.CreateSonstigeBericht(data, _LdtVersion);
			finding.SequenceNumber = ++_findingSequenceNumber;

			SetCurrentFinding(finding);

			_DataPackageHeader.AddFinding(finding);
		}

        /// <summary>
        /// Builds a result from the values of a StructuredDataCollection with 
        /// the names mapping to the values of a Laboratory result. 
        /// </summary>
        /// <param name="data"></param>
        private void BuildResult(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            if (_currentFinding != null)
            {
                RenameFieldsBasedOnContext(ref data);

                Verify(data);

                if (0 < _ErrorList.Count)
                {
                    CorrectFileState = false;

                    return;
                }

                Result result;

                // Only lab community reports (8202) get plain results; every other report type
                // gets specialist results.
                int findingType = _currentFinding.Satzart;

                if (findingType.Equals(8202))
                {
                    result = LabDataFactory.CreateResult(data);
                }
                else
                {
                    result = LabDataFactory.CreateSpecialistResult(data, _LdtVersion);
                }

                // Result numbering restarts at 1 for each finding, reset in SetCurrentFinding.
                result.SequenceNumber = ++_resultSequenceNumber;
                _currentResult = result;

                _currentFinding.AddResult(result);
            }
            else
            {
                // A result before any finding is a structural error and ends the import.
                CorrectFileState = false;
                _ErrorList.Add(SR.NoFindingError);
            }
        }

        private void RenameFieldsBasedOnContext(ref StructuredDataCollection data)
        {
            // With fee schedule 1 or 2, gnr is renamed to gnrebm before verification so the
            // matching rule mapping applies.
            if (_currentFinding != null && !string.IsNullOrEmpty(_currentFinding.Gebuehrenordnung))
            {
                if (_currentFinding.Gebuehrenordnung == "1" || _currentFinding.Gebuehrenordnung == "2")
                {
                    foreach (StructuredDataCollection child in data.Childs)
                    {
                        if (child.Name == "gnr")
                        {
                            child.Name = "gnrebm";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds Result Order Related Information.
        /// </summary>
        /// <param name="data"></param>
        private void BuildOrderRelatedInfo(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            if (_currentFinding != null)
            {
                Verify(data);

                if (0 < _ErrorList.Count)
                {
                    CorrectFileState = false;

                    return;
                }

                _currentFinding.AddOrderInfo(data.Value);
            }
            else
            {
                CorrectFileState = false;
                _ErrorList.Add(SR.NoFindingError);
            }
        }

        private void BuildDataPackageFooter(StructuredDataCollection data)
        {
            if (!StructureIsCorrect())
            {
                return;
            }

            Verify(data);

            if (0 < _ErrorList.Count && !_tolerateLDTErrors)
            {
                CorrectFileState = false;

                return;
            }

            _DataPackageHeader.PackageFooter = LabDataFactory.CreateDataPackageFooter(data);
        }

        private void SetCurrentFinding(Finding pFinding)
        {
            _currentFinding = pFinding;
            _resultSequenceNumber = 0;
        }

        #region Explicit interface implementation

        /// <summary>
        /// Implementation of IProgressInfoProvider.
        /// </summary>
        Beo.PatientManagement.Patient IProgressInfoProvider.CurrentPatient
        {
            get
            {
                return CurrentPatient;
            }
        }

        #endregion
    }
}
