namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    /// <summary>
    /// The statistic results used for selection in UI.
    /// </summary>
    public class StatisticResultSelection
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the StatisticResultSelection class.
        /// </summary>
        public StatisticResultSelection()
        {

        }

        /// <summary>
        /// Both ids are nullable so the parameterless constructor can represent an empty selection.
        /// </summary>
        public StatisticResultSelection(long patientId, long scheinId)
        {
            PatientId = patientId;
            ScheinId = scheinId;
        }
        #endregion

        #region Properties
        public long? PatientId
        {
            get; set;
        }
        public long? ScheinId
        {
            get; set;
        }
        #endregion
    }
}
