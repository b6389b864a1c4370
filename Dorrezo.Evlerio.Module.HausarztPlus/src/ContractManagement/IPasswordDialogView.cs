namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client.Services;

    using Dorrezo.Common;
    using Dorrezo.Evlerio.Beo.Common;
    using static Dorrezo.Evlerio.Client.AppRuntime;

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
