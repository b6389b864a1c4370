namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    /// <summary>
    /// Passworteingabedialog
    /// </summary>
    public interface IPasswordDialogView
    {
        #region Properties

        /// <summary>
        /// Gets or sets Password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets or sets Info.
        /// </summary>
        string Info { set; }
        #endregion

        #region Methods

        /// <summary>
        /// Wertet das Ergebnis aus.
        /// </summary>
        /// <param name="successful">Ergebnis.</param>
        void HandleResult(bool successful);
        #endregion
    }
}
