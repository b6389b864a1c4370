using System;
using System.Text;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// A package represents a group of drugs which can all be removed from
    /// stock at the same time.
    /// </summary>
    [Serializable()]
    public class Package
    {
        /// <summary>
        /// Only the localized text of the repetition advice is stored; the typed Repetition
        /// property is derived from it on every read.
        /// </summary>
        private String _RepetitionAdviceLocalized;

        #region constructor

        /// <summary>
        /// Number -1 marks a package that has not been numbered yet.
        /// </summary>
        public Package()
        {
            Number = -1;
            // Goes through the Repetition setter, so a new package starts with the localized text
            // for a daily repetition.
            Repetition = RepetitionAdvice.Daily;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Free text comment.
        /// </summary>
        public String Comment { get; set; }

        /// <summary>
        /// The displayed name of the package. Can also contain the
        /// post/pre extensions to the name.
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// The datetime awaited until enough will be available.
        /// </summary>
        public DateTime? EnoughUntil { get; set; }

        /// <summary>
        /// The advice for the evening.
        /// </summary>
        public TakingAdvice EveningAdvice { get; set; }

        /// <summary>
        /// The advice for the morning.
        /// </summary>
        public TakingAdvice MorningAdvice { get; set; }

        /// <summary>
        /// The advice for the night.
        /// </summary>
        public TakingAdvice NightAdvice { get; set; }

        /// <summary>
        /// The advice for the noon.
        /// </summary>
        public TakingAdvice NoonAdvice { get; set; }

        /// <summary>
        /// This advice is used when a taking should be performed out of the normal 
        /// schedule.
        /// </summary>
        public TakingAdvice WhenNecessaryAdvice { get; set; }

        /// <summary>
        /// The number of the package.
        /// </summary>
        public Int32 Number { get; set; }

        /// <summary>
        /// The PCN which will be used to produce a package.
        /// </summary>
        public String PCN { get; set; }

        /// <summary>
        /// The source of the drug.
        /// </summary>
        public Source Source { get; set; }

        /// <summary>
        /// The unit in which the package should be catched.
        /// </summary>
        public Unit Unit { get; set; }

        /// <summary>
        /// The recommended repetition interval which was configured by the doctor.
        /// </summary>
        public RepetitionAdvice? Repetition
        {
            get
            {
                // Placeholder for the ref argument; it is returned only when TryParse succeeds.
                RepetitionAdvice adviceParsed = RepetitionAdvice.Empty;
                // Text that does not parse back into an advice, such as free text put into
                // RepetitionAdviceLocalized, makes this property null while the text itself is
                // kept.
                if (RepetitionAdviceHelper.TryParse(_RepetitionAdviceLocalized,
                    ref adviceParsed))
                {
                    return adviceParsed;
                }
                return null;
            }
            set
            {
                // Setting null clears the stored text, so the printed comment then carries no
                // repetition part.
                if (value.HasValue)
                    _RepetitionAdviceLocalized = RepetitionAdviceHelper.Localize(
                        value.Value);
                else
                    _RepetitionAdviceLocalized = null;
            }
        }

        /// <summary>
        /// The localized version of the repetition advice.
        /// </summary>
        public String RepetitionAdviceLocalized
        {
            // Reads and writes the same field as Repetition, so changing either one changes the
            // other.
            get { return _RepetitionAdviceLocalized; }
            set { _RepetitionAdviceLocalized = value; }
        }

        /// <summary>
        /// Indicates before, after or with a meal.
        /// </summary>
        public String MealAdvice { get; set; }

        /// <summary>
        /// The reason for the required intake of the medication
        /// </summary>
        public String ReasonForIntake { get; set; }

        /// <summary>
        /// Represents as text.
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // A null DisplayText gives an empty builder, so the result can be just the PCN in
            // brackets.
            StringBuilder strBuilder = new StringBuilder(DisplayText);
            // The PCN is added only when the display text does not already contain it, so a name
            // that ends in its PCN does not show it twice.
            if (!String.IsNullOrEmpty(PCN) && !strBuilder.ToString().Contains(PCN))
            {
                strBuilder.AppendFormat(" [{0}]", PCN);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Indicates whether the current packageobject is equal to another object of the same type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Compares by value across all fields except Unit; the advices are compared with
            // TakingAdvice.Equals, and two null advices count as equal.
            if (obj is Package)
            {
                Package package = (Package)obj;
                return
                    package.Number == Number &&
                    package.PCN == PCN &&
                    package.Comment == Comment &&
                    package.DisplayText == DisplayText &&
                    package.EnoughUntil == EnoughUntil &&
                    ((package.EveningAdvice != null && EveningAdvice != null && package.EveningAdvice.Equals(EveningAdvice)) || (package.EveningAdvice == null && EveningAdvice == null)) &&
                    ((package.MorningAdvice != null && MorningAdvice != null && package.MorningAdvice.Equals(MorningAdvice)) || (package.MorningAdvice == null && MorningAdvice == null)) &&
                    ((package.NightAdvice != null && NightAdvice != null && package.NightAdvice.Equals(NightAdvice)) || (package.NightAdvice == null && NightAdvice == null)) &&
                    ((package.NoonAdvice != null && NoonAdvice != null && package.NoonAdvice.Equals(NoonAdvice)) || (package.NoonAdvice == null && NoonAdvice == null)) &&
                    ((package.WhenNecessaryAdvice != null && WhenNecessaryAdvice != null && package.WhenNecessaryAdvice.Equals(WhenNecessaryAdvice)) || (package.WhenNecessaryAdvice == null && WhenNecessaryAdvice == null)) &&
                    package.RepetitionAdviceLocalized == RepetitionAdviceLocalized &&
                    package.Source == Source &&
                    package.MealAdvice == MealAdvice &&
                    package.ReasonForIntake == ReasonForIntake;
            }
            return false;
        }

        /// <summary>
        /// Serves the default hash function.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash code is built from fields that Equals compares, so two packages that are
            // Equal hash the same.
            unchecked
            {
                int hash = Number;
                hash = hash * 31 + (PCN == null ? 0 : PCN.GetHashCode());
                hash = hash * 31 + (DisplayText == null ? 0 : DisplayText.GetHashCode());
                return hash;
            }
        }
        #endregion
    }
}
