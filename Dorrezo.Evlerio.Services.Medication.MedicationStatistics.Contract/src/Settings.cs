/*
 * Collects the settings for a statistics query: contract names, cost center, care provider, IKs,
 * formular types, rebate indicators and a period. Values XML cannot store directly have
 * serializable shadow properties: the enum array is written as ints and the period dates as
 * yyyyMMdd strings, while the typed properties are XML-ignored.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class Settings
	{
        [XmlIgnore]
        public string ContractName
        {
            get
            {
                // Returns the first non-null contract name; a null, empty or all-null array gives
                // null.
                foreach (var contractName in ContractNames ?? new string[0])
                {
                    if (contractName != null) return contractName;
                }
                return null;
            }
        }

		public long? CareProviderID{get; set;}

		[XmlArray("contracts")]
		[XmlArrayItem("contract")]
		public string[] ContractNames{get; set;}

		public long CostCenterID{get; set;}

		[XmlArray("Iks")]
		[XmlArrayItem("IK")]
		public string[] Iks{get; set;}

		public bool IncludeEmptyContractValueEntries{get; set;}

		public bool IncludeEmptyIkValueEntries{get; set;}

		[XmlIgnore]
		public FormularTypeInclude[] IncludeFormularTypes{get; set;}

		public bool IsPeriodQuarter{get; set;}

		[XmlIgnore]
		public DateTime? PeriodEnd{get; set;}

		[XmlIgnore]
		public DateTime? PeriodStart{get; set;}

		[XmlArray("IncludeFormularTemplateNames")]
        [XmlArrayItem("IncludeFormularTemplateName")]
        [Browsable(false)]
		public int[] SerializableIncludeFormularTypes
		{
			get{
				// Builds a new int array on every read, so changing the returned array leaves
				// IncludeFormularTypes unchanged.
				int count = (IncludeFormularTypes == null ? 0 : IncludeFormularTypes.Length);
				int[] typeValues = new int[count];
				for (int i = 0; i < count; i++)
				{
					typeValues[i] = (int)IncludeFormularTypes[i];
				}
				return typeValues;
			}
			set{
				// Replaces IncludeFormularTypes with a cast of each int; a null array becomes an
				// empty one.
				int count = (value == null ? 0 : value.Length);
				IncludeFormularTypes = new FormularTypeInclude[count];
				for (int i = 0; i < count; i++)
				{
					IncludeFormularTypes[i] = (FormularTypeInclude)value[i];
				}
			}
}

		[XmlElement("PeriodEnd")]
		public string SerializedPeriodEnd
		{
			get{
				if (!PeriodEnd.HasValue)
				{
					return null;
				}
				return PeriodEnd.Value.ToString("yyyyMMdd");
			}
			set{
				// Input shorter than eight characters clears the date; only the first eight
				// characters are used.
				if (string.IsNullOrEmpty(value) || value.Length < 8)
				{
					PeriodEnd = null;
					return;
				}
				DateTime dateTime;
				// The yyyyMMdd text is regrouped as yyyy-MM-dd before parsing; text that does not
				// parse clears PeriodEnd instead of throwing.
				if (DateTime.TryParse(string.Format("{0}-{1}-{2}", value.Substring(0, 4), value.Substring(4, 2), value.Substring(6, 2)), out dateTime))
				{
					PeriodEnd = new DateTime?(dateTime);
					return;
				}
				PeriodEnd = null;
			}
}

		[XmlElement("PeriodStart")]
		public string SerializedPeriodStart
		{
			get{
				if (!PeriodStart.HasValue)
				{
					return null;
				}
				return PeriodStart.Value.ToString("yyyyMMdd");
			}
			set{
				// Follows the same rules as SerializedPeriodEnd: short input clears PeriodStart,
				// the first eight characters are regrouped with dashes, and text that does not
				// parse yields null.
				if (string.IsNullOrEmpty(value) || value.Length < 8)
				{
					PeriodStart = null;
					return;
				}
				DateTime dateTime;
				if (DateTime.TryParse(string.Format("{0}-{1}-{2}", value.Substring(0, 4), value.Substring(4, 2), value.Substring(6, 2)), out dateTime))
				{
					PeriodStart = new DateTime?(dateTime);
					return;
				}
				PeriodStart = null;
			}
}

		[XmlArray("indicators")]
		[XmlArrayItem("indicator")]
		public int[] RebatesIndicators{get; set;}

		public long NumberOfEntries{get; set;}

		public string RebatedCategory
		{
			get;set;
        }

		public Settings()
		{
		}

		public void BindTo(ISettingsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}
