using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Client.Services
{

    /// <summary>
    /// Holds the workstation's current cost centre and care provider selection and raises events
    /// when either changes.
    /// </summary>
    public interface IUserManagementService : IService, ICommonService
    {
        /// <summary>
        /// Event will be fired everytime the user has changed his cost center
        /// </summary> 
        event EventHandler CostCenterSelectionChanged;

        /// <summary>
        /// event will be fired every time the care provider has changed or effective from has changed
        /// </summary>
        event EventHandler<CareProviderSelectionChangedEventArgs> CareProviderSelectionChanged;

        /// <summary>
        /// Gets the start subview based of the users configuration
        /// </summary>
        /// <returns>The key of the start subview</returns>
        int GetCurrentUserPatientStartSubView(bool patientHasSchein);

        /// <summary>
        /// Gets the currently selected cost center. 
        /// </summary>
        /// <returns>The selected cost center or null if no cost center has been selected</returns>
        CostCenterBase GetSelectedCostCenter();

        /// <summary>
        /// Party id of the selected cost centre, kept separate from GetSelectedCostCenter so
        /// callers needing only the id avoid the object; behaviour when nothing is selected is
        /// decided by the implementation.
        /// </summary>
        long GetSelectedCostCenterPartyId();

        /// <summary>
        /// Gets the currently selected care provider. 
        /// </summary>
        /// <returns>The selected care provider or null if no care provider has been selected</returns>
        CareProvider GetCareProviderSelectionValue(long patientId);

        /// <summary>
        /// Gets the 'RowKey' and stamp lines of last selected care provider number.
        /// </summary>
        /// <returns>Care provider number for the given patientId.
        /// Key: care provider number row key. For fach stamp line we used additionaly row schema Id to identify the number on delete service call.
        ///      NULL if no schema exist for the given patient.
        /// Value: Array of stamp lines </returns>
        KeyValuePair<long, string[]> GetCareProviderNumberSelectionValue(long patientId);

        /// <summary>
        /// Gets the currently selected care provider.
        /// If set to null, the listener to the 'SelectionChanged' event won't be notified.
        /// </summary>
        /// <returns>Care provider</returns>
        CareProvider SelectedCareProvider { get; set; }

        /// <summary>
        /// Get selected care provider number.
        /// Key: Row key.
        /// Value: String array 
        /// If set to null, the listener to the 'SelectionChanged' event won't be notified.
        /// </summary>
        /// <returns>Array of care provider stamp lines.</returns>
        KeyValuePair<long, string[]> SelectedCareProviderNumber { get; set; }

        /// <summary>
        /// Fire the event to refresh the cost center info box (needed by script funtion)
        /// </summary> 
        void ThrowCostCenterSelectionChanged();

        /// <summary>
        /// Changes the selected cost centre; listeners of CostCenterSelectionChanged are expected
        /// to react to this.
        /// </summary>
        void SetCostCenterSelection(CostCenterBase cc);

        /// <summary>
        /// Liefert die Zeilen des übergebenen Betriebsstättenstempels zurück
        /// </summary>
        /// <param name="cp">Die aktuell eingeloggte Betriebsstätte am Arbeitsplatz</param>
        /// <returns>Array of string with stamp values</returns>
        string[] GetCareProviderStampLines(CareProvider cp);

        /// <summary>
        /// Returns whether re-login initialization succeeded, so callers can stop if it did not.
        /// </summary>
        bool InitializeUserReLogin();

        /// <summary>
        /// Search flag settings are per user, so the flag is looked up for the given user rather
        /// than the current one.
        /// </summary>
        int GetPatientSearchFlagByUser(User user);

        /// <summary>
        /// Write-only switches; there is no getter, so the state cannot be read back through this
        /// interface.
        /// </summary>
        bool DmpEnabled { set; }
        bool LaborEnabled { set; }

        /// <summary>
        /// Loads the data the care provider selection is made from; call it before reading
        /// selection values that depend on it.
        /// </summary>
        void LoadCareProviderSelectionData();

        /// <summary>
        /// Save and load are paired and should be used with the same user context so the tool
        /// layout round-trips.
        /// </summary>
        void SaveUserDefinedQuickAccessTools();
        void LoadUserDefinedQuickAccessTools();
    }
}
