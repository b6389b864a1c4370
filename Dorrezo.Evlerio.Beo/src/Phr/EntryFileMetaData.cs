using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Enthält die Metainformationen eines zur PHR gehörigen Dokuments (PhrEntryFile).
    /// Nutzung im Dokumentenarchiv.
    /// </summary>
    public class EntryFileMetaData
    {
        /// <summary>
        /// Single-letter keys stored in the database; SetTypeByKey maps them back and is
        /// case-insensitive.
        /// </summary>
        private const string FileTypeKeyImage = "I";
        private const string FileTypeKeyVideo = "V";
        private const string FileTypeKeyOther = "O";

        private byte[] _Thumbnail = new byte[0];
        private EntryFileType _FileType = EntryFileType.Other;

        #region Constructors

        public EntryFileMetaData()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Enthält das Vorschaubild sofern vorhanden.
        /// </summary>
        public byte[] Thumbnail
        {
            get { return _Thumbnail; }
            // Null is replaced by an empty array, so Thumbnail is never null and callers can read
            // Length directly.
            set { _Thumbnail = (value != null ? value : new byte[0]); }
        }

        /// <summary>
        /// Darstellung des Dateityps als Enumeration.
        /// </summary>
        public EntryFileType FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }

        /// <summary>
        /// String-Repräsentation des Dateityps für die Speicherung auf die Datenbank.
        /// </summary>
        public String FileTypeKey
        {
            get
            {
                switch (_FileType)
                {
                    case EntryFileType.Image:
                        return FileTypeKeyImage;
                    case EntryFileType.Video:
                        return FileTypeKeyVideo;
                    // Every value other than Image or Video is stored as "O", so the type survives
                    // a round trip through the key only for those three.
                    default:
                        return FileTypeKeyOther;
                }
            }
        }

        /// <summary>
        /// Zeitpunkt des Einfügens in die DB / des Anlegens des Documents.
        /// Wird bei der Funktion GetByCompound mit abgefragt.
        /// </summary>
        public DateTime TimeInserted
        {
            get;
            set;
        }

        /// <summary>
        /// EntryTitleLong, wenn in sql RetrievePatientRecordEntry_2008_3_beo mit abgefragt.
        /// </summary>
        public String PhrEntryTitleLong
        {
            get;
            set;
        }

        /// <summary>
        /// Kostenträger-ID, wenn in sql RetrievePatientRecordEntry_2008_3_beo mit abgefragt.
        /// </summary>
        public long CostProviderID
        {
            get;
            set;
        }

        /// <summary>
        /// Kostenträger-Short, wenn in sql RetrievePatientRecordEntry_2008_3_beo mit abgefragt.
        /// </summary>
        public string CostProviderToken
        {
            get;
            set;
        }

        /// <summary>
        /// Folgende drei nur für GetByCompound, wenn über sql RetrievePatientRecordEntry_2008_3_beo mit abgefragt.
        /// Type ID des Eintrags.
        /// </summary>
        public long EntryTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Type Text Lang des Eintrags.
        /// </summary>
        public string EntryTypeLong
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Setzt den Dateityp anhand des Schlüssels: "I" für Bilder, "V" für Videos, sonst sonstige Dokumente.
        /// </summary>
        /// <param name="Key"></param>
        public void SetTypeByKey(String Key)
        {
            // A null key throws here; every unknown key falls back to Other.
            Key = Key.ToUpperInvariant();

            switch (Key)
            {
                case FileTypeKeyImage:
                    _FileType = EntryFileType.Image;
                    break;
                case FileTypeKeyVideo:
                    _FileType = EntryFileType.Video;
                    break;
                default:
                    _FileType = EntryFileType.Other;
                    break;
            }
        }
    }
}
