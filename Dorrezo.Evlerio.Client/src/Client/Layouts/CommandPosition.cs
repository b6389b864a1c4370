namespace Dorrezo.Evlerio.Client.Layouts
{
    /// <summary>
    /// corresponds to the consts of the Infragistics library of the same name. 
    /// </summary>
    ///
    public enum CommandPosition
    {
        /// <summary>
        /// Places a new command before or after an existing one in an Infragistics tool collection.
        /// </summary>
        Before,
        After,
        Last,
        General_FirstCommand,
    }
}
