using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Provide methods for manage IDoc forms.
    /// </summary>
    public interface IDmpClientService : IService
    {
        /// <summary>
        /// Läd das dazugehörige Formular zu einer dmp-Dokumentationsid
        /// </summary>
        /// <param name="documentationId"></param>
        void OpenDocumentation(long documentationId);

        /// <summary>
        /// Löscht die Dokumentation aus SelfQ, sowie das im dmp-Module angelegte Formular
        /// </summary>
        /// <param name="documentationId"></param>
        bool DeleteDocumentation(long documentationId);

        /// <summary>
        /// Prüft ob die Dokumentation erfolgreich versendet wurde.
        /// </summary>
        /// <param name="documentationId"></param>
        /// <returns></returns>
        bool IsDmpDocumentationExported(long documentationId);

        /// <summary>
        /// Activates or deactivates the DmpCareproviderParticipation in this client.
        /// </summary>
        /// <remarks>
        /// This method was implemented because of a circular reference. The Record dll could not access the dmp.
        /// Therefore the Service is loaded during runtime.
        /// </remarks>
        void SetDmpCareproviderParticipationEnabledState(bool enabledState);

        /// <summary>
        /// Synchronisiert die Buttons in der Dokumentation im SelfQ mit der dmp
        /// </summary>
        void SynchronizeDmpDocumentationButton();

        /// <summary>
        /// Synchronisiert das Ribbon im SelfQ mit der dmp
        /// </summary>
        void SynchronizeDmpRibbon();

        /// <summary>
        /// Synchronisiert die state change der careprovider selection mit dem ribbon
        /// </summary>
        /// <param name="e"></param>
        void SynchronizeRibbonOnCareProviderSelectionChanged(CareProviderSelectionChangedEventArgs e);
    
        /// <summary>
        /// Diese Methode liefert zurück, ob die DmpCareproviderParticipation in diesem Client aktiv ist.
        /// </summary>
        /// <remarks>
        /// Diese Methode wurde angelegt, da ein Circular Reference besteht. Die Record dll kann nicht auf die dmp-dll zugreifen.
        /// Aus diesem Grund wird der Service zur Laufzeit geladen.
        /// </remarks>
        bool IsDmpCareproviderParticipationEnabled();

        /// <summary>
        /// Diese Methode liefert zurück, ob die HksCareproviderParticipation in diesem Client aktiv ist.
        /// </summary>
        /// <remarks>
        /// Diese Methode wurde angelegt, da ein Circular Reference besteht. Die Record dll kann nicht auf die dmp-dll zugreifen.
        /// Aus diesem Grund wird der Service zur Laufzeit geladen.
        /// </remarks>
        bool IsHksCareproviderParticipationEnabled();
    }
}
