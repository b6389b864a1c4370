namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
    /// <summary>
    /// Selection control shown as a tag cloud; IsValid also reflects whether a choice is mandatory.
    /// </summary>
    public interface IDatenannahmestelleSelectionControl
    {
        /// <summary>
        /// Get/Set a text above the TagCloudControl
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// Get/Set if the selected items should be displayed in a widget or the unselected items only.
        /// </summary>
        bool ShowSelectedItems { get; set; }

        /// <summary>
        /// Get/Set if the current selection is valid.
        /// Takes the optional IsMandatoryControl into consideration.
        /// </summary>
        bool IsValid { get; set; }

        /// <summary>
        /// Binds the data to the control.
        /// </summary>
        /// <param name="selectionData">The data to display inside the tag-cloud.</param>
        void BindGrid(DatenannahmestelleSelectionDataList selectionData);
    }
}
