/*
 * Declares what a physician-change view exposes: the change info, a participation-form flag, a
 * care provider selection and its enabled state.
 */
namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    using System.Collections.Generic;

    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Security.Wrapper;

    /// <summary>
    /// Schnittstellenklasse zum Arztwechsel
    /// </summary>
    public interface IApplyForPhysicianAlternationView
    {
        #region Properties

        ApplyForPhysicianAlternationInfo ApplyForPhysicianAlternation { get; set; }

        bool DisplayParticipationForm { get; }

        /// <summary>
        /// Write-only: a presenter sets the choices here, and the chosen entry comes back through
        /// SelectedCareProviderParticipation.
        /// </summary>
        List<CareProviderWrapper> PossibleCareproviders { set; }

        CareProviderParticipation SelectedCareProviderParticipation { get; }

        bool CareProviederSelectionEnabled { get; set; }
        #endregion
    }
}
