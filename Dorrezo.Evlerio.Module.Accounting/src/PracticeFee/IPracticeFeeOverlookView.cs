namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using System.Data;
    using Beo.Accounting.PracticeFeeManagement;

    /// <summary>
    ///     This interface represents the dummy view part of the MVP pattern for
    ///     the practice fee billing overlook view.
    /// </summary>
    internal interface IPracticeFeeOverLookView
    {
        /// <summary>
        /// Headertext für den Überblick
        /// </summary>
        string AbgerechnetHeaderText { get; set; }
        /// <summary>
        /// Tooltip für den Überblick
        /// </summary>
        string AbgerechnetToolTipText { get; set; }

        /// <summary>
        /// Initializes the view with data from the practice fee.
        /// </summary>
        /// <param name="practiceFee"></param>
        /// <param name="serviceFacade"></param>
        void Initialize(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade);

        /// <summary>
        /// Aktualisiert die Praxisgebühr-Übersicht.
        /// </summary>
        void RefreshRows();

        /// <summary>
        /// Removes all rows from the grid.
        /// </summary>
        void ClearAllRows();

        /// <summary>
        /// Adds a new row to the grid.
        /// </summary>
        /// <param name="values"></param>
        void AddNewRow(string[] values);

        /// <summary>
        /// fügt die vordefinierten Rows in das Tabelle colPraxisgebuehren ein
        /// aus dem Funktionsargument table.
        /// Die Übergabe muss ein UltraGrid.DataSource.DataTable sein, welches die Spalten:
        /// Ziffer, Abrechnungsart und Anzahl haben muss!!
        /// </summary>
        /// <param name="dataTable"></param>
        void AddDataTable(DataTable dataTable);

        /// <summary>
        /// Returns the count of rows in the grid.
        /// </summary>
        /// <returns></returns>
        int GetRowsCount();

        /// <summary>
        /// Selektiert die erste Zeile
        /// </summary>
        /// <param name="selected"></param>
        void SelectFirstRow(bool selected);

        /// <summary>
        /// Public Sub LoadAbrechnungsArt(ByVal pstrAbrechnungsArt As String)
        /// </summary>
        /// <param name="abrechnungsArt"></param>
        void LoadAbrechnungsArt(string abrechnungsArt);

        /// <summary>
        /// Prints the data in the view.
        /// </summary>
        void PrintOverLook();
    }
}
