/*
 * Shows the result of a KVDT accounting check for one cost center: a header with quarter, surgery,
 * BSNR, creator, date, LANRs and overall status, plus a grid with one row per Schein that lists
 * its errors, warnings and hints. When the document raises AccountingResultChanged, a flag is set,
 * and the next OnShowUI pulls the AccountingResult and rebuilds everything. The rebuild groups
 * messages by ScheinId into ErrorMessageWrapper objects through the Extract methods, and each
 * wrapper renders its own row and is stored as that row's Tag. Clicking a correction link steps
 * through the wrapper's messages and asks the document to open the patient. Printing copies the
 * grid into a DataTable, renders it to PDF, and previews it, prints it locally or sends it to
 * central printing.
 */
namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Accounting.KVDT;
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
    using Dorrezo.Evlerio.Services.Printing.UI.Contract;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Common.Diagnostics;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Sub-view of a KVDTAccountingDocument, reached by casting Document. Init must run before the
    /// view can react to new results, and the quarter combo box can load an older result from the
    /// service's backup instead of the document's current one.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Fehlermeldungen in diesem View")]
    [ToolboxItem(false), System.Runtime.InteropServices.ComVisible(false)]
    public class KVDTErrorView : SubView
    {
        #region Class definition

        /// <summary>
        /// Holds all messages reported for one Schein together with the patient name data used to
        /// label them, and turns them into a single grid row. The click handler reads the row's Tag
        /// to reach the Schein and cycle through its messages.
        /// </summary>
        private class ErrorMessageWrapper
        {
            #region Fields 

            /// <summary>
            /// Patient Name 
            /// </summary>
            private string _Name;

            /// <summary>
            /// Patient Vorname 
            /// </summary>
            private string _FirstName;

            /// <summary>
            /// Patient Geburtsdatum 
            /// </summary>
            private string _BirthDate;

            /// <summary>
            /// Scheinbasierende Fehler, Hinweise, Meldungen ...
            /// </summary>
            private List<ErrorMessage> _Messages;

            /// <summary>
            /// Zugehöriger Schein
            /// </summary>
            private Schein _Schein;

            /// <summary>
            /// index der Fehlermeldungen
            /// </summary>
            private int _MessageIdx;

            /// <summary>
            /// Bold font shared by the patient and message cells of all rows.
            /// </summary>
            private static readonly Font _BoldFont = new Font(Control.DefaultFont, FontStyle.Bold);

            #endregion

            #region Constructor
            /// <summary>
            /// Initializes a new instance of the <see cref="ErrorMessageWrapper"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="firstName">Name of the first.</param>
            /// <param name="birthDate">The birth date.</param>
            /// <param name="schein">The schein.</param>
            public ErrorMessageWrapper(string name, string firstName, string birthDate, Schein schein)
            {
                // Values are stored as given. A null or empty birthDate is rendered as the
                // missing-birth-date text by GetDataGridViewRow.
                _Name = name;
                _FirstName = firstName;
                _BirthDate = birthDate;

                _Schein = schein;
                // The list starts empty; the Extract methods add messages through the Messages
                // property after the wrapper has been placed in the map.
                _Messages = new List<ErrorMessage>();
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the next error message.
            /// </summary>
            /// <value>The next error message.</value>
            public ErrorMessage NextMessage
            {
                // Round-robin cursor over the actionable messages: Error, MayCorrecte or Hint
                // severity, or the AdviceMessage type. Example with [Warning, Error, Hint]: the
                // first call returns Error (index becomes 2), the second returns Hint (index 3).
                // The third call finds nothing past 3, wraps to 0, scans again and returns Error.
                get
                {
                    bool b = true;
                    while (b)
                    {
                        // A second pass from the start is allowed only when this scan began past
                        // index 0. A scan that starts at 0 and finds nothing clears b and ends the
                        // loop.
                        b = _MessageIdx > 0;
                        for (; _MessageIdx < _Messages.Count; _MessageIdx++)
                        {
                            // Returns the match and moves the cursor one past it, so the next call
                            // continues after it.
                            if (_Messages[_MessageIdx].Serverity == ErrorSeverity.Error || _Messages[_MessageIdx].Serverity == ErrorSeverity.MayCorrecte || _Messages[_MessageIdx].Serverity == ErrorSeverity.Hint ||
                                _Messages[_MessageIdx].MessageType == Beo.Constant.ErrorMessageTypes.AdviceMessage)
                                return _Messages[_MessageIdx++];
                        }
                        // After a full scan the index equals Count, so the modulo wraps it back to
                        // 0 for the second pass.
                        _MessageIdx %= _Messages.Count;
                    }
                    // Reached only when no message in the list qualifies, for example when all are
                    // warnings.
                    return null;
                }
            }

            /// <summary>
            /// Gets the messages.
            /// </summary>
            /// <value>The messages.</value>
            public ICollection<ErrorMessage> Messages
            {
                // Returns the wrapper's own list, so items added here become part of the wrapper.
                get { return _Messages; }
            }

            /// <summary>
            /// Gets the schein.
            /// </summary>
            /// <value>The schein.</value>
            public Schein Schein
            {
                get { return _Schein; }
            }
            #endregion

            #region Public Methods

            /// <summary>
            /// Gets the data grid view row.
            /// </summary>
            /// <returns>A new DataGridViewRow</returns>
            /// <remarks>DataGridView.DataGridViewRow</remarks>
            public DataGridViewRow GetDataGridViewRow()
            {
                // The patient cell reads "Name, FirstName", then "* dd.mm.yyyy [patient id]°",
                // then the Schein line, each on its own line.
                StringBuilder patientString = new StringBuilder();
                patientString.Append(_Name);
                patientString.Append(", ");
                patientString.Append(_FirstName);
                patientString.AppendLine();
                patientString.Append("* ");
                if (!string.IsNullOrEmpty(_BirthDate))
                {
                    // Expects the day, month and four-digit year as the first eight characters;
                    // see FormatBirthDate.
                    patientString.Append(FormatBirthDate(_BirthDate));
                }
                else
                {
                    patientString.Append("Geb. fehlt");
                }
                patientString.Append(" [");
                patientString.Append(_Schein.PatientId);
                patientString.Append("]");
                patientString.Append('°');
                patientString.Append(Environment.NewLine);
                // Adds nothing for Schein types that GetScheinString does not map.
                patientString.Append(GetScheinString(_Schein));

                DataGridViewRow oRow = new DataGridViewRow();

                // Patient cell is bold and wrapping, using the shared font instead of creating one
                // per row.
                MyTextBoxCell cell = new MyTextBoxCell();
                cell.Value = patientString.ToString();
                cell.ValueType = typeof(string);
                cell.Style.WrapMode = DataGridViewTriState.True;
                cell.Style.Font = _BoldFont;
                oRow.Cells.Add(cell);

                DataGridViewTextBoxCell oCellStatus = new DataGridViewTextBoxCell();
                // Created only when the severity mask qualifies further down; otherwise the row
                // has just three cells.
                DataGridViewLinkCell oCellCorrection = null;

                // Bit flags ORed into iSeverityLevel. For example, warnings plus hints give 1 | 4
                // = 5, and all three kinds give 7.
                const int bWarning = 1;
                const int bError = 2;
                const int bHint = 4;

                int iSeverityLevel = 0;

                StringBuilder errorMsg = new StringBuilder();
                StringBuilder warningMsg = new StringBuilder();
                StringBuilder hints = new StringBuilder();

                foreach (ErrorMessage msg in _Messages)
                {
                    string message = msg.Message;
                    // When at least three additional infos exist and the third is not already in
                    // the text, it is appended in parentheses: "text (info)".
                    if (msg.AdditionalInfos != null &&
                        msg.AdditionalInfos.Count > 2)
                        if (!message.Contains(msg.AdditionalInfos[2]))
                            message = message + " (" + msg.AdditionalInfos[2] + ")";
                    // Only Warning and Hint get their own bucket; every other severity, including
                    // MayCorrecte, is counted as an error.
                    if (msg.Serverity == ErrorSeverity.Warning)
                    {
                        iSeverityLevel |= bWarning;
                        warningMsg.AppendLine(message);
                    }
                    else if (msg.Serverity == ErrorSeverity.Hint)
                    {
                        bool addIt = true;

                        // Hints with code 20001 are checked against the patient's active contract
                        // participations and can be dropped from the row.
                        if (msg.ErrorCode == 20001)
                        {
                            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
                            long selectedCostCenter = ums.GetSelectedCostCenter().ID;

                            IHausarztPlusService xpml = ServiceManager.GetService<IHausarztPlusService>();
                            IPatientManagementService pms = ServiceManager.GetService<IPatientManagementService>();

                            // Loads the patient of this Schein to read its participations.
                            Patient p=pms.GetPatientByID(_Schein.PatientId, null);

                            if (xpml != null && pms != null)
                            {
                                // Participations are fetched from the service only when the
                                // patient has none loaded yet, using the selected cost center.
                                if (!p.HasParticipations)
                                {
                                    p.Participations = xpml.GetAllPatientParticipations(p.PatientID,  ums.GetSelectedCostCenter().ID, AppRuntime.MainWindow);
                                }

                                // Only participations active today for the selected cost center
                                // are considered.
                                List<PatientParticipation> patientPs = p.GetActiveParticipations(selectedCostCenter, DateTime.Today);

                                foreach (PatientParticipation pp in patientPs)
                                {
                                    // A participation whose contract name is unknown, or that has
                                    // no ParticipationFrom, leaves the hint in place.
                                    IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp.IdentifyingContractName);

                                    if (integratedCareContract != null)
                                    {
                                        if (pp.ParticipationFrom.HasValue)
                                        {
                                            string leistung = string.Empty;
                                            DateTime datum = DateTime.MinValue;

                                            // Takes the text after the first "Die Leistung " and
                                            // splits it on spaces. Token 0 is the service code and
                                            // token 2 is parsed as a date, so "Die Leistung S am D
                                            // …" yields S and D. An unparsable date token makes
                                            // DateTime.Parse throw, and that exception is not
                                            // caught here.
                                            string[] messageSplit = msg.Message.Split(new string[] { "Die Leistung " }, StringSplitOptions.RemoveEmptyEntries);

                                            if (messageSplit != null && messageSplit.Length > 1)
                                            {
                                                messageSplit = messageSplit[1].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                                if (messageSplit != null && messageSplit.Length > 2)
                                                {
                                                    leistung = messageSplit[0];
                                                    datum = DateTime.Parse(messageSplit[2]);
                                                }
                                            }

                                            // The check uses the contract's first fee annex. A
                                            // false result for any participation drops this hint.
                                            if (!string.IsNullOrEmpty(leistung) && datum > DateTime.MinValue)
                                                if (!integratedCareContract.IsKbVCypherWreathCypher(selectedCostCenter, string.Empty,
                                                    leistung, datum, integratedCareContract.FeeAnnexes.FeeAnnexes[0].IdentifyingName))
                                                {
                                                    addIt = false;
                                                }
                                        }

                                    }
                                }


                            }
                        }

                        // Only a kept hint sets the hint bit, so a row whose only hints were
                        // dropped ends up without hint status.
                        if (addIt)
                        {
                            iSeverityLevel |= bHint;
                            hints.AppendLine(message);
                        }
                    }
                    else
                    {
                        iSeverityLevel |= bError;
                        errorMsg.AppendLine(message);
                    }
                }
                // Returns null when no message at all made it into a bucket; GetNewRows then skips
                // the row.
                if (hints.Length == 0 && errorMsg.Length == 0 && warningMsg.Length == 0)
                    return null;//alles was an negativen Meldungen vorliegt, besteht in der Korrektur des zugrundeliegenden Fehlers

                //append headers
                if (hints.Length > 0)
                {
                    // Two inserts at position 0 in reverse order, so the result is header,
                    // newline, hint lines.
                    hints.Insert(0, Environment.NewLine);
                    hints.Insert(0, SR.Hints);
                }
                // Error and warning headers are added only when both kinds are present; with a
                // single kind, the status cell already names it.
                if (errorMsg.Length > 0 && warningMsg.Length > 0)
                {
                    errorMsg.Insert(0, Environment.NewLine);
                    errorMsg.Insert(0, SR.Errors);

                    warningMsg.Insert(0, Environment.NewLine);
                    warningMsg.Insert(0, SR.Warnings);
                }

                string messageHeader = string.Empty;
                // Orange is kept for warning-only (1) and warning-plus-hint (5) rows; every
                // combination containing an error switches to red.
                Color messageColor = _ColorWarning;
                // Maps the mask to the status text: 7 all three, 3 error and warning, 6 error and
                // hint, 2 error only, 4 hint only (blue), 5 warning and hint, and anything else,
                // in practice 1, the warning text.
                if (iSeverityLevel == (bWarning + bError + bHint))
                {
                    messageHeader = SR.ErrorAndWarningAndInfo;
                    messageColor = _ColorError;
                }
                else if (iSeverityLevel == (bWarning + bError))
                {
                    messageHeader = SR.ErrorAndWarning;
                    messageColor = _ColorError;
                }
                else if (iSeverityLevel == (bError + bHint))
                {
                    messageHeader = SR.ErrorAndInfo;
                    messageColor = _ColorError;
                }
                else if (iSeverityLevel == bError)
                {
                    messageHeader = SR.ErrorMustCorrect;
                    messageColor = _ColorError;
                }
                else if (iSeverityLevel == bHint)
                {
                    messageHeader = SR.Hint;
                    messageColor = _ColorHint;
                }
                else if (iSeverityLevel == (bWarning + bHint))
                {
                    messageHeader = SR.WarningAndInfo;
                }
                else
                    messageHeader = SR.WarningHint;

                oCellStatus.Value = messageHeader;
                oCellStatus.Style.ForeColor = messageColor;

                // True for any mask of 2 or more. Besides error rows, hint-only (4) and
                // warning-plus-hint (5) rows also get the link, while warning-only (1) rows do
                // not.
                if (iSeverityLevel - bError >= 0)
                {//Wenn Fehler vorhanden, Correction-Spalte bereitstellen
                    oCellCorrection = new DataGridViewLinkCell();
                    oCellCorrection.Value = SR.Correction;
                    oCellCorrection.ValueType = typeof(string);
                }

                oCellStatus.ValueType = typeof(string);
                oCellStatus.Style.WrapMode = DataGridViewTriState.True;

                oRow.Cells.Add(oCellStatus);

                DataGridViewTextBoxCell oCellErrors = new DataGridViewTextBoxCell();
                // Error text cell lists errors, then warnings, then hints; Append concatenates
                // into the errorMsg builder.
                oCellErrors.Value = errorMsg.Append(warningMsg).Append(hints).ToString();
                oCellErrors.ValueType = typeof(string);
                oCellErrors.Style.WrapMode = DataGridViewTriState.True;
                oCellErrors.Style.Font = _BoldFont;
                oRow.Cells.Add(oCellErrors);
                
                if (oCellCorrection != null)
                    oRow.Cells.Add(oCellCorrection);
                
                oRow.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                
                // The click handler reads this Tag to find the wrapper.
                oRow.Tag = this;
                return oRow;
            }

            #endregion

            #region private methods
            #region GetScheinString
            /// <summary>
            /// Gets the schein string.
            /// </summary>
            /// <param name="schein">The schein.</param>
            /// <returns>The schein string.</returns>
            private static string GetScheinString(Schein schein)
            {
                // Maps the four known Schein types to "type label [ScheinId]" in the current UI
                // culture; any other type gives an empty string.
                switch (schein.ScheinType)
                {
                    case ScheinType.AmbulanteBehandlung:
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                            SR.AmulanteBehandlung, schein.ScheinId);
                    case ScheinType.BelegaerztlicheBehandlung:
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                            SR.BelegaerztlicheBehandlung, schein.ScheinId);
                    case ScheinType.Notfall:
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                            SR.Notfall, schein.ScheinId);
                    case ScheinType.Ueberweisung:
                        return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                            SR.Ueberweisung, schein.ScheinId);
                    default:
                        return string.Empty;
                }
            }
            #endregion // GetScheinString
            /// <summary>
            /// Formats the birth date.
            /// </summary>
            /// <param name="birthdate">The birthdate.</param>
            /// <returns>Formatted birthdate.</returns>
            private static string FormatBirthDate(string birthdate)
            {
                // Needs at least eight characters, or Substring throws
                // ArgumentOutOfRangeException. "ddmmyyyy" becomes "dd.mm.yyyy"; characters after
                // the eighth are ignored.
                return birthdate.Substring(0, 2) + "." + birthdate.Substring(2, 2) + "." + birthdate.Substring(4, 4);
            }
            #endregion // private methods
        }

        #endregion

        /// <summary>
        /// Status colors shared by the header status label and the grid status cells; green is used
        /// only by the header for an OK result.
        /// </summary>
        private static readonly Color _ColorOk = Color.Green;
        private static readonly Color _ColorWarning = Color.DarkOrange;
        private static readonly Color _ColorError = Color.Red;
        private static readonly Color _ColorHint = Color.MediumBlue;

        #region Fields

        /// <summary>
        /// Resolved on first use and cached in _PdfService. A missing service throws instead of
        /// returning null.
        /// </summary>
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new System.Exception("pdf service not found.");
                    }
                }
                return _PdfService;
            }
        }
        /// <summary>
        /// Resolved when the view is constructed and used directly by OnShowUI and OnHideUI for the
        /// cancel command, unlike the lazily resolved UiService property.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUIService _UIService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();
        /// <summary>
        /// Lazily resolved and cached in _UiService; throws when the service is not registered.
        /// </summary>
        protected IUIService UiService
        {
            get
            {
                if (_UiService == null)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new System.Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

        /// <summary>
        /// Lazily resolved and cached in _UmService; throws when the service is not registered.
        /// Supplies the selected cost center for central print descriptors.
        /// </summary>
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new System.Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Tracks whether the view must be updated when shown
        /// </summary>
        private bool _AccountingResultChanged;
        /// <summary>
        /// Grid snapshot written by FillDataFromGrid and read by GetPrintingData; null after an
        /// empty grid.
        /// </summary>
        private DataTable _Data;

        private IPdfHandlingService _PdfService;
        private IUIService _UiService;
        private IUserManagementService _UmService;

        internal const string KVDTErrorViewKey = "KvdtErrorView";
        
        /// <summary>
        /// Cost center passed to the constructor; used for the quarter list, the backup key in
        /// Button1Click and FillCostCenterInformation.
        /// </summary>
        private CostCenterBase _CostCenter;
        
        private System.Windows.Forms.GroupBox _gbErrors;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label _lblDateTime;
        private System.Windows.Forms.Label _lblBSNRnumber;
        private System.Windows.Forms.Label _lblCreator;
        private System.Windows.Forms.Label _lblStatus;
        private System.Windows.Forms.Label _lblSurgery;
        private System.Windows.Forms.Label _lblQuartal;
        /// <summary>
        /// Columns are patient, status, error text and correction link, in that order.
        /// GetDataGridViewRow adds cells in the same order, and FillDataFromGrid reads indexes 0 to
        /// 2.
        /// </summary>
        private DataGridView _dgvResults;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ToolTip toolTip1;
        /// <summary>
        /// Sorted drop-down of the quarter strings returned by the KVDT service; the selected item
        /// forms the backup key and the print header.
        /// </summary>
        private ComboBox _cbQuarter;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label _lblLANRs;
        private DataGridViewTextBoxColumn _chPatient;
        private DataGridViewTextBoxColumn _chStatus;
        private DataGridViewTextBoxColumn _chError;
        private DataGridViewLinkColumn _chCorrection;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the cost center; subscribing to the document and filling the quarter list
        /// happen in Init.
        /// </summary>
        public KVDTErrorView(CostCenterBase selectedCostCenter)
        {
            InitializeComponent();

            //Temporäre Lösung wegen fehlendem Init
            _CostCenter = selectedCostCenter;
        }

        /// <summary>
        /// Must be called once Document is a KVDTAccountingDocument. Without the subscription,
        /// _AccountingResultChanged is never set and OnShowUI never loads a result. Each call
        /// subscribes once more, which only sets the same flag again.
        /// </summary>
        internal void Init()
        {
            KVDTAccountingDocument document = Document as KVDTAccountingDocument;
            if (document != null)
                document.AccountingResultChanged += DocAccountingResultChanged;

            FillUpdateGroupBox();
        }
        #endregion

        /// <summary>
        ///  AccountingUndo wurde ausgeführt. Section auf initialen Stand der Daten zurücksetzen.
        /// </summary>
        internal void NotifyAccountingUndo()
        {
            // Reloads the quarter list, then blanks the header labels and the grid, leaving the
            // view empty until a new result arrives or a backup is loaded.
            FillUpdateGroupBox();
            ClearHeaderGroupBox();
            ClearResultDisplay();
        }

        #region methods

        /// <summary>
        /// Rebuilds the quarter combo box from the service. With several quarters the user must
        /// pick one; a single quarter is preselected and the picker disabled; with none it is
        /// disabled.
        /// </summary>
        private void FillUpdateGroupBox()
        {
            //Nur zu Abrechnungen vorhandenen Quartale anbieten
            //d.h, sollte im ComboBox die Liste angeboten werden, die vorhanden ist.
            //1. List aus die vorhandenen Quartalen errechnen
            _cbQuarter.Items.Clear();
            using (IKVDTService ws = Dorrezo.Common.Services.ServiceManager.GetService<IKVDTService>())
            {
                string[] quartals = ws.GetAccountedQuartalsInformation(_CostCenter.ID);
                foreach (string quartal in quartals)
                {
                    _cbQuarter.Items.Add(quartal);
                }
                // Clears any selection so Button1Click rejects a click until a quarter is chosen,
                // unless the single-quarter branch selects one.
                _cbQuarter.SelectedIndex = -1;
                if (_cbQuarter.Items.Count > 1)
                {
                    groupBox1.Enabled = true;
                }
                else if (_cbQuarter.Items.Count == 1)
                {
                    _cbQuarter.SelectedIndex = 0;
                    groupBox1.Enabled = false;
                }
                else
                {
                    groupBox1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only records the change; the rebuild is deferred to the next OnShowUI so a hidden view
        /// does no work.
        /// </summary>
        private void DocAccountingResultChanged(object sender, EventArgs e)
        {
            _AccountingResultChanged = true;
        }

        #endregion

        /// <summary>
        /// Called when the view becomes visible if PerformUIUpdate on the parent document or view has been called.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnShowUI(EventArgs e)
        {
            // Enabled on every show and disabled again in OnHideUI after the base call.
            this._UIService["Patient.RootData.Cancel"].Enabled = true;

            base.OnShowUI(e);

            KVDTAccountingDocument document = Document as KVDTAccountingDocument;
            if (document != null)
            {
                // Reloads only after a document notification; otherwise the grid keeps what it
                // showed last.
                if (_AccountingResultChanged)
                {
                    SuspendLayout();
                    try
                    {
                        AccountingResult result = document.GetAccountingDocument();
                        // FillHeaderGroupBox runs afterwards and overwrites the surgery and BSNR
                        // labels with the cost center of config.SurgeryId.
                        FillCostCenterInformation();
                        FillHeaderGroupBox(result);
                        // FillResultGrid appends, so old rows are removed first.
                        _dgvResults.Rows.Clear();
                        FillResultGrid(result);
                        // The quarter list is refreshed because the new result may have added a
                        // quarter.
                        FillUpdateGroupBox();
                        _cbQuarter.SelectedValue = result.Config.Quartal;
                    }
                    finally
                    {
                        ResumeLayout();
                    }
                    // Cleared only after the reload completed; an exception leaves the flag set,
                    // so the next show tries again.
                    _AccountingResultChanged = false;
                }
                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;
                // Binds the four print commands to this view's handlers for as long as it is
                // visible.
                UiService.BindCommand("ribbon.print", "CPV.Print", Print).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", PrintPreview).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", PrintSettings).Enabled = true;
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", Print2CentralPrint).Enabled = true;

                document.ForceUpdateTitle(SR.KVErrors);
            }
        }


        /// <summary>
        /// Called when the view is hidden by Document.SwitchView
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHideUI(System.EventArgs e)
        {

            // Reverses OnShowUI: disables the print commands and hides preview and settings before
            // the base call, and releases the cancel command last.
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;

            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);

            this._UIService["Patient.RootData.Cancel"].Enabled = false;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the System.ComponentModel.Component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Füllt die Ergebnistabelle.
        /// Im Detail: Wie wird was dargestellt.
        /// </summary>
        /// <param name="result">Die Abrechnungsdaten nach erfolgter Prüfung.</param>
        private void FillResultGrid(AccountingResult result)
        {
            // Appends rows for every Schein with at least one displayable message; callers clear
            // the grid beforehand.
            DataGridViewRow[] rows = GetNewRows(GetErrorMessageWrapperMap(result).Values);
            _dgvResults.Rows.AddRange(rows);
        }

        /// <summary>
        /// Gets the Pdf.
        /// </summary>
        /// <returns>Pdf as Byte-Array</returns>
        private byte[] GetPrintingData()
        {
            // Requires FillDataFromGrid to have filled _Data. Header texts are taken from the
            // labels as displayed, so the LANR list may arrive shortened with "...".
            PrintKVDTErrorView _KVDTError = new PrintKVDTErrorView();
            _KVDTError.CreatePrintingData(_Data, (string)_cbQuarter.SelectedItem, this._lblSurgery.Text, this._lblBSNRnumber.Text, this._lblLANRs.Text);
            return _KVDTError.Print();
        }

        private Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem myCentralPrintItem = null;
            // Reading PdfService and UmService throws when either service is missing. DocumentID
            // and CostCenterID both receive the selected cost center ID, and the method returns a
            // new item on every call.
            myCentralPrintItem = new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem();

            //Für Controling und die Protokollierung der Drucklabläufe auf dem Server
            myCentralPrintItem.UserID = ((Party)World.Instance.CurrentUser).ID;
            //Name und ID des xpm-ServerPdfServiceCommunication Dienstes.
            myCentralPrintItem.ServiceGUID = this.PdfService.ServiceID.ToString();
            myCentralPrintItem.DocumentID = this.UmService.GetSelectedCostCenter().ID;
            myCentralPrintItem.DocumentName = "KVDTErrorView";  
            myCentralPrintItem.DocumentType = "KVDTErrorView";
            myCentralPrintItem.CostCenterID = this.UmService.GetSelectedCostCenter().ID;
            myCentralPrintItem.DocumentTypeCaption = "Fehlerprotokoll";

            return myCentralPrintItem;
        }

        /// <summary>
        /// Copies the first three cells of every grid row into _Data, which print and central
        /// print render. An empty grid leaves _Data null, is reported to the user and returns false.
        /// </summary>
        private bool FillDataFromGrid()
        {
            // Reset first so an empty grid leaves null rather than an older table.
            _Data = null;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("patient", typeof(string));
            dataTable.Columns.Add("errorstatus", typeof(string));
            dataTable.Columns.Add("errortext", typeof(string));

            foreach (DataGridViewRow oneRow in _dgvResults.Rows)
            {
                DataRow row = dataTable.NewRow();
                // Only patient, status and error text are copied; the optional correction link
                // cell is not printed.
                row[0] = oneRow.Cells[0].Value;
                row[1] = oneRow.Cells[1].Value;
                row[2] = oneRow.Cells[2].Value;
                dataTable.Rows.Add(row);
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
                _Data = dataTable;

            if (_Data == null)
            {
                MessageDialog.ShowError("Keine Daten");
                return false;
            }
            return true;
        }

        internal Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor Print(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // An empty grid has already been reported to the user by FillDataFromGrid, and the
            // caller gets null.
            if (!FillDataFromGrid())
            {
                return null;
            }

            long oldPrintID = descriptor.DocumentID;

            try
            {
                byte[] printDocument = GetPrintingData();
                // Fixed file name in the temp folder, so each print overwrites the previous PDF.
                string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Fehlerprotokoll.pdf");
                System.IO.File.WriteAllBytes(tempPath, printDocument);
                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printservice = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (printservice == null)
                    {
                        throw new System.Exception("print service not found.");
                    }

                    // Default settings for the descriptor; they are replaced by the dialog result
                    // only when showSettings is set.
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult printingSettings = printservice.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        // Preview marks the descriptor as printed without consulting the printing
                        // settings.
                        PdfService.ShowPDFInAnyViewer(tempPath, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            printingSettings = printservice.ShowPrintSettings(descriptor);
                        }

                        // When printing is not allowed, SuccessfulPrinted is left as it was.
                        if (printingSettings.IsPrintingAllowed)
                        {
                            PdfService.Print(tempPath, printingSettings.PrintingSettings.ProfilePrinterSettings, printingSettings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Also catches the missing-print-service exception thrown above, which the user
                // sees as the generic print error.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError("Fehler beim Drucken des Fehlerprotokolls");
            }

            return descriptor;
        }

        internal void Print(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            
            // Plain print: no preview, no settings dialog.
            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            
            // Only the preview sets a document version before printing.
            descriptor.DocumentVersion = "1.0";
            Print(descriptor,true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            
            // Shows the print settings dialog before printing.
            Print(descriptor, false, true);
        }

        /// <summary>
        /// Print2CentralPrint
        /// CentralPrint-Druck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {           
            // Unlike Print, this has no catch, so service failures propagate to the command
            // caller.
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();

            if (descriptor == null && this._dgvResults.Rows != null && this._dgvResults.Rows.Count > 0)
                throw new ArgumentNullException("NULL");

            using (IPrintService printservice = ServiceManager.GetService<IPrintService>())
            {
                if (printservice == null)
                {
                    throw new System.Exception("print service not found.");
                }
                // Sends the PDF content straight to central printing. _Data is first rebuilt from
                // the current grid.
                if (!FillDataFromGrid())
                {
                    return;
                }
                // Sends the PDF bytes directly, without the temp file the local print path writes.
                printservice.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }

        }

        #region DataGrid filling methods

        /// <summary>
        /// Erzeugt <see cref="DataGridViewRow"/>s, um Fehler darzustellen.
        /// </summary>
        /// <param name="messages">Die Fehlerobjekte.</param>
        private static DataGridViewRow[] GetNewRows(ICollection<ErrorMessageWrapper> messages)
        {
            // Null rows are skipped, so a Schein whose messages were all filtered out gets no row.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (ErrorMessageWrapper emw in messages)
            {
                DataGridViewRow row = emw.GetDataGridViewRow();
                if (row != null)
                    rows.Add(row);
            }
            return rows.ToArray();
        }

        private Dictionary<long, ErrorMessageWrapper> GetErrorMessageWrapperMap(AccountingResult result)
        {
            // One wrapper per ScheinId. Extraction order is Schein, diagnosis, service (Leistung),
            // XPM, then advices, so within each severity bucket and in NextMessage, messages
            // appear in that order.
            Dictionary<long, ErrorMessageWrapper> scheinId2ErrorMessageMap = new Dictionary<long, ErrorMessageWrapper>();

            // KVK lookups are cached by KvkId across the extractors that use KVK data.
            Dictionary<long, KVK> kvkIdKvkMap = new Dictionary<long, KVK>();
            IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
            // Without the patient service nothing is extracted and the grid stays empty.
            if (patientManagementService != null)
            {
                ExtractScheinErrors(result, scheinId2ErrorMessageMap, kvkIdKvkMap, patientManagementService);
                ExtractDiagnosisErrors(result, scheinId2ErrorMessageMap, kvkIdKvkMap, patientManagementService);
                ExtractLeistungErrors(result, scheinId2ErrorMessageMap, kvkIdKvkMap, patientManagementService);
                ExtractXpmErrors(result, scheinId2ErrorMessageMap, patientManagementService);
                ExtractAdvices(result, scheinId2ErrorMessageMap, kvkIdKvkMap, patientManagementService);
            }
            return scheinId2ErrorMessageMap;
        }

        private void ExtractXpmErrors(AccountingResult result, Dictionary<long, ErrorMessageWrapper> ret, IPatientManagementService patientManagementService)
        {
            // XPM messages carry their patient and Schein IDs inside the first additional info
            // instead of being keyed by Schein.
            Log.Info(string.Format("Start Method {0}", "ExtractXpmErrors"));
            Dictionary<long, Patient> patientIdPatientMap = new Dictionary<long, Patient>();
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            StringBuilder sb = new StringBuilder();
            foreach (ErrorMessage msg in result.XpmErrors)
            {
                // Warnings are dropped unless the accounting config asks to show them.
                if (!result.Config.ShowWarnings && msg.Serverity == ErrorSeverity.Warning)
                {
                    continue;
                }

                // Messages without additional info cannot be tied to a Schein; they are collected
                // and shown in one dialog after the loop.
                if (msg.AdditionalInfos.Count == 0)
                {
                    sb.Append(msg.Message).Append(Environment.NewLine);
                }
                else
                {
                    string errorAdditionalInfo = msg.AdditionalInfos[0]; // in this message infos should contains one partient and one schein id 
                    // Both IDs must be positive, otherwise the message is silently dropped.
                    long patientId = AccountingResult.GetPatientIdFromWrapper(errorAdditionalInfo);
                    long scheinId = AccountingResult.GetScheinIdFromWrapper(errorAdditionalInfo);
                    if (patientId > 0 && scheinId > 0)
                    {
                        Schein schein = scheinManagementService.GetScheinByID(scheinId);
                        // The Schein's own PatientId is used to load the patient, not the ID
                        // parsed from the wrapper; loaded patients are cached per ID.
                        long realPatId = schein.PatientId;
                        if (!patientIdPatientMap.ContainsKey(realPatId))
                            patientIdPatientMap.Add(realPatId, patientManagementService.GetPatientByID(realPatId, this));

                        // Name data comes from the Patient here. If an earlier extractor already
                        // created the wrapper, its KVK-based name data stays.
                        if (!ret.ContainsKey(schein.ScheinId))
                            ret.Add(schein.ScheinId, new ErrorMessageWrapper(patientIdPatientMap[realPatId].Name, patientIdPatientMap[realPatId].FirstName, patientIdPatientMap[realPatId].BirthDate, schein));
                        ret[schein.ScheinId].Messages.Add(msg);
                    }
                }
            }
            // Shows a single dialog listing all unassignable messages.
            if (sb.Length > 0)
                MessageDialog.ShowError(sb.ToString());
            Log.Info(string.Format("End Method {0}", "ExtractXpmErrors"));
        }

        /// <summary>
        /// Same pattern as ExtractScheinErrors, applied to the service errors keyed by Schein.
        /// </summary>
        private static void ExtractLeistungErrors(AccountingResult result, Dictionary<long, ErrorMessageWrapper> ret, Dictionary<long, KVK> kvkMap, IPatientManagementService patientManagementService)
        {
            foreach (Schein schein in result.LeistungErrors.Keys)
            {
                // The KVK is fetched once per KvkId, even when every message of that Schein is
                // later skipped as a warning.
                if (!kvkMap.ContainsKey(schein.KvkId))
                    kvkMap.Add(schein.KvkId, patientManagementService.GetKvkByKvkID(schein.KvkId));

                foreach (ErrorMessage msg in result.LeistungErrors[schein])
                {
                    if (!result.Config.ShowWarnings && msg.Serverity == ErrorSeverity.Warning)
                    {
                        continue;
                    }
                    // The wrapper is created on the first kept message, so a Schein with only
                    // filtered warnings gets no entry.
                    if (!ret.ContainsKey(schein.ScheinId))
                        ret.Add(schein.ScheinId, new ErrorMessageWrapper(kvkMap[schein.KvkId].Name, kvkMap[schein.KvkId].FirstName, kvkMap[schein.KvkId].DateOfBirth, schein));
                    ret[schein.ScheinId].Messages.Add(msg);
                }
            }
        }

        /// <summary>
        /// Same pattern as ExtractScheinErrors, applied to the diagnosis errors keyed by Schein.
        /// </summary>
        private static void ExtractDiagnosisErrors(AccountingResult result, Dictionary<long, ErrorMessageWrapper> ret, Dictionary<long, KVK> kvkMap, IPatientManagementService patientManagementService)
        {
            foreach (Schein schein in result.DiaErrors.Keys)
            {
                if (!kvkMap.ContainsKey(schein.KvkId))
                    kvkMap.Add(schein.KvkId, patientManagementService.GetKvkByKvkID(schein.KvkId));

                foreach (ErrorMessage msg in result.DiaErrors[schein])
                {
                    if (!result.Config.ShowWarnings && msg.Serverity == ErrorSeverity.Warning)
                    {
                        continue;
                    }
                    if (!ret.ContainsKey(schein.ScheinId))
                        ret.Add(schein.ScheinId, new ErrorMessageWrapper(kvkMap[schein.KvkId].Name, kvkMap[schein.KvkId].FirstName, kvkMap[schein.KvkId].DateOfBirth, schein));
                    ret[schein.ScheinId].Messages.Add(msg);
                }
            }
        }

        /// <summary>
        /// For each Schein with errors, looks up its KVK through the shared cache and adds the
        /// non-filtered messages to the Schein's wrapper, creating it with the KVK's name and birth
        /// date.
        /// </summary>
        private static void ExtractScheinErrors(AccountingResult result, Dictionary<long, ErrorMessageWrapper> ret, Dictionary<long, KVK> kvkMap, IPatientManagementService patientManagementService)
        {
            foreach (Schein schein in result.ScheinErrors.Keys)
            {
                if (!kvkMap.ContainsKey(schein.KvkId))
                    kvkMap.Add(schein.KvkId, patientManagementService.GetKvkByKvkID(schein.KvkId));

                foreach (ErrorMessage msg in result.ScheinErrors[schein])
                {
                    if (!result.Config.ShowWarnings && msg.Serverity == ErrorSeverity.Warning)
                    {
                        continue;
                    }
                    if (!ret.ContainsKey(schein.ScheinId))
                        ret.Add(schein.ScheinId, new ErrorMessageWrapper(kvkMap[schein.KvkId].Name, kvkMap[schein.KvkId].FirstName, kvkMap[schein.KvkId].DateOfBirth, schein));
                    ret[schein.ScheinId].Messages.Add(msg);
                }
            }
        }
        
        /// <summary>
        /// Unlike the error extractors, advices are added without the ShowWarnings filter.
        /// </summary>
        private static void ExtractAdvices(AccountingResult result, Dictionary<long, ErrorMessageWrapper> ret, Dictionary<long, KVK> kvkMap, IPatientManagementService patientManagementService)
        {
            foreach (Schein schein in result.Advices.Keys)
            {
                if (!kvkMap.ContainsKey(schein.KvkId))
                    kvkMap.Add(schein.KvkId, patientManagementService.GetKvkByKvkID(schein.KvkId));

                foreach (ErrorMessage msg in result.Advices[schein])
                {
                    if (!ret.ContainsKey(schein.ScheinId))
                        ret.Add(schein.ScheinId, new ErrorMessageWrapper(kvkMap[schein.KvkId].Name, kvkMap[schein.KvkId].FirstName, kvkMap[schein.KvkId].DateOfBirth, schein));
                    ret[schein.ScheinId].Messages.Add(msg);
                }
            }
        }

        #endregion

        #region HeaderGroupBox

        /// <summary>
        /// Same mapping as ErrorMessageWrapper.GetScheinString: "type label [ScheinId]", or an
        /// empty string for other types.
        /// </summary>
        private static string GetScheinString(Schein schein)
        {
            switch (schein.ScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                        SR.AmulanteBehandlung, schein.ScheinId);
                case ScheinType.BelegaerztlicheBehandlung:
                    return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                        SR.BelegaerztlicheBehandlung, schein.ScheinId);
                case ScheinType.Notfall:
                    return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                        SR.Notfall, schein.ScheinId);
                case ScheinType.Ueberweisung:
                    return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0} [{1}]",
                        SR.Ueberweisung, schein.ScheinId);
                default:
                    return string.Empty;
            }
        }

        private void FillCostCenterInformation()
        {
            // Surgery and BSNR come from the constructor's cost center; FillHeaderGroupBox
            // replaces them with those of the result's config.
            _lblSurgery.Text = _CostCenter.Name;
            _lblBSNRnumber.Text = _CostCenter.BSNR;
        }

        private void FillHeaderGroupBox(AccountingResult result)
        {
            AccountingConfig config = result.Config;

            // Formats the quarter twice, with the Q and YYYY format strings, joined by a slash.
            _lblQuartal.Text = string.Format("{0:Q}/{0:YYYY}", config.Quartal);

            // The cost center is looked up by the config's SurgeryId.
            CostCenter costCenter = CostCenter.FindByID(config.SurgeryId);
            _lblSurgery.Text = costCenter.Name;
            _lblCreator.Text = config.CreatedBy ?? SR.Unknown;
            _lblBSNRnumber.Text = costCenter.BSNR;
            // Date and time fall back to the unknown text independently, giving "unknown unknown"
            // when CreationDate has no value.
            _lblDateTime.Text = string.Format("{0} {1}",
                                    config.CreationDate.HasValue ? config.CreationDate.Value.ToShortDateString() : SR.Unknown,
                                    config.CreationDate.HasValue ? config.CreationDate.Value.ToShortTimeString() : SR.Unknown);
            FillLANRsFromBesa(config);

            // Error and MayCorrecte show the red error status, Warning orange; every other
            // severity, hints included, counts as OK.
            switch (result.ErrorSeverity)
            {
                case ErrorSeverity.MayCorrecte:
                case ErrorSeverity.Error:
                    _lblStatus.Text = SR.AccountingError;
                    _lblStatus.ForeColor = _ColorError;
                    break;
                case ErrorSeverity.Warning:
                    _lblStatus.Text = SR.AccountingWarning;
                    _lblStatus.ForeColor = _ColorWarning;
                    break;
                default:
                    _lblStatus.Text = SR.AccountingOk;
                    _lblStatus.ForeColor = _ColorOk;
                    break;
            }
        }

        /// <summary>
        /// Label shows at most the first six LANRs, two per line, with "..." when more exist; the
        /// tooltip lists all of them. With A to H the tooltip is "A, B, \nC, D, \nE, F, \nG, H" and
        /// the label "A, B, \nC, D, \nE, F...".
        /// </summary>
        private void FillLANRsFromBesa(AccountingConfig config)
        {
            int j = 0;
            _lblLANRs.Text = string.Empty;
            string lanrs = string.Empty;
            string tooltipLanrs = null;
            toolTip1.SetToolTip(_lblLANRs, "");
            // Label and tooltip were already cleared above, so a null list leaves both empty.
            if (config.LANRs == null)
                return;
            foreach (string s in config.LANRs)
            {
                if (!string.IsNullOrEmpty(tooltipLanrs))
                {
                    tooltipLanrs += ", ";
                }

                // Every second entry from the third on starts a new line, after the separating
                // comma.
                if (j > 0 && ((j % 2) == 0))
                {
                    tooltipLanrs = tooltipLanrs + "\n" + s;
                }
                else
                {
                    tooltipLanrs += s;
                }

                // Snapshot taken while j is 0 to 5, so lanrs stops growing after the sixth entry.
                if (j < 6)
                {
                    lanrs = tooltipLanrs;
                }

                j++;
            }
            toolTip1.SetToolTip(_lblLANRs, tooltipLanrs);
            // An empty list leaves tooltipLanrs null, so no ellipsis is added; the label gets
            // "..." only when entries beyond the sixth exist.
            if (tooltipLanrs != null && !lanrs.Equals(tooltipLanrs))
            {
                lanrs = lanrs + "...";
            }
            _lblLANRs.Text = lanrs;
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Clicks on headers give index −1 and are ignored by the bounds check.
        /// </summary>
        private void _dgvResults_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0
                && e.RowIndex <= _dgvResults.Rows.Count - 1
                && e.ColumnIndex >= 0
                && e.ColumnIndex <= _dgvResults.Columns.Count - 1)
            {
                ErrorMessageWrapper wrapper = _dgvResults.Rows[e.RowIndex].Tag as ErrorMessageWrapper;
                if (wrapper == null)
                    return;
                // Read before the link-cell check, so a click on any cell of the row advances the
                // wrapper's cursor.
                ErrorMessage errorMessage = wrapper.NextMessage;

                // Advice messages can be returned by NextMessage but only open a patient if their
                // severity is Hint, MayCorrecte or Error.
                if (errorMessage == null || (errorMessage.Serverity != ErrorSeverity.Hint &&
                    errorMessage.Serverity != ErrorSeverity.MayCorrecte &&
                    errorMessage.Serverity != ErrorSeverity.Error))
                    return;
                // Only the correction column holds a link cell; clicks on other cells stop here.
                DataGridViewLinkCell linkCell = _dgvResults.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewLinkCell;

                if (linkCell != null)
                {
                    KVDTAccountingDocument document = Document as KVDTAccountingDocument;
                    if (document != null)
                    {
                        document.OpenPatientForError(errorMessage, wrapper.Schein);
                    }
                    // Marked visited even when Document is not a KVDTAccountingDocument.
                    linkCell.LinkVisited = true;
                }
            }
        }

        /// <summary>
        /// Loads a backed-up result for the chosen quarter into the header and grid; the cost
        /// center labels and the quarter list are not refreshed.
        /// </summary>
        private void Button1Click(object sender, EventArgs e)
        {
            bool isError = false;
            StringBuilder message = new StringBuilder();
            if (_cbQuarter.SelectedIndex < 0)
            {
                isError = true;
                message.Append(SR.NoAccountingSelected);
            }
            if (isError)
            {
                MessageDialog.ShowError(message.ToString());
                return;
            }

            using (IKVDTService kvdtService = Dorrezo.Common.Services.ServiceManager.GetService<IKVDTService>())
            {
                // Backup key is "BSNR|quarter", built from the constructor's cost center.
                string resultId = string.Format("{0}|{1}", _CostCenter.BSNR, _cbQuarter.SelectedItem);

                try
                {
                    SuspendLayout();

                    AccountingResult result = kvdtService.GetResultFromBackup(resultId);
                    if (result != null)
                    {
                        FillHeaderGroupBox(result);
                        _dgvResults.Rows.Clear();
                        FillResultGrid(result);
                    }
                    else
                    {
                        MessageDialog.ShowError(this, SR.NoBackupResultsFound);
                    }
                }
                catch (SoapException ex)
                {
                    MessageDialog.ShowError(this, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
                finally
                {
                    ResumeLayout();
                }
            }
        }
        #endregion

        #region further implementation
        /// <summary>
        /// Blanks every header value label; the tooltip on the LANR label is not reset.
        /// </summary>
        private void ClearHeaderGroupBox()
        {
            _lblCreator.Text = string.Empty;
            _lblDateTime.Text = string.Empty;
            _lblBSNRnumber.Text = string.Empty;
            _lblLANRs.Text = string.Empty;
            _lblSurgery.Text = string.Empty;
            _lblStatus.Text = string.Empty;
            _lblQuartal.Text = string.Empty;
        }

        private void ClearResultDisplay()
        {
            _dgvResults.Rows.Clear();
        }
        #endregion
        #region designer

        /// <summary>
        /// Owns designer components such as the tooltip, disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the layout: header tables, the quarter picker with button1 wired to Button1Click,
        /// and the read-only, full-row-select result grid whose CellMouseClick goes to
        /// _dgvResults_CellMouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KVDTErrorView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gbErrors = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._lblDateTime = new System.Windows.Forms.Label();
            this._lblLANRs = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._lblBSNRnumber = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._lblCreator = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._lblQuartal = new System.Windows.Forms.Label();
            this._lblSurgery = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this._lblStatus = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cbQuarter = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this._dgvResults = new System.Windows.Forms.DataGridView();
            this._chCorrection = new System.Windows.Forms.DataGridViewLinkColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._chPatient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._chStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._chError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._gbErrors.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvResults)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbErrors
            // 
            resources.ApplyResources(this._gbErrors, "_gbErrors");
            this._gbErrors.Controls.Add(this.tableLayoutPanel3);
            this._gbErrors.Name = "_gbErrors";
            this._gbErrors.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._lblDateTime, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblLANRs, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblBSNRnumber, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._lblCreator, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this._lblQuartal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblSurgery, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // _lblDateTime
            // 
            resources.ApplyResources(this._lblDateTime, "_lblDateTime");
            this._lblDateTime.Name = "_lblDateTime";
            // 
            // _lblLANRs
            // 
            resources.ApplyResources(this._lblLANRs, "_lblLANRs");
            this._lblLANRs.Name = "_lblLANRs";
            this.toolTip1.SetToolTip(this._lblLANRs, resources.GetString("_lblLANRs.ToolTip"));
            this._lblLANRs.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // _lblBSNRnumber
            // 
            resources.ApplyResources(this._lblBSNRnumber, "_lblBSNRnumber");
            this._lblBSNRnumber.Name = "_lblBSNRnumber";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // _lblCreator
            // 
            resources.ApplyResources(this._lblCreator, "_lblCreator");
            this._lblCreator.Name = "_lblCreator";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // _lblQuartal
            // 
            resources.ApplyResources(this._lblQuartal, "_lblQuartal");
            this._lblQuartal.Name = "_lblQuartal";
            // 
            // _lblSurgery
            // 
            resources.ApplyResources(this._lblSurgery, "_lblSurgery");
            this._lblSurgery.Name = "_lblSurgery";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this._lblStatus, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _lblStatus
            // 
            resources.ApplyResources(this._lblStatus, "_lblStatus");
            this._lblStatus.Name = "_lblStatus";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._cbQuarter);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // _cbQuarter
            // 
            this._cbQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuarter.FormatString = "G";
            this._cbQuarter.FormattingEnabled = true;
            resources.ApplyResources(this._cbQuarter, "_cbQuarter");
            this._cbQuarter.Name = "_cbQuarter";
            this._cbQuarter.Sorted = true;
            this.toolTip1.SetToolTip(this._cbQuarter, resources.GetString("_cbQuarter.ToolTip"));
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // _dgvResults
            // 
            this._dgvResults.AllowUserToAddRows = false;
            this._dgvResults.AllowUserToDeleteRows = false;
            this._dgvResults.AllowUserToResizeColumns = false;
            this._dgvResults.AllowUserToResizeRows = false;
            this._dgvResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvResults.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this._dgvResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._chPatient,
            this._chStatus,
            this._chError,
            this._chCorrection});
            resources.ApplyResources(this._dgvResults, "_dgvResults");
            this._dgvResults.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._dgvResults.MultiSelect = false;
            this._dgvResults.Name = "_dgvResults";
            this._dgvResults.ReadOnly = true;
            this._dgvResults.RowHeadersVisible = false;
            this._dgvResults.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvResults.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvResults.ShowCellErrors = false;
            this._dgvResults.ShowCellToolTips = false;
            this._dgvResults.ShowEditingIcon = false;
            this._dgvResults.ShowRowErrors = false;
            this._dgvResults.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dgvResults_CellMouseClick);
            // 
            // _chCorrection
            // 
            this._chCorrection.ActiveLinkColor = System.Drawing.Color.White;
            this._chCorrection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this._chCorrection.DefaultCellStyle = dataGridViewCellStyle2;
            this._chCorrection.FillWeight = 7F;
            resources.ApplyResources(this._chCorrection, "_chCorrection");
            this._chCorrection.Name = "_chCorrection";
            this._chCorrection.ReadOnly = true;
            this._chCorrection.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._dgvResults, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this._gbErrors, 0, 0);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.FillWeight = 17F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // _chPatient
            // 
            this._chPatient.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._chPatient.DefaultCellStyle = dataGridViewCellStyle6;
            this._chPatient.FillWeight = 20F;
            resources.ApplyResources(this._chPatient, "_chPatient");
            this._chPatient.Name = "_chPatient";
            this._chPatient.ReadOnly = true;
            // 
            // _chStatus
            // 
            this._chStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._chStatus.DefaultCellStyle = dataGridViewCellStyle7;
            this._chStatus.FillWeight = 17F;
            resources.ApplyResources(this._chStatus, "_chStatus");
            this._chStatus.Name = "_chStatus";
            this._chStatus.ReadOnly = true;
            // 
            // _chError
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._chError.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this._chError, "_chError");
            this._chError.Name = "_chError";
            this._chError.ReadOnly = true;
            // 
            // KVDTErrorView
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "KVDTErrorView";
            this._gbErrors.ResumeLayout(false);
            this._gbErrors.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvResults)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
