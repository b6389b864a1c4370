using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Interface PracManService defines its operations.
    /// </summary>
    public interface IPracManService : IService, ICommonService
	{
        /// <summary>
        /// Sets the state of the views' buttons
        /// </summary>
        /// <param name="patient">The current patient : missing if ekg data is not viewed</param>
        void SetButtonActivity(Patient patient);

        /// <summary>
        /// Starts the PracMan Application in browzer.
        /// </summary>
        /// <returns><c>true</c> if the starting succeeds, otherwise <c>false</c></returns>
        bool Execute();

        /// <summary>
        /// Gets the stanard URL.
        /// </summary>
        /// <returns><c>string</c> the standard URL</returns>
        string GetStandardURL();
    }
}
