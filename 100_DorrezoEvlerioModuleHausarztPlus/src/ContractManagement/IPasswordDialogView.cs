namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    using Dorrezo.Evlerio.Beo.HausarztPlus.ContractManagement;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Client.DataHandling;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client.Services;

    using Dorrezo.Evlerio.Beo.HausarztPlus.Patient;
    using Dorrezo.Evlerio.Server.SharedData;
    using Dorrezo.Evlerio.Beo.Patient;
    using Dorrezo.Common;
    using Dorrezo.Evlerio.Beo.Common;
    using static Dorrezo.Evlerio.Client.AppRuntime;
    using Dorrezo.Evlerio.Client.Model.BEO.MetaData;
    using Dorrezo.Evlerio.Client.Model;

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
