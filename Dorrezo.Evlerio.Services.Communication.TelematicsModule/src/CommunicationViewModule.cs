namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    #region Using Directives

    using System;
    using System.Data;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
    using Dorrezo.Communication.Data;

    #endregion

    /// <summary>
    /// A view plugin for one kind of health record entry; the host places it with MainCategory,
    /// SubMainCategory and SubCategory and fills its grid and detail pane.
    /// </summary>
    internal interface ICommunicationViewPlugin
    {
        /// <summary>
        /// Gets the main category for this plugin. Which is something like Dagboek, Observations, etc.
        /// </summary>
        Category MainCategory { get; }

        /// <summary>
        /// Gets the sub main category for this plugin. Which is something like Waarnemingen, Medicatie etc.
        /// </summary>
        Category SubMainCategory { get; }

        /// <summary>
        /// Gets the last time the content was updated.
        /// </summary>
        DateTime? LastUpdated { get; }

        /// <summary>
        /// Refreshes the data source by pulling the latest list from the backend.
        /// </summary>
        void RefreshDataSource();

        /// <summary>
        /// Gets the grid element containing the data shown in the grid of this plugin. This is a new
        /// instance ready to get data.
        /// </summary>
        /// <returns>Returns the grid element.</returns>
        IGridElement GetGridElement();

        /// <summary>
        /// Gets the container containing the records this details are for.
        /// </summary>
        RecordEntriesContainer RecordContainer { get; }

        /// <summary>
        /// Gets the record entry type this plugin retrieves.
        /// </summary>
        HealthRecordEntryType RecordEntryType { get; }

        /// <summary>
        /// Gets the subcategory this plugin is related to. The subcategory is something like cava, medisch overig,
        /// tabak etc.
        /// </summary>
        Category SubCategory { get; }

        /// <summary>
        /// Gets the detail element which is shown on the bottom of the grid. This is a new instance ready to get data.
        /// </summary>
        /// <returns>Returns the detail element.</returns>
        IDetailElement GetDetailElement();

        /// <summary>
        /// Updates the detail control managed by this plugin with the data held in the datarow.
        /// </summary>
        /// <param name="row">The datarow containing the data that the detail control should show.</param>
        void SetDetailControlSource(DataRowView row);
    }

    /// <summary>
    /// Lets a module drive the host's command surface by enabling, showing and binding named
    /// commands without touching the host's controls.
    /// </summary>
    internal interface IUiEnvironment
    {
        void Enable(string command);
        void Disable(string command);
        void Show(string tab);
        /// <summary>
        /// The handler is tied to the command name, so Unbind takes the command rather than the
        /// button.
        /// </summary>
        void Bind(string button, string command, CommandEventHandler handler);
        void Unbind(string command);
        void AddMenuItem(string group, string menu, string button, string caption, System.Drawing.Image image, string command, CommandEventHandler handler);
    }
}
