/*
 * Wraps one lab Finding as a grid row and keeps its display values in step with matching. The
 * constructor copies the import date, lab key, ident, patient data, finding type and cost center.
 * It then derives the status icon and a single DOStatusInfo from the filled-in object. After a
 * finding is matched, or a match is discarded, the SetDataAfter methods recompute the same values
 * from the Finding and refresh that status entry. The state icon comes from
 * IsMappedAndAccountable, which combines the mapping state with the count of Gebuehrennummern
 * flagged for import in the DOCaptionGNR list assigned from outside.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;

using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
    /// <summary>
    /// Summary description for Finding.
    /// </summary>
    internal class DOFinding
    {
        #region Members

        //Private decl.
        private DateTime _ImportDate;
        /// <summary>
        /// Holds the Laboratory ShortKey, or a formatted missing-lab message naming the Satzart
        /// label when the finding has no laboratory.
        /// </summary>
        private string _LabShortKey;
        private int _FindingSeqNr;
        /// <summary>
        /// Error or OK icon from GetStateSymbol, recomputed whenever matching changes.
        /// </summary>
        private Bitmap _ImportState;
        /// <summary>
        /// Warning icon when the finding has boundary results, otherwise null.
        /// </summary>
        private Bitmap _HasBoundaryResults;
        private string _AnforderungsIdent;
        private string _PatientFamilyName;
        private string _PatientFirstName;
        private string _PatientBirthDate;
        private string _FindingDisplayType;
        private FindingType _FindingType;
        private string _CostCenterName;
        /// <summary>
        /// The constructor creates exactly one entry, which the SetDataAfter methods update in
        /// place through index 0.
        /// </summary>
        private List<DOStatusInfo> _DOStatusInfo;
        private List<DOFindingDetail> _DOFindingDetail;
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned through the property.
        /// CountGNRToImport and MarkAllGNRForImport both allow for null.
        /// </summary>
        private List<DOCaptionGNR> _DOCaptionGNR;
        private Finding _Finding;

        /// <summary>
        /// Starts false and changes only through its property.
        /// </summary>
        private bool _DeleteFlag;

        #endregion

        #region Constructor

        /// <summary>
        /// Defaultkonstruktor
        /// </summary>
        internal DOFinding(Finding pFinding, IWin32Window pOwner)
        {
            //--------------------------------------------------
            //Set FindingProperties
            //--------------------------------------------------
            _Finding = pFinding;
            // A missing import date becomes DateTime.MinValue, which the to-do tooltip then prints
            // as 01.01.0001.
            _ImportDate = pFinding.ImportDate.HasValue ? (DateTime)pFinding.ImportDate : DateTime.MinValue;
            string satzart = String.Empty;
            // Only the four Satzart codes below get a label. Any other value leaves it empty,
            // which only shows up in the missing-lab text.
            switch (pFinding.Satzart)
            {
                case 8201:
                    satzart = LabType.External_LGPKrebs.ToString();
                    break;
                case 8202:
                    satzart = LabType.External_MB.ToString();
                    break;
                case 8203:
                    satzart = "MIKROBIOLOGIE BERICHT";
                    break;
                case 8204:
                    satzart = LabType.Internal.ToString();
                    break;
            }
            _LabShortKey = pFinding.Laboratory == null ?
                              string.Format(SR.LDTImportLabMissing, satzart) :
                              pFinding.Laboratory.ShortKey;
            _DeleteFlag = false;
            _FindingSeqNr = pFinding.SequenceNumber;
            _HasBoundaryResults = pFinding.HasBoundaryResults ? SR.fehler_gelb_16 : null;

            _AnforderungsIdent = pFinding.AnforderungsIdent;
            // SetPatientData reads the mapping state and Order, so the patient columns reflect any
            // match already on the finding.
            this.SetPatientData();

            _FindingDisplayType = pFinding.FindingTypeDisplayValueLong;
            _FindingType = pFinding.FindingType;

            _CostCenterName = GridHelper.MatchCostCenter(pFinding);

            // Befunddetail-Objekt erst nach der Zuordnung erzeugen, da diese die Texte AnforderungsIdent
            // und Patientendaten nach der Zuordnung liefert.
            DOFindingDetail dispFdgDetail = new DOFindingDetail(pFinding);

            this._DOFindingDetail = new List<DOFindingDetail>();
            this._DOFindingDetail.Add(dispFdgDetail);

            // Statussymbol
            _ImportState = GetStateSymbol(pOwner);

            // Statusinfo
            DOStatusInfo dispStatusInfo = new DOStatusInfo(this, pOwner);
            // The status entry is built from this instance only after the icon and all other
            // fields are set. It becomes the sole element of the list.
            this._DOStatusInfo = new List<DOStatusInfo>();
            this._DOStatusInfo.Add(dispStatusInfo);
        }

        #endregion

        #region Properties

        public DateTime ImportDate
        {
            get { return this._ImportDate; }
        }

        public string LabShortKey
        {
            get { return this._LabShortKey; }
        }

        public int FindingSeqNr
        {
            get { return this._FindingSeqNr; }
        }
        public Bitmap ImportState
        {
            get { return this._ImportState; }
        }
        public Bitmap HasBoundaryResults
        {
            get { return this._HasBoundaryResults; }
        }

        public string AnforderungsIdent
        {
            get { return this._AnforderungsIdent; }
        }

        public string PatientFamilyName
        {
            get { return this._PatientFamilyName; }
        }

        public string PatientFirstName
        {
            get { return this._PatientFirstName; }
        }

        public string PatientBirthDate
        {
            get { return this._PatientBirthDate; }
        }

        public string FindingDisplayType
        {
            get { return this._FindingDisplayType; }
        }

        public FindingType FindingType
        {
            get { return this._FindingType; }
        }

        public string CostCenterName
        {
            get { return this._CostCenterName; }
        }

        public Finding Finding
        {
            get { return _Finding; }
            set { _Finding = value; }
        }

        public bool DeleteFlag
        {
            get { return _DeleteFlag; }
            set { _DeleteFlag = value; }
        }

        public List<DOStatusInfo> DOStatusInfo
        {
            get { return this._DOStatusInfo; }
            set { this._DOStatusInfo = value; }
        }

        public List<DOFindingDetail> DOFindingDetail
        {
            get { return this._DOFindingDetail; }
            set { this._DOFindingDetail = value; }
        }

        public List<DOCaptionGNR> DOCaptionGNR
        {
            get { return this._DOCaptionGNR; }
            set { this._DOCaptionGNR = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Attaches pOrder to the finding first, because the ident, patient data and cost center
        /// below are all read back from the finding and its order. The icon is recomputed and the
        /// existing status entry updated last, so both see the new values.
        /// </summary>
        internal void SetDataAfterMatching(Order pOrder, IWin32Window pOwner)
        {
            _Finding.Order = pOrder;
            _AnforderungsIdent = _Finding.AnforderungsIdent;

            SetPatientData();
            
            _CostCenterName = GridHelper.MatchCostCenter(_Finding);

            _ImportState = GetStateSymbol(pOwner);
            // Relies on the single entry the constructor put into _DOStatusInfo.
            _DOStatusInfo[0].Update(this, pOwner);
        }

        /// <summary>
        /// Reruns the refresh with the order already on the finding, leaving that order unchanged.
        /// </summary>
        internal void SetDataAfterMatching(IWin32Window pOwner)
        {
            SetDataAfterMatching(_Finding.Order, pOwner);
        }

        /// <summary>
        /// Refreshes the same values as SetDataAfterMatching without touching the finding's order.
        /// It also flags every Gebuehrennummer for import again before the status entry is updated.
        /// </summary>
        internal void SetDataAfterDiscardMatching(IWin32Window pOwner)
        {
            _ImportState = GetStateSymbol(pOwner);

			_AnforderungsIdent = _Finding.AnforderungsIdent;
			_CostCenterName = GridHelper.MatchCostCenter(_Finding);

			SetPatientData();

			MarkAllGNRForImport();

			_DOStatusInfo[0].Update(this, pOwner);
        }

        public Bitmap GetStateSymbol(IWin32Window pOwner)
        {
            if (!IsMappedAndAccountable(pOwner))
            {
                return SR.import_Error_16;
            }
            return SR.import_ok_16;
        }

        /// <summary>
        /// A finding counts as ready only if it is automatically or manually mapped and also
        /// accountable. Accountable means nothing is flagged for import, or an order exists that
        /// GridHelper accepts. Example: mapped, zero flagged Gebuehrennummern and no order gives
        /// true. Mapped, two flagged and no order gives false, so GetStateSymbol shows the error
        /// icon.
        /// </summary>
        public bool IsMappedAndAccountable(IWin32Window pOwner)
        {
            bool mapped = _Finding.CurrentMappingState == MappingState.AutomaticallyMapped
                || _Finding.CurrentMappingState == MappingState.ManuallyMapped;

            bool accountable = false;

            if (CountGNRToImport() == 0)
            {
                accountable = true;
            }

            else if (_Finding.Order != null && GridHelper.IsOrderAccountable(_Finding.Order, pOwner))
            {
                accountable = true;
            }
            return mapped && accountable;
        }

        /// <summary>
        /// Counts the flagged DOGebuehrennummer rows across every caption block. With no caption
        /// list it returns 0, which makes the finding accountable in IsMappedAndAccountable.
        /// </summary>
        public int CountGNRToImport()
        {
            if (DOCaptionGNR == null) return 0;

            var toImport = 0;
            foreach (DOCaptionGNR dispCapGNR in _DOCaptionGNR)
            {
                foreach (var dispGNR in dispCapGNR.DOGebuehrennummer)
                {
                    if (dispGNR.Import) toImport++;
                }
            }

            return toImport;
        }

        /// <summary>
        /// Builds a multi-line tooltip. The patient line always comes first, with a fallback text
        /// for each field that equals Value_Unknown. The remaining lines depend on pDisplayContext,
        /// and any other context yields the patient line alone.
        /// </summary>
        internal string GetTooltip(FindingGridUC.DisplayContext pDisplayContext)
        {
            StringBuilder findingInfo = new StringBuilder();

            // Patientendaten
            findingInfo.AppendLine(string.Format("{0}, {1} *{2}",
                                  PatientFamilyName != SR.Value_Unknown ? PatientFamilyName : "Nachname unbekannt",
                                  PatientFirstName != SR.Value_Unknown ? PatientFirstName : "Vorname unbekannt",
                                  PatientBirthDate != SR.Value_Unknown ? PatientBirthDate : "Geburtsdatum unbekannt"));

            // Mandant
            var careContext = CostCenterName != SR.Value_Unknown ? CostCenterName : "Mandant: unbekannt";

            switch (pDisplayContext)
            {
                case FindingGridUC.DisplayContext.LdtImport:
                    findingInfo.AppendLine(string.Format("Anforderungs-Ident: {0}", !String.IsNullOrEmpty(AnforderungsIdent) ? AnforderungsIdent : SR.Value_Unknown));
                    findingInfo.AppendLine(careContext);
                    findingInfo.AppendLine(string.Format("Befund: {0}, {1} Normabweichung, {2}",
                                           FindingDisplayType,
                                           _Finding.HasBoundaryResults ? "mit" : "keine",
                                           _Finding.Order != null ? "zugeordnet" : "nicht zugeordnet"));

                    // Collects the GNR text of every Gebuehrennummer across all results, skipping
                    // null lists and empty codes. Example: codes "A", "" and "B" give "A, B". If
                    // nothing remains, no line is added.
                    if (_Finding.Results != null && _Finding.Results.Count > 0)
                    {
                        string gnrtext = String.Empty;
                        foreach (Result result in _Finding.Results)
                        {
                            if (result.Gebuehrennummern != null && result.Gebuehrennummern.Count > 0)
                            {
                                foreach (Gebuehrennummer gnr in result.Gebuehrennummern)
                                {
                                    if (!string.IsNullOrEmpty(gnr.GNR))
                                    {
                                        gnrtext += (!string.IsNullOrEmpty(gnrtext) ? ", " : "") + gnr.GNR;
                                    }
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(gnrtext))
                        {
                            findingInfo.AppendLine("Gebuehrennummer(n): " + gnrtext);
                        }
                    }
                    break;
                // The to-do view adds the import date in dd.MM.yyyy form and the laboratory short
                // key next to the cost center.
                case FindingGridUC.DisplayContext.ToDoList:
                    findingInfo.AppendLine(string.Format("Importdatum: {0}, Anforderungs-Ident: {1}",
                                          _ImportDate.ToString("dd.MM.yyyy"),
                                          !String.IsNullOrEmpty(AnforderungsIdent) ? AnforderungsIdent : SR.Value_Unknown));
                    findingInfo.AppendLine(string.Format(careContext + ", Labor: {0}", _Finding.Laboratory.ShortKey));
                    findingInfo.AppendLine(string.Format("Befund: {0}",
                                           FindingDisplayType));
                    break;
            } 
            return findingInfo.ToString();
        }


        /// <summary>
        /// Leaves the patient fields untouched when there is no finding. A mapped finding with an
        /// order takes name, first name and formatted birth date from the order's patient.
        /// Otherwise the finding's own values are used, and each empty one is replaced by
        /// Value_Unknown, which GetTooltip then swaps for its own fallback text.
        /// </summary>
        private void SetPatientData()
        {
            if (_Finding == null)
            {
                return;
            }

            if ((_Finding.CurrentMappingState == MappingState.AutomaticallyMapped
                || _Finding.CurrentMappingState == MappingState.ManuallyMapped)
                && _Finding.Order != null)
            {
                _PatientFamilyName = _Finding.Order.Patient.Name;
                _PatientFirstName = _Finding.Order.Patient.FirstName;
                _PatientBirthDate = _Finding.Order.Patient.FormattedBirthDate;
            }
            else
            {
                _PatientFamilyName = !String.IsNullOrEmpty(_Finding.PatientFamilyName) ? _Finding.PatientFamilyName : SR.Value_Unknown;
                _PatientFirstName = !String.IsNullOrEmpty(_Finding.PatientFirstName) ? _Finding.PatientFirstName : SR.Value_Unknown;
                // The emptiness check is on PatientBirthDate, while the value shown is
                // PatientBirthDateAsDate.
                _PatientBirthDate = !String.IsNullOrEmpty(_Finding.PatientBirthDate) ? _Finding.PatientBirthDateAsDate : SR.Value_Unknown;
            }
        }

        /// <summary>
        /// Sets Import on every DOGebuehrennummer row, so all of them count in CountGNRToImport
        /// again. Does nothing while the caption list is null.
        /// </summary>
        private void MarkAllGNRForImport()
        {
            if (_DOCaptionGNR == null) return;
            foreach (DOCaptionGNR captionGnr in _DOCaptionGNR)
            {
                foreach (var dispGnr in captionGnr.DOGebuehrennummer)
                {
                    dispGnr.Import = true;
                }
            }
        }

        #endregion
    }
}
