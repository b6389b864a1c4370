using System;
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Filter for single record entries; each property set narrows the results.
    /// </summary>
    public class HealthRecordEntryQuery : IQuery
    {
        #region Public Properties
        /// <summary>Muss der HealthRecordEntry den angegebenem Entry haben. </summary>  
        public string EntryId
        {
            get { return _EntryId; }
            set { _EntryId = value; }
        }
        /// <summary>Muss den angegebenem EntryType haben. </summary>  
        public HealthRecordEntryType EntryType
        {
            get { return _EntryType; }
            set { _EntryType = value; }
        }
        /// <summary>Muss neuer sein als das angegebene DateTime. </summary>  
        public Nullable<System.DateTime> NewerThan
        {
            get { return _NewerThan; }
            set { _NewerThan = value; }
        }
        /// <summary>
        /// Unset, this is 0; how the filter treats 0 is not decided here.
        /// </summary>
        public int Last
        {
            get { return _Last; }
            set { _Last = value; }
        }
        #endregion

        #region Private Fields
        private string _EntryId;
        private HealthRecordEntryType _EntryType;
        private Nullable<System.DateTime> _NewerThan;
        private int _Last;
        #endregion
    }
}
