/*
 * Holds one line of a vaccination plan as VaccinationCalendar.GetPlan fills it in: age label, dose
 * label, due date, legend kind and a sort key. MonthYear and Legend are computed on each read from
 * Date and LegendType.
 */
using System;
using System.Resources;

namespace Dorrezo.Evlerio.Beo.Vaccination
    {
    public class VaccinationPlanEntry
        {

        

        public VaccinationPlanEntry()

            {
            }

        public string Age
            {
            get;
            set;
            }


        public string Vaccination
            {
            get;
            set;
            }


        public System.DateTime Date
            {
            get;
            set;
            }

        /// <summary>
        /// The month is not zero-padded and comes before the year, so month 3 gives "3/" followed
        /// by the year.
        /// </summary>
        public string MonthYear
            {
            get
                {
                return Date.Date.Month.ToString() + "/" + Date.Date.Year.ToString();
                }
            }

        public LegendType LegendType
            {
            get;
            set;
            }

        /// <summary>
        /// Maps A to G onto localized resource strings, and any other value gives an empty string.
        /// </summary>
        public string Legend
            {
            get
                {
                switch (LegendType)
                    {
                    case LegendType.A:
                        return SR.VaccinationPlan_LegendA;

                    case LegendType.B:
                        return SR.VaccinationPlan_LegendB;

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


        /// <summary>
        /// GetPlan stores an approximate age in days here and sorts the plan by it.
        /// </summary>
        public long SortOrder
            {
            get;
            set;
            }

        }
    }
