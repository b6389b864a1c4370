/*
 * Describes one row of a vaccination calendar and derives its display strings. Legend maps
 * LegendType to a localized text, DescriptionText prefixes booster rows with the booster name, and
 * AgeString formats the age range with its unit.
 */
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.Vaccination
{
	/// <summary>
	/// Represents an entry of the vaccination calendar.
	/// </summary>
	public class VaccinationCalendarEntry
	{
		public VaccinationCalendarEntry()
		{

		}

		public int AgeFrom
		{
			get;
			set;
		}

		public int AgeUntil
		{
			get;
			set;
		}

		public VaccinationAgeType AgeType
		{
			get;
			set;
		}

		public VaccinationDescription Description
		{
			get;
			set;
		}

		public int Number
		{
			get;
			set;
		}

		public LegendType LegendType  
		{
			get;
			set;
		}

		public string Legend
		{
			get
			{
				// LegendType values outside A to G yield an empty string.
				switch (this.LegendType)
				{
					case LegendType.A:
						return SR.VaccinationPlan_LegendA;
					case LegendType.B:
						return  SR.VaccinationPlan_LegendB;
					case LegendType.C:
						return SR.VaccinationPlan_LegendC;
					case LegendType.D:
						return SR.VaccinationPlan_LegendD;
					case LegendType.E:
						return SR.VaccinationPlan_LegendE;
					case LegendType.F:
						return SR.VaccinationPlan_LegendF;
					case LegendType.G:
						return SR.VaccinationPlan_LegendG;
					default:
						return string.Empty;
				}
			}
		}

		public string DescriptionText
		{
			get
			{
				var descriptionText = ContainerTools.GetDisplayText(Description);
				// Only the three booster types get a prefix. For FirstBooster the result is the
				// type's display text, a space, then the description text.
				switch (Type)
				{
					case VaccinationType.FirstBooster:
					case VaccinationType.SecondBooster:
					case VaccinationType.ThirdBooster:
						descriptionText = ContainerTools.GetDisplayText(Type) + " " +descriptionText;
						break;
				}
				return descriptionText;
			}
		}

		public VaccinationType Type
		{
			get;
			set;
		}

		public string AgeString
		{
			get
			{
				string ageString = string.Empty;
				ageString = AgeFrom.ToString();
				// A range is shown only when AgeUntil is positive and differs from AgeFrom.
				// AgeFrom 2 with AgeUntil 4 gives "2-4", while 2 with 0 or 2 with 2 gives "2". The
				// AgeType display text is then appended after a space.
				if (AgeUntil > 0 && AgeFrom != AgeUntil)
					ageString = ageString + "-" + AgeUntil.ToString();

				ageString = ageString + " " + ContainerTools.GetDisplayText(AgeType);

				return ageString;
			}
		}


	}
}
