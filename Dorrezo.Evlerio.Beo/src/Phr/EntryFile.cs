using System;
using System.IO;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Class for a patient record entry file, implements DataContainer.
    /// </summary>
    public class EntryFile : DataContainer
    {
        //variables
        private long _IdEntryFile = -1;
        private long _IdPatientRecordEntry = -1;
        private byte[] _File = null;
        private string _FileDescription = null;        
        private string _FileName = null;        
        private string _FileUrl = null;
        private bool _IsBlob = false;
        private bool _IsDeleted = false;
        private bool _IsRead = false;
        private PatientRecordEntry _PatientRecordEntry = null;
        /// <summary>
        /// Starts as an empty object, and the setter replaces null with a new one, so MetaData is
        /// never null.
        /// </summary>
        private EntryFileMetaData _MetaData = new EntryFileMetaData();

        //properties
        /// <summary>
        /// >SELECT: return the var _File
        /// >SET: set the var _File to the new value (value), or
        /// if value == null, set _FIle to new byte[0], then call Changed
        /// Changed is a method on DataContainer 
        /// </summary>
        public byte[] File
        {
            get { return _File; }
            set 
            {
                if (value == null)
                    _File = new byte[0];
                else
                    _File = value;
                Changed();
            }
        }

        /// <summary>
        /// >SELECT: return the var _FileDescription
        /// >SET: set the var _FileDescription to the new value (value), or
        /// if value == null, set _FileDescription to string.Empty, then call Changed
        /// Changed is a method on DataContainer 
        /// </summary>
        public string FileDescription
        {
            get { return _FileDescription; }
            set 
            {
                if (value == null)
                    _FileDescription = string.Empty;
                else
                    _FileDescription = value;
                Changed();
            }
        }

        /// <summary>
        /// >SELECT: if the _FileName is NULL or empty return  Path.GetFileName(_FileUrl) 
        /// else return _FileName     
        /// >SET: set the _FileName to new value (Value) or 
        /// if value == null, set _FileName = string.empty, then call Changed
        /// Changed is a method on DataContainer 
        /// </summary>
        public string FileName
        {
            get 
            
            {
                // While no name is set, this returns the file part of FileUrl, e.g. URL
                // C:\scans\a.pdf gives a.pdf. Setting null stores an empty string, which also
                // falls back. A null URL yields null.
                return string.IsNullOrEmpty(_FileName) ?
                        Path.GetFileName(_FileUrl) : 
                        _FileName;
            }
            set
            {
                if (value == null)
                    _FileName = string.Empty;
                else
                    _FileName = value;
                Changed();
            }
        }

        /// <summary>
        /// >SELECT: return the _FileUrl
        /// >SET: set the _FileUrl to new value (value) then call Changed
        /// Changed is a method on DataContainer
        /// </summary>
        public string FileUrl
        {
            get { return _FileUrl; }
            set 
            {
                // Unlike the other string setters, this one stores null as given.
                _FileUrl = value;
                Changed();
            }
        }

        /// <summary>
        /// >SELECT: return the _IdEntryFile
        /// >SET: set the _IdEntryFile to new value (value)
        /// </summary>
        public long IdEntryFile
        {
            // The id setters do not call Changed, so assigning ids alone leaves IsChanged false.
            get { return _IdEntryFile; }
            set { _IdEntryFile = value; }
        }

        /// <summary>
        /// >SELECT: return the _IdPatientRecordEntry
        /// >SET: set the _IdPatientRecordEntry to new value (value)
        /// </summary>
        public long IdPatientRecordEntry
        {
            get { return _IdPatientRecordEntry; }
            set { _IdPatientRecordEntry = value; }
        }

        /// <summary>
        /// >SELECT: return the _IsBlob
        /// >SET: set the _IsBlob to new value (value)
        /// </summary>
        public bool IsBlob
        {
            // IsBlob, IsDeleted and IsRead do not call Changed either.
            get { return _IsBlob; }
            set { _IsBlob = value; }
        }

        /// <summary>
        /// >SELECT: return the var _IsDeleted
        /// >SET: set the var _IsDeleted to the new value (value)
        /// </summary>
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// >SELECT: return the var _IsRead
        /// >SET: set the var _IsRead to the new value (value)
        /// </summary>
        public bool IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }

        /// <summary>
        /// >SELECT: return var _MetaData
        /// >SET: set _MetaData to new value(value) or 
        /// if value is null, set it to new EntryFileMetaData() 
        /// then call Changed which is a method on DataContainer
        /// </summary>
        public EntryFileMetaData MetaData
        {
            get { return _MetaData; }
            set 
            {
                _MetaData = value != null ? value : new EntryFileMetaData();
                Changed();
            }
        }

        /// <summary>
        /// >SELECT: return var _PatientRecordEntry
        /// >SET: if value is not null set _PatientRecordEntry to value (value)
        /// else throw a new ArgumentNullException, set _IdPatientRecordEntry (var) to value IdEntry
        /// (IdEntry is from _PatientRecordEntry) and call Changed - which is a method on DataContainer
        /// </summary>
        [XmlIgnore]
        public PatientRecordEntry PatientRecordEntry
        {
            get { return _PatientRecordEntry; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                _PatientRecordEntry = value;
                // The entry's id is copied at assignment; a later change to that entry's IdEntry
                // is not followed. The entry object is XmlIgnore, so only IdPatientRecordEntry
                // carries the link in XML.
                _IdPatientRecordEntry = this.PatientRecordEntry.IdEntry;//property
                Changed();
            }
        }

        //constructors
        /// <summary>
        /// Constructor to set the EntryFile to the default values provided
        /// </summary>
        /// <param name="PatientRecordEntry">Patient Record Entry</param>
        /// <param name="fileUrl">fileUrl</param>
        /// <param name="fileDescription">fileDescription</param>
        /// <param name="file">file</param>
        public EntryFile(
            PatientRecordEntry PatientRecordEntry,
            string fileUrl,
            string fileDescription,
            byte[] file)
            : this(-1, PatientRecordEntry, fileUrl, fileDescription,
            file, null, false)
        { ; }

        /// <summary>
        /// Constructor to set the EntryFile to the default values provided
        /// </summary>
        /// <param name="entryFileId">Entry File Id</param>
        /// <param name="patientRecordEntry">patientRecordEntry object</param>
        /// <param name="fileUrl">fileUrl</param>
        /// <param name="fileDescription">fileDescription</param>
        /// <param name="file">file</param>
        public EntryFile(
            long entryFileId,
            PatientRecordEntry patientRecordEntry,
            string fileUrl,
            string fileDescription,
            byte[] file)
            : this(entryFileId, patientRecordEntry, fileUrl, fileDescription,
            file, null, false)
        { ; }


        /// <summary>
        /// Constructor. Creates a new Patient Record EntryFile of given UID.
        /// If this is a new entry which does not yet have an ID, specify
        /// a value of -1 for EntryFileUID which will be populated after saving.
        /// </summary>
        /// <param name="entryFileId">The UID of the file, or -1 if new file.</param>
        /// <param name="patientRecordEntry">The entry the file is part of.</param>
        /// <param name="fileUrl">Path and name of the file.</param>
        /// <param name="fileDescription">File description.</param>
        public EntryFile(
            long entryFileId,
            PatientRecordEntry patientRecordEntry,
            string fileUrl,
            string fileDescription,
            byte[] file,
            string fileName,
            bool asBlob)
        {
            // fileUrl must not be null. It may be empty only for a blob. A blob's name may be
            // null, in which case FileName falls back to the URL, but it may not be empty. A null
            // description or content becomes empty. No Changed call is made, so a new object
            // starts with IsChanged false.
            if (fileUrl == null)
                throw new ArgumentNullException("fileUrl");
            if (fileUrl == string.Empty && !asBlob)
                throw new ArgumentOutOfRangeException("fileUrl");
            if (fileName == string.Empty && asBlob)
                throw new ArgumentOutOfRangeException("fileName");

            if (fileDescription == null)
                fileDescription = string.Empty;
            if (file == null)
                file = new byte[0];

            _IdEntryFile = entryFileId;
            _PatientRecordEntry = patientRecordEntry;
            // Without an entry, the link stays -1 until the PatientRecordEntry property is set.
            if (_PatientRecordEntry != null)
                _IdPatientRecordEntry = _PatientRecordEntry.IdEntry;
            else
                _IdPatientRecordEntry = -1;
            _FileUrl = fileUrl;
            _FileDescription = fileDescription;
            _File = file;
            _FileName = fileName;
            _IsBlob = asBlob;
        }

        /// <summary>
        /// Create a new Patient Record entry file, setting all but the 
        /// Patient Record entry.
        /// </summary>
        /// <param name="fileUrl">File Url</param>
        /// <param name="fileDescription">File description</param>
        public EntryFile(string fileUrl, string fileDescription, byte[] file)
            : this(-1, null, fileUrl, fileDescription, file)
        { ; }

        /// <summary>
        /// Create a new Patient Record entry file, setting all but the 
        /// Patient Record entry.
        /// </summary>
        /// <param name="fileUrl">File Url</param>
        /// <param name="fileDescription">File description</param>
        public EntryFile(string fileUrl, string fileDescription, byte[] file, string fileName, bool asBlob)
            : this(-1, null, fileUrl, fileDescription, file, fileName, asBlob)
        { ; }

        /// <summary>
        /// Create a new empty PatientRecordEntryFile.
        /// </summary>
        public EntryFile()
        { ; }

        /// <summary>
        /// A negative id throws before the flag is cleared, so IsChanged stays true. The id is
        /// adopted only while the current one is negative; an existing id is kept even if a
        /// different one is passed.
        /// </summary>
        public override void Saved(long id)
        {
            if (id < 0)
                throw new ArgumentOutOfRangeException("id");
            
            base.Saved(id);

            if (_IdEntryFile < 0)
                _IdEntryFile = id;
        }

        public override string ToString()
        {
            // Shows only the bracketed URL when the description equals it, e.g. "[a.pdf]".
            // Otherwise the description comes first, e.g. "Scan [a.pdf]".
            if (string.Equals(_FileUrl, _FileDescription))
                return "[" + _FileUrl + "]";
            else
                return _FileDescription + " [" + _FileUrl + "]";
        }
    }
}
