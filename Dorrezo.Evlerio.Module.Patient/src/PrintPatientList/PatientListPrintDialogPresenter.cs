/*
 * Turns the user's choice in the patient print dialog into a PDF printout of one patient, the list
 * the view currently shows, or all search results, and sends it to the PDF service. The
 * constructor stores the data to print and enables or disables the single-patient option.
 * ShowDialog records the choice in _PatientPrintOption, and PrintResult routes it to one of three
 * Print methods. Those build either a PrintPatientData or a PrintPatientList table, and they all
 * end in PrintContent. PrintContent adds the cost center header and footer, renders the bytes, and
 * then previews them, prints them locally or sends them to central print.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    /// <summary>
    /// Defines the <see cref="PatientListPrintDialogPresenter" />.
    /// </summary>
    public class PatientListPrintDialogPresenter : IDisposable
    {
        /// <summary>
        /// Written only by ShowDialog and read only by PrintResult; it carries the user's choice
        /// between those two calls.
        /// </summary>
        private PatientListPrintType _PatientPrintOption;
        /// <summary>
        /// Not readonly because Dispose clears it; ShowDialog does nothing once it is null.
        /// </summary>
        private IPatientListPrintDialog _View;

        /// <summary>
        /// Source for the "all results" option; every entry's first result table goes into one
        /// printed table.
        /// </summary>
        private readonly List<PatientSearch> _PatientSearchList;
        private readonly Beo.PatientManagement.Patient _SelectedPatient;
        /// <summary>
        /// Source for the "current view" option; it is printed as a one-element array through the
        /// same table path as the full list.
        /// </summary>
        private readonly PatientSearch _ViewPatients;
        private readonly CostCenterBase _CostCenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientListPrintDialogPresenter"/> class.
        /// </summary>
        /// <param name="lannetor">The lannetor<see cref="IPatientListPrintDialog"/>.</param>
        /// <param name="AllPatientSearchList">The AllPatientSearchList<see cref="List{PatientSearch}"/>.</param>
        /// <param name="ViewPatients">The ViewPatients<see cref="PatientSearch"/>.</param>
        /// <param name="SelectedPatient">The SelectedPatient<see cref="Beo.PatientManagement.Patient"/>.</param>
        /// <param name="costCenter">The costCenter<see cref="Security.CostCenterBase"/>.</param>
        public PatientListPrintDialogPresenter(IPatientListPrintDialog lannetor, List<PatientSearch> AllPatientSearchList, PatientSearch ViewPatients, Beo.PatientManagement.Patient SelectedPatient, CostCenterBase costCenter)
        {
            // The view must be non-null here, since the next lines set AllowPrintPatient on it
            // without a check.
            this._View = lannetor;

            this._PatientSearchList = AllPatientSearchList;
            this._ViewPatients = ViewPatients;
            this._SelectedPatient = SelectedPatient;
            this._CostCenter = costCenter;
            // Without a selected patient, the dialog disables the first radio button and checks
            // the second one, so Patient cannot be chosen and the view list becomes the default.
            this._View.AllowPrintPatient = SelectedPatient != null;
        }

        #region methods

        /// <summary>
        /// The ShowDialog.
        /// </summary>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        internal void ShowDialog(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            if (this._View == null) return;

            // Any result other than OK or Cancel leaves _PatientPrintOption at its previous value,
            // and PrintResult still runs with that value.
            switch (this._View.ShowDialog())
            {
                case DialogResult.OK:
                    this._PatientPrintOption = this._View.PatientPrintType;
                    break;

                case DialogResult.Cancel:
                    this._PatientPrintOption = PatientListPrintType.Undefined;
                    break;
            }

            this.PrintResult(showPreview, showSettings, printViaCentralPrint);
        }

        /// <summary>
        /// The PrintResult.
        /// </summary>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintResult(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            // Cancel maps to Undefined, so nothing is printed and no service is looked up.
            if (this._PatientPrintOption == PatientListPrintType.Undefined) return;

            switch (this._PatientPrintOption)
            {
                case PatientListPrintType.Patient:
                    this.PrintPatient(showPreview, showSettings, printViaCentralPrint);
                    break;

                case PatientListPrintType.PatientListView:
                    this.PrintListView(showPreview, showSettings, printViaCentralPrint);
                    break;

                case PatientListPrintType.PatientListAll:
                    this.PrintListAll(showPreview, showSettings, printViaCentralPrint);
                    break;
            }
        }

        /// <summary>
        /// The PrintPatient.
        /// </summary>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintPatient(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            if (this._SelectedPatient == null) return;

            // Delegates to the overload that takes a patient argument; the null guard above keeps
            // an empty PrintPatientData from being built.
            this.PrintPatient(this._SelectedPatient, showPreview, showSettings, printViaCentralPrint);
        }

        /// <summary>
        /// The PrintListView.
        /// </summary>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintListView(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            if (this._ViewPatients == null) return;

            // Uses the normal right header, while PrintListAll uses the total-list header; the
            // left header and footer are the same for both.
            this.PrintTable(new[] { this._ViewPatients }, showPreview, showSettings, printViaCentralPrint, SR.PrintPatientListHeaderLeft, SR.PrintPatientListHeaderRight, SR.PrintPatientListFooter);
        }

        /// <summary>
        /// The PrintListAll.
        /// </summary>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintListAll(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            // An empty list returns here, so CreateTableData never sees a zero-length array on
            // this path.
            if (this._PatientSearchList == null || this._PatientSearchList.Count <= 0) return;

            this.PrintTable(this._PatientSearchList.ToArray(), showPreview, showSettings, printViaCentralPrint, SR.PrintPatientListHeaderLeft, SR.PrintPatientTotalListHeaderRight, SR.PrintPatientListFooter);
        }

        /// <summary>
        /// The PrintPatient.
        /// </summary>
        /// <param name="patient">The patient<see cref="Beo.PatientManagement.Patient"/>.</param>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintPatient(Beo.PatientManagement.Patient patient, bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            // The appointment is filled only for a saved patient, so for a new patient
            // printData.Appointment is not set here.
            PrintPatientData printData = new PrintPatientData();

            printData.SelectedPatient = patient;

            if (patient != null && !patient.IsNew)
            {
                IAppointmentService appointmentService = ServiceManager.GetService<IAppointmentService>();

                if (appointmentService != null)
                {
                    List<Beo.Appointments.Appointment> appointments =
                        new List
                            <
                                Beo.Appointments.Appointment
                            >(appointmentService.GetAppointmentsByPatientID(patient.PatientID));

                    // Only the first appointment the service returns is printed, as its ToString
                    // text; with no appointments the field becomes an empty string.
                    printData.Appointment = appointments.Count > 0 ? appointments[0].ToString() : string.Empty;
                }
            }

            // The empty right header makes PrintContent set HasHeaderRight to false, so a
            // single-patient printout has only a left header.
            this.PrintContent(printData, SR.PrintPatientListHeaderLeft, string.Empty, SR.PrintPatientListFooter, showPreview, showSettings, printViaCentralPrint);
        }

        private void PrintTable(PatientSearch[] tableToPrint, bool showPreview, bool showSettings,
            bool printViaCentralPrint, string contentLeft, string contentRight, string contentBottom)
        {
            // CreateTableData throws before PrintContent's try block, so its exceptions are not
            // logged or shown by PrintContent; they go to the caller of ShowDialog.
            DataTable printData = this.CreateTableData(tableToPrint);

            PrintPatientList printContent = new PrintPatientList();

            printContent.Table = printData;
            // Eight widths, one for each of the eight columns CreateTableData adds, in the same
            // order; the ID column is narrowest and the name column widest.
            printContent.TableColumnWith = new float[] { 5F, 17.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F };

            this.PrintContent(printContent, contentLeft, contentRight, contentBottom, showPreview, showSettings, printViaCentralPrint);
        }

        /// <summary>
        /// The CreateTableData.
        /// </summary>
        /// <param name="patientenSearch">The patientenSearch<see cref="PatientSearch[]"/>.</param>
        /// <returns>The <see cref="DataTable"/>.</returns>
        /// <exception cref="System.ArgumentNullException">no data for table exist.</exception>
        private DataTable CreateTableData(PatientSearch[] patientenSearch)
        {
            // The check covers null and empty input: both throw, and no table is built.
            if (patientenSearch == null || patientenSearch.Length == 0)
            {
                throw new ArgumentNullException("no data for table exist");
            }

            DataTable printData = new DataTable();

            // The column names are the localized header captions, so the printed headers match the
            // search view.
            printData.Columns.Add(SR.PatientSearchView_PatientIDHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientNameHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientFirstNameHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientBirthDateHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientStreetHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientZipCodeHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_PatientCityHeaderCaption);
            printData.Columns.Add(SR.PatientSearchView_TelephoneNumberHeaderCaption);

            foreach (PatientSearch patientSearch in patientenSearch)
            {
                // A null entry, or one without a result set, aborts the whole table, even if
                // earlier entries were fine.
                if (patientSearch == null || patientSearch.ResultList == null)
                {
                    throw new ArgumentNullException("no data for table contents exist");
                }

                // Only the first table of each result set is read; rows from several searches are
                // added one after another, in array order, to the same table.
                foreach (DataRow patientRow in patientSearch.ResultList.Tables[0].Rows)
                {
                    // Street and house number share one column. Example: Street "Main St" with
                    // Hausnummer "5" gives "Main St 5", and an empty Hausnummer gives "Main St"
                    // with no trailing space. A DBNull birth date prints as an empty string.
                    printData.Rows.Add
                        (
                        new object[]
                            {
                                patientRow["PatientNumber"].ToString(),
                                patientRow["Name"].ToString(),
                                patientRow["FirstName"].ToString(),
                                patientRow["BirthDate"] != DBNull.Value ? Common.Util.ConvertUtil.FormatDateWithDots(patientRow["BirthDate"].ToString()) : string.Empty,
                                patientRow["Street"].ToString() + ((!string.IsNullOrEmpty(patientRow["Hausnummer"].ToString())) ? (" " + patientRow["Hausnummer"].ToString()) : string.Empty),
                                patientRow["ZipCode"].ToString(),
                                patientRow["City"].ToString(),
                                patientRow["TelephonePrivate"].ToString()
                            }
                        );
                }
            }

            return printData;
        }

        /// <summary>
        /// The PrintContent.
        /// </summary>
        /// <param name="content">The content<see cref="IPrintPatientContent"/>.</param>
        /// <param name="printHeaderLeft">The printHeaderLeft<see cref="string"/>.</param>
        /// <param name="printHeaderRight">The printHeaderRight<see cref="string"/>.</param>
        /// <param name="printFooter">The printFooter<see cref="string"/>.</param>
        /// <param name="showPreview">The showPreview<see cref="bool"/>.</param>
        /// <param name="showSettings">The showSettings<see cref="bool"/>.</param>
        /// <param name="printViaCentralPrint">The printViaCentralPrint<see cref="bool"/>.</param>
        private void PrintContent(IPrintPatientContent content, string printHeaderLeft, string printHeaderRight, string printFooter, bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            try
            {
                // Thrown inside the try, so missing content ends in the logged error and the
                // message dialog, not in an exception to the caller.
                if (content == null || content.Content == null)
                {
                    throw new ArgumentNullException("PDF Content is not available.");
                }

                PrintPatientSearch printPatientSearch = new PrintPatientSearch();

                printPatientSearch.Content = content;

                PrintPatientHeaderFooter eventHandler = new PrintPatientHeaderFooter();

                // Without a cost center, the practice name, address and contact fields stay unset
                // on the header/footer handler.
                if (this._CostCenter != null)
                {
                    eventHandler.PraxisName = this._CostCenter.Name;
                    // Joined with single spaces. Example: Street "Main St" and HouseNumber "5"
                    // give "Main St 5"; the postcode and city are joined the same way.
                    eventHandler.Strasse = this._CostCenter.Street + " " + this._CostCenter.HouseNumber;
                    eventHandler.Ort = this._CostCenter.PostCode + " " + this._CostCenter.City;
                    eventHandler.Telefon = SR.PrintPatientTel + " " + this._CostCenter.Phone;
                    eventHandler.Fax = SR.PrintPatientFax + " " + this._CostCenter.Fax;
                    eventHandler.Email = SR.PrintPatientEmail + " " + this._CostCenter.Email;
                }

                // Each header part is switched on only for a non-empty string, so passing
                // string.Empty hides that part of the header.
                eventHandler.HasHeaderLeft = !string.IsNullOrEmpty(printHeaderLeft);
                eventHandler.HasHeaderRight = !string.IsNullOrEmpty(printHeaderRight);

                eventHandler.HeaderLeftContent = printHeaderLeft;
                eventHandler.HeaderRightContent = printHeaderRight;
                eventHandler.FooterContent = printFooter;

                printPatientSearch.PageEventHandler = eventHandler;

                // The PDF is rendered before the service lookup, so if the service is missing the
                // rendered bytes are discarded.
                byte[] pdfBytes = printPatientSearch.Print();

                IPdfHandlingService
                    pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();

                // A missing PDF service is logged here and again by the catch below, which also
                // shows the error to the user.
                if (pdfHandlingService == null)
                {
                    Common.Diagnostics.Log.Error("pdf service not exist");
                    throw new ArgumentNullException("pdf service not exist");
                }

                // Central print takes precedence over the other flags. The document is sent as
                // "PatientList.pdf", and showPreview and showSettings are then ignored.
                if (printViaCentralPrint)
                {
                    pdfHandlingService.PrintViaCentralPrint("PatientList.pdf", pdfBytes, printPatientSearch.Landscape);
                }
                else
                {
                    // A preview opens the PDF in a viewer and ignores showSettings; otherwise it
                    // is printed directly, in the orientation from printPatientSearch.Landscape,
                    // with a settings dialog if showSettings is true.
                    if (showPreview)
                        pdfHandlingService.ShowPDFInAnyViewer(pdfBytes, @"PatientList.pdf", false);
                    else
                        pdfHandlingService.Print(pdfBytes, printPatientSearch.Landscape, showSettings);
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try ends here, including the exceptions this method
                // throws itself; it is logged, and the user sees the message text in an error
                // dialog.
                Common.Diagnostics.Log.Error("Unable to create/write PDF file.", ex);
                Client.UI.MessageDialog.ShowError(string.Format("Unable to create/write PDF file. {0}", ex.Message));
            }
        }

        #endregion

        #region dispose

        /// <summary>
        /// The Dispose.
        /// </summary>
        public void Dispose()
        {
            // Only the view reference is released; the dialog itself is not disposed here, and
            // later ShowDialog calls return at once.
            this._View = null;
        }

        #endregion
    }
}
