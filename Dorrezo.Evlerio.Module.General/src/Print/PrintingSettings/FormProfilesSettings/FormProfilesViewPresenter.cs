/*
 * Mediates between the view's three parts (a toolbox list of forms without assignments, a table of
 * form profiles and a details area) and the form profile settings service. The constructor hooks
 * the table and toolbox events, and the view calls BindRibbonButtonsCommand when shown and
 * ValidateView before hiding. Every change of selection, creation or close passes through
 * ValidateChanging, which asks to save while the details area is in edit mode. Saving runs a field
 * check, a duplicate check and a standard-profile check before the service call. The details
 * area's edit mode and the two selections decide which ribbon commands are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    /// <summary>
    /// Presenter Klasse für das FormProfilesView
    /// </summary>
    public class FormProfilesViewPresenter : Dorrezo.Evlerio.Gui.Presenter<IFormProfilesView>, IFormProfilesViewCommandTrigger
    {
        #region Felder

        /// <summary>
        /// Binds ribbon entries to the command handlers and is indexed by command id to switch each
        /// command's Enabled flag.
        /// </summary>
        private readonly IUIService _UIService;
        /// <summary>
        /// Supplies the client name and form profile lookups, and performs saves and removals.
        /// </summary>
        private readonly IFormProfilesSettingsService _Service;

        #endregion

        /// <summary>
        /// Konstruktor 1
        /// </summary>
        /// <param name="view">View</param>
        public FormProfilesViewPresenter(IFormProfilesView view)
            : this(view, new NullInfoProvider(), ServiceManager.GetService<IFormProfilesSettingsService>(),
                   ServiceManager.GetService<IUIService>())
        {
        }

        /// <summary>
        /// Konstruktor 2
        /// </summary>
        /// <param name="view">View</param>
        /// <param name="infoProvider">Info Provider</param>
        /// <param name="service">Service</param>
        public FormProfilesViewPresenter(IFormProfilesView view, IInfoProvider infoProvider,
                                         IFormProfilesSettingsService service)
            : this(view, infoProvider, service, ServiceManager.GetService<IUIService>())
        {
        }

        /// <summary>
        /// Konstruktor 3
        /// </summary>
        /// <param name="view">View</param>
        /// <param name="infoProvider">Info Provider</param>
        /// <param name="service">Service</param>
        /// <param name="uiService">Serivce</param>
        public FormProfilesViewPresenter(IFormProfilesView view, IInfoProvider infoProvider,
                                         IFormProfilesSettingsService service, IUIService uiService)
            : base(view, infoProvider)
        {
            Guard.ArgumentNotNull(service, "service");
            Guard.ArgumentNotNull(uiService, "uiService");

            _Service = service;
            _UIService = uiService;

            // The designer title holds a "{0}" placeholder that is filled with the client name, so
            // "Übersicht der Zuordnungen für ({0})" becomes "Übersicht der Zuordnungen für
            // (Name)". Once filled, the text has no placeholder left for a second formatting.
            View.GroupBoxAdapter.Text = string.Format(View.GroupBoxAdapter.Text, _Service.GetClientName());

            // Table selection changes go through TableItemSelectionChanged, which prompts only if
            // the newly selected row is a different profile from the one in the details area.
            View.Table.TableSelectedItemChanged += delegate
                {
                    TableItemSelectionChanged();
                };

            // Entering the table clears the toolbox selection, so only one of the two controls
            // holds a selection and "New" becomes disabled.
            View.Table.Enter += delegate
                {
                    ResetSelectionToolBoxSelection();
                };

            // Picking a form in the toolbox must first settle any pending edit, because it drops
            // the table selection and clears the details area.
            View.Forms.ToolBoxControl.SelectionChanged +=
                delegate
                    {
                        ToolBoxControlSelectionChanged();
                    };
        }

        /// <summary>
        /// ToolBox Selected Item wird verändert
        /// </summary>
        private void ToolBoxControlSelectionChanged()
        {
            // A null selection, such as the one ResetSelectionToolBoxSelection sets, needs no
            // validation and ends here.
            if (View.Forms.ToolBoxControl.SelectedItem == null)
            {
                return;
            }

            // On success (nothing was being edited, or the user saved or discarded), focus stays
            // in the toolbox and the table side is cleared. Otherwise the toolbox selection is
            // dropped, so the edited profile stays current.
            if (ValidateChanging(ValidatingType.ValidateSelectedItem))
            {
                View.Forms.ToolBoxControl.Select();
                ResetTableSelection();
            }
            else
            {
                ResetSelectionToolBoxSelection();
            }
        }

        /// <summary>
        /// Selektion im Tabellencontrol zurücksetzen bzw löschen
        /// </summary>
        private void ResetTableSelection()
        {
            View.Table.FormProfilesTableAdapter.SelectedItem = null;
            // Clears the details so they do not keep showing a profile that is no longer selected
            // in the table.
            View.DetailsArea.ClearFields();
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Selektion im Formular ToolBox Control zurücksetzen bzw löschen
        /// </summary>
        private void ResetSelectionToolBoxSelection()
        {
            View.Forms.ToolBoxControl.SelectedItem = null;
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Tabellen Selektion abhandeln
        /// </summary>
        private void TableItemSelectionChanged()
        {
            FormProfile selectedItem = View.Table.GetSelectedItem();
            if (selectedItem == null)
            {
                return;
            }

            // Compares IDs so that putting the row back after a refused change (ValidateChanging
            // selects the edited profile again) does not prompt a second time. Example: profile 5
            // is being edited and the user clicks 7, which prompts; if the user refuses, 5 is
            // reselected and the IDs match, so no prompt follows.
            FormProfile next = View.DetailsArea.GetFormProfile();

            if (next == null || selectedItem.ID != next.ID)
            {
                // The result is ignored here because ValidateChanging itself reselects and
                // re-enters edit mode when the change is refused.
                ValidateChanging(ValidatingType.ValidateSelectedItem);
            }

            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Bindung der Kommandos an die Ribbonbuttons
        /// </summary>
        public void BindRibbonButtonsCommand()
        {
            // Each binding pairs a ribbon entry with a command id and a handler. The command ids
            // are the keys used later to enable and disable the buttons.
            _UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh",
                                   new CommandEventHandler(RefreshProfiles));
            _UIService.BindCommand("ribbon.save", "Patient.RootData.Save", new CommandEventHandler(SaveFormProfile));
            _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CancelView));
            _UIService.BindCommand("ribbon.edit.new", "CPV.Edit.New", new CommandEventHandler(CreateFormProfile));
            _UIService.BindCommand("ribbon.centralprint.showdocument", "CPV.Edit.ShowDocument",
                                   new CommandEventHandler(EditFormProfile));
            _UIService.BindCommand("ribbon.centralprint.removedocument", "CPV.Edit.Delete",
                                   new CommandEventHandler(RemoveFormProfile));
            // Sets the initial button states as soon as the commands are bound.
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Ribbonbuttonanzeig steuern
        /// </summary>
        /// <param name="enable"></param>
        public void EnableRibbonButtons(bool enable)
        {
            _UIService["CPV.Refresh.Refresh"].Enabled = enable;
            _UIService["Patient.RootData.Save"].Enabled = enable;
            _UIService["Patient.RootData.Cancel"].Enabled = enable;
            _UIService["CPV.Edit.New"].Enabled = enable;
            _UIService["CPV.Edit.ShowDocument"].Enabled = enable;
            _UIService["CPV.Edit.Delete"].Enabled = enable;
            // These two administration commands are switched here but never in
            // RefreshRibbonButtonsStatus, so after EnableRibbonButtons(false) only other code can
            // enable them again.
            _UIService["cmd.administration.importprintersettings"].Enabled = enable;
            _UIService["cmd.administration.printerassistant"].Enabled = enable;
        }

        /// <summary>
        /// Buttonstatus aktuallisieren
        /// </summary>
        private void RefreshRibbonButtonsStatus()
        {
            _UIService["CPV.Refresh.Refresh"].Enabled = true;
            _UIService["Patient.RootData.Cancel"].Enabled = true;
            // Save needs edit mode.
            _UIService["Patient.RootData.Save"].Enabled = View.DetailsArea.InEditMode;
            // New needs a form picked in the toolbox.
            _UIService["CPV.Edit.New"].Enabled = (View.Forms.ToolBoxControl.SelectedItem != null);
            // ShowDocument starts editing, so it is offered only for a selected row that is not
            // already being edited.
            _UIService["CPV.Edit.ShowDocument"].Enabled = (View.Table.GetSelectedItem() != null &&
                                                           !View.DetailsArea.InEditMode);
            _UIService["CPV.Edit.Delete"].Enabled = (View.Table.GetSelectedItem() != null);
        }

        /// <summary>
        /// Füllt die Tabelle mit Daten
        /// Aktuallisiert die Daten im Toolboxcontrol
        /// </summary>
        public void FillSubView()
        {
            // Reloads the forms and the table, then leaves edit mode without asking. Callers such
            // as the refresh command and the view's cost center handler do not validate first.
            View.Forms.FillControl();
            View.Table.FillTable();
            View.DetailsArea.EditFields(false);
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Bearbeitung des selektierten FormProfiles aktivieren
        /// </summary>
        private void EditSelectedFormProfie()
        {
            // Only switches the details area into edit mode. ValidateChanging is the step that
            // fills the area with the selected profile.
            View.DetailsArea.EditFields(true);
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Anlegen eines neuen FormProfiles
        /// </summary>
        private void CreateNewFormProfile()
        {
            // The form is read before validation, so the new row belongs to the form chosen when
            // the command was issued.
            FormIdentity selected = View.Forms.ToolBoxControl.SelectedItem;

            // A pending edit must be saved or discarded first. A refusal or a failed save cancels
            // the creation.
            if (ValidateChanging(ValidatingType.ValidateView))
            {
                // The added profile counts as new until it is saved. If the user later discards
                // it, ValidatingSelectionChange removes it from the table again.
                View.Table.AddNewItem(selected);
                EditSelectedFormProfie();
            }
        }

        /// <summary>
        /// Speichert das selektierte FormProfile
        /// </summary>
        /// <returns>
        /// True = FormProfile konnte gespeichert werden
        /// </returns>
        private bool SaveActualFormProfile()
        {
            // Order matters: the fields are checked first, then duplicates against stored data,
            // then the standard-profile question (which may prompt), and only then the save.
            if (!ValidateDetailsArea())
            {
                return false;
            }

            FormProfile detailsProfile = View.DetailsArea.GetFormProfile();
            if (CheckForExistingEntry(detailsProfile))
            {
                return false;
            }

            FormProfile[] profilesToSave = GetValideFormProfilesToSave(detailsProfile);
            return SaveFormProfile(profilesToSave);
        }

        /// <summary>
        /// Kontrolle, ob für ein Formular und ein Druckerprofil bereits ein Eintrag existiert
        /// </summary>
        /// <param name="fpToCheck"></param>
        /// <returns></returns>
        private bool CheckForExistingEntry(FormProfile fpToCheck)
        {
            bool bResult = false;
            // A duplicate has the same form unique name and valid-from date and the same printer
            // profile, but a different profile ID. Excluding its own ID lets an existing profile
            // be saved again. Example: stored profile 3 uses printer profile 10; saving 3 passes,
            // while a new profile 9 with printer profile 10 is rejected.
            FormProfile[] existingProfiles =
                _Service.GetAllFormProfilesByUniquename(fpToCheck.FormUniqueName, fpToCheck.FormValidFrom);
            if (existingProfiles != null)
            {
                foreach (FormProfile existingProfile in existingProfiles)
                {
                    if (existingProfile.PrinterProfile.ID.Equals(fpToCheck.PrinterProfile.ID)
                        && existingProfile.ID != fpToCheck.ID)
                    {
                        View.ShowErrorMessage(SR.FormProfileDuplicateEntry);
                        bResult = true;
                        break;
                    }
                }
            }
            // True means the save is blocked and the error has already been shown. A null result
            // from the service counts as no entries.
            return bResult;
        }

        /// <summary>
        /// Speichert das selektierte FormProfile
        /// </summary>
        /// <param name="profilesToSave"> </param>
        /// <returns>
        /// True = FormProfile konnte gespeichert werden
        /// </returns>
        private bool SaveFormProfile(FormProfile[] profilesToSave)
        {
            try
            {
                Guard.ArgumentNotNull(profilesToSave, "profilesToSave");
                // The service's returned profiles replace the input, so the entry reselected after
                // the reload is the saved one. Callers put the edited profile first.
                profilesToSave = _Service.SaveFormProfile(profilesToSave);
                View.DetailsArea.EditFields(false);
                View.Table.FillTable();
                View.Table.SelectItem(profilesToSave[0]);

                return true;
            }
            catch (Exception e)
            {
                // Any failure from the guard or the service becomes an error message and a false
                // result, which ValidatingSelectionChange treats as "stay on the edit".
                View.ShowErrorMessage(string.Format(SR.FormProfileIncompleteException, e.Message));
                return false;
            }
            finally
            {
                // Runs on success and on failure alike, so after any save attempt the details area
                // leaves edit mode and the buttons match the new state.
                View.DetailsArea.EditFields(false);
                RefreshRibbonButtonsStatus();
            }
        }

        /// <summary>
        /// Entfernt FomularProfile
        /// </summary>
        private void RemoveFormProfile()
        {
            // Only Yes proceeds. The question asked depends on whether several rows are selected.
            DialogResult result = ShowMessageFor(ValidatingType.ValidateRemoving);

            if (result != DialogResult.Yes)
            {
                return;
            }

            RemoveTableItem();
        }

        /// <summary>
        /// Entfernt das selektierte FormProfile
        /// bzw. Alle vom User ausgewählten Profile
        /// </summary>
        private void RemoveTableItem()
        {
            try
            {
                // Clears the details first so they never show a profile that is being removed.
                View.DetailsArea.ClearFields();
                if (View.Table.GetSelectedItems().Count > 0)
                {
                    foreach (FormProfile profile in View.Table.GetSelectedItems())
                    {
                        // Unsaved (new) profiles are only taken out of the table. Stored ones are
                        // also deleted through the service before a replacement standard is
                        // sought.
                        View.Table.RemoveItem(profile);
                        if (!profile.IsNew)
                        {
                            _Service.RemoveFormProfile(profile);
                        }
                        // Runs after the service removal, so the removed profile is no longer
                        // among the candidates for the new standard.
                        SetOtherStandartFormProfileByRemoving(profile);
                    }
                }
                else
                {
                    FormProfile profile = View.Table.GetSelectedItem();
                    View.Table.RemoveItem(profile);
                    if (!profile.IsNew)
                    {
                        _Service.RemoveFormProfile(profile);
                    }
                    SetOtherStandartFormProfileByRemoving(profile);
                }
            }
            catch (Exception e)
            {
                // Errors are reported, and any profiles handled before the error stay removed.
                View.ShowErrorMessage(e.Message);
            }
            finally
            {
                View.DetailsArea.EditFields(false);
                RefreshRibbonButtonsStatus();
            }
        }

        /// <summary>
        /// Öffentliche Refresh Methode
        /// </summary>
        internal void RefreshView()
        {
            // Internal alias that reloads the whole sub view through FillSubView.
            FillSubView();
        }

        /// <summary>
        /// Behandlung bei Änderung von Daten
        /// </summary>
        /// <param name="type">
        /// Validierungstype</param>
        /// <returns></returns>
        private bool ValidateChanging(ValidatingType type)
        {
            // A prompt appears only while the details area is in edit mode. Otherwise the change
            // always goes ahead.
            if (View.DetailsArea.InEditMode)
            {
                DialogResult result = ShowMessageFor(type);

                if (!ValidatingSelectionChange(result))
                {
                    // Refused or failed: the edited profile is selected in the table again and
                    // edit mode is restored, so the user's pending input stays in front.
                    View.Table.SelectItem(View.DetailsArea.GetFormProfile());
                    EditSelectedFormProfie();
                    return false;
                }
            }

            if (View.Table.GetSelectedItem() != null)
            {
                // On success the details show the table's current selection, if any, in read-only
                // mode.
                View.DetailsArea.FillFormProfileArea(View.Table.GetSelectedItem());
            }
            View.DetailsArea.EditFields(false);
            RefreshRibbonButtonsStatus();
            return true;
        }

        /// <summary>
        /// Abfrage Fallunterscheidung
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool ValidatingSelectionChange(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Yes:
                    // Yes saves, and the switch goes ahead only if validation, the duplicate check
                    // and the service call all succeed.
                    return SaveActualFormProfile();
                case DialogResult.Cancel:
                    return false;
                case DialogResult.No:
                    View.DetailsArea.EditFields(false);
                    // No discards the edit. A profile that was never saved is also removed from
                    // the table, so no unsaved row is left behind.
                    if (View.DetailsArea.GetFormProfile().IsNew)
                    {
                        View.Table.RemoveItem(View.DetailsArea.GetFormProfile());
                    }
                    return true;
            }
            // Any other result, including None from ShowMessageFor, lets the change go ahead.
            return true;
        }

        /// <summary>
        /// Validiert den Status beim Schließen des Views
        /// </summary>
        /// <returns>
        /// True = Schließen des Views möglich
        /// </returns>
        public bool ValidateView()
        {
            // The view calls this before hiding and stays visible when it returns false.
            return ValidateChanging(ValidatingType.ValidateView);
        }

        /// <summary>
        /// Validiert die Felder im FormProfileDetailsArea
        /// </summary>
        /// <returns>
        /// True = alle Felder validieren 
        /// </returns>
        private bool ValidateDetailsArea()
        {
            return View.DetailsArea.ValidateView();
        }

        #region Messages

        /// <summary>
        /// Abfrage Dialog
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private DialogResult ShowMessageFor(ValidatingType type)
        {
            Guard.ArgumentNotNull(type, "validatingtype");
            FormProfile formProfile = View.DetailsArea.GetFormProfile();
            // Stays empty when the details area holds no profile, so the save question still
            // formats without a name.
            string formName = "";
            if (formProfile != null)
            {
                formName = formProfile.FormularDisplayName;
            }
            switch (type)
            {
                case ValidatingType.ValidateSelectedItem:
                case ValidatingType.ValidateView:
                    return View.ShowYesNoMessage(string.Format(SR.FormProfileSaveMessage, formName));
                case ValidatingType.ValidateRemoving:
                    // Chooses the plural delete question when the table reports several selected
                    // items.
                    if (View.Table.HasSelectedItems())
                        return View.ShowYesNoMessage(SR.ProfileDeleteQuestionMultiple);
                    return View.ShowYesNoMessage(SR.ProfileDeleteQuestion);
            }
            return DialogResult.None;
        }

        #endregion

        private void SetOtherStandartFormProfileByRemoving(FormProfile formProfile)
        {
            // Only removing the standard profile of a form needs a successor.
            if (formProfile.IsStandardFormProfile)
            {
                FormProfile[] profilesByUniqueName = _Service.GetAllFormProfilesByUniquename(formProfile.FormUniqueName,
                                                                                             formProfile.FormValidFrom);
                // The first remaining profile for the same form and valid-from date becomes the
                // standard and is saved at once. If none remain, the form is left without a
                // standard.
                if (profilesByUniqueName != null && profilesByUniqueName.Length > 0)
                {
                    profilesByUniqueName[0].IsStandardFormProfile = true;
                    SaveFormProfile(new[] {profilesByUniqueName[0]});
                }
            }
        }

        #region workaround for "Duplikateintrag"

        /// <summary>
        /// Holt alle FormProfile, welche gespeichert werden müssen
        /// Aktuell wird auf die richtige Zuordnung des StandartProfiles gesetzt.
        /// </summary>
        /// <param name="valideFormProfile">Gibt das neue oder das aktualisierte Profil zurück</param> 
        /// <returns>FormProfile[]</returns>
        private FormProfile[] GetValideFormProfilesToSave(FormProfile valideFormProfile)
        {
            Guard.ArgumentNotNull(valideFormProfile, "valideFormProfile");

            // Profiles not marked as standard are saved alone, and no other profile is changed.
            if (valideFormProfile.IsStandardFormProfile)
            {
                return OrganiseStandardProfiles(valideFormProfile);
            }
            return new[] { valideFormProfile} ;
        }

        /// <summary>
        /// Zuordnung der richtigen Standardformprofiles
        /// </summary>
        /// <param name="valideFormProfile">Gibt das neue oder das aktualisierte Profil zurück</param> 
        /// <returns></returns>
        private FormProfile[] OrganiseStandardProfiles(FormProfile valideFormProfile)
        {
            if (valideFormProfile == null)
                return null;

            List<FormProfile> resultProfiles = new List<FormProfile>();

            // The edited profile is always first, which is the entry that SaveFormProfile
            // reselects after saving.
            resultProfiles.Add(valideFormProfile);

            FormProfile standardDBFormProfile = _Service.GetStandardFormProfileByUniqueName(valideFormProfile.FormUniqueName,
                                                                                          valideFormProfile.FormValidFrom);
            // A conflict exists only if another stored profile is already the standard for the
            // same form and valid-from date.
            if (standardDBFormProfile != null && valideFormProfile.ID != standardDBFormProfile.ID)
            {
                string text = string.Format(SR.FormDuplikateMessage1, standardDBFormProfile.FormularDisplayName) + "\n" +
                              string.Format(
                                  SR.FormDuplikateMessage2, valideFormProfile.FormularDisplayName);
                switch (View.ShowYesNoMessage(text))
                {
                    // Yes moves the standard: the stored standard is unmarked and saved together
                    // with the edited profile. Example: editing 8 while 4 is the stored standard
                    // saves [8 standard, 4 not standard].
                    case DialogResult.Yes:
                        standardDBFormProfile.IsStandardFormProfile = false;
                        resultProfiles.Add(standardDBFormProfile);
                        break;

                    case DialogResult.No:
                        // No keeps the stored standard: the edited profile loses its standard flag
                        // and its two standard-only print options before it is saved alone.
                        resultProfiles[0].IsStandardFormProfile = false;
                        resultProfiles[0].PrintWithoutPracticeDocument = false;
                        resultProfiles[0].PrintAsBlankoFormular = false;
                        break;
                }
            }
            return resultProfiles.ToArray();
        }

        #endregion

        #region Command-Methoden

        /// <summary>
        /// Command Methode welche das Hinzufügen von FormProfilen steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void CreateFormProfile(object sender, CommandEventArgs args)
        {
            // Ribbon handler for "New".
            CreateNewFormProfile();
        }

        /// <summary>
        /// Command Methode welche die anzeige des FormProfilesDetailsArea steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void EditFormProfile(object sender, CommandEventArgs args)
        {
            // Ribbon handler for ShowDocument, which switches the selected profile into edit mode.
            EditSelectedFormProfie();
        }

        /// <summary>
        /// Command Methode welche das Entfernen von FormProfilen steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void RemoveFormProfile(object sender, CommandEventArgs args)
        {
            // Ribbon handler for Delete, which asks for confirmation first.
            RemoveFormProfile();
        }

        /// <summary>
        /// Command Methode welche das Speichern von FormProfilen steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void SaveFormProfile(object sender, CommandEventArgs args)
        {
            // Ribbon handler for Save. The result is not needed because errors are already shown.
            SaveActualFormProfile();
        }

        /// <summary>
        /// Command Methode welche das Aktuallisieren der Daten steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void RefreshProfiles(object sender, CommandEventArgs args)
        {
            // Ribbon handler for Refresh, which reloads everything without asking about pending
            // edits.
            RefreshView();
        }

        /// <summary>
        /// Command Methode welche das Schließen des FormProfilesView steuert
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="args">nicht verwendet</param>
        public void CancelView(object sender, CommandEventArgs args)
        {
            // The view closes its window and marks the command as handled.
            View.CloseView(args);
        }

        #endregion
    }
}
