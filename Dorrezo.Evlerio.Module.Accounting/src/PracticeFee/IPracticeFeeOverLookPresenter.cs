namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Beo.Accounting.PracticeFeeManagement;

    /// <summary>
    /// Presenter of the practice fee overview grid; it fills the grid, sets the accounting type
    /// text and prints.
    /// </summary>
    internal interface IPracticeFeeOverLookPresenter
    {
        /// <summary>
        /// Initializes the controls with data.
        /// </summary>
        /// <param name="practiceFee"></param>
        /// <param name="serviceFacade"></param>
        void Initialize(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade);
        /// <summary>
        /// Berechnet den AbrechnungsArt Text entsprechend der Abrechnungsart, so wie er dann in 
        /// den colPraxisgebuehren anzuzeigen ist. Das aendert sich bei jedem pfContextChanges-Event
        /// und bei jedem pfCompleted-Event. dreht die Werte entsprechend herum!!! (0==true == 1)
        /// </summary>
        /// <param name="abrechnungsArt"></param>
        void LoadAbrechnungsArt(string abrechnungsArt);

        /// <summary>
        /// Prints the data in the view.
        /// </summary>
        /// <param name="preview">True, if the data should be printed in print preview mode.</param>
        void PrintPracticeFeeOverLook(bool preview);
    }
}
