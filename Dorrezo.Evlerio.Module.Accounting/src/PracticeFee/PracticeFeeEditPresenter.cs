/*
 * Drives an edit view for one practice-fee record that belongs to a patient's Schein. It fills the
 * payment-form, care-provider and pseudo-code choices, keeps the view's enabled and checked states
 * consistent as the user changes them, and writes the chosen state back through the service
 * facade. Initialize must run first, because the event handlers compare against the payment-form
 * array and look up the pseudo-code dictionaries it fills. Saving validates the input, then takes
 * one of four paths (paid, precaution/immunization, open, or pseudo code) that reset the fee
 * fields, add or remove linked billing services (Leistung) and store the fee. An IvSchein for
 * which PracticeFeeHelper.IsIvSchein holds uses contract codes (Leistungsziffer) and deletes
 * without asking, while other Scheine use EBM fee numbers (Gebuehrennummer) and ask the user
 * first.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    /// <summary>
    /// Dieser Presenter kann einen 
    /// practice-fee bearbeiten.
    /// </summary>
    public class PracticeFeeEditPresenter : IPracticeFeeEditPresenter
    {
        #region Private member
        /// <summary>
        /// The view whose controls this presenter reads and sets; every UI state change goes
        /// through it.
        /// </summary>
        private IPracticeFeeEditView _View;
        /// <summary>
        /// Source of all data access; most calls take the fee's ScheinId or PatientId.
        /// </summary>
        private IPracticeFeeServiceFacade _ServiceFacade;
        /// <summary>
        /// The fee being edited. Methods change it in memory, and it is stored only when
        /// SavePracticeFeeData calls UpdatePracticeFee.
        /// </summary>
        private Beo.Accounting.PracticeFeeManagement.PracticeFee _PracticeFee;
        private long _PatientId;
        /// <summary>
        /// Holds the three payment-form labels in the order cash, direct debit, other. Their
        /// indices are the zahlungsForm values used by SavePracticeFeeData, CheckPracticeFee and
        /// HandleZahlungsFormChanged. Element 1 is compared by reference with the view's selection
        /// to detect direct debit. The field is null until Initialize runs.
        /// </summary>
        private object[] _ZahlungsFormen;

        /// <summary>
        /// Flag, das gesetzt wird, wenn der Schein neu angelegt wird.
        /// Um dann unnötige Datenbankabfragen nicht machen zu müssen, um zu 
        /// prüfen, ob es einen neuen BehandlungsKontakt geben muss.
        /// </summary>
        private bool _IsNewSchein = false;
        /// <summary>
        /// The EBM fee number whose code equals SR.PseudoZiffer80046. FillEbmPseudoZiffern keeps it
        /// out of the combo box, and HandleEbmPracticeFee adds or removes it as a separate service
        /// when the postage check box changes. It stays null when the KV list has no such code.
        /// </summary>
        private Beo.Leistungsvergabe.Ebm.Gebuehrennummer _Gebuehrennummer80046 = null;
        /// <summary>
        /// Contract counterpart of the field above, set by FillHzvPseudoZiffern.
        /// DeleteExistingPhrLeistung also removes services that carry its code.
        /// </summary>
        private Beo.HausarztPlus.Leistungsziffer _PraxisgebuehrZiffer80046 = null;
        /// <summary>
        /// EBM codes offered in the pseudo-code combo box, keyed by code, including an empty entry
        /// under SR.PseudoZiffer00000. SetComboBoxPseudoZiffern looks up the stored code here.
        /// </summary>
        private Dictionary<string, Gebuehrennummer> _GebuehrenNummern = new Dictionary<string, Gebuehrennummer>();
        /// <summary>
        /// Contract codes keyed by code, filled the same way as the EBM dictionary, but only for a
        /// qualifying IvSchein.
        /// </summary>
        private Dictionary<string, Leistungsziffer> _HzvPraxisgebuehrZiffern = new Dictionary<string, Leistungsziffer>();
        #endregion Private member

        #region Constructors
        /// <summary>
        /// Creates a new instance of the <see cref="PracticeFeeEditPresenter"/> class.
        /// </summary>
        /// <param name="view">The view of the praxisgebuehr.</param>
        /// <param name="practiceFee">The practice-fee which will should be edited.</param>
        /// <param name="serviceFacade">The service facade or null.</param>
        internal PracticeFeeEditPresenter(IPracticeFeeEditView view, Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee,
            IPracticeFeeServiceFacade serviceFacade) : this(view, practiceFee, serviceFacade, false)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PracticeFeeEditPresenter"/> class.
        /// </summary>
        /// <param name="view">The view of the praxisgebuehr.</param>
        /// <param name="practiceFee">The practice-fee which will should be edited.</param>
        /// <param name="serviceFacade">The service facade or null.</param>
        /// <param name="isNewSchein">flag with the new schein</param>
        internal PracticeFeeEditPresenter(IPracticeFeeEditView view, Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee,
            IPracticeFeeServiceFacade serviceFacade, bool isNewSchein)
        {
            // practiceFee must not be null, since its PatientId is read below. The view and facade
            // are used unchecked by the other methods.
            _View = view;
            _PracticeFee = practiceFee;
            _ServiceFacade = serviceFacade;
            _PatientId = practiceFee.PatientId;
            // Only SetBehandlungskontakt reads this flag; when it is set, no treatment contact is
            // created.
            _IsNewSchein = isNewSchein;
        }
        #endregion Constructors

        #region Interface implementation
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Order matters here. The payment-form array must exist before SetComboBoxZahlungsForm
            // selects from it. The care-provider selection must be set up before
            // FillEbmPseudoZiffern asks for the selected provider's codes. Both dictionaries must
            // be filled before SetComboBoxPseudoZiffern looks up the stored code. Several steps
            // read _PracticeFee.ScheinId.Value, so a fee without a ScheinId throws
            // InvalidOperationException. The dictionaries are filled with Add, so this method can
            // run only once per instance.
            FillZahlungsFormCollection();
            FillComboBoxCareProvider();
            FillComboBoxPseudoZiffern();
            SetComboBoxZahlungsForm();
            SetComboBoxPseudoZiffern();
            SetComboBoxCareProvider();
            // Runs after the combo-box setters. For an open fee, its disabling of the payment and
            // pseudo-code controls overrides what they set. SetComboBoxPseudoZiffern may also have
            // turned the fee open just before.
            SetCheckBoxPracticeFeeOpen();
            SetCheckBoxVorsorgeSchutzImpfung();
            SetCheckBoxPortoKosten();
            // Shows when a payment demand was last printed, if one was.
            SetLabelZahlungsAufforderungPrinted();
        }

        /// <summary>
        /// Opens the direct debit dialog.
        /// </summary>
        public void OpenBankAccountDialog()
        {
            // Loads the patient fresh, so the dialog works on the current bank data.
            Beo.PatientManagement.Patient patient = _ServiceFacade.GetPatientById(_PracticeFee.PatientId);

            BankAccountDialog dialog = new BankAccountDialog(patient);
            dialog.ShowDialog(AppRuntime.MainWindow);

            // Recolours the direct-debit button and enables or disables the receipt button from
            // the mandate as it stands after the dialog closes.
            SetButtonLastSchrift();
        }

        /// <summary>
        /// Speichert die Praxisgebuehr.
        /// </summary>
        /// <param name="zahlungsForm">The selected combobox element of bezahlt.</param>
        /// <param name="paidDate">The selected date of the payment.</param>
        /// <returns>True if saved <br /> False if an error occurs</returns>
        public bool SavePracticeFeeData(int zahlungsForm, object paidDate)
        {
            // CheckPracticeFee always returns a new set, which is empty when the input is valid.
            // The null tests below therefore never decide the outcome on their own.
            ValidationResultSet resultSet = CheckPracticeFee(zahlungsForm, paidDate);

            if ((resultSet != null) && (resultSet.Count == 0))
            {
                // The branches are tried in this order: a paid payment form wins over the
                // precaution check box, which wins over the Open check box. The last branch covers
                // the remaining case, where the payment combo box is disabled and neither check
                // box is set. That is the state HandlePseudoZifferChanged leaves after a real code
                // is picked.
                if (_View.ComboBoxZahlungsFormEnabled && !_View.CheckBoxPracticeFeeOpenChecked)
                {
                    // Removes any service linked to a previous pseudo code first (the user may be
                    // asked), then records a treatment contact, and only then overwrites the fee
                    // fields.
                    DeleteExistingPhrLeistung();
                    SetBehandlungskontakt();
                    _PracticeFee.IsPaid = true;
                    _PracticeFee.Pseudoziffer = null;
                    _PracticeFee.IsPrecautionImmunization = false;
                    _PracticeFee.IsPostagePayable = false;
                    _PracticeFee.PaymentDemandPrintDate = null;

                    // zahlungsForm indexes _ZahlungsFormen: 0 is cash, 1 direct debit, 2 other.
                    // Any other value leaves PaidType and PaidDate as they were.
                    switch (zahlungsForm)
                    {
                        case 0:
                            // The cast relies on CheckZahlungsFormBar having rejected a null date.
                            // It does so whenever the payment combo box is enabled, which this
                            // branch requires.
                            _PracticeFee.PaidDate = (DateTime)paidDate;
                            _PracticeFee.PaidType = PaymentType.Cash;
                            _PracticeFee.DirectDebit = null;
                            break;
                        case 1:
                            _PracticeFee.PaidDate = null;
                            _PracticeFee.PaidType = PaymentType.DirectDebit;
                            // With direct debit, the fee counts as paid only if the patient has an
                            // active mandate; otherwise it stays unpaid. The fee's existing
                            // DirectDebit reference is left unchanged here, whereas cases 0 and 2
                            // clear it.
                            DirectDebit directDebit = _ServiceFacade.GetDirectDebit(_PracticeFee.PatientId);

                            if (directDebit != null && directDebit.HasDirectDebit)
                            {
                                _PracticeFee.IsPaid = true;
                            }
                            else
                            {
                                _PracticeFee.IsPaid = false;
                            }
                            break;
                        case 2:
                            _PracticeFee.PaidDate = null;
                            _PracticeFee.PaidType = PaymentType.Other;
                            _PracticeFee.DirectDebit = null;
                            break;
                    }
                }
                else if (_View.CheckBoxVorsorgeSchutzImpfungChecked)
                {
                    // Precaution/immunization marks the fee as exempt: unpaid, PaidType
                    // PrecautionImmunization, and every date, print flag, code and mandate
                    // cleared.
                    DeleteExistingPhrLeistung();
                    SetBehandlungskontakt();
                    _PracticeFee.IsPaid = false;
                    _PracticeFee.PaidType = PaymentType.PrecautionImmunization;
                    _PracticeFee.PaidDate = null;
                    _PracticeFee.IsPostagePayable = false;
                    _PracticeFee.IsReceiptPrinted = false;
                    _PracticeFee.PaymentDemandPrintDate = null;
                    _PracticeFee.ReceiptPrintDate = null;
                    _PracticeFee.Pseudoziffer = null;
                    _PracticeFee.DirectDebit = null;
                    _PracticeFee.IsPrecautionImmunization = true;

                }
                else if (_View.CheckBoxPracticeFeeOpenChecked)
                {
                    // Open resets the fee to unpaid with PaidType None and no code.
                    // SetCheckBoxPracticeFeeOpen recognises this combination when the fee is
                    // loaded again.
                    DeleteExistingPhrLeistung();
                    SetBehandlungskontakt();
                    _PracticeFee.IsPaid = false;
                    _PracticeFee.PaidType = PaymentType.None;
                    _PracticeFee.PaidDate = null;
                    _PracticeFee.IsPostagePayable = false;
                    _PracticeFee.IsReceiptPrinted = false;
                    _PracticeFee.PaymentDemandPrintDate = null;
                    _PracticeFee.ReceiptPrintDate = null;
                    _PracticeFee.Pseudoziffer = null;
                    _PracticeFee.DirectDebit = null;
                    _PracticeFee.IsPrecautionImmunization = false;
                }
                else
                {
                    // ScheinId must be set here. The contract path records a treatment contact
                    // before handling the code; HandleEbmPracticeFee does not record one.
                    Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
                    if (schein != null && schein.ScheinType == ScheinType.IvSchein
                        && PracticeFeeHelper.IsIvSchein((IvSchein)schein))
                    {
                        SetBehandlungskontakt();
                        HandleHzvPracticeFee();
                    }
                    else
                    {
                        // Any Schein that is not a qualifying IvSchein, including a missing one,
                        // takes the EBM path.
                        HandleEbmPracticeFee();
                    }
                }

                // Every branch above ends here, so the fee is written exactly once per successful
                // save.
                _ServiceFacade.UpdatePracticeFee(_PracticeFee);
                return true;
            }

            if ((resultSet != null) && (resultSet.Count > 0))
            {
                // Validation errors go to the view and the caller gets false; the fee is not
                // stored.
                _View.ShowErrors(resultSet);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Behandelt Gebührennummern.
        /// </summary>
        private void HandleEbmPracticeFee()
        {
            // The selected item must be a ComboBoxItem; with no selection, reading Tag throws. If
            // the Tag is not a Gebuehrennummer, the fee fields are left alone and only the postage
            // service below is handled.
            Gebuehrennummer gebuehrenNummer = ((ComboBoxItem)_View.PseudoZifferSelectedItem).Tag as Gebuehrennummer;

            if (gebuehrenNummer != null)
            {
                // A service is created only when the code is new or has changed. Example: stored
                // 80044 and chosen 80045 deletes the old service (after asking) and creates a new
                // one. Stored 80044 and chosen 80044 creates nothing and keeps the existing
                // service.
                if (!string.IsNullOrEmpty(_PracticeFee.Pseudoziffer))
                {
                    if (_PracticeFee.Pseudoziffer != gebuehrenNummer.Gebuehrenziffer)
                    {
                        DeleteExistingPhrLeistung();
                        CreateNewPhrLeistung(gebuehrenNummer);
                    }
                }
                else
                {
                    CreateNewPhrLeistung(gebuehrenNummer);
                }

                // A pseudo code always means unpaid. The payment date, receipt state, mandate and
                // exemption are cleared before the code is recorded.
                _PracticeFee.IsPaid = false;
                _PracticeFee.PaidDate = null;
                _PracticeFee.IsReceiptPrinted = false;
                _PracticeFee.ReceiptPrintDate = null;
                _PracticeFee.DirectDebit = null;
                _PracticeFee.IsPrecautionImmunization = false;

                _PracticeFee.Pseudoziffer = gebuehrenNummer.Gebuehrenziffer;
                _PracticeFee.IsPostagePayable = _View.CheckBoxPortoKostenChecked;

                // 80044 and 80045 keep PaidType None and any payment-demand print date. Every
                // other code is stored as PrecautionImmunization and loses that date.
                switch (gebuehrenNummer.Gebuehrenziffer)
                {
                    case "80044":
                    case "80045":
                        _PracticeFee.PaidType = PaymentType.None;
                        break;
                    default:
                        _PracticeFee.PaymentDemandPrintDate = null;
                        _PracticeFee.PaidType = PaymentType.PrecautionImmunization;
                        break;
                }

                if (!_View.CheckBoxPortoKostenChecked)
                {
                    _PracticeFee.IsPostagePayable = false;
                }
            }

            // The separate 80046 service follows the postage check box. It is created when the box
            // is checked and the service is missing, deleted when the box is unchecked and the
            // service exists, and otherwise left alone. Nothing happens if the KV list had no such
            // code. This part runs even when no fee number was selected above.
            if (_View.CheckBoxPortoKostenChecked && (_Gebuehrennummer80046 != null) && !CheckExistingPhrLeistung(_Gebuehrennummer80046))
            {
                CreateNewPhrLeistung(_Gebuehrennummer80046);
            }

            if (!_View.CheckBoxPortoKostenChecked && (_Gebuehrennummer80046 != null) && CheckExistingPhrLeistung(_Gebuehrennummer80046))
            {
                DeleteExistingPhrLeistung(_Gebuehrennummer80046);
            }
        }

        /// <summary>
        /// Behandelt Leistungsziffern.
        /// </summary>
        private void HandleHzvPracticeFee()
        {
            // Follows the same state rules as HandleEbmPracticeFee, but for contract codes. No new
            // service is created here, and there is no separate postage service.
            Leistungsziffer ziffer = ((ComboBoxItem)_View.PseudoZifferSelectedItem).Tag as Leistungsziffer;

            if (ziffer != null)
            {
                // A changed code only removes the service of the previous code; the new code is
                // recorded on the fee alone.
                if (!string.IsNullOrEmpty(_PracticeFee.Pseudoziffer))
                {
                    if (_PracticeFee.Pseudoziffer != ziffer.Ziffer)
                    {
                        DeleteExistingPhrLeistung();
                    }
                }

                _PracticeFee.IsPaid = false;
                _PracticeFee.PaidDate = null;
                _PracticeFee.IsReceiptPrinted = false;
                _PracticeFee.ReceiptPrintDate = null;
                _PracticeFee.DirectDebit = null;
                _PracticeFee.IsPrecautionImmunization = false;

                _PracticeFee.Pseudoziffer = ziffer.Ziffer;
                _PracticeFee.IsPostagePayable = _View.CheckBoxPortoKostenChecked;

                switch (ziffer.Ziffer)
                {
                    case "80044":
                    case "80045":
                        _PracticeFee.PaidType = PaymentType.None;
                        break;
                    default:
                        _PracticeFee.PaymentDemandPrintDate = null;
                        _PracticeFee.PaidType = PaymentType.PrecautionImmunization;
                        break;
                }

                if (!_View.CheckBoxPortoKostenChecked)
                {
                    _PracticeFee.IsPostagePayable = false;
                }
            }
        }

        /// <summary>
        /// Behandelt die Änderung des Kostenträgers.
        /// </summary>
        /// <param name="e">The <see cref="CareProviderSelectionChangedEventArgs"/> instance containing the event data.</param>
        public void HandleCareProviderChanged(CareProviderSelectionChangedEventArgs e)
        {
            // Events for a different patient are ignored; only a matching PatientId updates the
            // stored care-provider number. SelectedCareProvider must be a Party for the cast
            // below.
            if (e.PatientId != _PracticeFee.PatientId)
            {
                return;
            }

            _ServiceFacade.SetSelectedCareProviderNumber(((Party)e.SelectedCareProvider).ID, e.SelectedCareProviderNumber);
        }

        /// <summary>
        /// Behandelt die Änderung von PseudoZiffern.
        /// </summary>
        /// <param name="selectedItem">Selected combobox element.</param>
        /// <pre>selectedItem != null</pre>
        public void HandlePseudoZifferChanged(object selectedItem)
        {
            // Null is rejected explicitly; an item that is not a ComboBoxItem throws
            // InvalidCastException at the cast below.
            if (selectedItem == null)
            {
                throw new ArgumentNullException("selectedItem");
            }

            // The code stays empty when the Tag is neither type, and that case is treated like the
            // empty entry.
            string pseudoZiffer = string.Empty;
            ComboBoxItem cbi = (ComboBoxItem)selectedItem;

            if (cbi != null)
            {
                if (cbi.Tag is Leistungsziffer)
                {
                    pseudoZiffer = (cbi.Tag as Leistungsziffer).Ziffer;
                }
                else if (cbi.Tag is Gebuehrennummer)
                {
                    pseudoZiffer = (cbi.Tag as Gebuehrennummer).Gebuehrenziffer;
                }

                // A real code is any non-empty value other than SR.PseudoZiffer00000, the key of
                // the empty entry.
                if (!string.IsNullOrEmpty(pseudoZiffer) && !(pseudoZiffer.Equals(SR.PseudoZiffer00000)))
                {
                    // When CheckPseudoZiffer refuses the code, it has already informed the user
                    // and reselected the empty entry, so no control states are changed here.
                    if (CheckPseudoZiffer(pseudoZiffer))
                    {
                        return;
                    }

                    // A real code replaces manual payment: every payment control and both check
                    // boxes are switched off and cleared.
                    SetComboBoxCareProvider();
                    _View.ComboBoxZahlungsFormEnabled = false;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    _View.ButtonPrintQuittungEnabled = false;
                    _View.CheckBoxPracticeFeeOpenChecked = false;
                    _View.CheckBoxPracticeFeeOpenEnabled = false;
                    _View.CheckBoxVorsorgeSchutzImpfungEnabled = false;
                    _View.CheckBoxVorsorgeSchutzImpfungChecked = false;
                    _View.CheckBoxPortoKostenChecked = false;

                    // Only these two codes allow postage and printing a payment demand.
                    if (pseudoZiffer.Equals(SR.PseudoZiffer80044) || pseudoZiffer.Equals(SR.PseudoZiffer80045))
                    {
                        _View.CheckBoxPortoKostenEnabled = true;
                        _View.ButtonPrintZahlungsAufforderungEnabled = true;
                    }
                    else
                    {
                        _View.CheckBoxPortoKostenEnabled = false;
                        _View.ButtonPrintZahlungsAufforderungEnabled = false;
                    }
                }
                else
                {
                    // The empty entry restores manual payment entry; whether the receipt button is
                    // enabled depends on the payment form.
                    _View.ComboBoxZahlungsFormEnabled = true;
                    _View.DateTimePickerBarEnabled = true;
                    _View.ButtonShowLastSchriftEnabled = true;
                    _View.CheckBoxVorsorgeSchutzImpfungEnabled = true;
                    _View.CheckBoxPortoKostenEnabled = false;
                    _View.CheckBoxPortoKostenChecked = false;
                    _View.ButtonPrintZahlungsAufforderungEnabled = false;
                    _View.CheckBoxPracticeFeeOpenChecked = false;
                    _View.CheckBoxPracticeFeeOpenEnabled = true;

                    // Compares by reference with the direct-debit label stored in _ZahlungsFormen.
                    // With direct debit, a receipt can be printed only if the patient has an
                    // active mandate.
                    if (_View.ZahlungsFormSelectedItem == _ZahlungsFormen[1])
                    {
                        DirectDebit directDebit = _ServiceFacade.GetDirectDebit(_PracticeFee.PatientId);

                        if ((directDebit != null) && directDebit.HasDirectDebit)
                        {
                            _View.ButtonPrintQuittungEnabled = true;
                        }
                        else
                        {
                            _View.ButtonPrintQuittungEnabled = false;
                        }
                    }
                    else
                    {
                        _View.ButtonPrintQuittungEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Behandelt die CheckBoxPracticeFeeOpen.
        /// </summary>
        /// <param name="practiceFeeIsOpen">if set to <c>true</c> [practice fee is open].</param>
        public void HandlePracticeFeeOpenChecked(bool practiceFeeIsOpen)
        {
            // Checking Open locks every payment, code, postage and precaution control and resets
            // the date to today. This matches the state SetCheckBoxPracticeFeeOpen sets for a
            // loaded open fee.
            if (practiceFeeIsOpen)
            {
                _View.ComboBoxZahlungsFormEnabled = false;
                _View.ButtonShowLastSchriftEnabled = false;
                _View.DateTimePickerBarEnabled = false;
                _View.DateTimePickerBarDate = DateTime.Today;
                _View.ButtonPrintQuittungEnabled = false;
                _View.ComboBoxPseudoZifferEnabled = false;
                _View.CheckBoxPortoKostenEnabled = false;
                _View.CheckBoxPortoKostenChecked = false;
                _View.ButtonPrintZahlungsAufforderungEnabled = false;
                _View.LabelZahlungsAufforderungText = string.Empty;
                _View.CheckBoxVorsorgeSchutzImpfungChecked = false;
                _View.CheckBoxVorsorgeSchutzImpfungEnabled = false;
            }
            else
            {
                // On unchecking, a selected item with non-empty text means a pseudo code is
                // active. The payment form is re-enabled, but the date, debit button and receipt
                // stay off, and the pseudo-code combo box is not re-enabled in this branch.
                if (_View.PseudoZifferSelectedItem != null && !string.IsNullOrEmpty(((ComboBoxItem)_View.PseudoZifferSelectedItem).Text))
                {
                    _View.ComboBoxZahlungsFormEnabled = true;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    _View.ButtonPrintQuittungEnabled = false;
                }
                else
                {
                    // With no code, the receipt button follows the mandate for direct debit and is
                    // enabled otherwise. Then all manual payment controls and the precaution check
                    // box come back.
                    if (_View.ZahlungsFormSelectedItem == _ZahlungsFormen[1])
                    {
                        SetButtonLastSchrift();
                    }
                    else
                    {
                        _View.ButtonPrintQuittungEnabled = true;
                    }

                    _View.ComboBoxZahlungsFormEnabled = true;
                    _View.DateTimePickerBarEnabled = true;
                    _View.ButtonShowLastSchriftEnabled = true;
                    _View.ComboBoxPseudoZifferEnabled = true;
                    _View.CheckBoxVorsorgeSchutzImpfungChecked = false;
                    _View.CheckBoxVorsorgeSchutzImpfungEnabled = true;
                }
            }
        }

        /// <summary>
        /// Behandelt die CheckBoxVorsorgeSchutzImpfung.
        /// </summary>
        /// <param name="hasVorsorgeSchutzImpfung">if set to <c>true</c> [has vorsorge schutz impfung].</param>
        public void HandleVorsorgeSchutzImpfungChecked(bool hasVorsorgeSchutzImpfung)
        {
            // Mirrors HandlePracticeFeeOpenChecked for the precaution check box; checking it also
            // unchecks and disables the Open check box.
            if (hasVorsorgeSchutzImpfung)
            {
                _View.ComboBoxZahlungsFormEnabled = false;
                _View.ButtonShowLastSchriftEnabled = false;
                _View.DateTimePickerBarEnabled = false;
                _View.DateTimePickerBarDate = DateTime.Today;
                _View.ButtonPrintQuittungEnabled = false;
                _View.ComboBoxPseudoZifferEnabled = false;
                _View.CheckBoxPortoKostenEnabled = false;
                _View.CheckBoxPortoKostenChecked = false;
                _View.ButtonPrintZahlungsAufforderungEnabled = false;
                _View.LabelZahlungsAufforderungText = string.Empty;
                _View.CheckBoxPracticeFeeOpenChecked = false;
                _View.CheckBoxPracticeFeeOpenEnabled = false;
            }
            else
            {
                if (_View.PseudoZifferSelectedItem != null && !string.IsNullOrEmpty(((ComboBoxItem)_View.PseudoZifferSelectedItem).Text))
                {
                    _View.ComboBoxZahlungsFormEnabled = true;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    _View.ButtonPrintQuittungEnabled = false;
                }
                else
                {
                    if (_View.ZahlungsFormSelectedItem == _ZahlungsFormen[1])
                    {
                        SetButtonLastSchrift();
                    }
                    else
                    {
                        _View.ButtonPrintQuittungEnabled = true;
                    }

                    _View.ComboBoxZahlungsFormEnabled = true;
                    _View.DateTimePickerBarEnabled = true;
                    _View.ButtonShowLastSchriftEnabled = true;
                    _View.ComboBoxPseudoZifferEnabled = true;
                    // Unchecking re-enables the Open check box, unchecked, as the counterpart of
                    // the precaution box being re-enabled in HandlePracticeFeeOpenChecked.
                    _View.CheckBoxPracticeFeeOpenChecked = false;
                    _View.CheckBoxPracticeFeeOpenEnabled = true;
                }
            }
        }

        /// <summary>
        /// Behandelt die ZahlungsForm Aenderung.
        /// </summary>
        /// <param name="index">The selected index of the combobox element</param>
        public void HandleZahlungsFormChanged(int index)
        {
            // The indices follow _ZahlungsFormen; an index outside 0 to 2 changes nothing.
            switch (index)
            {
                case 0://Barzahlung
                    _View.LabelBezahltAmVisible = true;
                    _View.DateTimePickerBarVisible = true;
                    _View.DateTimePickerBarEnabled = true;
                    _View.ButtonShowLastSchriftVisible = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    _View.ButtonPrintQuittungEnabled = true;
                    // Switching to cash resets the date to today, discarding any date picked
                    // earlier.
                    _View.DateTimePickerBarDate = DateTime.Today;
                    break;
                case 1://Lastschrift
                    _View.LabelBezahltAmVisible = false;
                    _View.DateTimePickerBarVisible = false;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonShowLastSchriftVisible = true;
                    _View.ButtonShowLastSchriftEnabled = true;

                    // Direct debit leaves the receipt button to SetButtonLastSchrift. That method
                    // enables it only with an active mandate and colours the debit button red when
                    // there is none.
                    SetButtonLastSchrift();
                    break;
                case 2://Sonstige
                    _View.LabelBezahltAmVisible = false;
                    _View.DateTimePickerBarVisible = false;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonShowLastSchriftVisible = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    _View.ButtonPrintQuittungEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Prints the PraxisgebuehrQuittung.
        /// </summary>
        /// <returns>true wenn erfolgreich, sonst false</returns>
        public bool PrintPraxisGebuehrQuittung()
        {
            // ScheinId must be set and the Schein must exist. The quarter printed on the receipt
            // comes from the Schein's ValidFrom, not from the fee.
            Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);

            IFormularService fs = ServiceManager.GetService<IFormularService>();

            DataContext dc = new DataContext();
            Quarter qua = new Quarter(schein.ValidFrom);
            int quaIndex = (int)qua.QuarterIndex;
            string year = Convert.ToString(qua.Year);
            // Builds "index/yy". For a QuarterIndex whose int value is 2 and the year 2009, the
            // year string "2009" yields "09" and the value is "2/09".
            StringBuilder quarter = new StringBuilder();
            quarter.Append(quaIndex);
            quarter.Append("/");
            quarter.Append(year.Substring(year.Length - 2));
            dc.SetData("quartal", quarter.ToString());

            // The template depends on the Schein type. ScheinType.AmbulanteBehandlung and a
            // qualifying IvSchein use DORREZO_DE_Muster99, and ScheinType.KVHausbesuch uses
            // DORREZO_DE_Muster99A. Any other type prints nothing and returns false.
            if (schein.ScheinType == ScheinType.AmbulanteBehandlung
                || ((schein.ScheinType == ScheinType.IvSchein) && (PracticeFeeHelper.IsIvSchein((IvSchein)schein))))
            {
                IFormFactoryService formFactory = ServiceManager.GetService<IFormFactoryService>();

                IClientForm form = formFactory.CreateForm(
                    From
                        .TemplateIdentifiedBy("DORREZO_DE_Muster99", DateTime.Parse("01.01.2009"))
                        .WithPrefilledData(dc));

                // The caller receives the form's TryPrint result unchanged.
                return form.TryPrint();
            }
            else if (schein.ScheinType == ScheinType.KVHausbesuch)
            {
                IFormFactoryService formFactory = ServiceManager.GetService<IFormFactoryService>();

                IClientForm form = formFactory.CreateForm(
                From
                    .TemplateIdentifiedBy("DORREZO_DE_Muster99A", DateTime.Parse("01.01.2009"))
                    .WithPrefilledData(dc));

                return form.TryPrint();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Druckt die Zahlungsaufforderung.
        /// </summary>
        public void PrintZahlungsAufforderung()
        {
            Beo.PatientManagement.Patient patient = _ServiceFacade.GetPatientById(_PracticeFee.PatientId);
            CostCenterBase currentCostCenter = _ServiceFacade.GetSelectedCostCenter();

            Dictionary<string, string> elements = new Dictionary<string, string>();
            string anrede = string.Empty;

            // Male and female patients get fixed salutations. Otherwise the patient's own
            // salutation is used, or the text for an unknown salutation when that is empty.
            switch (patient.Gender)
            {
                case GenderDef.Male:
                    anrede = SR.PracticeFeeEditControl_ZahlungsaufforderungAnredeHerr;
                    break;
                case GenderDef.Female:
                    anrede = SR.PracticeFeeEditControl_ZahlungsaufforderungAnredeFrau;
                    break;
                default:
                    if (string.IsNullOrEmpty(patient.Salutation))
                    {
                        anrede = SR.PracticeFeeEditControl_ZahlungsaufforderungAnredeWennUnbekannt;
                    }
                    else
                    {
                        anrede = patient.Salutation;
                    }
                    break;
            }

            // GetQuarter must return exactly five digits. Traced through the two steps below,
            // 32011 becomes "3/2011" after the insert, then "3/11" after removing the two
            // characters at index 2.
            int q = _ServiceFacade.GetQuarter(_PracticeFee.CreateDate);
            string quarter = q.ToString();

            if (quarter.Length != 5)
            {
                // Any other length, such as a four-digit value, throws FormatException before any
                // form is created.
                throw new FormatException("The Datestring has not the correct length");
            }

            quarter = quarter.Insert(1, "/");
            quarter = quarter.Remove(2, 2);

            string anredeZeile = CreateAnredezeile(patient);

            IFormFactoryService formFactory = ServiceManager.GetService<IFormFactoryService>();
            // The form is shown as a dialog and creates a PHR entry when saved. The template is
            // identified by its name and a fixed date.
            IClientForm form = formFactory.CreateForm(
                From.TemplateIdentifiedBy("DORREZO_DE_Zahlungsaufforderung", new DateTime(2007, 6, 13))
                    .DisplayedAsDialog().WhenSavedCreatesPhrEntry());

            // The quarter fills two labels. These ids and the two salutation ids come from SR
            // resources and must exist in the template, because the result of FindByIdAndCast is
            // used directly.
            form.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(SR.PracticeFeeEditControl_ZahlungsaufforderungDictionaryQuartal1).Text = quarter;
            form.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(SR.PracticeFeeEditControl_ZahlungsaufforderungDictionaryQuartal2).Text = quarter;
            form.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(SR.PracticeFeeEditControl_ZahlungsaufforderungDictionaryAnredezeile).Text = anredeZeile;
            form.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(SR.PracticeFeeEditControl_ZahlungsaufforderungDictionaryAnrede).Text = anrede;

            form.ShowView();

            // The print time is set after ShowView returns and is kept only in memory.
            // SavePracticeFeeData preserves it only on the 80044/80045 code paths; all its other
            // paths reset it to null before storing.
            _PracticeFee.PaymentDemandPrintDate = DateTime.Now;

            // The label shows the first ten characters of the date's string form.
            _View.LabelZahlungsAufforderungText = SR.PracticeFeeEditControl_ZahlungsaufforderungGedrucktAm + _PracticeFee.PaymentDemandPrintDate.Value.Date.ToString().Substring(0, 10);
        }
        #endregion Interface implementation

        #region Private methods
        /// <summary>
        /// Prüft die Praxisgebühr.
        /// </summary>
        /// <param name="zahlungsForm">The selected combobox element of bezahlt.</param>
        /// <param name="paidDate">The selected date of the payment.</param>
        /// <returns>ValidationResultSet, das die Fehler enthält</returns>
        private ValidationResultSet CheckPracticeFee(int zahlungsForm, object paidDate)
        {
            // Only cash is checked, and only while the payment combo box is enabled. Direct debit,
            // other, or a disabled combo box produce an empty set.
            ValidationResultSet validationResultSet = new ValidationResultSet();

            if (_View.ComboBoxZahlungsFormEnabled)
            {
                switch (zahlungsForm)
                {
                    case 0:
                        CheckZahlungsFormBar(paidDate, validationResultSet);
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                }
            }

            return validationResultSet;
        }

        /// <summary>
        /// Kontrolle der Zahlungsform Barzahlung.
        /// </summary>
        /// <param name="paidDate">The selected date of the payment.</param>
        /// <param name="validation">The Instance of the ValidationResultSet</param>
        private void CheckZahlungsFormBar(object paidDate, ValidationResultSet validation)
        {
            // Each error is added to the set and also moves focus to the date picker.
            if (paidDate == null)
            {
                validation.Add(SR.PracticeFeeEditControlErrorDateBarIsNull, SeverityCode.Error);
                _View.DateTimePickerBarFocus();
            }
            else
            {
                // A past date must not lie before the Schein's ValidFrom, and a future date is
                // refused. Today's date passes without loading the Schein. Example: with a Schein
                // valid from five days ago, seven days ago fails, two days ago passes, and
                // tomorrow fails as a future date.
                if (DateTime.Today.CompareTo((DateTime)paidDate) > 0)
                {
                    Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
                    if (((DateTime)paidDate).CompareTo(schein.ValidFrom) < 0)
                    {
                        validation.Add(SR.PracticeFeeEditControl_SelectedDateBeforeScheinCreationDate, SeverityCode.Error);
                        _View.DateTimePickerBarFocus();
                    }
                }
                else
                {
                    if (DateTime.Today.CompareTo((DateTime)paidDate) < 0)
                    {
                        validation.Add(SR.PracticeFeeEditControl_SelectedDateInTheFuture, SeverityCode.Error);
                        _View.DateTimePickerBarFocus();
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt eine neue Phr-Leistung
        /// </summary>
        /// <param name="gebuehrenNummer">The Gebuehrennummer</param>
        /// <pre>gebuehrenNummer != null</pre>
        private void CreateNewPhrLeistung(Gebuehrennummer gebuehrenNummer)
        {
            // Without a ScheinId, nothing is created.
            if (_PracticeFee.ScheinId != null)
            {
                Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
                bool phrPseudozifferDialog = false;

                // For a qualifying IvSchein, or when the Schein is missing, phrPseudozifferDialog
                // stays false and no service is created. Otherwise the facade decides from the
                // code, short text and Schein whether to go ahead.
                if (schein != null && (schein.ScheinType != ScheinType.IvSchein
                    || (schein.ScheinType == ScheinType.IvSchein && !PracticeFeeHelper.IsIvSchein((IvSchein)schein))))
                {
                    phrPseudozifferDialog = _ServiceFacade.GetPseudozifferDialog(
                        gebuehrenNummer.Gebuehrenziffer, gebuehrenNummer.Kurztext, schein);
                }

                if (phrPseudozifferDialog)
                {
                    // Takes the care provider from the patient's current selection. Key becomes
                    // CareProviderId, Value[0] goes to Lanr, and Value[1], when present, goes to
                    // ASVNr.
                    KeyValuePair<long, string[]> careProviderNumber =
                        _ServiceFacade.GetCareProviderNumberSelectionValue(schein.PatientId);

                    // The service is one unit dated on the Schein's creation date, with
                    // GebuehrenOrdnung.NONE and the patient visit the facade finds for that date.
                    Leistung leistung = new Leistung();

                    leistung.CareProviderId = careProviderNumber.Key;
                    leistung.Date = schein.CreationDate;
                    leistung.FK5001 = gebuehrenNummer.Gebuehrenziffer;
                    leistung.IsWeldelor = false;
                    leistung.Lanr = careProviderNumber.Value[0];

                    if (careProviderNumber.Value.Length > 1)
                        leistung.ASVNr = careProviderNumber.Value[1];
                    leistung.Leistungstext = gebuehrenNummer.Kurztext;
                    leistung.FK4121 = GebuehrenOrdnung.NONE;
                    leistung.PatientVisitId = _ServiceFacade.GetPatientVisit(schein.ScheinId, schein.CreationDate);
                    leistung.Quantity = 1;
                    leistung.ScheinId = schein.ScheinId;
                    leistung.LeistungId = _ServiceFacade.CreatePhrLeistung(leistung, schein);

                    // A LeistungId above zero counts as success and links the new service to this
                    // fee; otherwise no link is made.
                    if (leistung.LeistungId > 0)
                    {
                        _ServiceFacade.CreatePracticeFeeLeistung(_PracticeFee.PracticeFeeId, leistung.LeistungId);
                    }
                }
            }
        }

        /// <summary>
        /// Prüft, ob eine Phr-Leistung für die Praxisgebühr existiert.
        /// </summary>
        /// <param name="gebuehrenNummer">The Gebuehrennummer</param>
        /// <returns>true wenn Leistung existiert, sonst false.</returns>
        private bool CheckExistingPhrLeistung(Gebuehrennummer gebuehrenNummer)
        {
            // Returns true if any service on the Schein has the given code and
            // PracticeFeeHasLeistung reports a link for it. The loop does not stop at the first
            // match.
            bool returnValue = false;
            IList<Leistung> leistung = _ServiceFacade.GetLeistungByScheinId(_PracticeFee.ScheinId.Value);

            foreach (Leistung l in leistung)
            {
                if (l.FK5001 == gebuehrenNummer.Gebuehrenziffer && _ServiceFacade.PracticeFeeHasLeistung(l.LeistungId))
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Erstellt die Anredezeile
        /// </summary>
        /// <param name="patient">Instance of the own-implemented Patient class-object</param>
        /// <returns>string mit der Anredezeile</returns>
        private string CreateAnredezeile(Beo.PatientManagement.Patient patient)
        {
            // Uses the same three-way gender choice as the salutation in
            // PrintZahlungsAufforderung. AltName is used when it differs from the empty string,
            // Name otherwise, and the line always ends with a comma.
            string anredeZeile = string.Empty;
            switch (patient.Gender)
            {
                case GenderDef.Male:
                    if (patient.AltName != string.Empty)
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungZeileHerr + patient.AltName + ",";
                    }
                    else
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungZeileHerr + patient.Name + ",";
                    }
                    break;
                case GenderDef.Female:
                    if (patient.AltName != string.Empty)
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungZeileFrau + patient.AltName + ",";
                    }
                    else
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungZeileFrau + patient.Name + ",";
                    }
                    break;
                default:
                    if (patient.AltName != string.Empty)
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungAnredeWennUnbekannt + patient.AltName + ",";
                    }
                    else
                    {
                        anredeZeile = SR.PracticeFeeEditControl_ZahlungsaufforderungAnredeWennUnbekannt + patient.Name + ",";
                    }
                    break;
            }

            return anredeZeile;
        }

        /// <summary>
        /// Setzt den Behandlungskontakt
        /// </summary>
        private void SetBehandlungskontakt()
        {
            // A new Schein, a missing fee or a missing ScheinId skips the call.
            if (_PracticeFee != null && _PracticeFee.ScheinId != null && !_IsNewSchein)
            {
                _ServiceFacade.CreateNewBehandlungsKontaktOnSchein(_PracticeFee.ScheinId.Value);
            }
        }

        /// <summary>
        /// Löscht die bestehende Phr-Leistung der Pseudoziffer.
        /// </summary>
        private void DeleteExistingPhrLeistung()
        {
            DialogResult dialogResult;
            bool wasDeleted = false;

            // Does nothing when the fee has no pseudo code.
            if (!string.IsNullOrEmpty(_PracticeFee.Pseudoziffer))
            {
                Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);

                if (schein == null)
                {
                    return;
                }

                // Nothing is deleted for a qualifying IvSchein whose FK4101 compares greater than
                // 42008 under QuarterComparer.
                if (schein is IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein) && new QuarterComparer().Compare(schein.FK4101, 42008) > 0)
                {
                    return;
                }

                // The loop aborts the whole deletion at the first accounted service of an
                // IvSchein. Services deleted in earlier iterations stay deleted.
                IList<Leistung> leistung = _ServiceFacade.GetLeistungByScheinId(_PracticeFee.ScheinId.Value);
                foreach (Leistung l in leistung)
                {
                    if (schein is IvSchein && _ServiceFacade.HasIvScheinAccountedLeistung(l))
                    {
                        return;
                    }

                    // Besides the fee code, 80046 counts when it is the EBM or the Hzv
                    // postage code; in either case the service must be linked to a fee.
                    if ((l.FK5001 == _PracticeFee.Pseudoziffer
                        || (_Gebuehrennummer80046 != null && _Gebuehrennummer80046.Gebuehrenziffer == l.FK5001)
                        || (_PraxisgebuehrZiffer80046 != null && _PraxisgebuehrZiffer80046.Ziffer == l.FK5001))
                        && _ServiceFacade.PracticeFeeHasLeistung(l.LeistungId))
                    {
                        // For Scheine that are not qualifying IvScheine, the user is asked once
                        // per service, shown the Schein type, id and code. A qualifying IvSchein
                        // deletes without asking.
                        if (schein.ScheinType != ScheinType.IvSchein || (schein.ScheinType == ScheinType.IvSchein
                            && !PracticeFeeHelper.IsIvSchein((IvSchein)schein)))
                        {
                            dialogResult = _View.ShowResultDialog(string.Format(SR.PracticeFeeEditControl_MessageDeleteLeistung,
                                ContainerTools.GetDisplayText(schein.ScheinType), _PracticeFee.ScheinId, l.FK5001));

                            if (dialogResult == DialogResult.Yes)
                            {
                                // The fee link is removed before the service and its PHR entry.
                                _ServiceFacade.DeletePracticeFeeLeistungByLeistungId(l.LeistungId);
                                _ServiceFacade.DeleteLeistungAndPhrEntry(l.LeistungId, schein);
                                wasDeleted = true;
                            }
                        }
                        else if (schein.ScheinType == ScheinType.IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein))
                        {
                            _ServiceFacade.DeletePracticeFeeLeistungByLeistungId(l.LeistungId);
                            _ServiceFacade.DeleteLeistungAndPhrEntry(l.LeistungId, schein);
                            wasDeleted = true;
                        }
                    }

                    // After a deletion, the patient is reloaded and the start page and personal
                    // panel are opened again.
                    if (wasDeleted)
                    {
                        // The using block disposes the service client once the patient is loaded.
                        using (IPatientManagementService client =
                                Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
                        {
                            Beo.PatientManagement.Patient patient = client.GetPatientByID(_PracticeFee.PatientId);
                            PatientDocument.ShowPatient(patient, PatientViewMode.Startpage, null);
                            PatientDocument.ShowPatient(patient.PatientID, PMSubviewChoice.ShowPersonalPanel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Löscht eine Gebührennummer.
        /// </summary>
        /// <param name="gebuehrenNummer">The Gebuehrennummer</param>
        /// <pre> gebuehrenNummer != null</pre>
        private void DeleteExistingPhrLeistung(Gebuehrennummer gebuehrenNummer)
        {
            // Removes only services with the given code that have a fee link, whatever the stored
            // pseudo code is; HandleEbmPracticeFee uses it for the 80046 postage service. Unlike
            // the parameterless overload, it has no early exit for accounted services or for the
            // FK4101 comparison.
            bool wasDeleted = false;

            IList<Leistung> leistung = _ServiceFacade.GetLeistungByScheinId(_PracticeFee.ScheinId.Value);
            foreach (Leistung l in leistung)
            {
                if (l.FK5001 == gebuehrenNummer.Gebuehrenziffer && _ServiceFacade.PracticeFeeHasLeistung(l.LeistungId))
                {
                    // The Schein is loaded for each matching service and must exist, because its
                    // type is read unchecked.
                    Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
                    if (schein.ScheinType != ScheinType.IvSchein || (schein.ScheinType == ScheinType.IvSchein &&
                        !PracticeFeeHelper.IsIvSchein((IvSchein)schein)))
                    {
                        DialogResult dialogResult = _View.ShowResultDialog(string.Format(SR.PracticeFeeEditControl_MessageDeleteLeistung,
                            ContainerTools.GetDisplayText(schein.ScheinType), _PracticeFee.ScheinId, gebuehrenNummer.Gebuehrenziffer));

                        if (dialogResult == DialogResult.Yes)
                        {
                            _ServiceFacade.DeletePracticeFeeLeistungByLeistungId(l.LeistungId);
                            _ServiceFacade.DeleteLeistungAndPhrEntry(l.LeistungId, schein);
                            wasDeleted = true;
                        }
                    }
                    else if (schein.ScheinType == ScheinType.IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein))
                    {
                        _ServiceFacade.DeletePracticeFeeLeistungByLeistungId(l.LeistungId);
                        _ServiceFacade.DeleteLeistungAndPhrEntry(l.LeistungId, schein);
                        wasDeleted = true;
                    }
                }
            }

            // The patient views are reopened once, after the loop, if anything was deleted.
            if (wasDeleted)
            {
                using (IPatientManagementService client =
                        Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
                {
                    Beo.PatientManagement.Patient patient = client.GetPatientByID(_PracticeFee.PatientId);
                    PatientDocument.ShowPatient(patient, PatientViewMode.Startpage, null);
                    PatientDocument.ShowPatient(patient.PatientID, PMSubviewChoice.ShowPersonalPanel);
                }
            }
        }

        /// <summary>
        /// Befüllt die ComboBox des Kostenträgers.
        /// </summary>
        private void FillComboBoxCareProvider()
        {
            // A qualifying IvSchein sets up the care-provider selection from the Schein itself.
            // Otherwise, the patient's providers for the selected cost center are offered, the
            // stored selection is preselected, the view's change handler is attached and the combo
            // box is enabled.
            IvSchein scheinIv = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value) as IvSchein;

            if (scheinIv != null && PracticeFeeHelper.IsIvSchein(scheinIv))
            {
                _View.InitializeCareProviderSelection(scheinIv);
                _View.AddCareProviderControl();
            }
            else
            {
                _View.InitializeCareProviderSelection(_PracticeFee.PatientId, _ServiceFacade.GetSelectedCostCenter());
                _View.SetCareProviderItem(_ServiceFacade.GetCareProviderNumberSelectionValue(_PracticeFee.PatientId));
                _View.InitializeCareProviderEventHandler();
                _View.ComboBoxCareProviderEnabled = true;
                _View.AddCareProviderControl();
            }
        }

        /// <summary>
        /// Befüllt die ComboBox der Pseudoziffern.
        /// </summary>
        private void FillComboBoxPseudoZiffern()
        {
            string pseudozifferText = string.Empty;

            IvSchein scheinIv = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value) as IvSchein;

            if (scheinIv != null && PracticeFeeHelper.IsIvSchein(scheinIv))
            {
                // Only one of the two code dictionaries is filled, chosen by the same IvSchein
                // test that later methods repeat.
                FillHzvPseudoZiffern(scheinIv);
            }
            else
            {
                FillEbmPseudoZiffern();
            }
        }

        /// <summary>
        /// Loads the contract's practice-fee codes for the Schein's care provider, practice,
        /// creation date and contract name, and lists them in the pseudo-code combo box.
        /// </summary>
        private void FillHzvPseudoZiffern(IvSchein schein)
        {
            IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
            CypherRequest request = new CypherRequest();
            request.CareProviderId = schein.PatientParticipation.CareProviderId;
            request.CostCenterId = schein.SurgeryId;
            request.CypherType = CypherType.Praxisgebühr;
            request.Date = schein.CreationDate;
            request.IdentifyingName = schein.PatientParticipation.IdentifyingContractName;

            var hzvPraxisgebuehrZiffer = service.GetCyphers(request);
            // If the service returns null, the dictionary stays empty and the combo box gets an
            // empty list. Otherwise an empty entry keyed SR.PseudoZiffer00000 is added first.
            // Dictionary.Add throws on a duplicate code, including when this method runs a second
            // time on the same instance.
            if (hzvPraxisgebuehrZiffer != null)
            {
                Leistungsziffer psudoziffer = new Leistungsziffer();
                psudoziffer.Ziffer = SR.PseudoZiffer00000;
                _HzvPraxisgebuehrZiffern.Add(SR.PseudoZiffer00000, psudoziffer);

                foreach (Leistungsziffer leistungsziffer in hzvPraxisgebuehrZiffer)
                {
                    _HzvPraxisgebuehrZiffern.Add(leistungsziffer.Ziffer, leistungsziffer);
                }
            }

            var comboBoxItems = new List<ComboBoxItem>();
            // The empty entry is shown with no text. The 80046 code is kept aside for postage and
            // not offered. Every other code appears as "code - description".
            foreach (var leistungsziffer in _HzvPraxisgebuehrZiffern.Values)
            {
                if (leistungsziffer.Ziffer == SR.PseudoZiffer00000)
                {
                    comboBoxItems.Add(new ComboBoxItem(string.Empty, leistungsziffer));
                }
                else if (leistungsziffer.Ziffer == SR.PseudoZiffer80046)
                {
                    _PraxisgebuehrZiffer80046 = leistungsziffer;
                }
                else
                {
                    comboBoxItems.Add(new ComboBoxItem(string.Format("{0} - {1}", leistungsziffer.Ziffer, leistungsziffer.Description), leistungsziffer));
                }
            }

            _View.PseudoZifferItems = comboBoxItems;
        }

        /// <summary>
        /// EBM variant: the codes come from the KV of the care provider currently selected in the
        /// view, so FillComboBoxCareProvider must run first.
        /// </summary>
        private void FillEbmPseudoZiffern()
        {
            var gebuehrenNummern = _ServiceFacade.GetPraxisgebuehrZiffernByKv(_View.SelectedCareProvider);
            // As in the contract variant, a null result leaves the list empty and a duplicate code
            // makes Add throw.
            if (gebuehrenNummern != null)
            {
                Gebuehrennummer gebuehrennummer = new Gebuehrennummer();
                gebuehrennummer.Gebuehrenziffer = SR.PseudoZiffer00000;
                _GebuehrenNummern.Add(SR.PseudoZiffer00000, gebuehrennummer);

                foreach (var gebuehrenNummer in gebuehrenNummern)
                {
                    _GebuehrenNummern.Add(gebuehrenNummer.Gebuehrenziffer, gebuehrenNummer);
                }
            }

            var comboBoxItems = new List<ComboBoxItem>();
            // Codes are shown as "code - short text". The 80046 entry is held in
            // _Gebuehrennummer80046 for the postage check box instead of being listed.
            foreach (var gebuehrenNummer in _GebuehrenNummern.Values)
            {
                if (gebuehrenNummer.Gebuehrenziffer == SR.PseudoZiffer00000)
                {
                    comboBoxItems.Add(new ComboBoxItem(string.Empty, gebuehrenNummer));
                }
                else if (gebuehrenNummer.Gebuehrenziffer == SR.PseudoZiffer80046)
                {
                    _Gebuehrennummer80046 = gebuehrenNummer;
                }
                else
                {
                    comboBoxItems.Add(new ComboBoxItem(gebuehrenNummer.Gebuehrenziffer + " - " + gebuehrenNummer.Kurztext, gebuehrenNummer));
                }
            }

            _View.PseudoZifferItems = comboBoxItems;
        }

        /// <summary>
        /// Befüllt die ComboBox der Zahlungsform.
        /// </summary>
        private void FillZahlungsFormCollection()
        {
            // The same array instance is handed to the view, so its elements can later be compared
            // by reference with the view's selected item.
            _ZahlungsFormen = new object[3];
            _ZahlungsFormen[0] = SR.PracticeFeeEditControl_ZahlungsformBar;
            _ZahlungsFormen[1] = SR.PracticeFeeEditControl_ZahlungsformLastschrift;
            _ZahlungsFormen[2] = SR.PracticeFeeEditControl_ZahlungsformSonstige;

            _View.ZahlungsFormItems = _ZahlungsFormen;
        }

        /// <summary>
        /// Setzt der Aktivierungsstatus der ComboBox des Kostenträgers
        /// abhängig von der Anzahl zur Verfügung stehenden KostenTräger für einen Patienten.
        /// </summary>
        private void SetComboBoxCareProvider()
        {
            // The combo box is enabled only when there is a choice of more than one care provider.
            if (_View.CareProviderCollectionLength > 1)
            {
                _View.ComboBoxCareProviderEnabled = true;
            }
            else
            {
                _View.ComboBoxCareProviderEnabled = false;
            }
        }

        /// <summary>
        /// Setzt den Aktivierungsstatus der ComboBox der Zahlungsform abhängig vom Enum Zahlungsform.
        /// </summary>
        private void SetComboBoxZahlungsForm()
        {
            // None and PrecautionImmunization are displayed as cash with the date picker active.
            // The stored paid date goes into the picker only when it is set. A PaidType outside
            // these cases selects nothing, and RefreshZahlungsForm runs in every case.
            switch (_PracticeFee.PaidType)
            {
                case PaymentType.Cash:
                case PaymentType.None:
                case PaymentType.PrecautionImmunization:
                    _View.ZahlungsFormSelectedItem = _ZahlungsFormen[0];
                    _View.LabelBezahltAmVisible = true;
                    _View.DateTimePickerBarVisible = true;
                    _View.DateTimePickerBarEnabled = true;
                    _View.ButtonPrintQuittungEnabled = true;
                    _View.ButtonShowLastSchriftVisible = false;
                    _View.ButtonShowLastSchriftEnabled = false;

                    if (_PracticeFee.PaidDate.HasValue)
                    {
                        _View.DateTimePickerBarDate = _PracticeFee.PaidDate.Value;
                    }

                    break;
                case PaymentType.DirectDebit:
                    _View.ZahlungsFormSelectedItem = _ZahlungsFormen[1];
                    _View.LabelBezahltAmVisible = false;
                    _View.DateTimePickerBarVisible = false;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonPrintQuittungEnabled = true;
                    _View.ButtonShowLastSchriftVisible = true;
                    _View.ButtonShowLastSchriftEnabled = true;

                    SetButtonLastSchrift();
                    break;
                case PaymentType.Other:
                    _View.ZahlungsFormSelectedItem = _ZahlungsFormen[2];
                    _View.LabelBezahltAmVisible = false;
                    _View.DateTimePickerBarVisible = false;
                    _View.DateTimePickerBarEnabled = false;
                    _View.ButtonPrintQuittungEnabled = true;
                    _View.ButtonShowLastSchriftVisible = false;
                    _View.ButtonShowLastSchriftEnabled = false;
                    break;
            }

            _View.RefreshZahlungsForm();
        }

        /// <summary>
        /// Setzt den Button Letzte Lastschrift
        /// </summary>
        private void SetButtonLastSchrift()
        {
            // An active mandate turns the debit button black and allows a receipt; otherwise the
            // button is red and no receipt can be printed.
            DirectDebit directDebit = _ServiceFacade.GetDirectDebit(_PracticeFee.PatientId);

            if ((directDebit != null) && directDebit.HasDirectDebit)
            {
                _View.ButtonPrintQuittungEnabled = true;
                _View.ColorShowLastSchrift = Color.Black;
            }
            else
            {
                _View.ButtonPrintQuittungEnabled = false;
                _View.ColorShowLastSchrift = Color.Red;
            }
        }

        /// <summary>
        /// Setzt den Aktivierungsstatus der ComboBox der Pseudoziffern.
        /// </summary>
        private void SetComboBoxPseudoZiffern()
        {
            // A stored code is selected only if the list is non-empty; otherwise only the
            // IvSchein-dependent preselection below runs.
            if (!string.IsNullOrEmpty(_PracticeFee.Pseudoziffer) && _View.PseudoZifferCollectionLength > 0)
            {
                IvSchein scheinIv = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value) as IvSchein;
                if (scheinIv != null && PracticeFeeHelper.IsIvSchein(scheinIv))
                {
                    bool practiceFeeExists = false;
                    foreach (var leistungsziffer in _HzvPraxisgebuehrZiffern.Values)
                    {
                        if (leistungsziffer.Ziffer == _PracticeFee.Pseudoziffer)
                        {
                            practiceFeeExists = true;
                        }
                    }

                    // A stored code that is no longer offered is dropped: the fee gets PaidType
                    // None and no code in memory, and SetCheckBoxPracticeFeeOpen decides whether
                    // the view shows it as open. The change is stored only if the user saves, and
                    // RefreshPseudoZiffer is skipped.
                    if (!practiceFeeExists)
                    {
                        _PracticeFee.PaidType = PaymentType.None;
                        _PracticeFee.Pseudoziffer = null;
                        SetCheckBoxPracticeFeeOpen();
                        return;
                    }
                    else
                    {
                        // Contract fees also get the preselection and locking of
                        // SetComboBoxPseudoZifferEnabled; the EBM branch below does not.
                        _View.PseudoZifferSelectedItem = _HzvPraxisgebuehrZiffern[_PracticeFee.Pseudoziffer];
                        SetComboBoxPseudoZifferEnabled(scheinIv);
                    }
                }
                else
                {
                    bool practiceFeeExists = false;
                    foreach (var gebuehrenNummer in _GebuehrenNummern.Values)
                    {
                        if (gebuehrenNummer.Gebuehrenziffer == _PracticeFee.Pseudoziffer)
                        {
                            practiceFeeExists = true;
                        }
                    }

                    if (!practiceFeeExists)
                    {
                        _PracticeFee.PaidType = PaymentType.None;
                        _PracticeFee.Pseudoziffer = null;
                        SetCheckBoxPracticeFeeOpen();
                        return;
                    }
                    else
                    {
                        _View.PseudoZifferSelectedItem = _GebuehrenNummern[_PracticeFee.Pseudoziffer];
                    }
                }

                _View.RefreshPseudoZiffer();
            }
            else
            {
                // For a Schein that is not an IvSchein, the as-cast yields null and nothing is
                // preselected.
                SetComboBoxPseudoZifferEnabled(_ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value) as IvSchein);
            }
        }

        /// <summary>
        /// Without an IvSchein nothing is selected. A BKK Ixdalin BW contract from Q2 2012 on
        /// preselects the first real code and locks the combo; otherwise, with EBM billing
        /// licensed, 80031 is preselected if it is listed.
        /// </summary>
        private void SetComboBoxPseudoZifferEnabled(IvSchein schein)
        {
            // The else-if below belongs to the inner if, so without the context flag the EBM
            // licence decides. A null Schein skips both.
            if (schein != null)
                if (schein.HasBKKIxdalinBWContext)
                {
                    // Before the second quarter of 2012, by Quarter.CompareTo, the combo box is
                    // left as it is.
                    if ((new Quarter(schein.FK4101)).CompareTo(new Quarter(QuarterIndex.Second, 2012)) >= 0)
                    {
                        // Preselects only for a fee without a code and when more than one entry is
                        // listed. Item 1 is taken as the first real code, which relies on the
                        // empty entry being listed first.
                        if (_PracticeFee.Pseudoziffer == null && _View.PseudoZifferCollectionLength > 1)
                        {
                            _View.PseudoZifferSelectedItem = _View.PseudoZifferItems[1].Tag;
                        }

                        _View.ComboBoxPseudoZifferEnabled = false;
                    }
                }
                else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PatientAbrechnungEbm))
                {
                    if (_PracticeFee.Pseudoziffer == null && _View.PseudoZifferCollectionLength > 1)
                    {
                        // Finds the item by a substring match on its text, so the first item whose
                        // text contains "80031" is selected.
                        int Idx31 = _View.PseudoZifferItems.FindIndex(p => p.Text.Contains("80031"));
                        if (Idx31 > -1)
                            _View.PseudoZifferSelectedItem = _View.PseudoZifferItems[Idx31].Tag;
                    }
                }
        }

        /// <summary>
        /// Setzt den Aktivierungsstatus der CheckBox Praxisgebuehr angezeigt.
        /// </summary>
        private void SetCheckBoxPracticeFeeOpen()
        {
            // A PaidSum of -1 is reset to 0, and in that case the open-state check below is
            // skipped.
            if (_PracticeFee.PaidSum == -1)
            {
                _PracticeFee.PaidSum = 0;
            }
            else if (!_PracticeFee.IsPaid && !_PracticeFee.IsPrecautionImmunization && (_PracticeFee.PaidType == PaymentType.None && string.IsNullOrEmpty(_PracticeFee.Pseudoziffer)))
            {
                // A fee counts as open when it is unpaid, not exempt, has PaidType None and has no
                // code. Only the Open check box then stays enabled, and every payment, code,
                // postage and precaution control is switched off.
                _View.CheckBoxPracticeFeeOpenChecked = true;
                _View.CheckBoxPracticeFeeOpenEnabled = true;
                _View.ComboBoxZahlungsFormEnabled = false;
                _View.ButtonShowLastSchriftEnabled = false;
                _View.DateTimePickerBarEnabled = false;
                _View.DateTimePickerBarDate = DateTime.Today;
                _View.ButtonPrintQuittungEnabled = false;
                _View.ComboBoxPseudoZifferEnabled = false;
                _View.CheckBoxPortoKostenEnabled = false;
                _View.CheckBoxPortoKostenChecked = false;
                _View.ButtonPrintZahlungsAufforderungEnabled = false;
                _View.LabelZahlungsAufforderungText = string.Empty;
                _View.CheckBoxVorsorgeSchutzImpfungChecked = false;
                _View.CheckBoxVorsorgeSchutzImpfungEnabled = false;
            }
        }

        /// <summary>
        /// Setzt den Aktivierungsstatus der CheckBox Vorsorge/Schutzimpfung.
        /// </summary>
        private void SetCheckBoxVorsorgeSchutzImpfung()
        {
            _View.CheckBoxVorsorgeSchutzImpfungChecked = _PracticeFee.IsPrecautionImmunization;
        }

        /// <summary>
        /// Setzt den Aktivierungsstatus der CheckBox Porto-Kosten.
        /// </summary>
        private void SetCheckBoxPortoKosten()
        {
            // ScheinId must be set and the Schein must exist. Qualifying IvScheine hide and clear
            // the postage box; other Scheine show the stored IsPostagePayable.
            Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
            if (schein.ScheinType == ScheinType.IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein))
            {
                _View.CheckBoxPortoKostenVisible = false;
                _View.CheckBoxPortoKostenChecked = false;
            }
            else
            {
                _View.CheckBoxPortoKostenVisible = true;
                _View.CheckBoxPortoKostenChecked = _PracticeFee.IsPostagePayable;
            }
        }

        /// <summary>
        /// Setzt das Datum der Zahlungsaufforderung.
        /// </summary>
        private void SetLabelZahlungsAufforderungPrinted()
        {
            // Shows the stored demand print date, cut to the first ten characters of its date's
            // string form, only when one is set.
            if (_PracticeFee.PaymentDemandPrintDate != null && _PracticeFee.PaymentDemandPrintDate.HasValue)
            {
                _View.LabelZahlungsAufforderungText = SR.PracticeFeeEditControl_ZahlungsaufforderungGedrucktAm + _PracticeFee.PaymentDemandPrintDate.Value.Date.ToString().Substring(0, 10);
            }
        }

        /// <summary>
        /// Drucks the specified form.
        /// </summary>
        /// <param name="fc">The formular container.</param>
        private void Print(FormularContainer fc)
        {
            // Builds a print job record. When a print service is available, it renders the form
            // and sends it to central print under the form template's name; without the service
            // nothing is printed.
            IFormularService fs = ServiceManager.GetService<IFormularService>();

            FormularPrintJob job = new FormularPrintJob();
            job.FormularInstanceID = fc.FormularInstanceID.GetValueOrDefault(0);
            job.PrintJobStatus = PrintJobStatus.InProgress;
            job.ConsultationDate = DateTime.Now;

            IPrintService ps = ServiceManager.GetService<IPrintService>();
            if (ps != null)
            {
                PrintDocument pd = fs.GetPrintDocument(fc, false);
                job.PrintJobStatus = PrintJobStatus.WaitInCentralPrint;

                CentralPrintItem cpi = new CentralPrintItem();
                cpi.DocumentTypeCaption = fc.FormularTemplateName;
                cpi.DocumentType = fc.FormularTemplateName;
                cpi = (CentralPrintItem)ps.Print(pd, cpi, false);
            }
        }

        /// <summary>
        /// Prueft die PseudoZiffer 80047.
        /// </summary>
        /// <param name="pseudoZiffer">The pseudo ziffer to check.</param>
        private bool CheckPseudoZiffer(string pseudoZiffer)
        {
            // Returns true only for code 80047 on a qualifying IvSchein whose FK4101 compares
            // greater than 42008 under QuarterComparer. In that case it first informs the user and
            // reselects the empty entry. Any other combination returns false, and the code is
            // accepted.
            Schein schein = _ServiceFacade.GetScheinById(_PracticeFee.ScheinId.Value);
            if (schein != null && schein.ScheinType == ScheinType.IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein)
                && pseudoZiffer.Equals("80047") && new QuarterComparer().Compare(schein.FK4101, 42008) > 0)
            {
                _View.ShowInformationDialog(SR.PracticeFeeEditControl_Show80047Warning);
                _View.SelectPseudoZifferItem(SR.PseudoZiffer00000);
                return true;
            }

            return false;
        }
        #endregion Private methods
    }
}
