/*
 * Holds the settings for one device that swaps data files with the practice system: its name,
 * type, file paths and names, program to start, text encoding, and export flags. Setters that call
 * Changed mark the object as edited through DataContainer, while the id setter and several plain
 * setters leave that state alone. Saved takes the stored id once, and Clone copies the
 * constructor-settable settings into a new, unsaved device. The ExaminationType text is parsed by
 * MatchingExaminationType2EntryType into key pairs, and GetEntryType looks an examination type up
 * in them, falling back to EntryType.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Settings for one device that exchanges data with the practice system through files.
    /// </summary>
    public class GdtDevice : DataContainer
    {
        /// <summary>
        /// -1 marks a device that has not been saved yet. Saved replaces the id only while it is
        /// negative.
        /// </summary>
        private long _IdGdtDevice;
        private string _DeviceName;
        private GdtCommunicationType _CommunicationType;
        private string _GdtId;
        private GdtDeviceType _DeviceType;
        private string _FilePath;
        private bool _IsToDeleteFileFirst;
        private string _Evlerio2Device;
        private string _Device2Evlerio;
        private string _FileExtension;
        private string _ProgramCall;
        private string _StartParams;
        private string _WorkingDirectory;
        private string _Stylesheet;
        /// <summary>
        /// A ";"-separated list of mappings. It is read only through
        /// MatchingExaminationType2EntryType.
        /// </summary>
        private string _ExaminationType;
        private string _Comment;
        private bool _IsReturning;
        private bool _IsPatientContext;

        private string _DeviceShort;
        private string _ExtensionIn;
        private string _ExtensionOut;
        private int _FileCounter;
        private string _FileNameIn;
        private string _FileNameOut;
        /// <summary>
        /// Holds an encoding name, not an Encoding object. GetEncoding resolves it on every read.
        /// </summary>
        private string _Encoding;
        private string _IconName;
        /// <summary>
        /// The fallback entry type. It fills the value of any ExaminationType item that lacks
        /// exactly three parts, and GetEntryType returns it when no mapping applies.
        /// </summary>
        private string _EntryType;
        private GdtOutputType _OutputType;
        private bool _conformsToStandard;
        private bool _doNotExportMailAndPhone;
        private bool _exportFullInsuranceData;

        /// <summary>
        /// This is the only constructor that takes an id. Both public overloads without an id pass
        /// -1 here, so their objects start unsaved.
        /// </summary>
        public GdtDevice(
            long gdtDeviceId,
            string deviceName,
            GdtCommunicationType communicationType,
            GdtDeviceType deviceType,
            string filePath,
            string gdtId,
            bool isToDeleteFileFirst,
            string evlerio2Device,
            string device2Evlerio,
            string fileExtension,
            string programCall,
            string startParams,
            string workingDirectory,
            string stylesheet,
            string examinationType,
            string comment,
            bool isReturning,
            bool isPatientContext,

            string encoding,
            string iconName,
            string entryType,
            GdtOutputType outputType,

            bool conformsToStandard,
            bool doNotExportMailAndPhone,
            bool exportFullInsuranceData)
        {
            // Only deviceName is required and must be non-empty. Other null strings become empty,
            // except encoding, which defaults to "ibm437". An empty encoding stays empty, and
            // GetEncoding then uses ISO-8859-1. No Changed call is made, so IsChanged starts
            // false.
            if (deviceName == null)
                throw new ArgumentNullException("deviceName");
            // Null and empty names throw different exception types. The null check comes first, so
            // a null name never reaches this comparison.
            if (deviceName == string.Empty)
                throw new ArgumentOutOfRangeException("deviceName");

            if (filePath == null)
                filePath = string.Empty;

            if (gdtId == null)
                gdtId = string.Empty;

            if (evlerio2Device == null)
                evlerio2Device = string.Empty;
            if (device2Evlerio == null)
                device2Evlerio = string.Empty;
            if (fileExtension == null)
                fileExtension = string.Empty;
            if (programCall == null)
                programCall = string.Empty;
            if (startParams == null)
                startParams = string.Empty;
            if (workingDirectory == null)
                workingDirectory = string.Empty;
            if (stylesheet == null)
                stylesheet = string.Empty;
            if (examinationType == null)
                examinationType = string.Empty;
            if (comment == null)
                comment = string.Empty;

            // Only null gets the default name. An empty string passes through, so "" and null lead
            // to different encodings in GetEncoding.
            if (encoding == null)
                encoding = "ibm437";

            if (iconName == null)
                iconName = string.Empty;

            if (entryType == null)
                entryType = string.Empty;

            // DeviceShort, ExtensionIn, ExtensionOut, FileCounter, FileNameIn and FileNameOut are
            // not constructor parameters. They stay null or 0 until set.
            _IdGdtDevice = gdtDeviceId;
            _DeviceName = deviceName;
            _CommunicationType = communicationType;
            _DeviceType = deviceType;
            _FilePath = filePath;
            _IsToDeleteFileFirst = isToDeleteFileFirst;
            _GdtId = gdtId;
            _Evlerio2Device = evlerio2Device;
            _Device2Evlerio = device2Evlerio;
            _FileExtension = fileExtension;
            _ProgramCall = programCall;
            _StartParams = startParams;
            _WorkingDirectory = workingDirectory;
            _Stylesheet = stylesheet;
            _ExaminationType = examinationType;
            _Comment = comment;
            _IsReturning = isReturning;
            _IsPatientContext = isPatientContext;
            // After this constructor, _Encoding is never null. GetEncoding's null branch can only
            // be reached through the parameterless constructor or the Encoding setter.
            _Encoding = encoding;
            _IconName = iconName;
            _EntryType = entryType;
            _OutputType = outputType;
            // These three flags can only be set at construction through this constructor and the
            // last overload. The first overload fixes them to false.
            _conformsToStandard = conformsToStandard;
            _doNotExportMailAndPhone = doNotExportMailAndPhone;
            _exportFullInsuranceData = exportFullInsuranceData;
    }


        /// <summary>
        /// This overload sets conformsToStandard, doNotExportMailAndPhone and
        /// exportFullInsuranceData to false.
        /// </summary>
        public GdtDevice(
            string deviceName,
            GdtCommunicationType communicationType,
            GdtDeviceType deviceType,
            string filePath,
            string gdtId,
            bool isToDeleteFileFirst,
            string evlerio2Device,
            string device2Evlerio,
            string fileExtension,
            string programCall,
            string startParams,
            string workingDirectory,
            string stylesheet,
            string examinationType,
            string comment,
            bool isReturning,
            bool isPatientContext,
            string encoding,
            string iconName,
            string entryType,
            GdtOutputType outputType)
            : this(
            -1,
            deviceName,
            communicationType,
            deviceType,
            filePath,
            gdtId,
            isToDeleteFileFirst,
            evlerio2Device,
            device2Evlerio,
            fileExtension,
            programCall,
            startParams,
            workingDirectory,
            stylesheet,
            examinationType,
            comment,
            isReturning,
            isPatientContext,

            encoding,
            iconName,
            entryType,
            outputType,
            false,
            false,
            false
            )
        { ; }

        /// <summary>
        /// Like the overload above, but it passes the three export flags through instead of forcing
        /// them to false. Clone relies on this overload.
        /// </summary>
        public GdtDevice(
            string deviceName,
            GdtCommunicationType communicationType,
            GdtDeviceType deviceType,
            string filePath,
            string gdtId,
            bool isToDeleteFileFirst,
            string evlerio2Device,
            string device2Evlerio,
            string fileExtension,
            string programCall,
            string startParams,
            string workingDirectory,
            string stylesheet,
            string examinationType,
            string comment,
            bool isReturning,
            bool isPatientContext,

            string encoding,
            string iconName,
            string entryType,
            GdtOutputType outputType,
            bool conformsToStandard,
            bool doNotExportMailAndPhone,
            bool exportFullInsuranceData)
            : this(
            -1,
            deviceName,
            communicationType,
            deviceType,
            filePath,
            gdtId,
            isToDeleteFileFirst,
            evlerio2Device,
            device2Evlerio,
            fileExtension,
            programCall,
            startParams,
            workingDirectory,
            stylesheet,
            examinationType,
            comment,
            isReturning,
            isPatientContext,

            encoding,
            iconName,
            entryType,
            outputType, 
            conformsToStandard, 
            doNotExportMailAndPhone,
            exportFullInsuranceData
            )
        { ; }

        /// <summary>
        /// The copy goes through the constructor without an id, so it has IdGdtDevice -1 and
        /// IsChanged false. Fields outside the constructor, such as DeviceShort, ExtensionIn/Out,
        /// FileNameIn/Out and FileCounter, are not copied. Throws when DeviceName is null or empty,
        /// as after the parameterless constructor.
        /// </summary>
        public GdtDevice Clone()
        {
            // Values go back through the normalizing constructor, so the copy can differ from the
            // source. For example, a source built by the parameterless constructor and given only
            // a DeviceName has a null _Encoding, which becomes "ibm437" in the copy, and its other
            // null strings become empty.
            return new GdtDevice(
            _DeviceName,
            _CommunicationType,
            _DeviceType,
            _FilePath,
            _GdtId,
            _IsToDeleteFileFirst,
            _Evlerio2Device,
            _Device2Evlerio,
            _FileExtension,
            _ProgramCall,
            _StartParams,
            _WorkingDirectory,
            _Stylesheet,
            _ExaminationType,
            _Comment,
            _IsReturning,
            _IsPatientContext,
            _Encoding,
            _IconName,
            _EntryType,
            _OutputType,
            _conformsToStandard,
            _doNotExportMailAndPhone,
            _exportFullInsuranceData);
        }

        /// <summary>
        /// Leaves every string null, whereas the main constructor turns null into empty.
        /// </summary>
        public GdtDevice()
        {
            // Only the id gets a value here. Enums take their zero value, bools are false,
            // FileCounter is 0, and no Changed call is made.
            _IdGdtDevice = -1;
        }

        /// <summary>
        /// The setter accepts any value and does not call Changed. Setting it back to a negative
        /// number lets the next Saved call adopt a new id.
        /// </summary>
        public long IdGdtDevice
        {
            get { return _IdGdtDevice; }
            set { _IdGdtDevice = value; }
        }

        public string DeviceName
        {
            get { return _DeviceName; }
            set 
            {
                // Null throws here, but an empty name is accepted, although the constructor
                // rejects it.
                if (value == null)
                    throw new ArgumentNullException();
                _DeviceName = value;
                Changed();
            }
        }

        /// <summary>
        /// Null throws, as it does for DeviceName. The getter can still return null, because no
        /// constructor sets this field.
        /// </summary>
        public string DeviceShort
        {
            get { return _DeviceShort; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                _DeviceShort = value;
                Changed();
            }
        }

        /// <summary>
        /// This setter and the other Changed-calling setters call Changed on every assignment, even
        /// when the new value equals the old one.
        /// </summary>
        public GdtCommunicationType CommunicationType
        {
            get { return _CommunicationType; }
            set 
            {
                _CommunicationType = value;
                Changed();
            }
        }

        public GdtOutputType OutputType
        {
            get { return _OutputType; }
            set 
            { 
                _OutputType = value;
                Changed();
            }
        }


        public GdtDeviceType DeviceType
        {
            get { return _DeviceType; }
            set 
            {
                _DeviceType = value;
                Changed();
            }
        }

        /// <summary>
        /// EntryType, ExtensionIn/Out, FileNameIn/Out, FileCounter, IconName, StartParams, Encoding
        /// and the three export flags store values as given, null included, and do not call
        /// Changed.
        /// </summary>
        public string EntryType
        {
            get { return _EntryType; }
            set { _EntryType = value; }
        }

        public string ExtensionIn
        {
            get { return _ExtensionIn; }
            set { _ExtensionIn = value; }
        }

        public string ExtensionOut
        {
            get { return _ExtensionOut; }
            set { _ExtensionOut = value; }
        }

        public string FilePath
        {
            get { return _FilePath; }
            set 
            {
                // Null is stored as an empty string, so these getters do not return null once set.
                // Evlerio2Device, Device2Evlerio, FileExtension, ProgramCall, WorkingDirectory,
                // Stylesheet, ExaminationType, Comment and GdtId follow the same pattern.
                if (value == null)
                    _FilePath = string.Empty;
                else
                    _FilePath = value;
                Changed();
            }
        }

        public string FileNameIn
        {
            get { return _FileNameIn; }
            set { _FileNameIn = value; }
        }

        public string FileNameOut
        {
            get { return _FileNameOut; }
            set { _FileNameOut = value; }
        }

        /// <summary>
        /// No range check is made, so negative values are accepted.
        /// </summary>
        public int FileCounter
        {
            get { return _FileCounter; }
            set { _FileCounter = value; }
        }

        /// <summary>
        /// Null is stored as given here, although the main constructor turns a null icon name into
        /// an empty string.
        /// </summary>
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }

        /// <summary>
        /// The setters for this flag, IsReturning and IsPatientContext call Changed. The three
        /// export flags further down do not.
        /// </summary>
        public bool IsToDeleteFileFirst
        {
            get { return _IsToDeleteFileFirst; }
            set 
            {
                _IsToDeleteFileFirst = value;
                Changed();
            }
        }

        public string Evlerio2Device
        {
            get { return _Evlerio2Device; }
            set 
            {
                if (value == null)
                    _Evlerio2Device = string.Empty;
                else
                    _Evlerio2Device = value;
                Changed();
            }
        }

        public string Device2Evlerio
        {
            get { return _Device2Evlerio; }
            set 
            {
                if (value == null)
                    _Device2Evlerio = string.Empty;
                else
                    _Device2Evlerio = value;
                Changed();
            }
        }

        public string FileExtension
        {
            get { return _FileExtension; }
            set 
            {
                if (value == null)
                    _FileExtension = string.Empty;
                else
                    _FileExtension = value;
                Changed();
            }
        }

        public string ProgramCall
        {
            get { return _ProgramCall; }
            set 
            {
                if (value == null)
                    _ProgramCall = string.Empty;
                else
                    _ProgramCall = value;
                Changed();
            }
        }

        public string StartParams
        {
            get { return _StartParams; }
            set { _StartParams = value; }
        }

        public string WorkingDirectory
        {
            get { return _WorkingDirectory; }
            set 
            {
                if (value == null)
                    _WorkingDirectory = string.Empty;
                else
                    _WorkingDirectory = value;
                Changed();
            }
        }

        public string Stylesheet
        {
            get { return _Stylesheet; }
            set 
            {
                if (value == null)
                    _Stylesheet = string.Empty;
                else
                    _Stylesheet = value;
                Changed();
            }
        }

        public string ExaminationType
        {
            get { return _ExaminationType; }
            set
            {
                if (value == null)
                    _ExaminationType = string.Empty;
                else
                    _ExaminationType = value;
                Changed();
            }
        }

        public string Comment
        {
            get { return _Comment; }
            set 
            {
                if (value == null)
                    _Comment = string.Empty;
                else
                    _Comment = value;
                Changed();
            }
        }

        public bool IsReturning
        {
            get { return _IsReturning; }
            set  { _IsReturning = value;
                Changed();
            }
        }

        public bool IsPatientContext
        {
            get { return _IsPatientContext; }
            set { _IsPatientContext = value;
                Changed();
            }
        }

        /// <summary>
        /// Null is normalized to an empty string, matching the constructor, so a device built
        /// through the main constructor never returns null here.
        /// </summary>
        public string GdtId
        {
            get { return _GdtId; }
            set 
            {
                if (value == null)
                    _GdtId = string.Empty;
                else
                    _GdtId = value;
                Changed();
            }
        }

        public bool ConformsToStandard
        {
            get { return _conformsToStandard; }
            set { _conformsToStandard = value;}
        }

        public bool DoNotExportMailAndPhone
        {
            get { return _doNotExportMailAndPhone; }
            set { _doNotExportMailAndPhone = value; }
        }

        public bool ExportFullInsuranceData
        {
            get { return _exportFullInsuranceData; }
            set { _exportFullInsuranceData = value; }
        }

        /// <summary>
        /// A negative id throws. The id is adopted only while IdGdtDevice is still negative.
        /// </summary>
        public override void Saved(long id)
        {
            if (id < 0)
                throw new ArgumentOutOfRangeException("id");

            // Example: a device with id 7 that is saved again with 9 keeps 7. A device with -1
            // saved with 9 gets 9.
            if (_IdGdtDevice < 0)
                _IdGdtDevice = id;
        }

        /// <summary>
        /// Returns null for a device built by the parameterless constructor until DeviceName is
        /// set.
        /// </summary>
        public override string ToString()
        {
            return _DeviceName;
        }

        /// <summary>
        /// The setter does not check the name. A bad name only shows up as an exception when
        /// GetEncoding is read.
        /// </summary>
        public string Encoding
        { 
            get { return _Encoding; } 
            set { _Encoding = value; } 
        }
        
        /// <summary>
        /// This is a property despite its verb-like name. Each read calls Encoding.GetEncoding
        /// again with the stored name.
        /// </summary>
        public System.Text.Encoding GetEncoding
        {
            get
            {
                // A null or empty name gives ISO-8859-1. An unknown name makes
                // Encoding.GetEncoding throw ArgumentException.
                if (_Encoding != null && _Encoding.Length > 0)
                    return System.Text.Encoding.GetEncoding(_Encoding);
                else
                    return System.Text.Encoding.GetEncoding("iso-8859-1");
            }
        }

        /// <summary>
        /// Parses ExaminationType: entries are separated by ";" and each is split on " - " with the
        /// spaces. Three parts map the first part to the third. Any other count maps the first part
        /// to the device's EntryType. Example: "A - x - B;C;A - y - D" gives (A,B) and
        /// (C,EntryType). "A-B" stays one key. The list is rebuilt on every read, so edits to it
        /// are not kept.
        /// </summary>
        public List<KeyValuePair<string, string>> MatchingExaminationType2EntryType
        {
            get
            {
                List<string> splitExaminationTypes = new List<string>();

                // A null or empty ExaminationType gives an empty list, so GetEntryType then always
                // returns EntryType.
                if (string.IsNullOrEmpty(this.ExaminationType) == false)
                    splitExaminationTypes = new List<string>(this.ExaminationType.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries));

                List<KeyValuePair<string, string>> pairsExaminationTypeEntryType = new List<KeyValuePair<string, string>>();
                // RemoveEmptyEntries drops pieces like the empty one in "A;;B". A piece of only
                // spaces is kept and becomes a key of spaces. Keys are not trimmed, so " A" and
                // "A" are different keys.
                foreach (string split in splitExaminationTypes)
                {
                    // The split requires spaces on both sides of the dash. For example, "A - "
                    // gives the parts "A" and "", which is two parts and so maps A to EntryType.
                    // "A - x - B - C" gives four parts and also maps A to EntryType.
                    string[] pairs = split.Split(new string[] { " - " }, StringSplitOptions.None);
                    // Duplicates are checked before the length, so the first entry for a key wins
                    // even if a later one has three parts. Keys compare case-sensitively.
                    if (!pairsExaminationTypeEntryType.Exists(p => p.Key.Equals(pairs[0])))
                        if (pairs.Length == 3)
                        {
                            // The mapped value can be empty, as with "A - x - ", and GetEntryType
                            // treats an empty value as no match.
                            pairsExaminationTypeEntryType.Add(new KeyValuePair<string, string>(pairs[0], pairs[2]));
                        }
                        else
                        {
                            // EntryType is read while the list is being built, so its value at
                            // read time becomes the pair's value, and it may be null after the
                            // parameterless constructor.
                            pairsExaminationTypeEntryType.Add(new KeyValuePair<string, string>(pairs[0], EntryType));
                        }
                }

                return pairsExaminationTypeEntryType;
            }
        }

        /// <summary>
        /// Needs an exact, case-sensitive key match. No match, a null exType or an empty mapped
        /// value falls back to the device's EntryType, which may itself be empty or null.
        /// </summary>
        public string GetEntryType(string exType)
        {
            string sEntryType = string.Empty;

            // Reading the property re-parses ExaminationType, so every GetEntryType call parses
            // the string again.
            var pairExamTypeEntrysType = MatchingExaminationType2EntryType;
            if (pairExamTypeEntrysType != null && pairExamTypeEntrysType.Count > 0)
            {
                // Keys come from string splits, so none is null. A null exType matches no key,
                // because Equals(null) is false. Example: with ExaminationType "ECG - x -
                // Cardio;Lung" and EntryType "Default", "ECG" gives "Cardio", while "Lung" and
                // "ecg" give "Default".
                if (pairExamTypeEntrysType.Exists(p => p.Key.Equals(exType)))
                    sEntryType = pairExamTypeEntrysType.Find(p => p.Key.Equals(exType)).Value;
            }

            // An empty mapped value counts the same as no match. This is why "A - x - " falls back
            // to EntryType.
            if (string.IsNullOrEmpty(sEntryType))
                sEntryType = EntryType;

            return sEntryType;
        }
    }
}
