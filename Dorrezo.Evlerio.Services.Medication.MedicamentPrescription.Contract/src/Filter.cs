/*
 * Query filter for the prescription list requests, serialized with XmlSerializer under a Filter
 * root. Enum and date properties are marked XmlIgnore and travel through Serializable* companion
 * properties instead: package types and prescription type as integers, RecipeType as an integer
 * that is always written, and the dates as yyyyMMdd strings in the invariant culture. Each
 * companion converts on every get and writes the typed property on every set, so both views share
 * one backing value and must be kept in step when a property is added.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [XmlRoot("Filter")]
    [Serializable]
    public class Filter
    {
        public Filter()
        {
        }

        [XmlElement("CareProviderID")]
        public Int64? CareProviderID { get; set; }
        [XmlElement("CostCenterID")]
        public Int64? CostCenterID { get; set; }
        /// <summary>
        /// Carried in XML by SerializableDateFrom, so only the date part survives a round trip.
        /// </summary>
        [XmlIgnore]
        public DateTime? DateFrom { get; set; }
        [XmlIgnore]
        public DateTime? DateUntil { get; set; }
        [XmlElement("MedicamentPrescriptionGuid")]
        public Guid? MedicamentPrescriptionGuid { get; set; }
        [XmlElement("MedicamentPrescriptionID")]
        public Int64? MedicamentPrescriptionID { get; set; }
        [XmlElement("PatientID")]
        public Int64? PatientID { get; set; }
        [XmlArray("ReferenceKeys")]
        [XmlArrayItem("ReferenceKey")]
        public String[] ReferenceKeys { get; set; }
        /// <summary>
        /// Carried in XML as integers by SerializablePackageTypes.
        /// </summary>
        [XmlIgnore]
        public PrescriptionPackageType[] PackageTypes { get; set; }
        #region Serialization members

        [XmlArray("PackageTypes")]
        [XmlArrayItem("PackageType")]
        public int[] SerializablePackageTypes
        {
            get
            {
                // Null and empty arrays both serialize as null rather than as an empty int array;
                // each enum value is cast to its underlying int.
                int count = PackageTypes == null ? 0 : PackageTypes.Length;
                if (count < 1)
                {
                    return null;
                }
                int[] result = new int[count];
                for (int i = 0; i < count; i++)
                {
                    result[i] = (int) PackageTypes[i];
                }
                return result;
            }
            set
            {
                // A null value leaves PackageTypes as an empty array, not null, so null becomes
                // empty after a round trip. The cast accepts any int, including values not defined
                // in PrescriptionPackageType.
                int count = value == null ? 0 : value.Length;
                PackageTypes = new PrescriptionPackageType[count];
                for (int i = 0; i < count; i++)
                {
                    PackageTypes[i] = (PrescriptionPackageType) value[i];
                }
            }
        }

        [XmlElement("DateFrom")]
        public string SerializableDateFrom
        {
            get
            {
                if (DateFrom.HasValue == false)
                {
                    return null;
                }
                // Year, month and day as eight digits; time of day and Kind are dropped.
                return DateFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
            set
            {
                DateTime dateFrom;
                // Null, empty or malformed text, such as a string with separators or fewer than
                // eight digits, clears DateFrom instead of throwing.
                if (string.IsNullOrEmpty(value) ||
                    DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateFrom) == false)
                {
                    DateFrom = null;
                }
                else
                {
                    DateFrom = dateFrom;
                }
            }
        }

        [XmlElement("DateUntil")]
        public string SerializableDateUntil
        {
            get
            {
                if (DateUntil.HasValue == false)
                {
                    return null;
                }
                return DateUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
            set
            {
                DateTime dateUntil;
                // Same rules as SerializableDateFrom: null, empty or malformed text clears
                // DateUntil.
                if (string.IsNullOrEmpty(value) ||
                    DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateUntil) == false)
                {
                    DateUntil = null;
                }
                else
                {
                    DateUntil = dateUntil;
                }
            }
        }

        /// <summary>
        /// RecipeType is not nullable, so this element is always written; Browsable(false) hides
        /// the helper in property grids. Any int is cast back without a range check.
        /// </summary>
        [XmlElement("RecipeType")]
        [System.ComponentModel.Browsable(false)]
        public Int32 SerializableRecipeType
        {
            get
            {
                return (Int32)RecipeType;
            }
            set
            {
                RecipeType = (TypeOfPrescription)value;
            }
        }

        [XmlElement("Type")]

        [System.ComponentModel.Browsable(false)]
        public Int32? SerializableType
        {
            get
            {
                // Keeps nullability: an unset Type is written as null, and a null value read back
                // clears Type.
                return Type.HasValue == true ? (int?)Type.Value : null;
            }
            set
            {
                Type = value.HasValue == true ? (PrescriptionType?)value.Value : null;
            }
        }


        [XmlElement("SuspendAlreadyAccounted")]
        public bool SuspendAlreadyAccounted { get; set; }

        #endregion

        /// <summary>
        /// Carried in XML by SerializableType.
        /// </summary>
        [XmlIgnore]
        public PrescriptionType? Type { get; set; }
        [XmlElement("UserID")]
        public Int64? UserID { get; set; }

        [XmlElement("RequestPrinted")]
        public Boolean? RequestPrinted { get; set; }

        [XmlElement("RequestDeleted")]
        public Boolean? RequestDeleted { get; set; }

        /// <summary>
        /// Carried in XML by SerializableRecipeType.
        /// </summary>
        [XmlIgnore]
        public TypeOfPrescription RecipeType { get; set; }
    }
}
