/*
 * Presenter that turns a patient's schein overview into the practice fee table shown by the view
 * and printed as PDF. Initialize stores the fee and service facade. LoadAbrechnungsArt then builds
 * an empty table whose fourth column depends on the billing type, and picks the selected cost
 * center's non-IV scheine (GKV) or IV scheine (HÄVG). It groups them by quarter with the newest
 * first, works out each row's status and reason, and binds the table to the view.
 * PrintPracticeFeeOverLook later prints that same table. EBM and HZV pseudo-code catalogues are
 * loaded on first need and kept in fields; the HZV one is reloaded when the contract changes.
 */
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client;


namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;
    using PrintingSettings = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
    ///   <summary>
    ///     Presenter des M-V-P für das OverLook.
    ///   </summary>
    internal class PracticeFeeOverLookPresenter : IPracticeFeeOverLookPresenter
    {
        #region Fields
        /// <summary>
        /// Rebuilt from scratch on every LoadAbrechnungsArt; PrintPracticeFeeOverLook prints
        /// whatever it holds and does nothing while it is null or empty.
        /// </summary>
        private DataTable _PracticeFeeTable;

        private IPracticeFeeOverLookView _View;
        private IPracticeFeeServiceFacade _ServiceFacade;
        private PracticeFee _PracticeFee;
        /// <summary>
        /// Practice fee codes from the KV catalogue, keyed by code; filled when the first non-IV
        /// schein with a pseudo code is met, and non-null (possibly empty) from then on.
        /// </summary>
        private Dictionary<string, Gebuehrennummer> _EbmPseudoZiffern;
        /// <summary>
        /// HZV catalogue for the contract named in _HzvPseudoZiffernContract; replaced whole when
        /// an IV schein of another contract comes up.
        /// </summary>
        private Dictionary<string, Leistungsziffer> _HzvPseudoZiffern;
        /// <summary>
        /// Resolved once when the presenter is constructed and used for both preview and printing.
        /// </summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        /// <summary>
        /// Holds the last billing type passed to LoadAbrechnungsArt.
        /// </summary>
        private String _HzvAbrechnungsart = String.Empty;
        /// <summary>
        /// Contract name the current HZV catalogue was loaded for.
        /// </summary>
        private String _HzvPseudoZiffernContract;
        
        #endregion

        #region C'Tors and Finalizer
        public PracticeFeeOverLookPresenter(IPracticeFeeOverLookView view)
        {
            _View = view;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Must run before LoadAbrechnungsArt or printing, since both read the patient id from the
        /// fee and call the facade.
        /// </summary>
        public void Initialize(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade)
        {
            _PracticeFee = practiceFee;
            _ServiceFacade = serviceFacade;
        }

        /// <summary>
        /// The table is rebuilt before the billing type is recorded, so an exception while building
        /// leaves the previous value in _HzvAbrechnungsart.
        /// </summary>
        public void LoadAbrechnungsArt(string abrechnungsArt)
        {
            SetScheineGesamtData(abrechnungsArt);
            _HzvAbrechnungsart = abrechnungsArt;
        }


        /// <summary>
        /// Does nothing when no table has been loaded or it has no rows. Otherwise the table and
        /// patient go into a print document, and the central print service supplies settings. The
        /// PDF bytes are then either shown in a viewer (preview) or sent to the profile's printer
        /// and page settings.
        /// </summary>
        public void PrintPracticeFeeOverLook(bool preview)
        {
            if(_PracticeFeeTable != null && _PracticeFeeTable.Rows.Count > 0)
            {
                Patient patient = _ServiceFacade.GetPatientById(_PracticeFee.PatientId);

                PracticeFeeOverLookPrintDocument print = new PracticeFeeOverLookPrintDocument(this._PracticeFeeTable, patient);

                PrintingSettings.ProfileSettingsResult printSettings = null;
                // Formatting the DateTime through {0} uses the culture's general pattern, so the
                // name carries the time part as well as the date.
                string documentName = String.Format("Praxisgebühr-Gesamtansicht vom {0}", DateTime.Today.Date);

                // An exception while getting settings is shown to the user and ends the print; a
                // null result, or printing not allowed, also skips output without a message.
                try
                {
                    printSettings = this.GetPrintSettings("PDF", "1.0", documentName, 0);
                }
                catch (Exception exception)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, exception.Message);
                    return;
                }

                if (printSettings != null && printSettings.IsPrintingAllowed)
                {
                    byte[] bytesPdf = print.Print();

                    // The bytes are written to a temp file in both modes, though only the print
                    // path reads it; the finally deletes the file whether or not printing throws.
                    string tempFileName = Path.GetTempFileName();

                    try
                    {
                        File.WriteAllBytes(tempFileName, bytesPdf);

                        if (preview)
                        {
                            _PdfService.ShowPDFInAnyViewer(bytesPdf, documentName, false);
                        }
                        else
                        {
                            _PdfService.Print(tempFileName, printSettings.PrintingSettings.ProfilePrinterSettings,
                               printSettings.PrintingSettings.ProfilePageSettings);
                        }
                    }
                    finally
                    {
                        File.Delete(tempFileName);
                    }
                }
            }

        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Erstellt die DataTable
        /// </summary>
        /// <param name="scheinType"></param>
        /// <returns></returns>
        private DataTable GetPracticeOverLookTable(String scheinType)
        {
            // Column names and captions are both the localized SR texts. The order is number,
            // schein type, quarter, an optional fourth column, status, date and reason. The fourth
            // column is Accounted for the GKV text and Finished for the WELDELOR text; any other
            // value gives six columns. The row arrays built in SetScheineGesamtData are positional
            // and rely on this order.
            DataTable dataTable = new DataTable("PracticeFeeOverLookTable");

            DataColumn dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewNumber);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewNumber;
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewScheinart);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewScheinart;
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewQuartal);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewQuartal;
            dataTable.Columns.Add(dataColumn);

            if (scheinType == SR.PracticeFeeEditControl_GKV)
            {
                dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewAccounted);
                dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewAccounted;
                dataTable.Columns.Add(dataColumn);
            }
            else if (scheinType == SR.PracticeFeeEditControl_WELDELOR)
            {
                dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewFinished);
                dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewFinished;
                dataTable.Columns.Add(dataColumn);
            }

            dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewStatus);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewStatus;
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewDate);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewDate;
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn(SR.PracticeFeeOverLookControl_DataGridViewGrund);
            dataColumn.Caption = SR.PracticeFeeOverLookControl_DataGridViewGrund;
            dataTable.Columns.Add(dataColumn);

            return dataTable;
        }

        /// <summary>
        /// Dialog zur Einstellung der Druckeinstellung
        /// </summary>
        /// <param name="documentType"></param>
        /// <param name="documentVersion"></param>
        /// <param name="documentName"></param>
        /// <param name="documentId"></param>
        /// <returns></returns>
        private PrintingSettings.ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion,
    string documentName, long documentId)
        {
            // Wraps the document id, name, type and version in a central print item;
            // CreatePrintSettings's result, or any exception it raises, goes straight back to the
            // caller, which handles both.
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            CentralPrintItem centralPrint = new CentralPrintItem(new Guid().ToString(), documentId, documentName);

            centralPrint.DocumentType = documentType;
            centralPrint.DocumentVersion = documentVersion;

            return printService.CreatePrintSettings(centralPrint);

        }

        /// <summary>
        /// Zeigt die Patienet die Praxisgebührübersicht mit ihren Scheinen an.
        /// </summary>
        /// <param name="scheinType">Scheintype des Patienten</param>
        private void SetScheineGesamtData(String scheinType)
        {
            // Each call starts from a fresh empty table, so rows from a previous billing type
            // never mix in.
            _PracticeFeeTable = GetPracticeOverLookTable(scheinType);

            // GetScheinUebersichtGesamt returns a list only for the literals GKV and HÄVG, whereas
            // the column layout above compares with SR texts.
            var scheinists = GetScheinUebersichtGesamt(_PracticeFee.PatientId, scheinType);

            // Distinct quarters of those scheine, newest first, as integers in the same qyyyy form
            // as ScheinQuarter; this is what lets the equality test below match.
            var fk4101List = GetFK4101ListFromScheinUebersichtList(scheinists);

            var scheinenList = new List<ScheinUebersicht>();
            // Rows come out grouped by quarter with the newest quarter first; within a quarter
            // they keep the order the facade returned.
            foreach (var fk4101 in fk4101List)
            {
                foreach (var scheinist in scheinists)
                {
                    if (scheinist.ScheinQuarter == fk4101)
                        scheinenList.Add(scheinist);
                }

                foreach (var scheinust in scheinenList)
                {
                    String id = String.Empty;
                    String scheinTypeS = String.Empty;
                    String quarter = String.Empty;
                    String status = String.Empty;
                    String date = String.Empty;
                    String accounted = String.Empty;
                    String reason = String.Empty;

                    id = scheinust.ScheinId.ToString();
                    scheinTypeS = GetShortScheinType(scheinust);
                    // ScheinQuarter is read as a quarter digit followed by a four-digit year, so a
                    // five-digit value qyyyy becomes q/yyyy; shorter values make Substring throw.
                    quarter = scheinust.ScheinQuarter.ToString().Substring(0, 1) + "/" +
                              scheinust.ScheinQuarter.ToString().Substring(1, 4);
                    // Defaults to not accounted; only the ScheinAccounted check at the end of the
                    // row changes it.
                    accounted = SR.PracticeFeeOverLookControl_DataGridViewAccountedNo;                                     

                    // The full schein is needed for its insurance card id and, for IV scheine, for
                    // the contract name that selects the HZV catalogue.
                    Schein currentSchein = _ServiceFacade.GetScheinById(scheinust.ScheinId);
                    var currentPatientInsurance = _ServiceFacade.GetKvkByKvkID(currentSchein.KvkId);

                    // Status and reason are decided in layers: this payment block sets a first
                    // value, then the schein type switch and the pseudo-code handling below may
                    // overwrite them, so the last matching layer wins.
                    if (scheinust.PaidType != null)
                    {
                        // For transfer, cheque or cash, the row is Paid with the payment type name
                        // as reason only when IsPaid is true; otherwise it is Open with no reason.
                        if (scheinust.PaidType.Value == PaymentType.Bankueberweisung
                            || scheinust.PaidType.Value == PaymentType.Verrechnungsscheck
                            || scheinust.PaidType.Value == PaymentType.Bar)
                        {
                            if (scheinust.IsPaid != null && scheinust.IsPaid.Value)
                            {
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusPaid;
                                reason = scheinust.PaidType.Value.ToString();
                                if (scheinust.PaidDate != null)
                                {
                                    // Keeps the first six characters and the two at index 8 of the
                                    // culture-formatted date; with a dd.MM.yyyy pattern that gives
                                    // dd.MM.yy and drops the time part.
                                    date = (scheinust.PaidDate.Value.Date).ToString().Substring(0, 6) +
                                                  (scheinust.PaidDate.Value.Date).ToString().Substring(8, 2);
                                }
                            }
                            else
                            {
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusOpen;
                            }
                        }
                        else if (scheinust.PaidType.Value == PaymentType.BefreiungAnderesObj)
                        {
                            status = SR.PracticeFeeOverLookControl_DataGridViewStatusOpen;
                            reason = SR.PracticeFeeOverLookControl_DataGridViewStatusOwing;
                        }
                        else if (scheinust.PaidType.Value == PaymentType.Impfung
                            && (scheinust.IsPrecautionImmunization != null && scheinust.IsPrecautionImmunization.Value == true))
                        {
                            status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                            reason = SR.PracticeFeeOverLookControl_DataGridViewIsPrecaution;
                        }
                    }
                    else if (currentPatientInsurance != null && _ServiceFacade.CheckSonstigeKostentraeger(currentPatientInsurance))
                    {
                        status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                    }
                    else
                    {
                        status = SR.PracticeFeeOverLookControl_DataGridViewStatusOpen;
                        reason = SR.PracticeFeeOverLookControl_DataGridViewStatusOwing;
                    }

                        // These five schein types replace any earlier status with Not applicable
                        // and a type-specific reason; other types keep what the payment block set.
                        switch (scheinust.ScheinType)
                        {
                            case ScheinType.BelegaerztlicheBehandlung:
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                reason = SR.PseudozifferDialog_TextBelegarzt;
                                break;
                            case ScheinType.IGel:
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                reason = SR.PseudozifferDialog_TextIndividuell;
                                break;
                            case ScheinType.Kostenerstattung:
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                reason = SR.PseudozifferDialog_TextKostenerstattung;
                                break;
                            case ScheinType.Privat:
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                reason = SR.PseudozifferDialog_TextPrivat;
                                break;
                            case ScheinType.Ueberweisung:
                                status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                reason = SR.PseudozifferDialog_TextUeberweisung;
                                break;
                        }

                        // A known pseudo code replaces the reason with its catalogue text, and the
                        // switch below may then replace the status.
                        if (scheinust.Pseudoziffer != null)
                        {
                            if (scheinust.ScheinType == ScheinType.IvSchein)
                            {
                                // The HZV catalogue is loaded from the first IV schein met and
                                // reloaded whenever a later one belongs to another contract.
                                if (_HzvPseudoZiffern == null
                                    || _HzvPseudoZiffernContract != ((IvSchein)currentSchein).PatientParticipation.IdentifyingContractName)
                                {
                                    this.LoadHzvPseudoZiffern(scheinust.ScheinId);
                                }
                                // Codes missing from the catalogue keep the reason set earlier.
                                if (_HzvPseudoZiffern.ContainsKey(scheinust.Pseudoziffer))
                                {
                                    reason = _HzvPseudoZiffern[scheinust.Pseudoziffer].Description;
                                }
                            }
                            else
                            {
                                // Loaded once; afterwards the dictionary is non-null even if the
                                // facade returned nothing, so no reload is attempted.
                                if (_EbmPseudoZiffern == null)
                                {
                                    this.LoadEbmPseudoZiffern();
                                }
                                if (_EbmPseudoZiffern.ContainsKey(scheinust.Pseudoziffer))
                                {
                                    reason = _EbmPseudoZiffern[scheinust.Pseudoziffer].Kurztext;
                                }
                            }

                            // Only the listed codes change the status, to Paid, Open or Not
                            // applicable; any other code keeps the status from the earlier layers.
                            switch (scheinust.Pseudoziffer)
                            {
                                case "80030":
                                    status = SR.PracticeFeeOverLookControl_DataGridViewStatusPaid;
                                    break;
                                case "80044":
                                case "80045":
                                case "80047":
                                    status = SR.PracticeFeeOverLookControl_DataGridViewStatusOpen;
                                    break;
                                case "80030N":
                                case "80031":
                                case "80032":
                                case "80033":
                                case "80033N":
                                case "80034":
                                case "80040":
                                    status = SR.PracticeFeeOverLookControl_DataGridViewStatusNotApplicable;
                                    break;
                            }
                        } 
                   
                    //Scheine die als abgerechnet gekennzeichnet wurden
                    if (scheinust.ScheinAccounted.Value == true)
                    {
                        accounted = SR.PracticeFeeOverLookControl_DataGridViewAccountedYes;
                    }

                    // Positional values for the seven-column layout: id, type, quarter, accounted,
                    // status, date, reason.
                    string[] values = {id, scheinTypeS, quarter, accounted, status, date, reason};
                    _PracticeFeeTable.Rows.Add(values);
                }

                // The same table instance is rebound and refreshed after every quarter, so the
                // grid shows the rows added so far.
                _View.AddDataTable(_PracticeFeeTable);
                _View.RefreshRows();

                // The list is reused across quarters; clearing it keeps the next quarter from
                // adding earlier rows again.
                scheinenList.Clear();
            }

            // Binding again after the loop also covers a patient with no scheine, where the loop
            // body never runs and the grid gets the empty table with its headers.
            _View.AddDataTable(_PracticeFeeTable);
            _View.RefreshRows();

            // SelectFirstRow indexes row 0, so it is called only when rows exist.
            if (_View.GetRowsCount() > 0)
            {
                _View.SelectFirstRow(true);
            }
        }

        /// <summary>
        /// Gibt die Gebührenübersicht in einer List zurück
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        private List<ScheinUebersicht> GetScheinUebersichtGesamt(Int64 patientId, String scheinType)
        {

            // Any other billing type returns null.
            if (scheinType == "GKV")
            {
                return GetScheinUebersichtGesamtGkv(_PracticeFee.PatientId);
            }
            if (scheinType == "HÄVG")
            {
                return GetScheinUebersichtGesamtWeldelor(_PracticeFee.PatientId);
            }

            return null;
        }

        /// <summary>
        /// Gets list of scheine which contains all the scheinst available for the patient.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        private List<ScheinUebersicht> GetScheinUebersichtGesamtGkv(Int64 patientId)
        {
            // Keeps scheine of the currently selected cost center that are not IV scheine, at the
            // cost of one GetScheinById call per entry. Together with the HÄVG variant this splits
            // the cost center's scheine into two separate sets.
            Int64 surgeryId = _ServiceFacade.GetSelectedCostCenter().ID;
            var scheinist = new List<ScheinUebersicht>();
            List<ScheinUebersicht> scheinenUebersichtList = _ServiceFacade.GetScheinUebersichtGesamt(patientId);
            foreach (ScheinUebersicht item in scheinenUebersichtList)
            {
                var schein = _ServiceFacade.GetScheinById(item.ScheinId);
                if (schein.SurgeryId == surgeryId && schein.ScheinType != ScheinType.IvSchein)
                    scheinist.Add(item);
            }
            return scheinist;
        }

        private List<ScheinUebersicht> GetScheinUebersichtGesamtWeldelor(long patientId)
        {
            var surgeryId = _ServiceFacade.GetSelectedCostCenter().ID;
            var scheinist = new List<ScheinUebersicht>();
            List<ScheinUebersicht> scheinenUebersichtList = _ServiceFacade.GetScheinUebersichtGesamt(patientId);

            Schein tmpSchein = null;
            foreach (ScheinUebersicht item in scheinenUebersichtList)
            {
                tmpSchein = _ServiceFacade.GetScheinById(item.ScheinId);
                // Same filter as the GKV variant, but keeping only IV scheine.
                if (tmpSchein.SurgeryId == surgeryId && tmpSchein.ScheinType == ScheinType.IvSchein)
                {
                    scheinist.Add(item);
                }
            }
            
            return scheinist;
        }

        /// <summary>
        /// Ermittelt die Quartale der Scheine, absteigend sortiert.
        /// </summary>
        /// <param name="scheinUebersichtList"></param>
        /// <returns></returns>
        private List<int> GetFK4101ListFromScheinUebersichtList(List<ScheinUebersicht> scheinUebersichtList)
        {
            // Collects distinct years and sorts them ascending. Within each year it collects and
            // sorts that year's distinct quarters, appending each as the integer of the quarter
            // digit followed by the year, and the final Reverse puts the newest first. Example:
            // quarters 1 and 3 of year Y and quarter 2 of year Y+1 give 1Y, 3Y, 2(Y+1), which
            // reverses to 2(Y+1), 3Y, 1Y.
            int payYear;
            int payQuarter;
            int payQuarterYear;

            var payListYear = new List<int>();
            var payListQuarter = new List<int>();
            var payListQuarterYear = new List<int>();

            foreach (var scheinUebersicht in scheinUebersichtList)
            {
                payYear = Convert.ToInt32(scheinUebersicht.ScheinQuarter.ToString().Substring(1, 4));
                if (!payListYear.Contains(payYear))
                {
                    payListYear.Add(payYear);
                }
            }
            payListYear.Sort();
            foreach (var year in payListYear)
            {
                foreach (var scheinUebersicht in scheinUebersichtList)
                {
                    payYear = Convert.ToInt32(scheinUebersicht.ScheinQuarter.ToString().Substring(1, 4));
                    if (year == payYear)
                    {
                        payQuarter = Convert.ToInt32(scheinUebersicht.ScheinQuarter.ToString().Substring(0, 1));
                        if (!payListQuarter.Contains(payQuarter)) payListQuarter.Add(payQuarter);
                    }
                }
                payListQuarter.Sort();
                foreach (var quarter in payListQuarter)
                {
                    // quarter + year.ToString() is string concatenation, not addition, so it
                    // rebuilds the qyyyy form of ScheinQuarter.
                    payQuarterYear = Convert.ToInt32(quarter + year.ToString());
                    if (!payListQuarterYear.Contains(payQuarterYear)) payListQuarterYear.Add(payQuarterYear);
                }
                // Cleared per year so one year's quarters do not carry over into the next.
                payListQuarter.Clear();
            }

            payListQuarterYear.Reverse();
            return payListQuarterYear;
        }


        private String GetShortScheinType(ScheinUebersicht scheinUebersicht)
        {
            // Loads the schein again rather than reading the overview entry; a missing schein
            // gives an empty label.
            Schein schein = _ServiceFacade.GetScheinById(scheinUebersicht.ScheinId);

            if (schein != null)
            {
                switch (schein.ScheinType)
                {
                    case ScheinType.AmbulanteBehandlung:
                        return SR.ScheinTypeShortAmbulanteBehandlung;

                    case ScheinType.Ueberweisung:
                        return SR.ScheinTypeShortUeberweisung;

                    case ScheinType.BelegaerztlicheBehandlung:
                        return SR.ScheinTypeShortBelegaerztlicheBehandlung;

                    case ScheinType.Notfall:
                        return SR.ScheinTypeShortNotfall;

                    // Both reimbursement types share the same short label.
                    case ScheinType.DmpKostenerstattung:
                        return SR.ScheinTypeShortKostenerstattung;

                    case ScheinType.Kostenerstattung:
                        return SR.ScheinTypeShortKostenerstattung;

                    case ScheinType.IvSchein:
                        var ivSchein = schein as IvSchein;
                        // The AWH_01 contract gets its own localized label; any other contract
                        // shows its identifying name with underscores turned into spaces.
                        switch (ivSchein.PatientParticipation.IdentifyingContractName)
                        {
                            case "AWH_01":
                                return SR.ScheinTypeShortIvScheinValrodexHzBW;
                            default:
                                return ivSchein.PatientParticipation.IdentifyingContractName.Replace("_", " ");
                        }

                    // Any schein type not listed above has no short label.
                    default:
                        return String.Empty;
                }
            }

            return String.Empty;
        }

        private String GetStatus(ScheinUebersicht scheinUebersicht)
        {
            return string.Empty;
        }

        private void LoadEbmPseudoZiffern()
        {
            // A new dictionary replaces any previous one; a null list from the facade leaves it
            // empty, and a repeated code would make Add throw.
            this._EbmPseudoZiffern = new Dictionary<string, Gebuehrennummer>();
            List<Gebuehrennummer> pseudoZiffern = _ServiceFacade.GetPraxisgebuehrZiffernByKv();
            if (pseudoZiffern != null)
            {
                foreach (var ziffer in pseudoZiffern)
                {
                    this._EbmPseudoZiffern.Add(ziffer.Gebuehrenziffer, ziffer);
                }
            }
        }

        private void LoadHzvPseudoZiffern(long scheinId)
        {
            this._HzvPseudoZiffern = new Dictionary<string, Leistungsziffer>();
            // The cast needs an IV schein; SetScheineGesamtData calls this only for IV scheine.
            var tmpSchein = _ServiceFacade.GetScheinById(scheinId);
            var schein = (IvSchein) tmpSchein;
            // Stored before fetching, so the cache check in SetScheineGesamtData compares against
            // this contract.
            this._HzvPseudoZiffernContract = schein.PatientParticipation.IdentifyingContractName;
            var tmpService = ServiceManager.GetService<IHausarztPlusService>();
            // Requests the practice fee codes valid for this contract, care provider and cost
            // center on the schein's creation date.
            var request = new CypherRequest
                   {
                       CareProviderId = schein.PatientParticipation.CareProviderId,
                       CostCenterId = tmpSchein.SurgeryId,
                       CypherType = CypherType.Praxisgebühr,
                       Date = tmpSchein.CreationDate,
                       IdentifyingName = schein.PatientParticipation.IdentifyingContractName
                   };
            var pseudoZiffern = tmpService.GetCyphers(request);
            if (pseudoZiffern != null)
            {
                foreach (var ziffer in pseudoZiffern)
                {
                    // Keyed by code; a repeated code would make Add throw, and a null result
                    // leaves the dictionary empty.
                    this._HzvPseudoZiffern.Add(ziffer.Ziffer, ziffer);
                }
            }
        }

        #endregion
    }
}
