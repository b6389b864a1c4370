namespace SOLVORO.Evlerio.GUI.WPF
{
    /// <summary>
    /// Texts of the WPF dialogs (the part's string resources).
    /// </summary>
    internal static class SR
    {
        /// <summary>Hint under the PIN box of a KVConnect account (PinBox, unless a hint is given).</summary>
        internal static string PinBoxDefaultMessage
        {
            get { return "Bitte geben Sie die PIN des Kontos ein."; }
        }
    }
}
