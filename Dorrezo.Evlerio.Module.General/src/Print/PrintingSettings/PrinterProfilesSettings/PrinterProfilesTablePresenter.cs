/*
 * Presenter that loads the settings service's printer profiles into the view's table and keeps
 * that table in step as rows are added, removed, selected and refreshed. Each PrinterProfile is
 * shown through a PrinterProfileTableObject wrapper, and the view's
 * PrinterProfilesTable.DataSource is the state all row operations share. FillTable sets that list;
 * AddNewItem and RemoveItem then change it in place, so FillTable has to run first. Removal is
 * checked by a validator, and its messages are read back from the view's info provider when that
 * provider is labeled. The presenter also deletes the form profile assignments of the selected
 * printer profile and opens the form assignment assistant for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    /// <summary>
    /// Controller der PrintingPrinterProfileTable Benutzeroberfläche
    /// </summary>
    public class PrinterProfilesTablePresenter : Dorrezo.Evlerio.Gui.Presenter<IPrinterProfilesTable>
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PrinterProfilesTablePresenter"/>-Klasse
        /// </summary>
        /// <param name="view">Die zu kontrollierende View</param>
        public PrinterProfilesTablePresenter(IPrinterProfilesTable view)
            : this(view, new NullInfoProvider())
        {
        }

        /// <summary>
        ///  Initialisiert eine neue Instanz der <see cref="PrinterProfilesTablePresenter"/>-Klasse
        /// </summary>
        /// <param name="view">Die zu kontrollierende View</param>
        /// <param name="infoProvider"> Der InfoProovider</param>
        public PrinterProfilesTablePresenter(IPrinterProfilesTable view, IInfoProvider infoProvider)
            : this(view, infoProvider, ServiceManager.GetService<IPrinterProfilesSettingsService>())
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PrinterProfilesTablePresenter"/>-Klasse 
        /// </summary>
        /// <param name="view">Die zu kontrollierende View</param>
        /// <param name="infoProvider">Der InfoProovider</param>
        /// <param name="service">Der IPrinterProfilesSettingsService für die Datenhaltung</param>
        public PrinterProfilesTablePresenter(IPrinterProfilesTable view, IInfoProvider infoProvider, IPrinterProfilesSettingsService service)
            : base(view, infoProvider)
        {
            // The service has to be stored before the group box title is formatted below, because
            // that step asks the service for the client name.
            Guard.ArgumentNotNull(service, "IPrinterProfilesSettingsService");

            _Service = service;

            // The designer's title text holds a {0} placeholder, which is filled with the client
            // name here; for example, client "A" gives "Übersicht der Zuordnungen für (A)".
            View.GroupBoxAdapter.Text = String.Format(View.GroupBoxAdapter.Text, _Service.GetClientName());
        }

        /// <summary>
        /// Füllt die Druckerprofiltabelle
        /// </summary>
        public void FillTable()
        {
            // Each call builds a new list from the service and replaces the whole data source.
            // Rows that were added with AddNewItem but are not returned by the service disappear.
            BindingList<PrinterProfileTableObject> printerProfileTableObject = CreatePrinterProfileTableObjects();

            View.PrinterProfilesTable.DataSource = printerProfileTableObject;
        }

        /// <summary>
        /// Erstellt eine Tabellenobjektliste.
        /// </summary>
        /// <returns>eine Liste mit Tabellenobjekten.</returns>
        private BindingList<PrinterProfileTableObject> CreatePrinterProfileTableObjects()
        {
            BindingList<PrinterProfileTableObject> tableObjects = new BindingList<PrinterProfileTableObject>();

            List<PrinterProfile> printerProfiles = _Service.GetPrinterProfiles();

            // If the service returns null, an empty list is bound instead of null, so later Add
            // and Remove calls on the data source still have a list to work on.
            if (printerProfiles != null)
            {
                printerProfiles.ForEach(delegate(PrinterProfile printerProfile)
                {
                    tableObjects.Add(new PrinterProfileTableObject(printerProfile));
                });
            }

            return tableObjects;
        }

        /// <summary>
        /// Fügt einen neuen Druckerprofil hinzu.
        /// </summary>
        public void AddNewItem()
        {
            // The new row wraps a PrinterProfile with default values, and the selection then moves
            // to that row.
            PrinterProfileTableObject tableObject = new PrinterProfileTableObject(new PrinterProfile());
            View.PrinterProfilesTable.DataSource.Add(tableObject);

            View.PrinterProfilesTable.SelectedItem = tableObject;
        }

        /// <summary>
        /// Entfernt der angegebene Druckerprofil 
        /// </summary>
        /// <param name="item">Der zu entfernender Profil</param>
        public void RemoveItem(PrinterProfile item)
        {
            // A new wrapper is created here rather than looking up the listed row. Whether Remove
            // finds a row therefore depends on how PrinterProfileTableObject compares two
            // wrappers.
            PrinterProfileTableObject tableObject = new PrinterProfileTableObject(item);
            RemoveTableItem(tableObject);
        }

        /// <summary>
        /// Entfernt der ausgewählte Tabellenobjektwert
        /// </summary>
        /// <param name="item">Der zu enternender Tabellenobjektwert</param>
        private void RemoveTableItem(PrinterProfileTableObject item)
        {
            if (item == null)
            {
                return;
            }

            View.PrinterProfilesTable.DataSource.Remove(item);

            // If the list is empty after removal, the selection is cleared. Otherwise a missing
            // selection falls back to the first row. For example, if the removed row was the
            // selected one and the grid leaves SelectedItem null, row 0 becomes selected.
            if (View.PrinterProfilesTable.DataSource == null || View.PrinterProfilesTable.DataSource.Count <= 0)
            {
                View.PrinterProfilesTable.SelectedItem = null;
                return;
            }

            View.PrinterProfilesTable.SelectedItem = (View.PrinterProfilesTable.SelectedItem == null) ? View.PrinterProfilesTable.DataSource[0] : View.PrinterProfilesTable.SelectedItem;
        }

        /// <summary>
        /// Wählt die angegebene Drukcerprofiltabelle aus.
        /// </summary>
        /// <param name="printerProfile"></param>
        public void SelectItem(PrinterProfile printerProfile)
        {
            if (printerProfile == null)
            {
                return;
            }

            // As in RemoveItem, a new wrapper is assigned. Selection therefore relies on the table
            // matching it to an equal listed row.
            View.PrinterProfilesTable.SelectedItem = new PrinterProfileTableObject(printerProfile);
        }

        /// <summary>
        /// Aktualisierrt der angegebene Druckerprofilobjekttabelle
        /// </summary>
        /// <param name="printerProfile"></param>
        public void RefreshSelectedItem(PrinterProfile printerProfile)
        {
            if (printerProfile == null)
            {
                return;
            }

            // A row must already be selected. The wrapper is updated in place, and Refresh then
            // redraws the grid so the bound columns show the new values.
            View.PrinterProfilesTable.SelectedItem.SetPrinterProfile(printerProfile);

            View.PrinterProfilesTable.Refresh();

       }

        /// <summary>
        /// Prüft, ob der selektierte Druckerprofil entfernt werden darf.
        /// </summary>
        /// <returns>Ist der Druckerprofil zu entfernen erlaubt </returns>
        public bool ValidateItemToRemove()
        {
            // The validator receives both the table and the service, so it can check the current
            // selection against the stored settings. The outcome comes from the base presenter's
            // Validate.
            PrinterProfileTableRemoveItemValidator validator = new PrinterProfileTableRemoveItemValidator(View.PrinterProfilesTable, _Service);
            return Validate(validator);
        }

        /// <summary>
        /// Holt die vorhanden Fehlermeldung.
        /// </summary>
        /// <returns>Die Fehlermeldung</returns>
        public string GetValidatingError()
        {
            // Validation is run again on every call, so the message always reflects the current
            // selection. An empty string is returned when removal is allowed or when the info
            // provider cannot report a labeled error.
            if (!ValidateItemToRemove())
            {
                ILabeledInfoProvider labeledInfoProvider = View.InfoProvider as ILabeledInfoProvider;

                if (labeledInfoProvider == null)
                {
                    return "";
                }

                return labeledInfoProvider.GetError();
            }

            return "";
        }

        /// <summary>
        /// Holt die selektierte Drukcerprofiltabelle.
        /// </summary>
        /// <returns>Der selektierte Drucckerprofil</returns>
        public PrinterProfile GetSelectedItem()
        {
            PrinterProfileTableObject printerTableObject = View.PrinterProfilesTable.SelectedItem;

            // Returns null when no row is selected; the callers below treat null as "nothing to
            // do".
            return printerTableObject == null ? null : printerTableObject.GetPrinterProfile();
        }

        /// <summary>
        /// Löschfunktion um die Fromzuordnungen zu einen Druckerporfil zu entfernen.
        /// </summary>
        public void DeleteAllFormularAssignment()
        {
            PrinterProfile selectedPrinterProfile = GetSelectedItem();

            if (selectedPrinterProfile != null)
            {
                IFormProfilesSettingsService formProfilesSettingsService = ServiceManager.GetService<IFormProfilesSettingsService>();

                if (formProfilesSettingsService != null)
                {
                    IList<FormProfile> formProfiles = formProfilesSettingsService.GetFormProfiles();

                    if (formProfiles != null)
                    {
                        // The loop runs over a copy. Removing entries through the service
                        // therefore cannot change the collection being enumerated, even if
                        // GetFormProfiles returned the list that RemoveFormProfile edits.
                        List<FormProfile> copiedFormprofiles = new List<FormProfile>(formProfiles);

                        if (  copiedFormprofiles != null )
                        {
                            foreach (FormProfile formProfile in copiedFormprofiles)
                            {
                                // Both the printer profile ID and the client name must match. A
                                // form profile whose printer profile has the same ID but belongs
                                // to another client is kept.
                                if (formProfile.PrinterProfile.ID.Equals(selectedPrinterProfile.ID) && (formProfile.ClientName.Equals(selectedPrinterProfile.ClientName)))
                                {
                                    formProfilesSettingsService.RemoveFormProfile(formProfile);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funktion, um den FormularzuordnungsAssistenten einen Druckerporfil zu zeigen
        /// </summary>
        public void ShowFormularAssistant()
        {
            PrinterProfile selectedPrinterProfile = GetSelectedItem();

            // The assistant opens only for a selected profile with a printer type other than None,
            // and only if its view passes ValidateView. A profile whose type is None gets an
            // information message instead. Without a selection, nothing happens.
            if (selectedPrinterProfile != null && selectedPrinterProfile.PrinterType != PrinterType.None)
            {
                FormularProfileAssistantView formularProfileAssistantView = new FormularProfileAssistantView(selectedPrinterProfile);

                if (formularProfileAssistantView.ValidateView())
                {
                    formularProfileAssistantView.ShowDialog();
                }
            }
            else if (selectedPrinterProfile != null && selectedPrinterProfile.PrinterType == PrinterType.None)
            {
                MessageDialog.ShowInformation(SR.AssistantPrinterProfilePrinterTypeUnspecified);
            }
        }

        /// <summary>
        /// Drucker Profil Service 
        /// </summary>
        private readonly IPrinterProfilesSettingsService _Service;
    }
}
