namespace Dorrezo.Fxr.Common.Dialogs {
    /// <summary>
    /// Delegate to start a lengthy operation.
    /// </summary>
    public delegate void LengthyOperationStart();

    /// <summary>
    /// Delegate to start a lengthy operation of a <see cref="LengthyOperationThreadlessDialogBase"/>.
    /// </summary>
    public delegate void LengthyOperationThreadlessStart();
}
