using System;
using System.Text;


namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// The status of employment of a patient. Provides additional information when available.
    /// </summary>
    public class EmploymentState
    {
        /// <summary>
        /// Construction
        /// </summary>
        public EmploymentState()
        { }

        /// <summary>
        /// PK of EmploymentState
        /// </summary>
        public long EmploymentStateId { get; set; }

        /// <summary>
        /// Employed. True if patient is employed at all. Null if there is no data.
        /// </summary>
        public Nullable<bool> Employed { get; set; }

        /// <summary>
        /// Duration of work spent on the job in hours per week.
        /// </summary>
        public double WeeklyWorkingHours { get; set; }

        /// <summary>
        /// Detailed specification of the job.
        /// </summary>
        public string EmployedAs { get; set; }

        /// <summary>
        /// Gets or sets the type of employment.
        /// </summary>
        /// <value>
        /// The type of work.
        /// </value>
        public EmploymentType EmploymentType { get; set; }

        /// <summary>
        /// Gets or sets the employment condition (e.g. standing or sitting).
        /// </summary>
        /// <value>
        /// The employment condition.
        /// </value>
        public EmploymentType EmploymentCondition { get; set; }

        /// <summary>
        /// Gets or sets the specific details of current work, if any.
        /// </summary>
        public string Specifics { get; set; }

        /// <summary>
        /// Transaction date of the work state.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// PK of Patient.
        /// </summary>
        public long PatientId { get; set; }

        /// <summary>
        /// Overridden ToString
        /// </summary>
        /// <returns>string containing the data of this object</returns>
        public override string ToString()
        {
            // The output is built from localized resource strings; only the branch for an employed
            // patient adds details.
            StringBuilder sb = new StringBuilder();

            if (!Employed.HasValue)
            {
                // Unlike the other branches this one adds a line break.
                sb.AppendLine(SR.EmploymentState_NoData);
            }
            else if (!Employed.Value)
            {
                sb.Append(SR.EmploymentState_NotEmployed);
            }
            else
            {
                sb.Append(SR.EmploymentState_Employed);
                sb.Append(string.Format(SR.EmploymentState_WeeklyHours,
                                         WeeklyWorkingHours));
                // Any type other than Physical is shown as mental, and any condition other than
                // Standing as sitting, including unset values.
                sb.Append(string.Format(SR.EmploymentState_Type,
                                         (EmploymentType == EmploymentType.Physical) ? 
                                         SR.EmploymentType_Physical : 
                                         SR.Employmenttype_Mental,
                                         (EmploymentCondition == EmploymentType.Standing) ? 
                                         SR.EmploymentType_Standing :
                                         SR.Employmenttype_Sitting));
                sb.Append(string.Format(SR.EmploymentState_EmployedAs,
                                         EmployedAs));
            }
            return sb.ToString();
        }
    }
}
