namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
    using System;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;

    /// <summary>
    /// Modulinitialisierung
    /// </summary>
    public class ModuleInitialization : IModule {
        /// <summary>
        /// UI-Service
        /// </summary>
        private IUIService _UIService;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ModuleInitialization"/>-Klasse.
        /// </summary>
        public ModuleInitialization() {
        }

        /// <summary>
        /// Setzt Event Handler
        /// </summary>
        public void InitializeModule() {
            // Service erzeugen
            HypertoniaService hypertoniaService = new HypertoniaService();

            // Service registrieren
            ServiceManager.AddService<IHypertoniaService>(hypertoniaService);

            // Dienste anfordern
            _UIService = ServiceManager.GetService<IUIService>();

            // Event-Handler
            AppRuntime.LayoutManager.SubViewShowUI += OnSubViewShowUI;
            // These handlers are attached once per module initialization and are never detached.
            AppRuntime.LayoutManager.SubViewHideUI += OnSubViewHideUI;

            InitUIControls();
        }

        /// <summary>
        /// Initialisiert die Bedienelemente
        /// </summary>
        private void InitUIControls() {
            // The gallery entry is only added for client types other than Insured, so insured
            // clients get no way to start a documentation.
            if (AppRuntime.FeatureProvider.ClientType != AppClientType.Insured) {
                UIPopupGallery gallery = _UIService.GetGallery("Sonstige Formulare.Formulare.Formulare", "Sonstige Formulare.Formulare");
                gallery.DefaultImage = SR.formular_big;

                gallery.AddItem("Formular.NewHypertoniaDocumentation",
                    SR.Gallery_Hypertonia_Text,
                    SR.Gallery_Hypertonia_Text,
                    _UIService["Forms.Hypertonia.New"],
                    SR.Form_Hypertonie_64);

                // The command handler is attached after the gallery item is added; both use the
                // same "Forms.Hypertonia.New" command.
                _UIService["Forms.Hypertonia.New"].CommandHandler = ShowHypertoniaDocumentation;
            }
        }

        /// <summary>
        /// Prüft Dokument-Kontext
        /// </summary>
        /// <param name="document">Das Dokument</param>
        /// <returns>Erfolg</returns>
        private static bool IsValidDocumentContext(Document document) {
            // This throws if the patient record service is not registered.
            return ServiceManager.GetService<IPatientRecordService>().IsValidPatientDocument(document);
        }

        /// <summary>
        /// Event-Handler, wenn ein ChildWindow erstellt wird
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argumente</param>
        private void OnChildWindowCreated(object sender, ChildWindowNotifyEventArgs e) {
        }

        #region Event-Handler

        #region Command Events

        /// <summary>
        /// Event-Handler für Neue Hypertoniedokumentation
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argumente</param>
        private void ShowHypertoniaDocumentation(object sender, CommandEventArgs e) {
            // The service is registered in InitializeModule, so null only occurs when this is
            // called before initialization.
            IHypertoniaService service = ServiceManager.GetService<IHypertoniaService>();
            if (service == null) {
                return;
            }

            // The active child window serves as the window context; when it is null, the service
            // throws ArgumentNullException.
            service.ShowNewHypertoniaDocumentation(AppRuntime.LayoutManager.ActiveChildWindow as System.Windows.Forms.IWin32Window);
        }
        #endregion Command Events

        /// <summary>
        /// Prüft SubView-Kontext
        /// </summary>
        /// <param name="view">SubView</param>
        /// <returns>Erfolg</returns>
        private static bool IsValidSubViewContext(SubView view) {
            // The view's document must be a valid patient document before its key is checked.
            if (!IsValidDocumentContext(view.Document)) {
                return false;
            }

            // The match is a substring test on the key, so any key containing KeyHypertonia counts
            // as a hypertonia view.
            return view.Key.Contains(HypertoniaService.BaseKey);
        }

        #region Notify events

        /// <summary>
        /// Event-Handler, wenn das SubView-UI angezeigt wird
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argumente</param>
        private void OnSubViewShowUI(object sender, SubViewNotifyEventArgs e) {
            // A hypertonia view is saved and closed through the ribbon's save and cancel buttons
            // (its view handles the commands); the call throws if no patient record service is registered.
            if (IsValidSubViewContext(e.View)) {
                _UIService.GetButton("ribbon.save").LinkedCommand = _UIService["Formular.HypertoniaDocumentation.Save"];
                _UIService.GetButton("ribbon.cancel").LinkedCommand = _UIService["Formular.HypertoniaDocumentation.Close"];
            }
        }

        /// <summary>
        /// Event-Handler, wenn das SubView-UI ausgeblendet wird
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argumente</param>
        private void OnSubViewHideUI(object sender, SubViewNotifyEventArgs e) {
            IsValidSubViewContext(e.View);
        }
        #endregion Notify events
        #endregion Event-Handler

        /// <summary>
        /// Tut nix.
        /// </summary>
        /// <param name="visible">Sichtbar - Ja/Nein</param>
        private void ChangeCommandVisibility(bool visible) {
        }
    }
}
