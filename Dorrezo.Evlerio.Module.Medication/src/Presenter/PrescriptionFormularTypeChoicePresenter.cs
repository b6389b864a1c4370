namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// choice prasenter implementation
    /// </summary>
    internal class PrescriptionFormularTypeChoicePresenter
    {
        /// <summary>
        /// Stored as given; the constructor does not check for null.
        /// </summary>
        private readonly IPrescriptionFormularTypeChoiceView _View;

        /// <summary>
        /// Constructs the Presenter
        /// </summary>
        /// <param name="view">The View to accociate with the Presenter</param>
        internal PrescriptionFormularTypeChoicePresenter(IPrescriptionFormularTypeChoiceView view)
        {
            _View = view;
        }
    }
}
