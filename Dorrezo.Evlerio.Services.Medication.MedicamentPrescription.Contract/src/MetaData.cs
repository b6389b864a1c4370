/*
 * Serializable pair of a MetaDataType and a string value. Prescription.Create copies each entry's
 * Type and Value into a medication's metadata, and GetMetaDataEntryValue reads them back.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;
    [Serializable()]
    public class MetaData
    {
        private MetaDataType _Type;
        private String _Value;

        public MetaData() { }

        /// <summary>
        /// Stores both arguments as given, without checking them.
        /// </summary>
        public MetaData(MetaDataType type, String value)
        {
            _Type = type;
            _Value = value;
        }

        public MetaDataType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public String Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    };
}
