/*
 * Collects the outcome of one accounting run: counts of accounted and not-accounted Scheine per
 * subgroup (current and old), per-Schein error and advice lists, XPM result files and errors, and
 * crypto module output. Each of the nine dictionaries is exposed twice: an XmlIgnore property that
 * returns the live dictionary to program code, and a wrapper property that stays visible to XML
 * serialization. Setting an error wrapper or XpmErrors folds each message into a severity for that
 * category through UpdateErrorSeverity. The ErrorSeverity getter reruns those setters and then
 * combines the categories in a fixed order into one overall result. Static helpers join and split
 * patient and Schein ids around a '#' delimiter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorrezo.Common.Collections;
using Dorrezo.Common.DataContainer;

using Dorrezo.Evlerio.Beo.ScheinManagement;

using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    public class AccountingResult
    {

        #region properties

        /// <summary>
        /// Serialized form of AccountedScheineCount. The getter wraps the current dictionary. The
        /// setter adopts the wrapper's dictionary, or starts a new empty one if the wrapper or its
        /// dictionary is null, so AccountedScheineCount never becomes null through this path.
        /// </summary>
        public DictionaryWrapper<ScheinUntergruppe, int> AccountedScheinCountWrapper
        {
            get
            {
                return new DictionaryWrapper<ScheinUntergruppe, int>(this._AccountedScheineCount);
            }
            set
            {
                if (value != null && value.Dictionary != null)
                    this._AccountedScheineCount = value.Dictionary;
                else
                    this._AccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();
            }
        }


        /// <summary>
        /// Same null-tolerant pattern as AccountedScheinCountWrapper, for the counts of Scheine
        /// that were not accounted.
        /// </summary>
        public DictionaryWrapper<ScheinUntergruppe, int> NotAccountedScheinCountWrapper
        {
            get
            {
                return new DictionaryWrapper<ScheinUntergruppe, int>(this._NotAccountedScheineCount);
            }
            set
            {
                if (value != null && value.Dictionary != null)
                    this._NotAccountedScheineCount = value.Dictionary;
                else
                    this._NotAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();
            }
        }

        /// <summary>
        /// Same null-tolerant pattern, for the old accounted counts.
        /// </summary>
        public DictionaryWrapper<ScheinUntergruppe, int> OldAccountedScheinCountWrapper
        {
            get
            {
                return new DictionaryWrapper<ScheinUntergruppe, int>(this._OldAccountedScheineCount);
            }
            set
            {
                if (value != null && value.Dictionary != null)
                    this._OldAccountedScheineCount = value.Dictionary;
                else
                    this._OldAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();
            }
        }

        /// <summary>
        /// Same null-tolerant pattern, for the old not-accounted counts.
        /// </summary>
        public DictionaryWrapper<ScheinUntergruppe, int> OldNotAccountedScheinCountWrapper
        {
            get
            {
                return new DictionaryWrapper<ScheinUntergruppe, int>(this._OldNotAccountedScheineCount);
            }
            set
            {
                if (value != null && value.Dictionary != null)
                    this._OldNotAccountedScheineCount = value.Dictionary;
                else
                    this._OldNotAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();
            }
        }

        /// <summary>
        /// Adopts the wrapper's dictionary and folds every message into _ScheinErrorSeverity.
        /// Severity is raised here but never lowered, so it reflects the worst message seen by any
        /// call so far.
        /// </summary>
        public DictionaryWrapper<Schein, List<ErrorMessage>> ScheinErrorsWrapper
        {
            get
            {
                return new DictionaryWrapper<Schein, List<ErrorMessage>>(this._ScheinErrors);
            }
            set
            {
                this._ScheinErrors = value.Dictionary;
                foreach (List<ErrorMessage> list in _ScheinErrors.Values)
                {
                    // Once INVALID is reached, no message can raise the severity further, so the
                    // scan of the remaining lists stops.
                    if (this._ScheinErrorSeverity == ErrorSeverity.INVALID)
                    {
                        break;
                    }

                    foreach (ErrorMessage message in list)
                    {
                        UpdateErrorSeverity(message, ref this._ScheinErrorSeverity);
                        // Leaves the inner loop at the first INVALID; the outer check then ends
                        // the whole scan.
                        if (this._ScheinErrorSeverity == ErrorSeverity.INVALID)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the error wrappers, this setter computes no severity, so advices never influence
        /// ErrorSeverity.
        /// </summary>
        public DictionaryWrapper<Schein, List<ErrorMessage>> AdvicesWrapper
        {
            get
            {
                return new DictionaryWrapper<Schein, List<ErrorMessage>>(this._Advices);
            }
            set
            {
                this._Advices = value.Dictionary;
            }
        }

        /// <summary>
        /// Same scan as ScheinErrorsWrapper, feeding _DiaErrorSeverity and stopping at the first
        /// INVALID.
        /// </summary>
        public DictionaryWrapper<Schein, List<ErrorMessage>> DiaErrorsWrapper
        {
            get
            {
                return new DictionaryWrapper<Schein, List<ErrorMessage>>(this._DiaErrors);
            }
            set
            {
                this._DiaErrors = value.Dictionary;
                foreach (List<ErrorMessage> list in _DiaErrors.Values)
                {
                    if (this._DiaErrorSeverity == ErrorSeverity.INVALID)
                    {
                        break;
                    }

                    foreach (ErrorMessage message in list)
                    {
                        UpdateErrorSeverity(message, ref this._DiaErrorSeverity);
                        if (this._DiaErrorSeverity == ErrorSeverity.INVALID)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises errorSeverity to the message's severity using the order INVALID over WARNING over
        /// INFORMATION, and never lowers it. A message with any other severity leaves the value
        /// unchanged. Example: current WARNING plus an INFORMATION message stays WARNING, while
        /// current INFORMATION plus a WARNING message becomes WARNING.
        /// </summary>
        private void UpdateErrorSeverity(ErrorMessage message, ref ErrorSeverity errorSeverity)
        {
            if (message.Serverity == ErrorSeverity.INVALID)
            {
                errorSeverity = ErrorSeverity.INVALID;
            }
            else if (message.Serverity == ErrorSeverity.WARNING)
            {
                if (errorSeverity != ErrorSeverity.INVALID)
                {
                    errorSeverity = ErrorSeverity.WARNING;
                }
            }
            else
            {
                if (message.Serverity == ErrorSeverity.INFORMATION)
                {
                    if (errorSeverity != ErrorSeverity.INVALID && errorSeverity != ErrorSeverity.WARNING)
                    {
                        errorSeverity = ErrorSeverity.INFORMATION;
                    }
                }
            }
        }


        /// <summary>
        /// Same scan as ScheinErrorsWrapper, feeding _LeistungErrorSeverity and stopping at the
        /// first INVALID.
        /// </summary>
        public DictionaryWrapper<Schein, List<ErrorMessage>> LeistungErrorsWrapper
        {
            get
            {
                return new DictionaryWrapper<Schein, List<ErrorMessage>>(this._LeistungErrors);
            }
            set
            {
                this._LeistungErrors = value.Dictionary;
                foreach (List<ErrorMessage> list in _LeistungErrors.Values)
                {
                    if (this._LeistungErrorSeverity == ErrorSeverity.INVALID)
                    {
                        break;
                    }

                    foreach (ErrorMessage message in list)
                    {
                        UpdateErrorSeverity(message, ref this._LeistungErrorSeverity);
                        if (this._LeistungErrorSeverity == ErrorSeverity.INVALID)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adopts the dictionary without any severity evaluation. The crypto severity comes only
        /// from CryptErrorCode.
        /// </summary>
        public DictionaryWrapper<String, Byte[]> CryptoModuleResultsWrapper
        {
            get
            {
                return new DictionaryWrapper<String, Byte[]>(this._CryptoModuleResults);
            }
            set
            {
                this._CryptoModuleResults = value.Dictionary;
            }
        }

        

        /// <summary>
        /// The plain dictionary properties are for program code. XmlIgnore keeps them out of XML,
        /// so each dictionary is serialized once, through its wrapper.
        /// </summary>
        [XmlIgnore]
        public Dictionary<ScheinUntergruppe, int> OldNotAccountedScheineCount
        {
            get
            {
                    return this._OldNotAccountedScheineCount;
            }
        }

        [XmlIgnore]
        public Dictionary<ScheinUntergruppe, int> OldAccountedScheineCount
        {
            get
            {
                    return this._OldAccountedScheineCount;
            }
        }


        [XmlIgnore]
        public Dictionary<ScheinUntergruppe, int> NotAccountedScheineCount
        {
            get
            {
                    return this._NotAccountedScheineCount;
            }
        }

        [XmlIgnore]
        public Dictionary<ScheinUntergruppe, int> AccountedScheineCount
        {
            get
            {
                    return this._AccountedScheineCount;
            }
        }

        public AccountingConfig Config
        {
            get
            {
                return this._Config;
            }
            set
            {
                this._Config = value;
            }
        }
        
        #endregion

        #region Methods
        /// <summary>
        /// Joins the two ids with the delimiter, for example "12" and "34" become "12#34". If
        /// patientId is null it returns scheinId alone, if scheinId is null it returns patientId
        /// alone, and if both are null it returns null.
        /// </summary>
        public static string GetPatientScheinIdWrapper(string patientId, string scheinId)
        {
            if (patientId != null && scheinId != null)
                return patientId + _IdDelimiter + scheinId;
            else if (patientId == null)
                return scheinId;
            return patientId;
        }

        public static Int64 GetPatientIdFromWrapper(string wrapper)
        {
            Int64 id = 0;
            try
            {
                // For "12#34", IndexOf gives 2 and Substring(0, 2) yields "12". Without a '#',
                // IndexOf gives -1, Substring throws, and id stays 0.
                id = Convert.ToInt64(wrapper.Substring(0, wrapper.IndexOf(_IdDelimiter)));
            }
            catch
            {
            }
            // Any failure (null input, missing delimiter, non-numeric text) is swallowed and
            // yields 0, so callers must read 0 as "no id".
            return id;
        }

        public static Int64 GetScheinIdFromWrapper(string wrapper)
        {
            Int64 id = 0;
            try
            {
                // For "12#34", parsing starts after index 2 and yields 34. Without a '#', IndexOf
                // gives -1 and +1 makes the start 0, so the whole string is parsed: a bare "34"
                // (what the join returns when patientId is null) still gives 34. "12#" leaves an
                // empty string, which fails to parse and returns 0.
                id = Convert.ToInt64(wrapper.Substring(wrapper.IndexOf(_IdDelimiter)+1));
            }
            catch
            {
            }
            return id;
        }


        #endregion

        #region properties


        #region -- Changes for BEO/CA Release 2013-03

        public XpmResultFile ConFile
        {
            get
            {
                return _ConFile;
            }
            set
            {
                _ConFile = value;
            }
        }

        public String CryptErrorCode
        {
            get
            {
                return this._CryptErrorCode;
            }
            set
            {
                this._CryptErrorCode = value;
                // Any non-null code that does not start with "0" marks the crypto result INVALID:
                // "0" or "00" leave it untouched, while "12" sets INVALID. Setting "0" afterwards
                // does not clear an earlier INVALID.
                if (this._CryptErrorCode != null && !this._CryptErrorCode.StartsWith("0"))
                    this._CryptErrorSeverity = ErrorSeverity.INVALID;
            }
        }

        public List<ErrorMessage> XpmErrors
        {
            get
            {
                return this._XpmErrors;
            }
            set
            {
                // Folds every XPM message into _XpmErrorSeverity with the same raise-only rule,
                // stopping at the first INVALID.
                this._XpmErrors = value;
                foreach (ErrorMessage message in this._XpmErrors)
                {
                    this.UpdateErrorSeverity(message, ref this._XpmErrorSeverity);
                    if (this._XpmErrorSeverity == ErrorSeverity.INVALID)
                    {
                        break;
                    }
                }
            }
        }

        [XmlIgnore]
        public Dictionary<String, Byte[]> CryptoModuleResults
        {
            get
            {
                return this._CryptoModuleResults;
            }
        }

        public List<XpmResultFile> XpmResultFiles
        {
            get
            {
                return this._XpmResultFiles;
            }
            set
            {
                this._XpmResultFiles = value;
            }
        }

        [XmlIgnore]
        public Dictionary<Schein, List<ErrorMessage>> ScheinErrors
        {
            get
            {
                return _ScheinErrors;
            }
        }

        [XmlIgnore]
        public Dictionary<Schein, List<ErrorMessage>> DiaErrors
        {
            get
            {
                return _DiaErrors;
            }
        }

        [XmlIgnore]
        public Dictionary<Schein, List<ErrorMessage>> LeistungErrors
        {
            get
            {
                return this._LeistungErrors;
            }
        }

        [XmlIgnore]
        public Dictionary<Schein, List<ErrorMessage>> Advices
        {
            get
            {
                return _Advices;
            }
        }


        /// <summary>
        /// Has no setter, so the list created with the object is the only one; callers fill it
        /// through the returned reference.
        /// </summary>
        public List<Int64> AccountedScheinIds
        {
            get
            {
                return this._AccountedScheinIds;
            }
        }


        /// <summary>
        /// Combines the category severities in the order XPM, crypto, Schein, Dia, Leistung,
        /// returning INVALID as soon as any category is INVALID. Example: XPM VALID, crypto VALID,
        /// Schein WARNING, Dia INVALID returns INVALID at the Dia check. XPM INFORMATION with
        /// Leistung WARNING returns WARNING.
        /// </summary>
        [XmlIgnore]
        public ErrorSeverity ErrorSeverity
        {
            get
            {
                // Assigning each wrapper to itself reruns its setter, so the category severities
                // are refreshed from the current dictionary contents before they are combined. The
                // crypto line only re-adopts the same dictionary.
                this.ScheinErrorsWrapper = this.ScheinErrorsWrapper;
                this.CryptoModuleResultsWrapper = this.CryptoModuleResultsWrapper;
                this.DiaErrorsWrapper = this.DiaErrorsWrapper;
                this.LeistungErrorsWrapper = this.LeistungErrorsWrapper;
                this.XpmErrors = this.XpmErrors;

                /* -- Starting from BfF Release 2013-01 -- */

                /* Highest severity is XPM-Errors */
                ErrorSeverity errorSeverity = this._XpmErrorSeverity;
                // The result starts at the XPM severity, so an XPM INFORMATION can survive. Later
                // categories can only lift the result to WARNING or end with INVALID; their
                // INFORMATION level is not carried over.
                if (errorSeverity == ErrorSeverity.INVALID)
                {
                    return errorSeverity;
                }

                /* then the severity of the Crypt-Module */
                if (this._CryptErrorSeverity == ErrorSeverity.INVALID)
                {
                    return ErrorSeverity.INVALID;
                }
                else if (this._CryptErrorSeverity == ErrorSeverity.WARNING)
                {
                    errorSeverity = ErrorSeverity.WARNING;
                }

                /* then the Scheinüberprüfung */
                if (this._ScheinErrorSeverity == ErrorSeverity.INVALID)
                {
                    return ErrorSeverity.INVALID;
                }
                else if (this._ScheinErrorSeverity == ErrorSeverity.WARNING)
                {
                    errorSeverity = ErrorSeverity.WARNING;
                }

                /* Diagnosen */
                if (this._DiaErrorSeverity == ErrorSeverity.INVALID)
                {
                    return ErrorSeverity.INVALID;
                }
                else if (this._DiaErrorSeverity == ErrorSeverity.WARNING)
                {
                    errorSeverity = ErrorSeverity.WARNING;
                }

                /* and Leistungsüberprüfung */
                if (this._LeistungErrorSeverity == ErrorSeverity.INVALID)
                {
                    return ErrorSeverity.INVALID;
                }
                else if (this._LeistungErrorSeverity == ErrorSeverity.WARNING)
                {
                    errorSeverity = ErrorSeverity.WARNING;
                }

                /* For COMPATIBILITY REASONS we do NOT set to advice, but keep warning */

                return errorSeverity;
            }
        }

        public Boolean AllreadyAccounted
        {
            get
            {
                return this._AllreadyAccounted;
            }
            set
            {
                this._AllreadyAccounted = value;
            }
        }


      
        /// <summary>
        /// The error dictionaries start empty so the severity refresh in ErrorSeverity can iterate
        /// them before any setter has run.
        /// </summary>
        private Dictionary<Schein, List<ErrorMessage>> _ScheinErrors = new Dictionary<Schein, List<ErrorMessage>>();

        private Dictionary<Schein, List<ErrorMessage>> _DiaErrors = new Dictionary<Schein, List<ErrorMessage>>();

        private Dictionary<Schein, List<ErrorMessage>> _LeistungErrors = new Dictionary<Schein, List<ErrorMessage>>();

        private Dictionary<Schein, List<ErrorMessage>> _Advices = new Dictionary<Schein, List<ErrorMessage>>();

        private List<Int64> _AccountedScheinIds = new List<Int64>();

        private List<XpmResultFile> _XpmResultFiles = new List<XpmResultFile>();

        /// <summary>
        /// The results of the cryptographic operations
        /// The result will only contain information for the following files
        /// *.sig
        /// *.sic
        /// *.fid
        /// *.ver
        /// *.cer    
        /// 
        /// </summary>
        private Dictionary<String, Byte[]> _CryptoModuleResults = new Dictionary<String, Byte[]>();

        private List<ErrorMessage> _XpmErrors = new List<ErrorMessage>();

        /// <summary>
        /// Starts at "0", the form the CryptErrorCode setter treats as no error.
        /// </summary>
        private String _CryptErrorCode = "0";

        /// <summary>
        /// Every category severity starts VALID and is only ever raised by the setters;
        /// ErrorSeverity reads these five values.
        /// </summary>
        private ErrorSeverity _XpmErrorSeverity = ErrorSeverity.VALID;

        private ErrorSeverity _CryptErrorSeverity = ErrorSeverity.VALID;

        private ErrorSeverity _ScheinErrorSeverity = ErrorSeverity.VALID;

        private ErrorSeverity _DiaErrorSeverity = ErrorSeverity.VALID;

        private ErrorSeverity _LeistungErrorSeverity = ErrorSeverity.VALID;

        #endregion


        #region fields

        /// <summary>
        /// The count dictionaries start empty, so the XmlIgnore getters return an empty dictionary
        /// rather than null before anything is set.
        /// </summary>
        private Dictionary<ScheinUntergruppe, int> _AccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();

        private Dictionary<ScheinUntergruppe, int> _NotAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();

        private Dictionary<ScheinUntergruppe, int> _OldAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();

        private Dictionary<ScheinUntergruppe, int> _OldNotAccountedScheineCount = new Dictionary<ScheinUntergruppe, int>();

        private XpmResultFile _ConFile;

        private Boolean _AllreadyAccounted;

        private AccountingConfig _Config;

        /// <summary>
        /// Used by the join helper and both split helpers, so all three depend on the same
        /// delimiter.
        /// </summary>
        private static readonly String _IdDelimiter = "#";

        #endregion

        #endregion
    }
}
