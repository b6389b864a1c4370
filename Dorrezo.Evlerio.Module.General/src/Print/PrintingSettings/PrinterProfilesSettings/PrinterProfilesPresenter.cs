/*
 * Drives the printer profiles screen, made of a table of profiles and a details area that is
 * either read-only or in edit mode. Selecting another row while the details area is enabled asks
 * the user whether to save, and so does ValidatingView, which the view calls when it hides or
 * closes. A refusal or a failed save puts the selection back and keeps editing. Ribbon commands
 * bound here create, edit, save, remove, refresh, import or run an assistant, and after each such
 * step RefreshRibbonButtonsStatus works out from the edit state and the selection which commands
 * are enabled. Saving a standard profile may demote other standard profiles that share its printer
 * type, page size and orientation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    /// <summary>
    /// Presenter for printer profiles.
    /// </summary>
    public class PrinterProfilesPresenter : Dorrezo.Evlerio.Gui.Presenter<IPrinterProfilesView>
    {
        private readonly IPrinterProfilesSettingsService _Service;

        public PrinterProfilesPresenter(IPrinterProfilesView view)
            : this(view, new NullInfoProvider(),
                ServiceManager.GetService<IPrinterProfilesSettingsService>())
        {
        }

        /// <summary>
        /// Field initializers run before either constructor body, so this service is already
        /// available to the FillView call in the constructor.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        public PrinterProfilesPresenter(IPrinterProfilesView view, IInfoProvider infoProvider,
                                        IPrinterProfilesSettingsService service)
            : base(view, infoProvider)
        {
            Guard.ArgumentNotNull(service, "service");
            _Service = service;

            // The handler is attached before FillView, so any selection change raised while the
            // view first fills is already handled.
            View.PrinterProfilesTable.SelectionChanged +=
                delegate
                {
                    TableSelectionChanged();
                };

            FillView();
        }

        /// <summary>
        /// Loads the newly selected row into the details area in read-only mode. Nothing happens
        /// when the details area already holds that profile; this also covers a selection that
        /// ValidateChanging has just set back to the profile being edited.
        /// </summary>
        private void TableSelectionChanged()
        {
            PrinterProfile currentDetails = View.PrinterProfileDetailsArea.GetPrinterProfile();
            PrinterProfile selectedTableItem = View.PrinterProfilesTable.GetSelectedItem();

            if (currentDetails == selectedTableItem)
            {
                return;
            }

            // If the user cancels or the save fails, the old row is reselected and editing
            // continues, so the details area keeps its content.
            if (!ValidateChanging(ValidatingType.ValidateSelectedItem))
            {
                return;
            }

            View.PrinterProfileDetailsArea.EditFields(false);
            View.PrinterProfileDetailsArea.FillPrinterProfileArea(selectedTableItem);

            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Returns false when pending edits were neither saved nor discarded; the view uses this
        /// result to stop hiding and closing.
        /// </summary>
        public bool ValidatingView()
        {
            return ValidateChanging(ValidatingType.ValidateView);
        }

        /// <summary>
        /// Asks the user only while the details area is enabled, that is, in edit mode; otherwise
        /// the change is always allowed. On a refusal it reselects the edited profile in the table,
        /// re-enters edit mode and returns false.
        /// </summary>
        private bool ValidateChanging(ValidatingType type)
        {
            if (View.PrinterProfileDetailsArea.Enabled)
            {
                DialogResult result = ShowMessageFor(type);

                if (!ValidatingSelectionChange(result))
                {
                    PrinterProfile profileToSelect = View.PrinterProfileDetailsArea.GetPrinterProfile();
                    View.PrinterProfilesTable.SelectItem(profileToSelect);
                    EditSelectedPrinterProfie();
                    return false;
                }
            }

            return true;
        }

        private bool ValidateDetails()
        {
            return View.PrinterProfileDetailsArea.ValidateView();
        }

        /// <summary>
        /// A selection change offers Yes, No and Cancel. Hiding or closing the view offers only Yes
        /// or No, so only a failed save can stop it. Removal asks the delete question. Any other
        /// type returns DialogResult.None, which ValidatingSelectionChange treats as allowed.
        /// </summary>
        private DialogResult ShowMessageFor(ValidatingType type)
        {
            Guard.ArgumentNotNull(type, "validatingtype");

            switch (type)
            {
                case ValidatingType.ValidateSelectedItem:
                    PrinterProfile profileName1 =
                        View.PrinterProfileDetailsArea.GetPrinterProfile();
                    return
                        View.ShowYesNoCancelMessage(String.Format(SR.PrinterProfileSaveMessage,
                                                                profileName1.PrinterProfileName));
                case ValidatingType.ValidateView:
                    PrinterProfile profileName =
                        View.PrinterProfileDetailsArea.GetPrinterProfile();
                    return
                        View.ShowYesNoMessage(String.Format(SR.PrinterProfileSaveMessage,
                                                            profileName.PrinterProfileName));
                case ValidatingType.ValidateRemoving:
                    return View.ShowYesNoMessage(SR.ProfileDeleteQuestion);
                default:
                    return DialogResult.None;
            }

        }
        #region RibbonButtons

        /// <summary>
        /// Wires each ribbon id to a command name and a handler, then sets the initial button
        /// state; the view calls this each time its UI is shown.
        /// </summary>
        public void BindRibbonButtonsCommand()
        {
            _UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        RefreshView();
                                    });

            _UIService.BindCommand("ribbon.save", "Patient.RootData.Save",
                                 delegate(object sender, CommandEventArgs e)
                                     {
                                         SavePrinterProfile();
                                     });

            // Cancel closes the hosting document's child window and marks the command as handled.
            _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CancelView);

            _UIService.BindCommand("ribbon.edit.new", "CPV.Edit.New",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        CreateNewPrinterProfile();
                                    });

            _UIService.BindCommand("ribbon.centralprint.showdocument", "CPV.Edit.ShowDocument",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        EditSelectedPrinterProfie();
                                    });

            _UIService.BindCommand("ribbon.centralprint.removedocument", "CPV.Edit.Delete",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        RemovePrinterProfile();
                                    });

            _UIService.BindCommand("ribbon.administration.importprintersettings", "cmd.administration.importprintersettings",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        ImportPrintingSettings();
                                    });

            _UIService.BindCommand("ribbon.administration.printerassistant", "cmd.administration.printerassistant",
                                delegate(object sender, CommandEventArgs e)
                                    {
                                        PrinterAssistant();
                                    });

            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// Gives every command bound above the same enabled state; the view passes false when its
        /// UI is hidden.
        /// </summary>
        public void EnableRibbonButtons(bool enable)
        {
            _UIService[ "CPV.Refresh.Refresh" ].Enabled = enable;
            _UIService[ "Patient.RootData.Save" ].Enabled = enable;
            _UIService[ "Patient.RootData.Cancel" ].Enabled = enable;
            _UIService[ "CPV.Edit.New" ].Enabled = enable;
            _UIService[ "CPV.Edit.ShowDocument" ].Enabled = enable;
            _UIService[ "CPV.Edit.Delete" ].Enabled = enable;
            _UIService["cmd.administration.importprintersettings"].Enabled = enable;
            _UIService["cmd.administration.printerassistant"].Enabled = enable;
        }

        /// <summary>
        /// Save is enabled only in edit mode and Show document only outside it, so exactly one of
        /// the two is available at a time. New needs a known printer list and Delete needs a
        /// selected row. Refresh, Cancel, import and assistant are always enabled, and the last two
        /// are also made visible.
        /// </summary>
        private void RefreshRibbonButtonsStatus()
        {
            _UIService[ "CPV.Refresh.Refresh" ].Enabled = true;
            _UIService[ "Patient.RootData.Cancel" ].Enabled = true;
            _UIService[ "Patient.RootData.Save" ].Enabled = View.PrinterProfileDetailsArea.Enabled;
            _UIService[ "CPV.Edit.New" ].Enabled = View.PrinterProfileDetailsArea.Printers != null;
            _UIService[ "CPV.Edit.ShowDocument" ].Enabled = !View.PrinterProfileDetailsArea.Enabled;
            _UIService[ "CPV.Edit.Delete" ].Enabled = View.PrinterProfilesTable.GetSelectedItem() != null;
            _UIService[ "cmd.administration.importprintersettings" ].Visible = true;
            _UIService["cmd.administration.importprintersettings"].Enabled = true;
            _UIService["cmd.administration.printerassistant"].Visible = true;
            _UIService["cmd.administration.printerassistant"].Enabled = true;
        }
        #endregion

        #region RibbonButtonsActions

        private void CancelView(object sender, CommandEventArgs e)
        {
            View.Document.ChildWindow.Close();
            e.Handled = true;
        }

        private void RefreshView()
        {
            FillView();
        }

        /// <summary>
        /// Returns false when the details fail validation or the save throws. The exception text is
        /// shown in an error message rather than rethrown, so a caller such as
        /// ValidatingSelectionChange keeps the user editing.
        /// </summary>
        private bool SavePrinterProfile()
        {
            try
            {
                if (!ValidateDetails())
                {
                    return false;
                }

                View.PrinterProfileDetailsArea.GetPrinterProfile();

                // Holds one profile normally, or more when other standard profiles were demoted.
                PrinterProfile[] profilesTosave =
                    GetValidePrinterProfilesToSave();

                _Service.SavePrinterProfiles(profilesTosave);
                // Refilling ends edit mode, refills the table and restores the selected row.
                FillView();

                return true;
            }
            catch (Exception ex)
            {
                View.ShowErrorMessage(String.Format(SR.PrinterProfileIncompleteException,
                                                  ex.Message));
                return false;
            }

        }

        /// <summary>
        /// Only an explicit Yes proceeds; any other answer leaves the table unchanged.
        /// </summary>
        private void RemovePrinterProfile()
        {
            DialogResult result = ShowMessageFor(ValidatingType.ValidateRemoving);

            if (result != DialogResult.Yes)
            {
                return;
            }

            RemoveTableItem();

        }

        /// <summary>
        /// A profile flagged as the standard laser or standard formular printer goes through
        /// OrganiseStandardProfiles; any other profile is saved alone in a one-element array.
        /// </summary>
        private PrinterProfile[] GetValidePrinterProfilesToSave()
        {
            PrinterProfile validePrinterProfile = View.PrinterProfileDetailsArea.GetPrinterProfile();

            if (validePrinterProfile.StandardPrinter == StandardPrinterType.StandardLaserPrinter ||
                validePrinterProfile.StandardPrinter == StandardPrinterType.StandardFormularPrinter)
            {
                return OrganiseStandardProfiles(validePrinterProfile);
            }

            PrinterProfile[] result = new PrinterProfile[1];
            result[0] = validePrinterProfile;
            return result;
        }

        /// <summary>
        /// Collects the edited profile plus every existing profile the user agrees to demote. An
        /// existing profile is a candidate when it carries the same standard flag as the edited
        /// one, matches its printer type, page size and orientation, and is not the edited profile
        /// itself. Example: saving a standard laser A4 portrait profile while another standard
        /// laser A4 portrait profile of the same printer type exists asks the user once; Yes
        /// returns both profiles, with the other one set to NoStandardLaserPrinter.
        /// </summary>
        private PrinterProfile[] OrganiseStandardProfiles(PrinterProfile validePrinterProfile)
        {
            List<PrinterProfile> profilesTosave = new List<PrinterProfile>();
            profilesTosave.Add(validePrinterProfile);

            _Service.GetPrinterProfiles().ForEach(
                delegate (PrinterProfile item)
                {
                    if (item.StandardPrinter == StandardPrinterType.StandardLaserPrinter &&
                        validePrinterProfile.StandardPrinter == StandardPrinterType.StandardLaserPrinter &&
                        validePrinterProfile.PrinterType == item.PrinterType &&
                        validePrinterProfile.PageSize == item.PageSize &&
                        validePrinterProfile.Orientation == item.Orientation &&
                        validePrinterProfile != item)
                    {

                        DialogResult result =
                            View.ShowYesNoMessage(
                                string.Format(SR.ProfileSettingsStandardProfile,
                                              item.PrinterProfileName,
                                              validePrinterProfile.PrinterProfileName));

                        if (result != DialogResult.Yes)
                        {
                            // This return only leaves the delegate for the current item. The loop
                            // goes on, and the declined profile keeps its standard flag and is not
                            // saved.
                            return;
                        }


                        item.StandardPrinter = StandardPrinterType.NoStandardLaserPrinter;
                        profilesTosave.Add(item);
                    }
                    else if (item.StandardPrinter == StandardPrinterType.StandardFormularPrinter &&
                             validePrinterProfile.StandardPrinter ==
                             StandardPrinterType.StandardFormularPrinter &&
                             validePrinterProfile.PrinterType == item.PrinterType &&
                             validePrinterProfile.PageSize == item.PageSize &&
                             validePrinterProfile.Orientation == item.Orientation &&
                             validePrinterProfile != item)
                    {

                        DialogResult result =
                            View.ShowYesNoMessage(
                                string.Format(SR.ProfileSettingsStandardProfileFormular,
                                              item.PrinterProfileName,
                                              validePrinterProfile.PrinterProfileName));

                        // As in the laser branch, No skips only this item.
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }


                        item.StandardPrinter = StandardPrinterType.NoStandardLaserPrinter;
                        profilesTosave.Add(item);
                    }
                });

            return profilesTosave.ToArray();
        }

        /// <summary>
        /// Edit mode ends before the table validates the removal, and any exception is shown as an
        /// error message instead of propagating.
        /// </summary>
        private void RemoveTableItem()
        {
            try
            {
                View.PrinterProfileDetailsArea.EditFields(false);
                PrinterProfile removingPrinterProfile = View.PrinterProfilesTable.GetSelectedItem();

                //checking inf table can remove right now
                if (!View.PrinterProfilesTable.ValidateItemToRemove())
                {
                    // The reason text comes from the table's own validation.
                    View.ShowErrorMessage(View.PrinterProfilesTable.GetValidatingError());
                    return;
                }

                View.PrinterProfilesTable.RemoveItem(removingPrinterProfile);

                // Profiles still marked IsNew are removed from the table only; all others are also
                // removed through the service.
                if (!removingPrinterProfile.IsNew)
                {
                    _Service.RemovePrinterProfile(removingPrinterProfile);
                }

                // The details area then shows whatever row the table has selected after the
                // removal, which may be null; the ribbon refresh checks for that.
                View.PrinterProfileDetailsArea.FillPrinterProfileArea(View.PrinterProfilesTable.GetSelectedItem());
                RefreshRibbonButtonsStatus();
            }
            catch (Exception ex)
            {
                View.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Maps the user's answer to whether the selection or view change may go ahead. Yes saves
        /// and allows the change only if the save succeeds. Cancel refuses. No leaves edit mode and
        /// also drops a new, unsaved profile from the table. Any other answer allows the change.
        /// </summary>
        private bool ValidatingSelectionChange(DialogResult result)
        {
            PrinterProfile selectionProfile = View.PrinterProfileDetailsArea.GetPrinterProfile();

            switch (result)
            {
                case DialogResult.Yes:
                    return SavePrinterProfile();

                case DialogResult.Cancel:
                    return false;

                case DialogResult.No:
                    View.PrinterProfileDetailsArea.EditFields(false);

                    if (selectionProfile.IsNew)
                    {
                        View.PrinterProfilesTable.RemoveItem(selectionProfile);
                    }
                    return true;

                default:
                    return true;
            }
        }

        private void CreateNewPrinterProfile()
        {
            View.PrinterProfilesTable.AddNewItem();
            EditSelectedPrinterProfie();
        }

        /// <summary>
        /// Turns on editing and refreshes the ribbon, which disables Show document and enables
        /// Save.
        /// </summary>
        private void EditSelectedPrinterProfie()
        {
            View.PrinterProfileDetailsArea.EditFields(true);
            RefreshRibbonButtonsStatus();
        }

        /// <summary>
        /// The table is refilled only when the import view validates and its dialog has been shown;
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        private void ImportPrintingSettings()
        {
            ImportPrinterProfiles.PrinterProfileImportView view = new
                ImportPrinterProfiles.PrinterProfileImportView();

            if (view.ValidateView())
            {
                view.ShowDialog();
                FillView();
            }
        }

        /// <summary>
        /// Follows the same flow as the import: validate, show modally, then refill.
        /// </summary>
        private void PrinterAssistant()
        {
            Assistants.PrinterProfileAssistantView view = new
                Assistants.PrinterProfileAssistantView();

            if (view.ValidateView())
            {
                view.ShowDialog();
                FillView();
            }
        }
        #endregion

        /// <summary>
        /// Leaves edit mode without asking about pending edits, refills the table and restores the
        /// previously selected profile. It is called from the constructor, after refreshes, saves
        /// and dialogs, and by the view on cost-center changes.
        /// </summary>
        public void FillView()
        {
            View.PrinterProfileDetailsArea.EditFields(false);
            // Captured before FillTable so the same profile can be reselected afterwards.
            PrinterProfile selectedItem = View.PrinterProfilesTable.GetSelectedItem();

            View.PrinterProfilesTable.FillTable();
            RefreshRibbonButtonsStatus();
            View.PrinterProfilesTable.SelectItem(selectedItem);
        }
    }
}
