/*
 * Holds one serializable plan row for a patient: a row date, Quick and INR values, an optional
 * amount for each weekday, notes and a deleted flag. Sum, HasError, HasData and ErrorMsg are
 * computed from the stored values and marked XmlIgnore, so XML serialization writes only the
 * stored values. HasError and ErrorMsg apply the same date rules, so ErrorMsg is non-empty exactly
 * when HasError is true. Equals and GetHashCode compare the patient, row date, Quick, INR and the
 * seven weekdays but leave out Id, Created, Changed, Notes and Deleted, so two rows with the same
 * content count as equal whatever their ids.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    [Serializable]
    public class MarcumarPlan
    {
        public MarcumarPlan() { }

        #region Properties

        #region ID
        public long Id { get; set; }
        #endregion

        #region PatientID
        public long PatientId{ get; set; }
        #endregion

        #region Created
        public DateTime Created { get; set; }
        #endregion

        #region Changed
        public DateTime Changed { get; set; }
        #endregion 

        #region RowDate
        /// <summary>
        /// RowDate is the date the row applies to; DateTime.MinValue, the default, is read by the
        /// checks below as no date entered.
        /// </summary>
        public DateTime RowDate { get; set; }
        #endregion

        #region Quick
        public double Quick { get; set; }
        #endregion

        #region INR
        public double INR { get; set; }
        #endregion

        #region Monday
        /// <summary>
        /// Each weekday amount is nullable: null means nothing entered, which Sum counts as 0,
        /// while HasData and HasError treat only non-null days as entered, so a stored 0 does count
        /// as entered.
        /// </summary>
        public double? Monday { get; set; }
        #endregion

        #region Tuesday
        public double? Tuesday { get; set; }
        #endregion

        #region Wednesday
        public double? Wednesday { get; set; }
        #endregion

        #region Thursday
        public double? Thursday { get; set; }
        #endregion
        
        #region Friday
        public double? Friday { get; set; }
        #endregion

        #region Saturday
        public double? Saturday { get; set; }
        #endregion

        #region Sunday
        public double? Sunday { get; set; }
        #endregion

        #region Deleted
        public bool Deleted { get; set; }
        #endregion

        #region Sum
        /// <summary>
        /// Adds the seven weekday amounts with missing days as 0, e.g. Monday 1, Wednesday 0.5 and
        /// the rest null give 1.5.
        /// </summary>
        [XmlIgnore]
        public double Sum
        {
            get 
            {
                double sum;
                sum = (Monday.HasValue? Monday.Value: 0) 
                    + (Tuesday.HasValue ? Tuesday.Value : 0)
                    + (Wednesday.HasValue ? Wednesday.Value : 0)
                    + (Thursday.HasValue ? Thursday.Value : 0)
                    + (Friday.HasValue ? Friday.Value : 0)
                    + (Saturday.HasValue? Saturday.Value: 0)
                    + (Sunday.HasValue ? Sunday.Value : 0);
                return sum;
            }
        }
        #endregion

        #region Notes
        public string Notes { get; set; }
        #endregion

        #region HasError
        /// <summary>
        /// A row is faulty when its date lies after today, or when it has no date yet at least one
        /// weekday amount; an entirely empty row is not faulty. Only the date part is compared, so
        /// any time of day today passes.
        /// </summary>
        [XmlIgnore]
        public bool HasError
        {
            get 
            {
                return (RowDate.Date > DateTime.Today || (RowDate.Date == DateTime.MinValue && 
                        (Monday.HasValue || Tuesday.HasValue || Wednesday.HasValue || Thursday.HasValue ||
                         Friday.HasValue || Saturday.HasValue || Sunday.HasValue)));
            }
        }
        #endregion

        #region HasData
        /// <summary>
        /// True as soon as anything is filled in: a date, a positive Quick or INR, or any weekday
        /// amount; Notes and Deleted are not considered.
        /// </summary>
        [XmlIgnore]
        public bool HasData
        {
            get
            {
                return (RowDate.Date > DateTime.MinValue || Quick > 0 || INR > 0 ||
                        (Monday.HasValue) || (Tuesday.HasValue) || (Wednesday.HasValue) || (Thursday.HasValue) ||
                         (Friday.HasValue) || (Saturday.HasValue) || (Sunday.HasValue));
            }
        }
        #endregion

        #region ErrorMsg
        [XmlIgnore]
        public string ErrorMsg
        {
            get 
            {
                String ret = String.Empty;

                // Without an error the empty string comes back; otherwise exactly one of the two
                // rules below has failed, since a date cannot be both after today and MinValue, so
                // the message is one line ending in a newline.
                if (HasError)
                {
                    StringBuilder sb = new StringBuilder();
                    if (RowDate.Date > DateTime.Today)
                        sb.AppendLine("Das Datum darf nicht in der Zukunft liegen");

                    if (RowDate.Date.Equals(DateTime.MinValue))
                        sb.AppendLine("Es wurde kein Datum angegeben");

                    ret = sb.ToString();
                }

                return ret;
            }
        }
        #endregion

        #endregion

        #region Methods

        #region Equals
        /// <summary>
        /// Nullable weekdays compare equal when both are null, and any object that is not a
        /// MarcumarPlan, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MarcumarPlan)
            {
                MarcumarPlan plan = (MarcumarPlan)obj;
                if (plan.PatientId == this.PatientId 
                        && plan.Friday == this.Friday 
                        && plan.INR == this.INR
                        && plan.Monday == this.Monday
                        && plan.Quick == this.Quick
                        && plan.RowDate == this.RowDate
                        && plan.Saturday == this.Saturday
                        && plan.Sunday == this.Sunday
                        && plan.Thursday == this.Thursday
                        && plan.Tuesday == this.Tuesday
                        && plan.Wednesday == this.Wednesday)
                    return true;
            }
            return false;
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // Combines the same eleven fields as Equals by multiplying by 31 and adding, inside
            // unchecked so overflow wraps instead of throwing; a field added to Equals must be
            // added here too so equal plans keep equal hashes.
            unchecked
            {
                int hash = PatientId.GetHashCode();
                hash = hash * 31 + RowDate.GetHashCode();
                hash = hash * 31 + Quick.GetHashCode();
                hash = hash * 31 + INR.GetHashCode();
                hash = hash * 31 + Monday.GetHashCode();
                hash = hash * 31 + Tuesday.GetHashCode();
                hash = hash * 31 + Wednesday.GetHashCode();
                hash = hash * 31 + Thursday.GetHashCode();
                hash = hash * 31 + Friday.GetHashCode();
                hash = hash * 31 + Saturday.GetHashCode();
                hash = hash * 31 + Sunday.GetHashCode();
                return hash;
            }
        }
        #endregion

        #endregion
    }
}
