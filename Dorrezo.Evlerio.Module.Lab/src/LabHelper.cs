/*
 * Static helper state and utilities shared by the lab module, reached through GetInstance. It
 * builds the string keys under which lab views are added to and found in child windows. Counters
 * make the keys of the multi-instance views unique, and remembered last values let
 * GetUniqueViewKey find the most recently created one. It also wraps quarter calculations and
 * Schein lookups from the Schein management service. It contains small lookups over labs,
 * cooperations and Scheine, and builds display strings and a test-ident ordering of results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab
{
    class LabHelper
    {

        #region Private Members
        /// <summary>
        /// Created on the first GetInstance call and reused afterward, so the view counters are
        /// shared by every caller in the process.
        /// </summary>
        private static LabHelper _Instance;

        /// <summary>
        /// Next suffix for each multi-instance view kind; incremented on every CreateUniqueViewKey
        /// call for that kind.
        /// </summary>
        private int _ManagementViewCounter = 0;
        private int _ManagementViewTestIdentsCounter = 0;
        private int _ManagementViewGeneralOptionsCounter = 0;
        private int _JournalViewCounter = 0;
        private int _OrderViewCounter = 0;
        /// <summary>
        /// Suffix of the last key created for each kind; GetUniqueViewKey uses it, so it always
        /// points at the newest view, not at earlier ones still open.
        /// </summary>
        private int _LastManagementViewCounter = 0;
        private int _LastManagementViewTestIdentsCounter = 0;
        private int _LastManagementViewGeneralOptionsCounter = 0;
        private int _LastJournalViewCounter = 0;
        private int _LastOrderViewCounter = 0;
        private IScheinManagementService _ScheinMngmtService;

        #endregion

        #region Constructor
        private LabHelper()
        {
            this._ScheinMngmtService = ServiceManager.GetService<IScheinManagementService>();
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Lazily creates the single instance; the constructor is private, so this is the only way
        /// to obtain one.
        /// </summary>
        public static LabHelper GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new LabHelper();
            }

            return _Instance;
        }
        #endregion

        #region Public Types Defs

        internal enum DisplayMode
        {
            Read,
            Edit,
            New,
            // No mode: the view shows nothing and takes no input (the LDT import's closed state).
            Undefined
        }

        internal enum ViewKind
        {
            LabManagementView,
            LabJournalView,
            LabOrderView,
            LDTImportView,
            ToDoListView,
            PhrOrderView,
            PhrLabSlipView,
            ImportProtocolView,
            LabManagementViewTestIdents,
            LabManagementViewGeneralOptions
        }

        /// <summary>
        /// Lab type names as plain strings; DoLdtImport compares LabType values to keep only one
        /// lab per type.
        /// </summary>
        public const string LAB_TYPE_FACHARZT = "Facharzt";
        public const string LAB_TYPE_LABORGEMEINSCHAFT = "Laborgemeinschaft";
        public const string LAB_TYPE_SONSTIGE = "Sonstige Einsendepraxis";

        #region Quarter helper class

        /// <summary>
        /// A calendar quarter identified by its first day.
        /// </summary>
        internal class QuarterItem
        {
            private DateTime _StartDate;

            #region ctor

            public QuarterItem(DateTime startDate)
            {
                // Normalises any date to the first day of its quarter. Example: 17 Aug 2023 gives
                // month ((8-1)/3)*3+1 = 7, so 1 Jul 2023.
                _StartDate = new DateTime(startDate.Year, ((startDate.Month - 1) / 3) * 3 + 1, 1);
            }

            #endregion

            #region properties

            public DateTime StartDate
            {
                get
                {
                    return _StartDate;
                }
            }

            #endregion

            #region methods

            public override string ToString()
            {
                // Formats as quarter/year. Example: a start date of 1 Jul 2023 gives "3/2023".
                return new StringBuilder().Append(((this.StartDate.Month - 1) / 3) + 1).Append("/").Append(this.StartDate.Year).ToString();
            }

            public int ToInt()
            {
                // Removes the slash, the character at index 1, and parses the rest as an int.
                // Example: "3/2023" becomes 32023. GetDatesFromQuarter passes this number to the
                // Schein service.
                return Convert.ToInt32(this.ToString().Remove(1, 1));
            }

            #endregion
        }

        #endregion

        #endregion

        #region Internal Methods
        /// <summary>
        /// Multi-instance views get the type's full name plus the current counter, and the counter
        /// is then advanced. Example: the first LabJournalView key ends in 0, and afterward the
        /// counter is 1 and the last value is 0. The import, to-do and protocol views use the bare
        /// type name, so there is one key per window. Any other kind returns an empty string.
        /// </summary>
        internal String CreateUniqueViewKey(ViewKind pViewKind)
        {
            String uniqueViewKey = string.Empty;

            switch (pViewKind)
            {
                case ViewKind.LabManagementView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementView).FullName, _ManagementViewCounter);
                    _LastManagementViewCounter = _ManagementViewCounter;
                    _ManagementViewCounter += 1;
                    break;
                case ViewKind.LabManagementViewTestIdents:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementViewTestIdents).FullName, _ManagementViewTestIdentsCounter);
                    _LastManagementViewTestIdentsCounter = _ManagementViewTestIdentsCounter;
                    _ManagementViewTestIdentsCounter += 1;
                    break;
                case ViewKind.LabManagementViewGeneralOptions:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementGeneralOptions).FullName, _ManagementViewGeneralOptionsCounter);
                    _LastManagementViewGeneralOptionsCounter = _ManagementViewGeneralOptionsCounter;
                    _ManagementViewGeneralOptionsCounter += 1;
                    break;
                case ViewKind.LabJournalView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabJournalView).FullName, _JournalViewCounter);
                    _LastJournalViewCounter = _JournalViewCounter;
                    _JournalViewCounter += 1;
                    break;
                case ViewKind.LabOrderView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabOrderView).FullName, _OrderViewCounter);
                    _LastOrderViewCounter = _OrderViewCounter;
                    _OrderViewCounter += 1;
                    break;
                case ViewKind.LDTImportView:
                    uniqueViewKey = string.Format(@"{0}", typeof(LDTImportView).FullName);
                    break;
                case ViewKind.ToDoListView:
                    uniqueViewKey = string.Format(@"{0}", typeof(ToDoListView).FullName);
                    break;
                case ViewKind.ImportProtocolView:
                    uniqueViewKey = string.Format(@"{0}", typeof(ImportProtocolView).FullName);
                    break;
            }

            return uniqueViewKey;
        }

        /// <summary>
        /// The Phr views are keyed by the referenced object's ID, so a view for the same object
        /// gets the same key again; all other kinds go to the counter-based overload.
        /// </summary>
        internal String CreateUniqueViewKey(ViewKind pViewKind, Int64 pReferenceObjId)
        {
            String uniqueViewKey = string.Empty;

            switch (pViewKind)
            {
                case ViewKind.PhrOrderView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(Phr.PhrOrderView).FullName, pReferenceObjId);
                    break;
                case ViewKind.PhrLabSlipView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(Phr.PhrLabSlipView).FullName, pReferenceObjId);
                    break;
                default:
                    uniqueViewKey = this.CreateUniqueViewKey(pViewKind);
                    break;
            }

            return uniqueViewKey;
        }

        /// <summary>
        /// Builds the same strings as CreateUniqueViewKey but uses the last counters and changes no
        /// state, so calling it before any creation gives suffix 0.
        /// </summary>
        internal String GetUniqueViewKey(ViewKind pViewKind)
        {
            String uniqueViewKey = string.Empty;

            switch (pViewKind)
            {
                case ViewKind.LabManagementView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementView).FullName, _LastManagementViewCounter);
                    break;
                case ViewKind.LabManagementViewTestIdents:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementViewTestIdents).FullName, _LastManagementViewTestIdentsCounter);
                    break;
                case ViewKind.LabManagementViewGeneralOptions:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabManagementGeneralOptions).FullName, _LastManagementViewGeneralOptionsCounter);
                    break;
                case ViewKind.LabJournalView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabJournalView).FullName, _LastJournalViewCounter);
                    break;
                case ViewKind.LabOrderView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(LabOrderView).FullName, _LastOrderViewCounter);
                    break;
                case ViewKind.LDTImportView:
                    uniqueViewKey = string.Format(@"{0}", typeof(LDTImportView).FullName);
                    break;
                case ViewKind.ToDoListView:
                    uniqueViewKey = string.Format(@"{0}", typeof(ToDoListView).FullName);
                    break;
                case ViewKind.ImportProtocolView:
                    uniqueViewKey = string.Format(@"{0}", typeof(ImportProtocolView).FullName);
                    break;
            }

            return uniqueViewKey;
        }

        /// <summary>
        /// Mirrors the ID-based create overload for lookups; the Phr keys depend only on the ID, so
        /// creating and getting them give the same string.
        /// </summary>
        internal String GetUniqueViewKey(ViewKind pViewKind, Int64 pReferenceObjId)
        {
            String uniqueViewKey = string.Empty;

            switch (pViewKind)
            {
                case ViewKind.PhrOrderView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(Phr.PhrOrderView).FullName, pReferenceObjId);
                    break;
                case ViewKind.PhrLabSlipView:
                    uniqueViewKey = string.Format(@"{0}{1}", typeof(Phr.PhrLabSlipView).FullName, pReferenceObjId);
                    break;
                default:
                    uniqueViewKey = this.GetUniqueViewKey(pViewKind);
                    break;
            }

            return uniqueViewKey;
        }

        /// <summary>
        /// Returns the first cooperation of the lab with the given cost center, or null.
        /// </summary>
        internal LabCostCenterCooperation FindExistingCooperation(long pCostCenterId, Laboratory pLab)
        {
            foreach (var lcoop in pLab.LabCostCenterCooperationList)
            {
                if (lcoop.CostCenterID == pCostCenterId)
                    return lcoop;
            }

            return null;
        }

        /// <summary>
        /// Matches on LabID and returns the instance held in the list, so edits made to it stay
        /// visible to the list's other users; null if it is absent.
        /// </summary>
        internal Laboratory FindLabById(long pLabId, List<Laboratory> pList)
        {
            foreach (var lab in pList)
            {
                if (lab.LabID == pLabId)
                    return lab;
            }
            return null;
        }

        /// <summary>
        /// Returns a two-element array: index 0 is the first and index 1 the last day of the
        /// quarter, both with the time cut off. The quarter is passed as the ToInt number.
        /// </summary>
        internal DateTime?[] GetDatesFromQuarter(QuarterItem pQuarterItem)
        {
            DateTime?[] startEndDates;

            startEndDates = new DateTime?[2];

            DateTime startDate = this._ScheinMngmtService.GetFirstDateOfQuarter(pQuarterItem.ToInt()).Date;
            DateTime endDate = this._ScheinMngmtService.GetLastDataOfQuarter(pQuarterItem.ToInt()).Date;

            startEndDates[0] = startDate;
            startEndDates[1] = endDate;

            return startEndDates;
        }

        internal Order GetOldestOrderForLab(long pLabId)
        {
            var labService = new LabService();
            return labService.LoadOldestOrderForLab(pLabId);
        }

        /// <summary>
        /// Counts quarters inclusively by stepping the date forward three months until it falls in
        /// today's quarter. Example: a date in the current quarter gives 1, and a date two quarters
        /// back gives 3.
        /// </summary>
        internal int CountQuartersFromDateToNow(DateTime pDate)
        {
            int cnt;
            int quarter;

            cnt = 1;
            quarter = this._ScheinMngmtService.GetQuarter(DateTime.Today);

            while (this._ScheinMngmtService.GetQuarter(pDate) != quarter)
            {
                cnt += 1;
                pDate = pDate.AddMonths(3);
            }
            return cnt;
        }

        /// <summary>
        /// Gets the patient's non-accounted Scheine for the quarter that holds the order date; the
        /// overload below gets them without a date filter.
        /// </summary>
        internal List<Schein> GetScheineForPatient(long pPatientID, DateTime pOrderDate, IWin32Window pOwner)
        {
            return _ScheinMngmtService.GetNonAccountedScheineForQuarter(pPatientID, pOrderDate, pOwner);
        }

        internal List<Schein> GetScheineForPatient(long pPatientID, IWin32Window pOwner)
        {
            return _ScheinMngmtService.GetNonAccountedScheineByPatientID(pPatientID, pOwner);
        }

        internal bool CheckQuarterContainsDate(int pQuarter, DateTime pDate)
        {
            return this._ScheinMngmtService.CheckQuarterContainsDate(pQuarter, pDate);
        }

        internal String GetDisplayTextForSchein(Schein pSchein)
        {
            return this._ScheinMngmtService.GetScheinSelectionDescriptionFromSchein(pSchein);
        }

        /// <summary>
        /// Prüft ob ein Schein bereits in der End-Liste der Soll-Scheine ist
        /// </summary>
        /// <param name="pSchein">Soll-Schein</param>
        /// <param name="pScheinList">End-Liste der Soll-Scheine</param>
        /// <returns>True falls Schein bereits vorhanden</returns>
        internal bool IsScheinInList(Schein pSchein, List<Schein> pScheinList)
        {
            // A null Schein throws; the list is matched by ScheinId, so a different instance with
            // the same ID counts as present.
            if (pSchein == null)
                throw new ArgumentNullException("pSchein");

            foreach (Schein s in pScheinList)
            {
                if (s.ScheinId == pSchein.ScheinId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Marks every cooperation of the lab as not cooperating; nothing is saved here.
        /// </summary>
        internal void DeActivateAllCooperations(Laboratory pLab)
        {
            foreach (var coops in pLab.LabCostCenterCooperationList)
                coops.AreCooperating = false;
        }

        /// <summary>
        /// Has a side effect: a cooperation that is not cooperating, has no CooperationID and has
        /// an empty customer number is removed from the lab. The loop runs over a copy so removing
        /// is allowed. The result is true if any remaining cooperation is deactivated.
        /// </summary>
        internal bool HasLabDeactivatedCoops(Laboratory pLab)
        {
            bool result;

            result = false;

            // Removed cooperations are skipped before the deactivated check, so they never set the
            // result.
            foreach (var coop in new List<LabCostCenterCooperation>(pLab.LabCostCenterCooperationList))
            {
                if (!coop.AreCooperating)
                {
                    if (!coop.CooperationID.HasValue && coop.CustomerNo == String.Empty)
                    {
                        pLab.LabCostCenterCooperationList.Remove(coop);
                        continue;
                    }
                }
                if (coop.IsDeactivated)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Ambulant, DMP, IV, referral and emergency Scheine map to statutory billing, while
        /// private and BG map to their own modes; any other type gives None.
        /// </summary>
        internal AccountingMode MatchScheinTypeToAccMode(ScheinType pScheinType)
        {
            switch (pScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                case ScheinType.Dmp:
                case ScheinType.Iv:
                case ScheinType.Ueberweisung:
                    return AccountingMode.Gesetzlich;
                case ScheinType.Notfall:
                    return AccountingMode.Gesetzlich;
                case ScheinType.Privat:
                    return AccountingMode.Privat;
                case ScheinType.BG:
                    return AccountingMode.BG;
                default:
                    return AccountingMode.None;
            }
        }

        internal bool IsAccountable(Order pOrder, IWin32Window pOwner)
        {
            bool result;

            result = true;
            return result;
        }
        #endregion
        internal string GetFindingTypeDisplayValue(Order pOrder)
        {
            return this.GetFindingTypeDisplayValue(pOrder, false);
        }

        /// <summary>
        /// With no findings the result is "Ohne". Otherwise each finding adds one label, so
        /// duplicates repeat; labels appear in FindingType's sort order, not in finding order.
        /// Example: two partial findings give "Teil Teil " in short form or "TeilbefundTeilbefund"
        /// in verbose form. A type with no case adds nothing.
        /// </summary>
        internal string GetFindingTypeDisplayValue(Order pOrder, bool verbose)
        {
            StringBuilder values;
            List<FindingType> findingTypeList;

            values = new StringBuilder();

            if (pOrder.FindingList.Count == 0)
                return values.Append("Ohne").ToString();

            findingTypeList = new List<FindingType>();

            foreach (var f in pOrder.FindingList)
            {
                findingTypeList.Add(f.FindingType);
            }

            findingTypeList.Sort();

            foreach (var ft in findingTypeList)
            {
                string value;

                value = String.Empty;
                switch (ft)
                {
                    case FindingType.Teilbefund:
                        value = (verbose) ? "Teilbefund" : "Teil ";
                        break;
                    case FindingType.VorlaeufigerBefund:
                        value = (verbose) ? "Vorbefund" : "Vor ";
                        break;
                    case FindingType.Endbefund:
                        value = (verbose) ? "Endbefund" : "End ";
                        break;
                    case FindingType.Archivbefund:
                        value = (verbose) ? "Archivbefund" : "Archiv ";
                        break;
                    case FindingType.Nachforderung:
                        value = (verbose) ? "Nachforderung" : "Nachf.";
                        break;
                    default:
                        break;
                }
                values.Append(value);
            }

            return values.ToString();
        }
        /// <summary>
        /// Groups results under keys of the form sort-order prefix plus test ident, so the
        /// SortedList yields groups in the configured order. Idents not found in the configuration
        /// get TestIdent.HighestNumberFormatted as prefix. The ident is part of the key, so two
        /// idents with the same prefix still form separate groups.
        /// </summary>
        internal static SortedList<String, List<Result>> GetSortedListOfFindingResultsByTestIdentOrder(List<Result> list)
        {
            List<TestIdent> testIdents;
            IPropertyContainer pc;
            String pliTestIdents;
            SortedList<String, List<Result>> returnList;

            testIdents = new List<TestIdent>();

            // Reads the lab management settings container; a missing container throws instead of
            // falling back to unsorted output.
            pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"System/LabManagement/")), false);

            if (pc == null)
                throw new ArgumentNullException("property container");

            pliTestIdents = pc.GetString(UncPathHelper.ExtractKey("TestIdents"), string.Empty);

            if (!String.IsNullOrEmpty(pliTestIdents))
            {
                // Each configured line holds a six-digit sort order followed by the short ident.
                // Example: "000010ABC" gives SortOrder 10 and Short "ABC". A line shorter than six
                // characters or with a non-numeric prefix makes the parse throw.
                foreach (String s in pliTestIdents.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    TestIdent ti = new TestIdent();

                    ti.SortOrder = Int64.Parse(s.Substring(0, 6));
                    ti.Short = s.Substring(6);

                    testIdents.Add(ti);
                }
            }

            returnList = new SortedList<string, List<Result>>();

            foreach (Result r in list)
            {
                string keyString;
                TestIdent currTestIdent;

                keyString = TestIdent.HighestNumberFormatted;

                // The match is exact and case-sensitive on Short; if several lines share a short
                // name, the first one wins.
                currTestIdent = testIdents.Find(p => p.Short.Equals(r.TestIdent));

                if (currTestIdent != null)
                    keyString = currTestIdent.SortOrderFormatted;

                if (!returnList.ContainsKey(keyString + r.TestIdent))
                {
                    returnList.Add(keyString + r.TestIdent, new List<Result>());
                }
                returnList[keyString + r.TestIdent].Add(r);
            }

            return returnList;
        }

    }
}
