using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(PrescriptionMedication))]
    public abstract class AbstractMedication : System.IComparable
    {
        #region Members

        /// <summary>
        ///     Metadata for this medication
        /// </summary>
        private readonly Dictionary<MetaDataType, string> _MetaData;

        #endregion

        #region Constructors
        /// <summary>
        ///     Constructor to create an AbstractMedication
        /// </summary>
        public AbstractMedication()
        {
            // Starts with room for ten entries so a typical set of metadata keys fits without the
            // dictionary growing.
            _MetaData = new Dictionary<MetaDataType, string>(10);
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Common prescription guid, should be the same
        ///     for all medications in the same prescription: <see cref="Guid"/>
        /// </summary>
        protected Guid MedicamentGUID { get; set; }

        /// <summary>
        ///     The medicament's package: <see cref="Package" />
        /// </summary>
        public Package Package { get; set; }

        /// <summary>
        ///     Metadata wrapper to iterate over <see cref="_MetaData" />
        /// </summary>
        protected Dictionary<MetaDataType, string> MetaData
        {
            get { return _MetaData; }
        }

        /// <summary>
        ///     Index the medication has in it's parent prescription
        /// </summary>
        protected int IndexOnPrescription { get; set; }

        /// <summary>
        ///     When did this medication get prescribed on?
        /// </summary>
        public DateTime Date { get; set; }

        public string IdentifyingContractName { get; set; }
        public string IK { get; set; }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns a snapshot array with one entry per stored key, in dictionary enumeration order;
        /// an empty dictionary gives an empty array, never null.
        /// </summary>
        public MetaData[] GetAllMetaData()
        {
            if (_MetaData == null)
            {
                return new MetaData[0];
            }

            MetaData[] metaData = new MetaData[_MetaData.Count];
            int i = 0;
            foreach (KeyValuePair<MetaDataType, string> pair in _MetaData)
            {
                metaData[i] = new MetaData(pair.Key, pair.Value);
                i++;
            }

            return metaData;
        }

        /// <summary>
        /// Merges into the existing metadata: a later entry with the same type overwrites an
        /// earlier one, and a null array or null entries are skipped.
        /// </summary>
        public void AddAllMetaData(MetaData[] data)
        {
            if (data == null)
            {
                return;
            }

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == null)
                {
                    continue;
                }

                _MetaData[data[i].Type] = data[i].Value;
            }
        }
        #endregion

        #region IComparable Member

        /// <summary>
        /// Orders medications by their index on the prescription; anything that is not an
        /// AbstractMedication, including null, sorts before this one.
        /// </summary>
        public int CompareTo(object obj)
        {
            AbstractMedication medication = obj as AbstractMedication;
            return medication != null ? IndexOnPrescription.CompareTo(medication.IndexOnPrescription) : 1;
        }

        #endregion

        /// <summary>
        /// True only when the key exists and its value matches exactly by ordinal-culture string
        /// compare; a stored null equals only a null argument.
        /// </summary>
        public bool ContainsMetaData(MetaDataType dataType, string dataValue)
        {
            if (_MetaData == null
                || !(_MetaData.ContainsKey(dataType))
                || String.Compare(_MetaData[dataType], dataValue)!=0)
            {
                //data does not exist in dictionary or does but the value is differnt, the values are equal if string.compare==0
                return false;
            }
            else{// data exists
                return true;
            }
        }
    }
}
