/*
 * Wraps one patient receipt and loads the data needed to print it only when first asked for,
 * keeping each result in a private field for the rest of the object's life. The lookups form a
 * chain: the receipt's ScheinID gives the Schein; the Schein gives the patient, the KVK and the
 * surgery id; the surgery id gives the cost center and the print options; the KVK gives the
 * printed insurer name and the KT billing type. Each service is fetched from ServiceManager on
 * first use, and a missing service raises InvalidOperationException. GetLeistungenToPrint loads
 * the Schein's services, narrows them to the receipt's day or quarter, may let the user pick from
 * them, and sorts them by date. CalculateLeistungenChecksum hashes the receipt's stored services,
 * and LeistungenAlreadyPrinted uses that hash to look for an earlier receipt with the same
 * content.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Security;

#endregion

namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    /// <summary>
    /// Cached values are never reset, so each one reflects the state at its first read even if the
    /// underlying records change later.
    /// </summary>
    public sealed class PatientReceiptManager
    {
        #region Fields

        /// <summary>
        /// underlying <see cref="PatientReceipt"/>
        /// </summary>
        private PatientReceipt _PatientReceipt;

        /// <summary>
        /// Service references start as null and are filled by the matching lazy property below;
        /// code should use the property, not the field.
        /// </summary>
        private IPatientReceiptManagementService _PrmService;
        private ILeistungsvergabeService _LvService;
        private IScheinManagementService _SmService;
        private IUserManagementService _UmService;
        private IPatientManagementService _PmService;
        private IPatientRecordService _PhrService;
        private IKTService _KtService;
        private IPdfHandlingService _PdfService;

        /// <summary>
        /// Created in both constructors with a reference back to this manager, so the print
        /// document can reach the same cached data.
        /// </summary>
        private PatientReceiptPrintDocument _PatientReceiptPrintDocument;

        private Schein _Schein;
        private Beo.PatientManagement.Patient _Patient;
        private KVK _Kvk; 
        private string _KassenDruckName;
        private PatientReceiptOptions _Options;
        /// <summary>
        /// Nullable so that "not yet computed" differs from a computed value of Keine.
        /// </summary>
        private KTAbrechnungsart? _KtGroupType;
        private CostCenter _CostCenter;
        /// <summary>
        /// Nullable so that "not yet checked" differs from a checked result of false.
        /// </summary>
        private bool? _LeistungenAlreadyPrinted;
        private User _CurrentUser;
        #endregion // Fields

        #region Properties

        public PatientReceipt PatientReceipt
        {
            get { return _PatientReceipt; }
        }

        #region Services

        /// <summary>
        /// Each service property resolves its service once and reuses it on later calls. The
        /// attribute hides the property from the debugger's variable windows, so inspecting the
        /// object does not trigger a look-up.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IPatientReceiptManagementService PrmService
        {
            get
            {
                if (_PrmService == null)
                {
                    _PrmService =
                        ServiceManager.GetService<IPatientReceiptManagementService>();
                    if (_PrmService == null)
                    {
                        throw new InvalidOperationException("PRM service not found");
                    }
                }
                return _PrmService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ILeistungsvergabeService LvService
        {
            get
            {
                if (_LvService == null)
                {
                    _LvService =
                        ServiceManager.GetService<ILeistungsvergabeService>();
                    if (_LvService == null)
                    {
                        throw new InvalidOperationException("LV service not found");
                    }
                }
                return _LvService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService =
                        ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new InvalidOperationException("SM service not found");
                    }
                }
                return _SmService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService =
                        ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new InvalidOperationException("UM service not found");
                    }
                }
                return _UmService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = 
                        ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new InvalidOperationException("PM service not found");
                    }
                }
                return _PmService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService =
                        ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new InvalidOperationException("PHR service not found");
                    }
                }
                return _PhrService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IKTService KtService
        {
            get
            {
                if (_KtService == null)
                {
                    _KtService =
                        ServiceManager.GetService<IKTService>();
                    if (_KtService == null)
                    {
                        throw new InvalidOperationException("KT service not found");
                    }
                }
                return _KtService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null)
                {
                    _PdfService =
                        ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new InvalidOperationException("PDF service not found");
                    }
                }
                return _PdfService;
            }
        }
        #endregion // Services


        /// <summary>
        /// PrintDocument for Patient Receipt
        /// </summary>
        public PatientReceiptPrintDocument PatientReceiptPrintDocument
        {
            get { return _PatientReceiptPrintDocument; }
        }

        /// <summary>
        /// Related Schein, loaded from refence in the specified <see cref="PatientReceipt"/>.
        /// </summary>
        /// <exception cref="IcmException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="InvalidOperationException"/>
        public Schein Schein
        {
            get
            {
                // reload
                if (_Schein == null)
                {
                    // A null result becomes ArgumentOutOfRangeException, so callers of this
                    // property never receive null; only a found Schein is cached.
                    _Schein = SmService.GetScheinByID(PatientReceipt.ScheinID);
                    if (_Schein == null) throw new ArgumentOutOfRangeException("schein id");
                }
                return _Schein;
            }
        }

        /// <summary>
        /// Related Patient, loaded from reference in specified <see cref="Schein"/>
        /// </summary>
        /// <exception cref="IcmException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="InvalidOperationException"/>
        public Beo.PatientManagement.Patient Patient
        {
            get
            {
                if (_Patient == null)
                {
                    // Without a main window a new Form is passed as owner, so the look-up always
                    // gets a non-null window; that Form is disposed after the look-up.
                    using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                    {
                        _Patient = PmService.GetPatientByID(Schein.PatientId, AppRuntime.MainWindow ?? tempOwner);
                    }
                    // Reading Schein.PatientId may itself load the Schein first, so this getter
                    // can fail with any exception of the Schein getter.
                    if (_Patient == null) throw new ArgumentOutOfRangeException("patient ID");
                }
                return _Patient;
            }
        }

        /// <summary>
        /// Related KVK, loaded from reference in specified <see cref="Patient"/> 
        /// </summary>
        /// <exception cref="IcmException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="InvalidOperationException"/>
        public KVK Kvk
        {
            get
            {
                if (_Kvk == null)
                {
                    // The KVK id is taken from the Schein, not from the patient record.
                    _Kvk = PmService.GetKvkByKvkID(Schein.KvkId);
                    if (_Kvk == null) throw new ArgumentOutOfRangeException("kvk ID");
                }
                return _Kvk;
            }
        }

        /// <summary>
        /// Gets the name of kasse depending on <see cref="Kvk"/> VKNR.
        /// </summary>
        /// <returns>
        /// <see cref="KVK.KVName"/> if VKNR is empty; otherwise look for VKNR
        /// in legacy KT database for mailing/printing name.
        /// </returns>
        /// <remarks>
        /// VKNR look-up queries KT database, so try to cache the result!
        /// </remarks>
        public string KassenDruckName
        {
            get
            {
                if (_KassenDruckName == null)
                {
                    // only kvk reference w/o VKNR is present
                    if (string.IsNullOrEmpty(Kvk.VKNR))
                    {
                        _KassenDruckName = Kvk.KVName;
                    }
                    else // look for VKNR in KT database
                    {
                        // Passes the VKNR, the Schein's FK4106 value and the first date of the
                        // quarter given by FK4101. If the service returns null, the field stays
                        // null and the next read queries again.
                        _KassenDruckName =
                            KtService.GetKassennameBedruckung(Kvk.VKNR, Schein.FK4106,
                                SmService.GetFirstDateOfQuarter(Schein.FK4101)
                            );
                    }
                }
                return _KassenDruckName;
            }
        }

        /// <summary>
        /// Gets the receipt print options for the <see cref="CostCenter"/> which contains
        /// the <see cref="Schein"/> of the <see cref="PatientReceipt"/>.
        /// </summary>
        /// <exception cref="IcmException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="InvalidOperationException"/>
        public PatientReceiptOptions Options
        {
            get
            {
                if (_Options == null)
                {
                    // Options are looked up by the Schein's surgery id, the same id used for
                    // CostCenter; a null result is not cached, so every read asks the service
                    // again.
                    _Options = PrmService.GetPatientReceiptOptions(Schein.SurgeryId);
                }
                return _Options;
            }
        }

        public KTAbrechnungsart KtGroupType
        {
            get
            {
                if (!_KtGroupType.HasValue)
                {
                    // Without an IK, Keine is used and the KT service is not called.
                    if (string.IsNullOrEmpty(Kvk.IK))
                    {
                        _KtGroupType = KTAbrechnungsart.Keine;
                    }
                    else
                    {
                        // Any failure of the look-up is only written to the trace and falls back
                        // to Keine, and that fallback is cached like a real result.
                        try
                        {
                            _KtGroupType = KtService.GetAbrechnungsart(Kvk.IK);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                            _KtGroupType = KTAbrechnungsart.Keine;
                        }
                    }
                }

                // The cast cannot fail here, because every branch above assigns a value.
                return (KTAbrechnungsart)_KtGroupType;
            }
        }

        public CostCenter CostCenter
        {
            get
            {
                if (_CostCenter == null)
                {
                    // only Schein reference is available, retrieve cost center
                    if (_CostCenter == null)
                    {
                        // A lookup that finds nothing raises ArgumentOutOfRangeException, so a
                        // non-null cost center is the only result ever cached.
                        _CostCenter = CostCenter.FindByID(Schein.SurgeryId);
                        if (_CostCenter == null)
                        {
                            throw new ArgumentOutOfRangeException(
                                "cost center reference of schein is invalid.");
                        }
                    }
                }
                return (CostCenter) _CostCenter;
            }
        }

        /// <summary>
        /// Gets the leistungen already printed flag. Checks the <see cref="ReceiptManagementSearchFilter.Checksum"/>
        /// by calling <see cref="IPatientReceiptManagementService.GetPatientReceiptsByFilter(ReceiptManagementSearchFilter)"/>.
        /// </summary>
        /// <exception cref="IcmException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="InvalidOperationException"/>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool LeistungenAlreadyPrinted
        {
            get
            {
                if (_LeistungenAlreadyPrinted == null)
                {
                    // Hashes the receipt's current Leistungen without storing the hash on the
                    // receipt.
                    int leistungenChecksum = CalculateLeistungenChecksum(false);

                    ReceiptManagementSearchFilter filter =
                        new ReceiptManagementSearchFilter();
                    // Any existing receipt with the same Schein, receipt type and checksum counts
                    // as a match, and one match is enough for true. The flag is cached, so later
                    // edits to the receipt's Leistungen do not change it.
                    filter.ScheinID = PatientReceipt.ScheinID;
                    filter.DateFilterType = PatientReceipt.ReceiptType;
                    filter.Checksum = leistungenChecksum;
                    List<ReceiptManagementSearchResult> rs =
                        PrmService.GetPatientReceiptsByFilter(filter);

                    _LeistungenAlreadyPrinted = rs != null && rs.Count >= 1;
                }
                return _LeistungenAlreadyPrinted.Value;
            }
        }

        public User CurrentUser
        {
            get
            {
                if (_CurrentUser == null)
                {
                    // should have been set at login time
                    _CurrentUser = World.Instance.CurrentUser;
                    if (_CurrentUser == null)
                        throw new InvalidOperationException("no user logged in");
                }
                return (User) _CurrentUser;
            }
        }
        #endregion // Properties

        #region Construction and Initialization

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="patientReceipt"></param>
        public PatientReceiptManager(PatientReceipt patientReceipt)
        {
            // A null receipt is rejected at once, so every later member can rely on PatientReceipt
            // being set.
            if (null == patientReceipt) throw new ArgumentNullException("patientReceipt");
            _PatientReceipt = patientReceipt;
            // Created after the receipt is assigned, so the print document can read it
            // immediately.
            _PatientReceiptPrintDocument = new PatientReceiptPrintDocument(this);
        }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="patientReceiptID"></param>
        public PatientReceiptManager(long patientReceiptID)
        {
            // Resolving PrmService here can already throw InvalidOperationException if the service
            // is not registered; an unknown id raises ArgumentOutOfRangeException.
            PatientReceipt patientReceipt = this.PrmService.GetPatientReceiptByID(patientReceiptID);
            if (patientReceipt == null) throw new ArgumentOutOfRangeException("patientReceiptID");

            _PatientReceipt = patientReceipt;
            _PatientReceiptPrintDocument = new PatientReceiptPrintDocument(this);
        }

        #endregion // Construction and Initialization

        #region Methods

        internal List<Leistung> GetLeistungenToPrint(bool showSelectionDialog)
        {
            List<Leistung> leistungen = null;

            try
            {
                // To deal with old scheine KVK -->
                if (this.Schein == null
                    || (this.Schein.ScheinType != ScheinType.AmbulanteBehandlung
                        && this.Schein.ScheinType != ScheinType.Versichtertenschein
                        && this.Schein.ScheinType != ScheinType.Wahlarztschein
                        && this.Schein.ScheinType != ScheinType.VorsorgeSchein
                       )
                   )
                {
                    return new List<Leistung>(0);
                }
                // To deal with old scheine KVK <--

                using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                {
                    // The service result is copied into a new list, so the removals below leave
                    // the returned collection untouched.
                    leistungen =
                        new List<Leistung>(
                            this.LvService.GetLeistungByScheinId(
                                this.PatientReceipt.ScheinID,
                                AppRuntime.MainWindow ?? tempOwner
                            )
                        );
                }

                // Stays -1 when the receipt has no date; the quarter filter below is then skipped,
                // so -1 is never passed on.
                int quarter = -1;
                if (this.PatientReceipt.Date != null)
                {
                    quarter = this.SmService.GetQuarter(this.PatientReceipt.Date.Value);
                }

                // Walks backwards, so RemoveAt does not shift entries that have not been visited
                // yet.
                for (int i = leistungen.Count - 1; i >= 0; i--)
                {
                    switch (this.PatientReceipt.ReceiptType)
                    {
                        case ReceiptType.Day:
                            // Without a receipt date nothing is removed. Only the calendar date is
                            // compared, so a service on 12 March at 16:30 stays on a Day receipt
                            // for 12 March, and one on 13 March is removed.
                            if (this.PatientReceipt.Date == null) continue;
                            if (leistungen[i].Date.Date != this.PatientReceipt.Date.Value.Date)
                            {
                                leistungen.RemoveAt(i);
                            }
                            break;
                        case ReceiptType.Quarter:
                            // Without a receipt date nothing is removed; receipt types other than
                            // Day and Quarter are not filtered at all.
                            if (this.PatientReceipt.Date == null) continue;
                            if (!this.SmService.CheckQuarterContainsDate(quarter, leistungen[i].Date))
                            {
                                leistungen.RemoveAt(i);
                            }
                            break;
                    }
                }

                if (showSelectionDialog)
                {
                    // The selection dialog only opens for patients under 15 with at least one
                    // remaining service; if the dialog is not confirmed with OK, the filtered list
                    // is kept unchanged.
                    if (leistungen != null && leistungen.Count > 0
                        && this.PatientReceipt.PatientAge < 15)
                    {
                        using (LeistungSelectionDialog dia =
                            new LeistungSelectionDialog(leistungen))
                        {
                            if (dia.ShowDialog() == DialogResult.OK)
                            {
                                leistungen = dia.Result;
                            }
                        }
                    }
                }
                // Sorts a new list by date, oldest first, so the list returned by the dialog is
                // left unchanged.
                List<Leistung> leistungenSorted = new List<Leistung>(leistungen);
                leistungenSorted.Sort((l1, l2) => DateTime.Compare(l1.Date, l2.Date));
                return leistungenSorted;
            }
            catch (Exception exc)
            {
                // Instead of throwing, any failure returns a one-item list whose service text
                // holds the exception message, so a printed receipt shows the error in place of
                // the services.
                Leistung errorLeistung = new Leistung();
                errorLeistung.Leistungstext = exc.Message;
                return new List<Leistung>(new Leistung[] { errorLeistung });
            }
        }

        /// <summary>
        /// Calculate or re-calculate the <see cref="PatientReceipt.Leistungen"/>
        /// checksum and store it in the <see cref="PatientReceipt"/>.
        /// </summary>
        /// <param name="assignToPatientReceipt">
        /// Assign the result to the underlying <see cref="PatientReceipt"/>.
        /// </param>
        /// <returns>
        /// The checksum.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"/>
        internal int CalculateLeistungenChecksum(bool assignToPatientReceipt)
        {
            // Works on the Leistungen stored on the receipt, not on the filtered list from
            // GetLeistungenToPrint.
            List<Leistung> leistungen = PatientReceipt.Leistungen;

            List<long> ids = new List<long>();

            StringBuilder sb = new StringBuilder();
            foreach (Leistung leistung in leistungen)
            {
                // Each service adds its date as yyyyMMdd, ignoring the time, followed by its
                // quantity. For example, 5 March 2021 with quantity 1 and 8 March 2021 with
                // quantity 2 give "202103051202103082". The order of the list therefore changes
                // the result.
                sb.Append(leistung.Date.ToString("yyyyMMdd"));
                sb.Append(leistung.Quantity.ToString());
                // The ids are collected only to be stored with the checksum; they are not part of
                // the hashed text.
                ids.Add(leistung.LeistungId);
            }
            // compute checksum
            int result = sb.ToString().GetHashCode();

            // store in PatientReceipt (if further processed)
            if (assignToPatientReceipt)
            {
                // The stored checksum keeps the ids next to the hash, so the receipt records both
                // which services were hashed and the value they produced.
                PatientReceipt.Checksum =
                    new PatientReceipt.LeistungenChecksum(ids, result);
            }

            return result;
        }

        #endregion // Methods
    }
}
