/*
 * Drives the interactive ADT and BDT imports: pick a file, choose cost center and care provider,
 * run an ObservableImport under a progress dialog with a format specific observer, then report the
 * outcome. The two fields carry the observer and import from the progress dialog's lifetime to the
 * checks after it. ADT imports are tracked by a hash of the file, so a fully or partly imported
 * file prompts before loading again, and a cancelled run saves how far it got. BDT imports read
 * the file twice, patients first and then treatment data, with one observer.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;
using Dorrezo.Evlerio.Module.Patient.DataExchange.TurboMed;
using Dorrezo.Common.Services;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.DataExchange.Xdt.TurboMed;
using Dorrezo.Evlerio.Module.Patient.DataExchange.Xdt;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
	/// <summary>
	/// Runs the ADT and BDT imports with progress dialogs.
	/// </summary>
	internal class ImportHelper
	{
        #region Properties

        /// <summary>
        /// Holds the AdtObserver or PhrObserverTM of the running import; DoImportAdt casts it back
        /// to AdtObserver after the dialog closes.
        /// </summary>
        private AbstractFormatter _Observer;

        /// <summary>
        /// The import last run; DoImportBdt replaces it for its second pass, and its
        /// ExceptionOccurred and Data.LineNumber are read after the dialog closes.
        /// </summary>
        private ObservableImport _Import;

        #endregion Properties

        #region Methods

        public void DoImportAdt()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = SR.AdtImport;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = SR.FilterAllFiles;

                if (openFileDialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    IDataExchangeService CcDataExchangeManager = ServiceManager.GetService<IDataExchangeService>();
                    // Without the data exchange service the import ends without any message.
                    if (CcDataExchangeManager == null) return;

		            using (ProgressDialog progressDialog = new ProgressDialog())
					{
                        // The observer gets this progress dialog at construction, which is why the
                        // dialog is created before the selection step.
                        AdtObserver observer = new AdtObserver(progressDialog);
                        this._Observer = observer;

                        using(CareProviderSelectionDialog dialog = new CareProviderSelectionDialog())
                        {
                            if (dialog.ShowSelectionForUser(AppRuntime.MainWindow) == DialogResult.OK)
                            {
                                // The chosen IDs are stored on the observer before the import
                                // starts; a cancelled selection ends the import with the cancel
                                // message.
                                observer.CareProviderId = dialog.SelectedCareProviderId;
                                observer.CostCenterId = dialog.SelectedCostCenterId;
                            }
                            else
                            {
                                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_AdtImport_Cancel);
                                return;
                            }
                        }

                        //Hashwert für ADT-File erzeugen
                        string hashValue = observer.CreateHashValue(filename);

                        //Suche nach diesem Hashwert in der Datenbank
                        DataExchangeImportRecord importRecord = CcDataExchangeManager.GetDataExchangeImportRecordByHashValue(hashValue);

                        //Wenn der File schon importiert wurde
                        bool continueLoad = true;
                        if (importRecord != null)
                        {
                            DialogResult lannetorResult = DialogResult.Yes;
                            // LineNumber 0 marks a completed import, as saved after success below;
                            // a nonzero value is the line stored when an earlier run was
                            // cancelled, so the user is asked about a partial import instead.
                            if (importRecord.LineNumber == 0)
                            {
                                lannetorResult = MessageDialog.YesNo(AppRuntime.MainWindow, SR.FileAlreadyImportedQuestion);
                            }
                            else
                            {
                                lannetorResult = MessageDialog.YesNo(AppRuntime.MainWindow, SR.FilePartImportedQuestion);
                            }
                            // Only Yes continues; No returns without saving the record.
                            continueLoad = (lannetorResult == DialogResult.Yes);
                        }
                        observer.ImportRecord = importRecord;
                        observer.ImportRecord.HashValue = hashValue;
                        if (continueLoad)
                        {
                            // The import is created from the chosen file as an ADT file and gets
                            // the observer registered before the progress dialog starts it through
                            // Start.
                            this._Import = ObservableImport.Import(filename, InputType.AdtFile, false);
                            this._Import.RegisterObserver(this._Observer);
                            progressDialog.ProgressStateProvider = this._Import;
                            progressDialog.CurrentPatientProvider = observer;
                            progressDialog.UnresolvedPatientProvider = observer;
                            progressDialog.ImportDescription = SR.AdtImport;
                            progressDialog.Start = new LengthyOperationStart(this._Import.Start);
                            progressDialog.ShowDialog(AppRuntime.MainWindow);
                            if (progressDialog.ProgressDialogResult == DialogResult.Cancel)
                            {
                                observer.ImportRecord.CreationDate = DateTime.Now;
                                observer.ImportRecord.LineNumber = this._Import.Data.LineNumber;
                                CcDataExchangeManager.SaveDataExchangeImportRecord(observer.ImportRecord);
                                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_AdtImport_Cancel);
                                return;
                            }
                        }
                        else
                            return;

					}
                    // Errors from the import run are kept on the import and checked only after the
                    // progress dialog has closed.
                    if (this._Import.ExceptionOccurred != null)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_AdtImport_Error + System.Environment.NewLine + this._Import.ExceptionOccurred.Message);
                        return;
                    }
                    this._Observer.VerifyReadState();
                    ((AdtObserver)this._Observer).ImportRecord.LineNumber = 0;
                    // Saving with LineNumber 0 marks the file as fully imported for the hash check
                    // of later runs.
                    CcDataExchangeManager.SaveDataExchangeImportRecord(((AdtObserver)this._Observer).ImportRecord);
                    MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_AdtImport_Finished);

                    // beim Import wird immer der Patient angelegt ... das soll er auch bei mehrfachem Aufruf machen können und darf nicht
                    // mit einem Fehler abbrechen aber die UI ist dann noch auf der Detailseite und der importierte Patient ist in der Liste 
                    // im Hintergrund nicht markiert, so dass zwar der aktuelle Patient auch der letztimportierte ist aber im Hintergrund ein
                    // anderer Patient der Aktive ist.
                    // mit diesem Aufruf wird so die Liste wieder aktualisiert und der aktive Patient von da aus noch mal gesetzt.
                    if (AppRuntime.LayoutManager.ActiveChildWindow != null)
                    {
                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the ADT import with a generic error message, without the
                // exception's text.
                MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_AdtImport_Error);
            }
        }

        public void DoImportBdt()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = TMPath.TMExportDir;
                openFileDialog.Title = SR.BdtImport;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = SR.FilterAllFiles;

                if (openFileDialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;

                    PhrObserverTM phrobsrv;

                    using(ProgressDialog progressDialog = new ProgressDialog())
                    {
                        phrobsrv = new Dorrezo.Evlerio.Module.Patient.DataExchange.TurboMed.PhrObserverTM(progressDialog);
                        this._Observer = phrobsrv;

                        using (CareProviderSelectionDialog providerSelectionDialog = new CareProviderSelectionDialog())
                        {
                            // The caption is built from SR.BdtImport through DialogTitle's format
                            // string.
                            providerSelectionDialog.DialogTitle = SR.BdtImport;
                            if (providerSelectionDialog.ShowSelectionForUser(AppRuntime.MainWindow) == DialogResult.OK)
                            {
                                phrobsrv.CareProviderId = providerSelectionDialog.SelectedCareProviderId;
                                phrobsrv.CostCenterId = providerSelectionDialog.SelectedCostCenterId;
                            }
                            else
                            {
                                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Cancel);
                                return;
                            }
                        }

                        // First pass: ReadAll false, shown to the user as reading patients.
                        phrobsrv.ReadAll = false;
                        // A new ObservableImport for the chosen file as a SatzFile import,
                        // observed by the same observer that holds the selected IDs.
                        this._Import = ObservableImport.XdtImport(filename, InputType.SatzFile, false);
                        this._Import.RegisterObserver(phrobsrv);
                        progressDialog.ProgressStateProvider = this._Import;
                        progressDialog.CurrentPatientProvider = phrobsrv;
                        progressDialog.UnresolvedPatientProvider = phrobsrv;
                        progressDialog.ImportDescription = SR.BdtImportReadPatients;
                        progressDialog.Start = new LengthyOperationStart(this._Import.Start);
                        progressDialog.ShowDialog(AppRuntime.MainWindow);
                        // Cancelling either pass ends the whole import; the second pass never runs
                        // after a cancelled first.
                        if (progressDialog.ProgressDialogResult == DialogResult.Cancel)
                        {
                            MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Cancel);
                            return;
                        }
                    }
                    // A failed first pass is reported as a likely wrong file type instead of with
                    // the exception text.
                    if (this._Import.ExceptionOccurred != null)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Error + Environment.NewLine + StringResources.SR.Command_BdtImport_CheckFileType);
                        return;
                    }
                    using (ProgressDialog progressDialog = new ProgressDialog())
                    {
                        // The first progress dialog is already disposed, so the observer is
                        // pointed at the new one before the second pass.
                        phrobsrv.WinContext = progressDialog;
                        // Second pass: ReadAll true and ReadPatientRoot false, shown as reading
                        // treatment data; the care provider and cost center set earlier stay on
                        // the observer.
                        phrobsrv.ReadAll = true;
                        phrobsrv.ReadPatientRoot = false;
                        // A fresh ObservableImport replaces _Import, so the checks below look only
                        // at the second run; _Observer is still phrobsrv.
                        this._Import = ObservableImport.XdtImport(filename, InputType.SatzFile, false);
                        this._Import.RegisterObserver(this._Observer);
                        progressDialog.ProgressStateProvider = this._Import;
                        progressDialog.CurrentPatientProvider = phrobsrv;
                        progressDialog.UnresolvedPatientProvider = phrobsrv;
                        progressDialog.ImportDescription = SR.BdtImportReadTreatmentData;
                        progressDialog.Start = new LengthyOperationStart(this._Import.Start);
                        progressDialog.ShowDialog(AppRuntime.MainWindow);
                        if (progressDialog.ProgressDialogResult == DialogResult.Cancel)
                        {
                            MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Cancel);
                            return;
                        }
                    }
                    if (this._Import.ExceptionOccurred != null)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Error + this._Import.ExceptionOccurred.Message);
                        return;
                    }
                    // Reached only when both passes finished without cancel or error.
                    this._Observer.VerifyReadState();
                    MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Finished);
                }
            }
            catch(NullReferenceException nE)
            {
                // A NullReferenceException anywhere in the BDT import is reported the same way as
                // a failed first pass, as a possible wrong file type.
                MessageDialog.ShowError(AppRuntime.MainWindow, Dorrezo.Evlerio.Module.Patient.StringResources.SR.Command_BdtImport_Error + Environment.NewLine + Dorrezo.Evlerio.Module.Patient.StringResources.SR.Command_BdtImport_CheckFileType);
            }            
            catch (Exception ex)
            {
                // Other exceptions end with the generic BDT error message.
                MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_BdtImport_Error);
            }
        }

        #endregion Methods

    }
}
