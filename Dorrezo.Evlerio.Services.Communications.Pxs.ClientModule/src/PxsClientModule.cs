/*
 * Plugs the PXS exchange into the client. Setup runs three steps. It sets up the ribbon popup,
 * registers a communicator with Export and Import operations in the communicator container, and
 * registers a client service. Both ribbon commands go through StartCommunicationContainer, which
 * starts a named operation on that communicator. Import keeps only running communications, checks
 * a server-info flag, counts documents in a background step and reports the count. Export starts
 * its operation and reports only failures to start.
 */
namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule {
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.Communications;
    using Dorrezo.Common;
    using Dorrezo.Common.Diagnostics;
    using Dorrezo.Common.Services;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public sealed class PxsClientModule : IModule {
        /// <summary>
        /// Used both when the communicator is registered and when it is started, so the two always
        /// agree. StartCommunicationContainer returns an empty list if this is null or empty.
        /// </summary>
        private string _CommunicatorName = "PXS";

        /// <summary>
        /// The ribbon commands start the communicator by name. If InitializeCommunicatorContainer
        /// skipped registration, they ask the container for an operation this module never added.
        /// </summary>
        public void InitializeModule() {
            InitializeRibbon();
            InitializeCommunicatorContainer();
            RegisterPxsClientService();
        }

        /// <summary>
        /// Starts Import and keeps only communications whose State is Running; for example, 3
        /// started with 1 running gives a list of 1. Returns null when nothing was started at all,
        /// so callers must treat null and empty alike.
        /// </summary>
        private List<ICommunication> GetRunningCommunicationsAfterStarting() {
            List<ICommunication> source = StartCommunicationContainer("Import");
            if ((source != null) && (source.Count > 0)) {
                return source.FindAll(c => c.State == CommunicationState.Running);
            }
            return null;
        }

        /// <summary>
        /// Builds the communicator only when all three services resolve; if any is missing, it adds
        /// nothing and does not report it.
        /// </summary>
        private void InitializeCommunicatorContainer() {
            ICommunicatorContainer service = ServiceManager.GetService<ICommunicatorContainer>();
            IPatientRecordService service2 = ServiceManager.GetService<IPatientRecordService>();
            IUserManagementService service3 = ServiceManager.GetService<IUserManagementService>();
            if (((service != null) && (service2 != null)) && (service3 != null)) {
                PhrClientAgent agent = new PhrClientAgent(service2);
                UserManagementAgent agent2 = new UserManagementAgent(service3);
                // The same two agents are shared by both operation factories, and only Export gets
                // a PhrServerAgent. The operation names here must match the strings later passed
                // to StartCommunicationContainer.
                Communicator container = new Communicator(this._CommunicatorName, new List<IOperation>(new IOperation[] { new InitialOperation("Export", new PxsExportCommunicationFactory(this._CommunicatorName, "Export", agent, agent2, new PhrServerAgent())), new InitialOperation("Import", new PxsImportCommunicationFactory(this._CommunicatorName, "Import", agent, agent2)) }));
                service.Add(container);
            }
        }

        private void InitializeRibbon() {
            // This method does not check the service for null, unlike
            // InitializeCommunicatorContainer.
            IUIService service = ServiceManager.GetService<IUIService>();
            ((UIBase) service.GetGroup("ribbon.karteikarte.prg", "ribbon.karteikarte")).Text = SR.Prg_Ribbon_Popup_Caption;
            UIPopupMenu menu = service.GetMenu("ribbon.patient.phr.prg", "ribbon.karteikarte.prg");
            menu.IsBigTool = true;
            menu.LargeImage = Images.NeuPRG_32;
            ((UIBase) menu).Text = SR.Prg_Ribbon_Popup_Caption;
            ApplicationCommand command = service["prg.pxsPopup"];
            // The popup's linked command starts disabled, and nothing in this class enables it.
            command.Enabled = false;
            ((UIBase) menu).LinkedCommand = command;
            // Handlers are attached before the menu items that reference these same commands are
            // added.
            service["prg.downloaddocs"].CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnImportDocuments);
            service["prg.uploaddoc"].CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnExportDocuments);
            menu.AddItem("popupentry.prg.downloaddocs", SR.Prg_Ribbon_PopupItem_DownloadDocs_Caption, service["prg.downloaddocs"]);
            menu.AddItem("popupentry.prg.uploaddoc", SR.Prg_Ribbon_PopupItem_UploadDoc_Caption, service["prg.uploaddoc"]);
        }

        private void OnImportDocuments(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e) {
            List<ICommunication> communications = null;
            try {
                communications = this.GetRunningCommunicationsAfterStarting();
            } catch (Exception exception) {
                Log.Error(SR.UserMessageErrorStartingCommunication, exception);
                MessageDialog.ShowError(SR.UserMessageErrorStartingCommunication);
                return;
            }
            // Covers both cases from GetRunningCommunicationsAfterStarting: nothing started (null)
            // and nothing running (empty).
            if ((communications == null) || (communications.Count == 0)) {
                Log.Error(SR.CouldntStartCommunication);
                MessageDialog.ShowError(SR.UserMessageCommunicationCouldntStart);
            } else if (((communications[0].Properties != null) && (communications[0].Properties["ServerInfoIsUnavailable"] != null)) && ((bool?) communications[0].Properties["ServerInfoIsUnavailable"]).Value) {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.ApplicationExceptionServerInfoUnavailable);
            } else {
                // A default instance keeps info non-null if the delegate never assigns it.
                ImportInfo info = new ImportInfo();
                try {
                    // Runs the count lookup with a progress message. Anything that propagates out
                    // of Perform is logged and shown below.
                    LengthyOperation.Perform(AppRuntime.MainWindow, SR.Prg_Msg_OnImporting, delegate {
                        BackgroundProcess process = new BackgroundProcess();
                        info = process.GetImportInfo(communications);
                    });
                } catch (Exception exception2) {
                    Log.Error(SR.CouldntGetImportInformation, exception2);
                    MessageDialog.ShowError(SR.CouldntGetImportInformation);
                    return;
                }
                // Only Failure produces an error. NotAvailable and Success both fall through to
                // the count messages.
                if (info.InfoStatus == InfoStatus.Failure) {
                    if (string.IsNullOrEmpty(info.ErrorMessage)) {
                        MessageDialog.ShowError(SR.Prg_Msg_ImportFailed);
                    } else {
                        MessageDialog.ShowError(info.ErrorMessage);
                    }
                } else if (info.DocumentCount == 0) {
                    MessageDialog.Show(AppRuntime.MainWindow, SR.Msg_NothingToImport);
                } else if (info.DocumentCount == 1) {
                    MessageDialog.Show(AppRuntime.MainWindow, string.Format(SR.Msg_1DocToImport, info.DocumentCount));
                } else {
                    MessageDialog.Show(AppRuntime.MainWindow, string.Format(SR.Msg_ToImport, info.DocumentCount));
                }
            }
        }

        private void OnExportDocuments(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e) {
            try {
                // The started communications are ignored, so success gives no feedback to the
                // user.
                this.StartCommunicationContainer("Export");
            } catch (Exception exception) {
                Log.Error(SR.UserMessageErrorStartingCommunication, exception);
                MessageDialog.ShowError(SR.UserMessageErrorStartingCommunication);
            }
        }

        private static void RegisterPxsClientService() {
            // Registers one PxsClientService instance, which serves every request for
            // IPxsClientService.
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IPxsClientService), new PxsClientService()));
        }

        /// <summary>
        /// Always returns a non-null list. It is empty when the name is empty, the container is
        /// missing, or Start returns null. Exceptions from Start propagate to the handlers, which
        /// catch them.
        /// </summary>
        private List<ICommunication> StartCommunicationContainer(string operationName) {
            List<ICommunication> list = new List<ICommunication>();
            if (!string.IsNullOrEmpty(this._CommunicatorName)) {
                ICommunicatorContainer service = ServiceManager.GetService<ICommunicatorContainer>();
                if (service != null) {
                    IEnumerable<ICommunication> collection = service.Start(this._CommunicatorName, operationName);
                    if (collection != null) {
                        list.AddRange(collection);
                    }
                }
            }
            return list;
        }
    }
}
