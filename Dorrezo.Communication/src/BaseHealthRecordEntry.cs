/*
 * Abstract base for health record entries that keeps the metadata every entry shares in plain
 * backing fields: entry and version ids, an optional creation date, the source and a read flag.
 * The XmlInclude list lets XmlSerializer write and read the listed derived types when they are
 * handled through this base type, under the sdk XML namespace.
 */
#region File Header

using System;
using System.IO;
using System.Xml.Serialization;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.AllergyObservation;
using Dorrezo.Communication.Data.Vaccination;

#endregion

namespace Dorrezo.Communication
{
    /// <summary>
    /// Base <see cref="IHealthRecordEntry"/> Implementation.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://dorrezo.de/sdk")]
    [XmlType(Namespace = "http://dorrezo.de/sdk")]
    [XmlInclude(typeof(Diagnosis))]
    [XmlInclude(typeof(Medication))]
    [XmlInclude(typeof(Document))]
    [XmlInclude(typeof(DocumentInfo))]
    [XmlInclude(typeof(AllergyObservation))]
    [XmlInclude(typeof(Vaccination))]
    [XmlInclude(typeof(BloodPressure))]
    [XmlInclude(typeof(Temperature))]
    public abstract class BaseHealthRecordEntry : IHealthRecordEntry, IHealthRecordEntryIdentifier
    {
        #region Properties

        #region IHealthRecordEntry

        public string EntryId 
        {
            get { return _EntryId; }
            set { _EntryId = value; }
        }

        public string VersionId 
        {
            get { return _VersionId; }
            set { _VersionId = value; }
        }

        public DateTime? EntryCreationDate 
        {
            get { return _EntryCreationDate; }
            set { _EntryCreationDate = value; }
        }

        public EntrySource Source
        {
            get { return _Source; }
            set { _Source = value; }
        }

        /// <summary>
        /// Each derived type returns its own kind; being get-only, XmlSerializer does not write it,
        /// so on read the kind follows from the concrete type that was included.
        /// </summary>
        public abstract HealthRecordEntryType EntryType { get; }
        
        public bool IsRead 
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }

        #endregion

        #endregion

        #region Fields

        private string _EntryId;
        private string _VersionId;
        private DateTime? _EntryCreationDate;
        private EntrySource _Source;
        private bool _IsRead;

        #endregion

        #region Constructor

        /// <summary>
        /// Protected, so instances exist only as derived types; it sets nothing, leaving the ids
        /// and creation date null and IsRead false.
        /// </summary>
        protected BaseHealthRecordEntry()
        {
        }

        #endregion
    }
}
