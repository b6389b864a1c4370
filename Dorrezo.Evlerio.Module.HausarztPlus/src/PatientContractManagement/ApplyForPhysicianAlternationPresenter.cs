using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Presenter zu IApplyForPhysicianAlternationView
    /// </summary>
    public class ApplyForPhysicianAlternationPresenter
    {
        #region Properties

        private IApplyForPhysicianAlternationView _View;

        #endregion

        #region Construction

        /// <summary>
        /// Erstellt eine neue Instanz der ApplyForPhysicianAlternationPresenter-Klasse.
        /// </summary>
        /// <param name="view">View</param>
        public ApplyForPhysicianAlternationPresenter(IApplyForPhysicianAlternationView view)
        {
            this._View = view;
        }

        #endregion

        /// <summary>
        /// Initialisiert die Daten für die View.
        /// </summary>
        public void Initialize()
        {
            // Collects the doctors offered for selection. If no alternation info is set, the list
            // stays empty and the selection ends up disabled.
            List<CareProviderWrapper> careProvider = new List<CareProviderWrapper>();
            if (_View.ApplyForPhysicianAlternation != null)
            {
                // Improve RT 14629 (1.6.0002) Wechsel des behandelnden Arztes sollte an mehreren KV-Pseudonymen möglich sein.
                // Neben dem behandlendem Arzt sollen nur noch Arztpseudonyme angezeigt werden, die zum selben Vertrag gehören.
                foreach (CareProviderParticipation careProviderParticipation in _View.ApplyForPhysicianAlternation.CareProviderParticipations)
                {
                    // The current treating doctor is never offered. Another doctor is added only
                    // if the contract is an online contract and its name matches the patient's
                    // contract, ignoring case. Each care provider ID is added at most once, even
                    // when that doctor has several participations.
                    if (careProviderParticipation.CareProviderId != _View.ApplyForPhysicianAlternation.SelectedCareproviderId)
                    {
                        // Improve RT 15445
                        // Wechseln des behandelnden Arztes ist nur noch für Online-Verträge möglich.
                        if (ContractManagement.ContractManagement.IsAnOnlineContract(careProviderParticipation.IdentifyingContractName)
                            // Es wird gewährleistet, dass ein Arztpseudonym nur einmal hinzugefugt wird.
                            // Der gleiche Arzt darf zwei- oder mehrmals verwendet werden, wenn diese Arztpseudonym hinterlegt haben
                            // und alle gültig sind »Gültigkeit«.
                            && _View.ApplyForPhysicianAlternation.SelectedPatientParticipation.IdentifyingContractName.Equals(careProviderParticipation.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase)
                            // Gleicher Verträge
                            && !careProvider.Exists(x => x.ID == careProviderParticipation.CareProviderId))
                        {
                            // Arztpseudonym zur Selection anbieten.
                            careProvider.Add(new CareProviderWrapper(CareProvider.FindByID(careProviderParticipation.CareProviderId), careProviderParticipation));
                        }
                    }
                }
            }

            // Assigned even when empty, so the view always gets a fresh list.
            _View.PossibleCareproviders = careProvider;
            // Selection is enabled only with two or more candidates. With none or one, the list is
            // shown but locked.
            if (careProvider.Count <= 1)
            {
                _View.CareProviederSelectionEnabled = false;
            }
            else
            {
                // Behandelnder Arzt kann vom Patienten gewechselt werden.
                _View.CareProviederSelectionEnabled = true;
            }
        }
    }
}
