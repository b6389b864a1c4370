using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Security;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// View side of the practice fee edit form; the presenter drives every enabled, visible and
    /// checked state through these properties.
    /// </summary>
    internal interface IPracticeFeeEditView
    {
        /// <summary>
        /// The paid-on label, the cash date picker and the direct-debit button each expose their
        /// own flags, so the presenter can show and enable them independently.
        /// </summary>
        bool LabelBezahltAmVisible { get; set; }

        bool DateTimePickerBarEnabled { get; set; }

        bool DateTimePickerBarVisible { get; set; }

        bool ButtonShowLastSchriftEnabled { get; set; }


        bool ButtonShowLastSchriftVisible { get; set; }


        /// <summary>
        /// The receipt and payment-request print buttons are enabled separately, because each
        /// depends on a different payment state.
        /// </summary>
        bool ButtonPrintQuittungEnabled { get; set; }
        bool ButtonPrintZahlungsAufforderungEnabled { get; set; }


        /// <summary>
        /// The postage checkbox has separate enabled, checked and visible flags so it can be shown
        /// but locked.
        /// </summary>
        bool CheckBoxPortoKostenEnabled { get; set; }


        bool CheckBoxPortoKostenChecked { get; set; }


        bool CheckBoxPortoKostenVisible { get; set; }


        /// <summary>
        /// Checked marks the practice fee as still open.
        /// </summary>
        bool CheckBoxPracticeFeeOpenEnabled { get; set; }


        bool CheckBoxPracticeFeeOpenChecked { get; set; }


        /// <summary>
        /// Checked marks the visit as a preventive check or vaccination.
        /// </summary>
        bool CheckBoxVorsorgeSchutzImpfungEnabled { get; set; }


        bool CheckBoxVorsorgeSchutzImpfungChecked { get; set; }


        /// <summary>
        /// The payment form, pseudo number and care provider combos are enabled one by one.
        /// </summary>
        bool ComboBoxZahlungsFormEnabled { get; set; }


        bool ComboBoxPseudoZifferEnabled { get; set; }


        bool ComboBoxCareProviderEnabled { get; set; }


        /// <summary>
        /// Null means no cash payment date is set.
        /// </summary>
        DateTime? DateTimePickerBarDate { get; set; }


        /// <summary>
        /// Write-only; the view only paints the direct-debit button in the colour it is given.
        /// </summary>
        Color ColorShowLastSchrift { set; }


        string LabelZahlungsAufforderungText { get; set; }


        /// <summary>
        /// Gives the number of entries in the pseudo number list, so the presenter can tell an
        /// empty list from a filled one.
        /// </summary>
        int PseudoZifferCollectionLength { get; }

        /// <summary>
        /// Gives the number of entries in the care provider list.
        /// </summary>
        int CareProviderCollectionLength { get; }


        /// <summary>
        /// Typed as object because it holds the combo box entry itself.
        /// </summary>
        object PseudoZifferSelectedItem { get; set; }


        /// <summary>
        /// Typed as object to match the entries in ZahlungsFormItems.
        /// </summary>
        object ZahlungsFormSelectedItem { get; set; }

        /// <summary>
        /// Gets or sets the items in the payment form combobox.
        /// </summary>
        object[] ZahlungsFormItems
        {
            // Gives the entries now in the combo box.
            get;
            // Replaces all entries in the combo box.
            set;
        }

        /// <summary>
        /// Entries of the pseudo number combo box, in display order.
        /// </summary>
        List<ComboBoxItem> PseudoZifferItems { get; set; }


        /// <summary>
        /// Read-only; the care provider is picked in the view.
        /// </summary>
        CareProvider SelectedCareProvider { get; }


        /// <summary>
        /// Adds an empty careprovider control.
        /// </summary>
        void AddCareProviderControl();

        /// <summary>
        /// Initializes the view with the selected practice fee. Populate the fields with values from the practice fee.
        /// </summary>
        /// <param name="practiceFee"></param>
        /// <param name="serviceFacade"></param>
        /// <param name="isNewSchein"></param>
        void Initialize(Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade, bool isNewSchein);

        /// <summary>
        /// Initialize the careprovider control change event handler.
        /// </summary>
        void InitializeCareProviderEventHandler();


        /// <summary>
        /// Fills the care provider selection from an Iv schein.
        /// </summary>
        void InitializeCareProviderSelection(IvSchein schein);

        /// <summary>
        /// Fills the care provider selection from a patient and a cost center, when no Iv schein is
        /// at hand.
        /// </summary>
        void InitializeCareProviderSelection(long patientID, CostCenterBase costCenter);


        /// <summary>
        /// Reloads the pseudo number list, for example after the care provider changes.
        /// </summary>
        void RefreshPseudoZiffer();


        /// <summary>
        /// Reloads the payment form list.
        /// </summary>
        void RefreshZahlungsForm();


        /// <summary>
        /// Sets the focus on the cash date picker, so a missing or wrong payment date can be
        /// pointed out.
        /// </summary>
        void DateTimePickerBarFocus();


        /// <summary>
        /// The key is a long id and the value an array of care provider numbers to choose from.
        /// </summary>
        void SetCareProviderItem(KeyValuePair<long, string[]> careProviderNumber);

        /// <summary>
        /// Show an ErrorDialog 
        /// </summary>
        /// <param name="message"></param>
        void ShowErrorDialog(string message);

        /// <summary>
        /// Show an InformationDialog
        /// </summary>
        /// <param name="message"></param>
        void ShowInformationDialog(string message);


        /// <summary>
        /// Show a list with the validation results.
        /// </summary>
        /// <param name="validation"></param>
        void ShowErrors(ValidationResultSet validation);


        /// <summary>
        /// Unlike the other dialogs it returns the user's answer, so the caller can branch on it.
        /// </summary>
        DialogResult ShowResultDialog(string message);

        /// <summary>
        /// Gives the identifier of the selected pseudo ziffer to the view.
        /// </summary>
        /// <param name="pseudoZiffer"></param>
        void SelectPseudoZifferItem(string pseudoZiffer);
    }
}
