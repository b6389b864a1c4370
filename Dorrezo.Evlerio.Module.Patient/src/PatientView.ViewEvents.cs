/*
 * Event handling for the patient editing view. It reacts to the cost-bearer search fly window, to
 * the view's show, hide, visibility, deactivate and closing lifecycle, to print commands, to
 * case-separation (Falltrennung) notifications and to input changes on the form's controls.
 * OnShowUI subscribes OnKTSearchAccepted to the shared KT service and binds the ribbon commands,
 * and OnHideUI undoes both, so a search result only reaches a shown view. While the patient's KVK
 * is official, messages are not shown at once: they are stored in the _Show… flags and fields and
 * displayed by OnVisibleChanged once this view is visible and is the active subview. Save prompts
 * on closing and deactivation go through SavePatientData and the DataChanged flag, and most input
 * handlers end in SetDataChanged(true).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Common;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.SDKT;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class PatientView : SubView
    {
        #region --- override methods ---

        /// <summary>
        /// Takes a validated cost-bearer search result and writes its IK, VKNR, insurance name and
        /// cost-bearer group into the insurance fields and into the SelectedKVInformation kept in
        /// _tbInsNam.Tag. It then marks the insurance data and the view as changed and refreshes
        /// the contract contact data for the chosen IK.
        /// </summary>
        private void OnKTSearchAccepted(object sender, KTSearchFlyWindowResultValidatedEventArgs ktResult)
        {
            // The guard reads the active subview and the patient's KVK. An
            // InvalidOperationException raised there makes the handler return without changing
            // anything.
            try
            {
                // The event comes from the shared KT service, so the result is taken only when
                // this view is the active subview and the sender is the search flyout registered
                // under this key; any other sender or view ignores it.
                if (this != AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView ||
                    sender != FlyoutControlFromKey("Dorrezo.Evlerio.Module.KT.ShowSearchFlyWindow"))
                {
                    return;
                }

                // A null KVK does not block the update; only a KVK flagged official does.
                if (_Document.SelectedPatient.KVK != null && _Document.SelectedPatient.KVK.IsOffical)
                {
                    // offizielle Kvk-Daten werden nicht angepasst!
                    return;
                }
            }
            catch (InvalidOperationException)
            {
                return;
            }

            // OnWarnOnChanges is called directly with the insurance name box, so the same eGK
            // confirmation used for manual edits applies here. If the user answers No, e.Cancel is
            // set and no field is touched.
            CancelEventArgs e = new CancelEventArgs();
            OnWarnOnChanges(_tbInsNam, e);
            if (e.Cancel)
            {
                return;
            }

            // The existing Tag is reused, so properties of SelectedKVInformation not set below
            // keep their values. With no Tag, a new instance built from five empty strings is the
            // base.
            SelectedKVInformation sdKVInfo = _tbInsNam.Tag as SelectedKVInformation ?? new SelectedKVInformation(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            sdKVInfo.SelectedIK = ktResult.KTValidationResult.KTIkValidationResult.AbrechnungsIk;
            sdKVInfo.SelectedVKNR = ktResult.KTValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr;
            sdKVInfo.SelectedKVName = ktResult.KTValidationResult.KTKostentraegerValidationResult.Kassensuchname;
            sdKVInfo.SelectedKtGruppe = ktResult.KTValidationResult.KTKostentraegerValidationResult.KostentraegergruppeCode;
            _tbInsNam.Tag = sdKVInfo;
            _tbInsNam.Text = sdKVInfo.SelectedKVName;
            _tbVknr.Text = sdKVInfo.SelectedVKNR;
            // The IK shown is looked up by VKNR in the currently valid master record rather than
            // taken only from the search result; GetCurrentIkByVknr falls back to the search
            // result's IK.
            _tbIk.Text = GetCurrentIkByVknr(sdKVInfo.SelectedVKNR, sdKVInfo.SelectedIK);
            
            // Marks the insurance part of the document as changed, separate from the general
            // changed flag set at the end.
            _Document.InsuranceInformationChanged = true;
            FillContractContactData(sdKVInfo.SelectedIK);
            SetDataChanged( true );
        }

        /// <summary>
        /// Returns empty for private patients or an empty VKNR. Otherwise it returns the Ik of the
        /// KT master record valid now, and only when there is no record or the record has no Ik
        /// does it return the passed currentIk, or empty when that is null. Example: a VKNR whose
        /// master record has an Ik returns that Ik even if the search result carried another one.
        /// </summary>
        private string GetCurrentIkByVknr(string vknr, string currentIk) 
        {
            if (_rbPrivate.Checked || string.IsNullOrEmpty(vknr))
                return string.Empty;
            
            // DateTime.Now is the reference date, so the result depends on which master record is
            // valid at the moment of the call.
            var stammsatz = ServiceManager.GetService<IKTService>().KTGetStammsatzByVknr(vknr, DateTime.Now);

            if (stammsatz != null && stammsatz.Ik != null)
                return stammsatz.Ik;

            return currentIk ?? string.Empty;
        }
       

        /// <summary>
        /// returns true if closing is allowed
        /// </summary>
        bool HandleClosing()
        {
            // Set before any dialog is shown. Both paths that refuse closing reset it to false, so
            // a cancelled close leaves the view as if no close had been started.
            ClosingInitiated = true;

            // Without unsaved changes no dialog appears, and closing is allowed right after the
            // hint is removed.
            if ( DataChanged )
            {
                // In View mode the saved patient's name and first name are appended to the prompt
                // as " (Name, FirstName)".
                string patientName = string.Format(" ({0}, {1})", _Document.SelectedPatient.Name, _Document.SelectedPatient.FirstName);

                switch ( _Document.ViewMode )
                {
                    case PatientViewMode.View:
                        // Yes saves. A failed save shows an error, resets ClosingInitiated and
                        // refuses closing. No discards the changes by clearing DataChanged, and
                        // closing continues.
                        if ( MessageDialog.YesNo( Evlerio.Client.AppRuntime.MainWindow, SR.PatientView_SaveChangedData + patientName ).Equals( DialogResult.Yes ) )
                        {
                            if ( ! SavePatientData() )
                            {
                                MessageDialog.ShowError( Evlerio.Client.AppRuntime.MainWindow, SR.PatientView_SavingFailed + patientName );

                                ClosingInitiated = false;
                                return false;
                            }

                            DataChanged = false;
                        }
                        else
                        {
                            DataChanged = false;
                        }
                        break;

                    // For a patient being entered, the name is read from the text boxes instead.
                    // The suffix is left out when either box is empty, and Button1 is the default
                    // button.
                    case PatientViewMode.ManuelleAufnahme:
                    case PatientViewMode.Ersatzverfahren:
                    case PatientViewMode.KVK:
                        patientName = string.Format(" ({0}, {1})", _tbName.Text, _tbFirstName.Text);

                        if (MessageDialog.YesNo( Evlerio.Client.AppRuntime.MainWindow, SR.PatientView_SaveNewPatientChangedData + ((string.IsNullOrEmpty(_tbFirstName.Text) || string.IsNullOrEmpty(_tbName.Text)) ? string.Empty : patientName), MessageBoxDefaultButton.Button1 ).Equals( DialogResult.Yes ) )
                        {
                            // Unlike View mode, a failed save here shows no error dialog of its
                            // own before closing is refused.
                            if ( ! SavePatientData() )
                            {
                                ClosingInitiated = false;
                                return false;
                            }

                            DataChanged = false;
                        }
                        else
                        {
                            DataChanged = false;
                        }
                        break;

                    // Disabled and Undefined leave DataChanged set and allow closing without
                    // asking.
                    case PatientViewMode.Disabled:
                    case PatientViewMode.Undefined:
                        break;
                }
            }

            // Entfernen vom Hinweiscontainer
            RemovePatientDataHint();
            
            // Reached on every allowed close, including when nothing had changed.
            return true;
        }

        /// <summary>
        /// Registers UI commands and their handler.
        /// </summary>
        /// <returns>The registered handlers</returns>
        protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // No command handlers are registered through this dictionary. The ribbon commands are
            // bound in OnShowUI and SetUiCommandHandler.
            return new Dictionary<string, CommandEventHandler>(1);
        }

        /// <summary>
        /// Registers a special ui command handler that is executed when the viewer is about to be shown.
        /// </summary>
        /// <param name="e">Additional event arguments</param>
        protected override void OnShowUI(EventArgs e)
        {
            // Removing before adding keeps exactly one subscription however often OnShowUI runs;
            // OnDeactivateView removes it again.
            _cbPregnant.EnabledChanged -= _cbPregnant_EnabledChanged;
            _cbPregnant.EnabledChanged += _cbPregnant_EnabledChanged;

            // Paired with the removal in OnHideUI; without it a hidden view would keep receiving
            // search results. Removed first, as above: the view is shown twice when it opens.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= OnKTSearchAccepted;
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += OnKTSearchAccepted;
            
            // Re-links the ribbon save and cancel buttons to this view's commands, since OnHideUI
            // unlinks them.
            SetUiCommandHandler();
            EnableRibbonButtonsByDataChanged();

            // Preview and settings are made visible again here because OnHideUI hides them when
            // the view is hidden without closing.
            UiService["CPV.Preview"].Visible = true;
            UiService["CPV.Settings"].Visible = true;

            UiService.BindCommand( "ribbon.print", "CPV.Print", OnPrintDocument ).Enabled = true;

            if ( _Document != null )
            {
                // Printing is disabled during manual entry and in Ersatzverfahren mode, overriding
                // the Enabled = true set just above.
                UiService[ "CPV.Print" ].Enabled = ( _Document.ViewMode != PatientViewMode.ManuelleAufnahme &&
                                                     _Document.ViewMode != PatientViewMode.Ersatzverfahren );
            }

            UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", OnPrintPreviewDocument).Enabled = true;
            UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", OnPrintSettings).Enabled = true;
            UiService.BindCommand( "ribbon.print.centralprint", "ribbon.print.centralprint", OnCentralPrint ).Enabled = true;

            // The base OnShowUI runs after the print commands are bound and before the ribbon tab
            // and the focus are set.
            base.OnShowUI( e );

            // The patient ribbon tab is brought forward only when the active child window has a
            // context group.
            if ( ! String.IsNullOrEmpty( AppRuntime.LayoutManager.ActiveChildWindow.ContextGroup ) )
            {
                UiService.ShowTab( "ribbon.patient" );
            }

            // A new patient in KVK mode starts with focus on the gender options; every other case
            // starts on the name box.
            if (_Document.ViewMode == PatientViewMode.KVK && _Document.SelectedPatient.IsNew)
                ActiveControl = this._GenderUltraOptionSet;
            else
                ActiveControl = _tbName;

            _Document.ShowInitialMessageDialog();
            // Re-read from the options on each show, so an option change applies the next time the
            // view is shown.
            SuppressBPG9Warning = PatientManagementOptions.DoNotShowBPG9ValueWarning;

            // The ePA state counts as present only when ePAValidTo is later than
            // DateTime.MinValue; OnHideUI clears the indicator.
            AppRuntime.ShowePAState(_Document.ePAValidTo > DateTime.MinValue, this._Document.ePAValidTo);
        }

        /// <summary>
        /// Shows the messages that the Falltrennung, cost-center and main-IK handlers deferred by
        /// setting a flag while the KVK was official.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            
            // Each check guards against a missing layout manager or child window. Deferred
            // messages appear only while this view is the active subview; otherwise the flags stay
            // set for a later visibility change.
            if (Visible &&
                AppRuntime.LayoutManager != null &&
                AppRuntime.LayoutManager.ActiveChildWindow != null &&
                this == AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView)
            {
                if (_ShowMainIkChangedMessage)
                {
                    ShowMainIkChangedMessage();
                    // Each flag is cleared after its message, so the message is shown once.
                    _ShowMainIkChangedMessage = false;
                }
                
                if(_ShowFalltrennungMessage)
                {
                    // An abort message takes precedence. When _FalltrennungAbortedMessage is set,
                    // only that error is shown and the stored Scheine are not processed. Otherwise
                    // the Scheine go to ShowFalltrennungMessage and the list is cleared
                    // afterwards.
                    if (string.IsNullOrEmpty(_FalltrennungAbortedMessage))
                    {
                        ShowFalltrennungMessage(_Document.SelectedPatient, _FalltrennungScheine);
                        _FalltrennungScheine.Clear();
                    }
                    else
                    {
                        MessageDialog.ShowError(this, _FalltrennungAbortedMessage);
                        _FalltrennungAbortedMessage = null;
                    }
                    _ShowFalltrennungMessage = false;
                }
                
                if (_ShowCostCenterSpecificMessage)
                {
                    ShowCostCenterSpecificMessage();
                    _ShowCostCenterSpecificMessage = false;
                }
            }
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Closing is cancelled exactly when HandleClosing refuses it, which happens when the
            // user chose to save and the save failed.
            e.Cancel = ! HandleClosing();
            base.OnClosing( e );
        }

       protected override void OnHideUI(EventArgs e)
        {
            // Unsubscribing here stops search results from reaching a hidden view.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= OnKTSearchAccepted;

            // Preview and settings are hidden only when no close is in progress. Exceptions from
            // the command lookup are caught and ignored here.
            if ( ! _ClosingInitiated )
            {
                try
                {
                    UiService["CPV.Preview"].Visible = false;
                    UiService["CPV.Settings"].Visible = false;
                }
                catch (Exception)
                {
                }
            }

            // The print commands and the save and cancel buttons are disabled and unlinked in
            // every case, so the ribbon no longer points at this view.
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;

            UiService["ribbon.print.centralprint"].Enabled = false;
            UiService.GetButton("ribbon.cancel").LinkedCommand = null;
            UiService.GetButton("ribbon.cancel").Enabled = false;
            UiService.GetButton("ribbon.save").LinkedCommand = null;
            UiService.GetButton("ribbon.save").Enabled = false;

            // Clears the ePA indicator set in OnShowUI.
            AppRuntime.ShowePAState(false);

            base.OnHideUI(e);
        }

        /// <summary>
        /// Prüft, ob noch irgendwelche geänderten Daten gespeichert werden müssen
        /// </summary>
        protected override void OnDeactivateView(CancelEventArgs e)
        {
            // Pairs with the subscription made in OnShowUI.
            _cbPregnant.EnabledChanged -= _cbPregnant_EnabledChanged;

            // Cancel keeps the view active, and Yes keeps it active only if the save fails. No
            // discards the edits by reloading the patient through ForceUpdate, except in manual
            // entry and Ersatzverfahren modes, where nothing is reloaded.
            if (_DataChanged)
            {
                switch (MessageDialog.YesNoCancel(this, SR.PatientView_SaveChangedData))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;

                    case DialogResult.Yes:
                        e.Cancel = !SavePatientData();
                        break;

                    case DialogResult.No:
                        if (_Document.ViewMode != PatientViewMode.Ersatzverfahren && _Document.ViewMode != PatientViewMode.ManuelleAufnahme)
                        {
                            ForceUpdate();
                        }
                        break;
                }
            }

            base.OnDeactivateView(e);
        }

        #endregion --- override methods ---

        #region --- handler ---

        [ ExecuteHandler( "PatientView.Print" ) ]
        private void OnPrintDocument( object sender, EventArgs e )
        {
            // Print, preview and settings all pass RootData, selecting the patient root data part
            // for the document's print routines.
            _Document.OnPrintDocument( this, PMSubviewChoice.RootData );
        }

        [ ExecuteHandler( "PatientView.PrintPreview" ) ]
        private void OnPrintPreviewDocument( object sender, EventArgs e )
        {
            _Document.OnPrintPreviewDocument( this, PMSubviewChoice.RootData );
        }

        [ExecuteHandler("PatientView.PrintSettings")]
        private void OnPrintSettings(object sender, EventArgs e)
        {
            _Document.OnPrintSettings(this, PMSubviewChoice.RootData);
        }

        /// <summary>
        /// Prints a patient data print document using the central print done.
        /// </summary>
        [ ExecuteHandler( "PatientView.CentralPrint" ) ]
        private void OnCentralPrint( object sender, EventArgs e )
        {
            // Central print runs only after a successful save, so the printed data matches what is
            // stored.
            if ( SavePatientData() )
            {
                _Document.OnCentralPrint( this, PMSubviewChoice.RootData );
            }
        }

        private void OnPrintSendOBVINOR( object sender, EventArgs e )
        {
            _Document.OnPrintSettings( this, PMSubviewChoice.RootData );
        }

        /// <summary>
        /// Falltrennung erfordert Nutzerbestätigung
        /// </summary>
        /// <param name="patient">Aktueller Patient</param>
        /// <param name="oldKvk">KVK, die getrennt werden soll</param>
        /// <param name="scheine">Scheine, die getrennt werden müssen</param>
        private void OnFalltrennungRequested(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, KVK oldKvk, ICollection<Schein> scheine, CancelEventArgs e)
        {
            // One IvSchein is enough to skip the confirmation, so the scan stops at the first one.
            bool hasIvSchein = false;
            // Bei IV-Scheinen und offiziellem Kartenleser (eGK, usw.) deaktivieren
            foreach (Schein item in scheine)
            {
                if (item is IvSchein)
                {
                    hasIvSchein = true;
                    break;
                }                
            }
            // With an official KVK or an IV Schein, the method returns without asking and leaves
            // e.Cancel as the caller passed it.
            if (patient.KVK.IsOffical || hasIvSchein) return;

            string falltrennung = StringResources.SR.PatientView_Falltrennung;
            // The resource string receives the number of Scheine as its placeholder, for example 3
            // for three Scheine. Answering No cancels the separation.
            e.Cancel = MessageDialog.YesNo(this, string.Format(falltrennung, scheine.Count)) == DialogResult.No;            
        }

        private void OnFalltrennungCompleted(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, ICollection<Schein> scheine)
        {
            // With an official KVK the result is stored and shown later by OnVisibleChanged. A new
            // list is kept, so later changes to the caller's collection do not alter it.
            if (patient.KVK.IsOffical)
            {
                _ShowFalltrennungMessage = true;
                _FalltrennungScheine = new List<Schein>(scheine);
            }
            else
            {
                // Otherwise the message is shown at once, also on a new list, because
                // ShowFalltrennungMessage removes items from the list it receives.
                ShowFalltrennungMessage(patient, new List<Schein>(scheine));
            }
        }

        private void OnFalltrennungAborted(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, string message)
        {
            // Deferred under the same official-KVK rule; OnVisibleChanged later shows the stored
            // text as an error.
            if (patient.KVK.IsOffical)
            {
                _ShowFalltrennungMessage = true;
                _FalltrennungAbortedMessage = message;
            }
            else
            {
                MessageDialog.ShowError(this, message);
            }
        }

        private void OnCostCenterSpecificKvkMessageRequired(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Same rule as above: deferred while the KVK is official, shown at once otherwise.
            if (patient.KVK.IsOffical)
            {
                _ShowCostCenterSpecificMessage = true;
            }
            else
            {
                ShowCostCenterSpecificMessage();
            }
        }

        private void OnMainIkChangedMessageRequired(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Same official-KVK rule as the other notification handlers.
            if (patient.KVK.IsOffical)
            {
                _ShowMainIkChangedMessage = true;
            }
            else
            {
                ShowMainIkChangedMessage();
            }
        }

        /// <summary>
        /// Builds a single message that lists the IDs of Scheine having at least one Leistung dated
        /// on or after the Schein's BlockDate. It then keeps only the AmbulanteBehandlung,
        /// Ueberweisung, AmbulantOperativ and BelegaerztlicheBehandlung Scheine and, if any remain,
        /// opens a new Schein form using the first remaining Schein's BlockDate.
        /// </summary>
        private void ShowFalltrennungMessage(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, List<Schein> scheine)
        {
            List<long> retryIdList = new List<long>();
            ILeistungsvergabeService leistungsvergabe = ServiceManager.GetService<ILeistungsvergabeService>();
            foreach (Schein s in scheine)
            {
                IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistung = leistungsvergabe.GetLeistungByScheinId(s.ScheinId, this);
                bool collectScheinId = false;
                foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung l in leistung)
                {
                    DateTime lDate = l.Date.Date;
                    // Only the date part of the Leistung is compared, and a Schein without a
                    // BlockDate is never collected. Example: BlockDate on day 10 and a Leistung on
                    // day 10 in the afternoon gives day 10 ≥ day 10, so the Schein is collected.
                    if (s.BlockDate != null && lDate >= s.BlockDate)
                    {
                        collectScheinId = true;
                        break;
                    }
                }
                if (collectScheinId)
                {
                    retryIdList.Add(s.ScheinId);
                }
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(SR.PatientView_IvFalltrennungMessage);
            if (retryIdList.Count > 0)
            {
                // One ID uses the singular resource; several IDs use the plural one.
                if (retryIdList.Count == 1)
                {
                    sb.AppendLine(string.Format(SR.PatientView_IvScheinFalltrennung_IncorrectLeistung, retryIdList[0]));
                }
                else
                {
                    // scheinIds starts as null, and string concatenation treats null as empty, so
                    // IDs 4, 7 and 9 give "4, 7, 9" with no separator after the last one.
                    string scheinIds = null;
                    for (int i = 0; i < retryIdList.Count; i++)
                    {
                        if (i == retryIdList.Count - 1)
                        {
                            scheinIds += retryIdList[i];
                        }
                        else
                        {
                            scheinIds += retryIdList[i] + ", ";
                        }
                    }
                    sb.AppendLine(string.Format(SR.PatientView_IvScheinFalltrennung_IncorrectLeistungen, scheinIds));
                }
            }
            // The dialog is shown even when no Schein was collected, and then contains only the
            // general IV separation text.
            MessageDialog.Show(this, sb.ToString());

            // Nur Normalscheine, Blankoscheine und Krankenhaus abrechnen bleiben übrig
            scheine.RemoveAll(delegate(Schein item)
            {
                // RemoveAll changes the list passed in, which is why both callers pass a new list.
                return item.ScheinType != ScheinType.AmbulanteBehandlung &&
                    item.ScheinType != ScheinType.Ueberweisung &&
                    item.ScheinType != ScheinType.AmbulantOperativ &&
                    item.ScheinType != ScheinType.BelegaerztlicheBehandlung;
            });
            if (scheine.Count > 0)
            {
                // neuen Schein anlegen
                string falltrennungErfolgt = SR.PatientView_FalltrennungErfolgt;
                // The cast requires the first remaining Schein to have a BlockDate. A null
                // type-change handler and a null argument are passed, so no callback is attached.
                Form scheinForm =
                    SmService.CreateNewScheinForm(patient, falltrennungErfolgt, ( EventHandler<ScheinTypeChangedEventArgs> )null, null,
                                                  (DateTime)scheine[0].BlockDate, this, true);
                // When CreateNewScheinForm returns null, no form is shown; the dialog result
                // changes nothing afterwards.
                if (scheinForm != null)
                {
                    if (scheinForm.ShowDialog(this) == DialogResult.Yes) { }
                }
            }
        }

        private void ShowCostCenterSpecificMessage()
        {
            MessageDialog.Show(this, SR.PatientView_CostCenterSpecificMessage);
        }

        private void ShowMainIkChangedMessage()
        {
            MessageDialog.Show(this, SR.PatientView_MainIkChangedMessage);
        }

        #endregion --- handler ---

        #region --- methods ---

        private void InitUiCommands()
        {
            // The root data commands are looked up once. SetUiCommandHandler links them to the
            // ribbon buttons, and OnShowUI calls it again after OnHideUI has unlinked them.
            _CmdCancel   = UiService[ "Patient.RootData.Cancel" ];
            _CmdSave     = UiService[ "Patient.RootData.Save"   ];

            SetUiCommandHandler();
        }

        private void SetUiCommandHandler()
        {
            // Each ribbon button gets this view's command and each command gets its handler, so
            // save and cancel act on this view's patient.
            UiService.GetButton( "ribbon.cancel" ).LinkedCommand = _CmdCancel;
            _CmdCancel.CommandHandler = CancelPatientDataHandler;

            UiService.GetButton( "ribbon.save" ).LinkedCommand = _CmdSave;
            _CmdSave.CommandHandler = SavePatientDataHandler;
        }

        /// <summary>
        /// Bei Falltrennung wird Auswahlliste für Versicherungsverhältnis unter Umständen neu berechnet und daher soll
        /// das Patientenobjekt einfach neu geladen werden. Dieser Fall muss gesondert behandelt werden, weil der
        /// Nutzer durch das Falltrennungsdialog bereits "gefragt" wurde. Zur Sicherheit wird hier jedoch auch Kvk 
        /// wiederholt geladen falls die Falltrennung fehl schlug und der Nutzer einfach abandoniert.
        /// </summary>
        public void ForceUpdate()
        {
            // Dadurch wird die Referenz auf KVK geändert, bleibt aber auf gleiche Daten. 
            // Die Änderung kann vom Fremdcode nicht geladen werden und führt somit nicht zur Fehlfunktionen
            _Document.SelectedPatient.KVK = _Document.SelectedPatient.GetKvk();
            
            // Selber Fall wie für PatientenKVK
            _Document.SelectedPatient.Exemption = _Manager.CurrentPatient.Exemption;

            // Must follow the Exemption copy above, which reads from the manager's previous
            // current patient. Afterwards the manager and the document refer to the same patient
            // object.
            _Manager.CurrentPatient = _Document.SelectedPatient;
            
            // While the view is still initialising, the controls are not rebuilt. Otherwise they
            // are reinitialised and refilled between SuspendLayout and ResumeLayout, so layout is
            // recalculated once at the end.
            if (!_IsInitializing)
            {
                SuspendLayout();
                InitializeControls();
                FillPatientData();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Shared change handler for input controls. It marks the data as changed and, in manual
        /// entry, Ersatzverfahren and View modes, refreshes the highlighting of mandatory fields.
        /// </summary>
        private void OnControl_InputChanged(object sender, EventArgs e)
        {
            if (_Document == null)
            {
                return;
            }

            // Toggling the evidence box counts as an insurance change and updates the WOP
            // visibility.
            if (sender == _cbEvidence)
            {
                _Document.InsuranceInformationChanged = true;

                SetWopVisibilty();
            }

            if (sender == _tbInsurantNo)
            {
                // An exact, case-sensitive match of this fixed insurant number checks and locks
                // the fictitious-patient box. Any other text unlocks the box but leaves its
                // checked state unchanged.
                if (string.Compare(_tbInsurantNo.Text, "T555558879", false) == 0)
                {
                    cbFiktiverPatient.Checked = true;
                    cbFiktiverPatient.Enabled = false;
                }
                else
                    cbFiktiverPatient.Enabled = true;
            }
           
            SetDataChanged( true );

            if (_Document.ViewMode == PatientViewMode.ManuelleAufnahme || 
                _Document.ViewMode == PatientViewMode.Ersatzverfahren || _Document.ViewMode == PatientViewMode.View)
            {
                // The manual-entry mandatory fields are always highlighted; the Ersatzverfahren
                // set only while the evidence box is checked.
                HighlightMandatoryFields(_ManuelleMandatoryFieldsDictionary, true);
                HighlightMandatoryFields(_ErsatzMandatoryFieldsDictionary, _cbEvidence.Checked);

                // Only plain TextBox senders are trimmed, and only at the start: "  abc " becomes
                // "abc ".
                if (sender is TextBox)
                    if (((TextBox) sender).Text != null)
                        if (((TextBox)sender).Text.StartsWith(" "))
                        ((TextBox)sender).Text = ((TextBox)sender).Text.TrimStart(' ');
            }
        }

        /// <summary>
        /// Handle the Enter-Event by assinging focus and selecting the field content
        /// </summary>
        private void OnControl_Enter(object sender, EventArgs e)
        {
            // Standard text boxes and Infragistics masked editors select their whole content on
            // entry; other controls only receive focus.
            Control cntl = sender as Control;
            if (cntl != null)
            {
                cntl.Focus();
                
                if (cntl is TextBoxBase) ((TextBoxBase)cntl).SelectAll();
                if (cntl is UltraWinEditorMaskedControlBase) ((UltraWinEditorMaskedControlBase)cntl).SelectAll();
            }
        }

        /// <summary>
        /// Asks for confirmation before card-derived data is changed, and checks the insurant
        /// number; e.Cancel = true tells the caller to drop the change. It does nothing until a
        /// patient is loaded. The case is chosen by control.Name, so a renamed control no longer
        /// gets its check.
        /// </summary>
        private void OnWarnOnChanges(object sender, CancelEventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            #region notwendig Prüfungen ob Form bereits mit Patient geladen wurde
            if (_Document == null || _Document.SelectedPatient == null)
            {
                return;
            }
            KVK kvk = _Document.SelectedPatient.KVK;
            #endregion
            DateTime? newBirthday;
            switch (control.Name)
            {
                case "_tbInsNam":
                    // Only a KVK whose card type is not NONE triggers the eGK warning; manually
                    // entered insurance data changes without asking.
                    if (kvk != null && kvk.CardType != KVKCardType.NONE)
                    {
                        e.Cancel = (DialogResult.No == MessageDialog.YesNo(this, SR.PatientView_WarnOnChangesEGK));
                    }
                    break;
                case "_tbInsurantNo":
                    // Input made of one uppercase letter followed by nine digits is tested by
                    // KVK.IseGKMembershipIdValid. A failure only sets an error marker on the box
                    // and does not cancel the change.
                    if (control.Text.Length == 10 && Regex.IsMatch(control.Text, @"^[A-Z]\d{9}$"))
                    {
                        if (!KVK.IseGKMembershipIdValid(control.Text))
                        {
                            _kvkValidityErrorProvider.SetError(_tbInsurantNo, String.Format("Die Versichertennummer {0} scheint keine gültige eGK-Versichertennummer zu sein (möglicher Grund: Prüfziffer nicht korrekt).", control.Text));
                        }
                        else
                        {
                            _kvkValidityErrorProvider.SetError(_tbInsurantNo, null);
                        }
                    }
                    // The cast requires the control to be a MaskedTextBox, and a read-only box
                    // skips the warning. Declining restores the card's MembershipID into the box.
                    if (!((MaskedTextBox)control).ReadOnly)
                    {
                        if (kvk != null && kvk.CardType != KVKCardType.NONE &&
                                           control.Text != kvk.MembershipID &&
                                           MessageDialog.YesNo(this, SR.PatientView_WarnOnChangesEGK)== DialogResult.No)
                        {
                            e.Cancel = true;
                            _tbInsurantNo.Text = kvk.MembershipID;
                        }
                    }
                    break;
                case "_dtpBirthDate":
                    newBirthday = _dtpBirthDate.SelectedDate;
                    // isDateChanged is true when the new date equals the date stored in Tag. The
                    // user is asked only when it is false, which includes an unset Tag, and the
                    // HI_PATIENTV3 function is licensed; answering No cancels.
                    bool isDateChanged = newBirthday != null && _dtpBirthDate.Tag is DateTime
                      && ((DateTime)_dtpBirthDate.Tag == (DateTime)newBirthday);
                    e.Cancel = !isDateChanged 
                               && AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HI_PATIENTV3)
                               && DialogResult.No == MessageDialog.YesNo(this, SR.PatientView_WarnOnChangesBirthdate);
                    // An accepted new date becomes the Tag, so the next check compares against it
                    // and does not ask again for the same date.
                    if (!isDateChanged && !e.Cancel)
                    {
                        _dtpBirthDate.Tag = _dtpBirthDate.SelectedDate;
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the insurant type of the checked radio button, unless _StatusBlocked is set; in
        /// that case one application is skipped and the flag is cleared.
        /// </summary>
        private void OnInsurantStatus_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);

            if (_StatusBlocked)
            {
                _StatusBlocked = false;
            }
            else
            {
	            // When none of the three buttons is checked, no status is applied.
	            if (_rbPrimary.Checked)
		            ApplyStatus(InsurantTypes.PRIMARY);
	            else if(_rbFamily.Checked)
		            ApplyStatus(InsurantTypes.FAMILY);
	            else if (_rbRetiree.Checked)
				    ApplyStatus(InsurantTypes.RETIREE);
            }

            // Highlighting is refreshed in both branches, including when the status application
            // was skipped.
            HighlightMandatoryFields(_ErsatzMandatoryFieldsDictionary, _cbEvidence.Checked);
            HighlightMandatoryFields(_ManuelleMandatoryFieldsDictionary, true);
        }

        /// <summary>
        /// Keeps the insurant radio buttons in step with the status text, choosing the button from
        /// the text's first character.
        /// </summary>
        private void _tbStatus_TextChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            // _InsurantRadioButtonsBlocked skips one synchronisation and is then cleared, so the
            // text can change once without moving the buttons.
            if (_InsurantRadioButtonsBlocked)
            {
                _InsurantRadioButtonsBlocked = false;
                return;
            }
            if (String.IsNullOrEmpty(_tbStatus.Text))
            {
                return;
            }
            // A first character matching the regex character class is parsed with Enum.Parse. Any
            // other character yields the value -1, which falls into default when it matches none
            // of the three cases, and default clears the radio buttons.
            switch (!String.IsNullOrEmpty(_tbStatus.Text) && Regex.IsMatch(_tbStatus.Text.Substring(0, 1), @"^[0|1|3|5]$") ?
                    (InsurantTypes)Enum.Parse(typeof(InsurantTypes), _tbStatus.Text.Substring(0, 1)) :
                    (InsurantTypes)(-1))
            {
                case InsurantTypes.PRIMARY:
                    SetInsurantRadioButtonChecked(_rbPrimary);
                    break;
                case InsurantTypes.FAMILY:
                    SetInsurantRadioButtonChecked(_rbFamily);
                    break;
                case InsurantTypes.RETIREE:
                    SetInsurantRadioButtonChecked(_rbRetiree);
                    break;
                default:
                    ClearInsurantTypeRadioButtons(true, false);
                    break;
            }
        }

        private void _dtpBirthDate_Enter(object sender, EventArgs e)
        {
            // Entering the birth date box clears all markers of the date error provider.
            _DateErrorProvider.Clear();
        }

        private void _tbAberrantZipCode_Leave(object sender, EventArgs e)
        {
        }

        private void _dtpValidUntil_Validating(object sender, CancelEventArgs e)
        {
        }

        #endregion --- methods ---
    }
}
