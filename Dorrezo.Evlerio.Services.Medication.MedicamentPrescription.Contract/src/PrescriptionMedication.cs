/*
 * Adds typed properties on top of the metadata dictionary inherited from AbstractMedication. Each
 * property reads and writes one MetaDataType entry as a string, converting to and from bool, int
 * or DateTime, and a missing entry reads as null, false, 0 or string.Empty.
 * PrescriptionMedicamentGUID and PrescriptionIndex make the base class's protected values public;
 * the base CompareTo orders by that index.
 */
using System;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
	/// <summary>
	/// Takes a <see cref="Medicament"/> and <see cref="Package"/> and adds prescription specific data to it
	/// </summary>
	[Serializable]
	public class PrescriptionMedication : AbstractMedication
	{
		#region Properties

		public string TakingPlan
		{
			get
			{
				string takingPlan;
				lock (MetaData)
				{
					if (MetaData.TryGetValue(MetaDataType.TakingPlan, out takingPlan))
					{
						return takingPlan;
					}
				}
				return null;
			}
			set { MetaData[MetaDataType.TakingPlan] = value;

			}
		}
        public DateTime? DiGACacheTimeStamp
        {
            get
            {
                string takingPlan;
                DateTime parsedDate;

                lock (MetaData)
                {
                    if (MetaData.TryGetValue(MetaDataType.DiGACacheTimeStamp, out takingPlan))
                    {
                        if (DateTime.TryParse(takingPlan, out parsedDate))
                            return parsedDate;
                    }
                }
                return null;
            }
            set
            {
                // A null value keeps a stored non-empty timestamp and otherwise stores null. A
                // date is written with ToString in the current culture, which the getter's
                // TryParse reads back, returning null when it cannot parse.
                MetaData[MetaDataType.DiGACacheTimeStamp] = value == null ? (MetaData.ContainsKey(MetaDataType.DiGACacheTimeStamp) && !string.IsNullOrEmpty(MetaData[MetaDataType.DiGACacheTimeStamp])) ? MetaData[MetaDataType.DiGACacheTimeStamp] : null : value.Value.ToString();
            }
        }
		public bool AutIdem
		{
			get
			{
				string autIdem;
				lock (MetaData)
				{
					if (MetaData.TryGetValue(MetaDataType.AutIdem, out autIdem))
					{
						bool autIdemFlag;
						// AutIdem is stored as "True" or "False"; a missing or unparsable entry
						// reads as false.
						if (bool.TryParse(autIdem, out autIdemFlag))
						{
							return autIdemFlag;
						}
					}
				}
				return false;
			}
			set { MetaData[MetaDataType.AutIdem] = value.ToString(CultureInfo.InvariantCulture);}
		}

		public int Amount
		{
			get
			{
                if (MetaData.ContainsKey(MetaDataType.PackageAmount))
                {
                    string autIdem = null;
                    if (MetaData.TryGetValue(MetaDataType.PackageAmount, out autIdem))
                    {
                        // Convert.ToInt32 turns a null entry into 0 and throws on text that is not
                        // an integer.
                        return Convert.ToInt32(autIdem);
                    }
                }
                return 0;
            }
			set
            { 
                MetaData.Remove(MetaDataType.PackageAmount);
                // Any value of zero or less is stored as "0", so setting -3 reads back as 0.
                if (value > 0 )
                { 
                    MetaData.Add(MetaDataType.PackageAmount,Convert.ToString(value));
                }
                else
                {
                    MetaData.Add(MetaDataType.PackageAmount, "0");
                }
            }
				
			
		}
        /// <summary>
        /// Holds the referencekey to control the relation between data from the portal and data from the medication plan
        /// </summary>
        public string ReferenceKey
        {
            get
            {
                if (MetaData.ContainsKey(MetaDataType.ReferenceKey))
                {
                    string key = null;
                    if (MetaData.TryGetValue(MetaDataType.ReferenceKey, out key))
                    {
                        return key;
                    }
                }
                return null;
            }
            set
            {
                MetaData[MetaDataType.ReferenceKey] = value;
                // Setting null removes the key, so the getter returns null and GetAllMetaData no
                // longer lists the entry.
                if (value == null)
                    MetaData.Remove(MetaDataType.ReferenceKey);
            }
        }

	    public System.Guid PrescriptionMedicamentGUID
	    {
            get { return  MedicamentGUID; }
	        set { MedicamentGUID = value; }
	    }

	    public int PrescriptionIndex
	    {
            get { return IndexOnPrescription; }
	        set { IndexOnPrescription = value; }
	    }

		#endregion

		#region Public Methods with new medikation.net it is possible to add a new metadataflag and return it
		public void AddMetaData(MetaDataType type, string value)
		{
			// Removing first lets Add replace an existing entry instead of throwing on a duplicate
			// key.
			DeleteMetaData(type);
			MetaData.Add(type, value);
		}

		public void DeleteMetaData(MetaDataType type)
		{
			MetaData.Remove(type);
		}

		public string GetMetaData(MetaDataType type)
		{
			if (MetaData.ContainsKey(type))
			{
				string data = null;
				if(MetaData.TryGetValue(type, out data))
				{
					return data;
				}
			}
			// A missing entry gives string.Empty here, not the null that the TakingPlan and
			// ReferenceKey getters return.
			return string.Empty;
		}
	#endregion
	}
}
