namespace Dorrezo.Evlerio.Client.Information
{
    /// <summary>
    /// Holds the values for one status bar entry. The IDs default to 0 and the texts to null until
    /// set. ShortText, Text and ToolTipText feed the status cell, its click text and its tooltip.
    /// Data is untyped, so readers must cast it.
    /// </summary>
    public class StatusInformation
    {
        /// <summary>
        /// UserId identifies the ID of a user whose information should be hightlighted. 
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// CostCenterId identifies a CostCenterId for which information should be hightlighted.
        /// </summary>
        public long CostCenterId { get; set; }

        /// <summary>
        /// CareProviderId identifies a CareProvider for which information should be highlighted.
        /// </summary>
        public long CareProviderId { get; set; }

        /// <summary>
        /// PatientId identifies a Patient for which information should be highlighted.
        /// </summary>
        public long PatientId { get; set; }

        /// <summary>
        /// A short text is being displayed in the status information cell in the status bar.
        /// </summary>
        public string ShortText { get; set; }

        /// <summary>
        /// The long text is the text being displayed when the user clicks on the status information cell.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The tooltip text is being displayed when the users hover the mouse pointer over the status information.
        /// </summary>
        public string ToolTipText { get; set; }

        /// <summary>
        /// Indicates that the status information has been registered for when the user responses to it.
        /// </summary>
        public bool RegisteredForCallback { get; set; }

        /// <summary>
        /// Indicates that the status information should also show a dialog when the user responds to it.
        /// </summary>
        public bool ShowStatusInformationDialog { get; set; }

        /// <summary>
        /// The information type of the status information.
        /// </summary>
        public StatusInformationType InformationType { get; set; }

        /// <summary>
        /// The state of the status information. 
        /// </summary>
        public StatusInformationState InformationState { get; set; }

        /// <summary>
        /// Any various data part of the status information. 
        /// </summary>
        public object Data { get; set; }
    }
}
