/*
 * Fills Windows Forms and Infragistics combo boxes with filter choices for statistical analyses,
 * and supplies quarter, date-range, number-parsing and navigation helpers for the same screens.
 * Most Fill methods build an in-memory list, bind it as DataSource with "Text"/"Tag" or
 * "Value"/"Key" as display and value members, select a starting row, and enable the box only when
 * it holds more than one row. Several lists depend on shared state: the current user and the
 * integrated-care contracts in World.Instance, the selected cost center from
 * IUserManagementService, and entry types from IPatientRecordService. GetStartDate and GetEndDate
 * turn either a QuarterItem or free dates into an inclusive range. DateTimeValidating keeps two
 * date editors no more than DailyListRequest.NumberOfMonthStatic months apart and not in the
 * future.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.UI;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ContainerTools = Dorrezo.Evlerio.Beo.Common.ContainerTools;
    /// <summary>
    /// Stateless helper class: every member is static, and each call rebuilds its combo box list
    /// from scratch, so calling a Fill method again replaces the previous DataSource.
    /// </summary>
    public static class StatisticHelper
    {
        /// <summary>
        /// static method to fill the combobox abrechnungsart
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="comboBox"></param>
        public static void FillAbrechnungsArt(CostCenterBase cc, System.Windows.Forms.ComboBox comboBox)
        {
            BindingList<Beo.Forms.ComboBoxItem> list = new BindingList<Beo.Forms.ComboBoxItem>();
            // Collects the distinct accounting modes of the cost center; the Contains check in the
            // loop keeps each mode only once, however many AbrechnungsInfos share it.
            List<AccountingMode> AccountingModeList = new List<Dorrezo.Evlerio.Security.AccountingMode>();

            //leere Menge erzeugen, da die Liste schreibgeschützt ist
            List<AbrechnungsInfo> abrechungssarten = new List<AbrechnungsInfo>(cc.AbrechnungsInfos);

            foreach (AbrechnungsInfo abrArt in abrechungssarten)
            {
                if (AccountingModeList.Contains(abrArt.AbrechnungsArt))
                    continue;
                else
                    AccountingModeList.Add(abrArt.AbrechnungsArt);
            }

            // The entries are added in a fixed order (Gesetzlich, Privat, IGEL, BG, IV), whatever
            // order the modes had in the cost center, so the combo box order stays stable.
            if (AccountingModeList.Contains(AccountingMode.Gesetzlich))
            {
                list.Add(new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GesetzlichGebuehrenordnung, AccountingMode.Gesetzlich));
            }

            if (AccountingModeList.Contains(AccountingMode.Privat))
            {
                list.Add(new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.PrivatGebuehrenordnung, AccountingMode.Privat));
            }

            if (AccountingModeList.Contains(AccountingMode.IGEL))
            {
                list.Add(new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.IGeLGebuehrenordnung, AccountingMode.IGEL));
            }

            if (AccountingModeList.Contains(AccountingMode.BG))
            {
                list.Add(new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.BGGebuehrenordnung, AccountingMode.BG));
            }

            if (AccountingModeList.Contains(AccountingMode.IV))
            {
                list.Add(new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.IvGebuehrenordnung, AccountingMode.IV));
            }

            // The "all" entry carries AccountingMode.None as its Tag and appears only when at
            // least two modes exist; with a single mode that mode is the only row and the box is
            // disabled.
            if (list.Count > 1)
            { list.Insert(0, new Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.AllGebuehrenOrdnung, AccountingMode.None)); }

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            // ValueMember "Tag" makes SelectedValue return the AccountingMode stored in the chosen
            // ComboBoxItem.
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Static method to fill the combobox with care providers
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="comboBox"></param>
        public static void FillCareProviders(CostCenterBase cc, System.Windows.Forms.ComboBox comboBox, bool withAllEntry = true, List<string> validContracts = null)
        {
            // Without a cost center or a logged-in user the method returns before touching the
            // combo box, so any previous DataSource stays bound.
            if (cc == null)
                return;
            if (World.Instance.CurrentUser == null)
            {
                return;
            }

            List<KeyValuePair<long, string>> cpList = new List<KeyValuePair<long, string>>();
            foreach (CareProvider cp in cc.CareProviders)
            {
                bool valid = false;

                // A null or empty validContracts means no filtering; otherwise a provider is kept
                // only if one of its participations in this cost center on today's date names one
                // of the listed contracts.
                if (validContracts == null || validContracts.Count == 0)
                    valid = true;
                else
                {
                    foreach (var cpp in cp.getCareProviderParticipations(cc.ID, DateTime.Today))
                        if (validContracts.Contains(cpp.IdentifyingContractName))
                        {
                            valid = true;
                            break;
                        }
                }

                if (valid)
                    if (!cpList.Exists(p => (p.Key.Equals(cp.ID))))
                        cpList.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));
            }
            // The "Alle" row uses key -1, which cannot clash with a real provider ID if IDs are
            // positive, and is added only when withAllEntry is set and at least two providers
            // qualify.
            if (withAllEntry)
                if (cpList.Count > 1)
                { cpList.Insert(0, new KeyValuePair<long, string>(-1, Dorrezo.Evlerio.Module.Patient.Analyses.SR.Alle)); }

            comboBox.DataSource = cpList;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            // Without the "Alle" row and with several providers nothing is preselected (index -1),
            // so the user has to pick one; a single provider is preselected; an empty list leaves
            // the selection untouched.
            if (cpList.Count > 0)
                if (withAllEntry || cpList.Count == 1)
                    comboBox.SelectedIndex = 0;
                else
                    comboBox.SelectedIndex = -1;
            comboBox.Enabled = cpList.Count > 1;
        }

        /// <summary>
        /// Static method to fill the combobox with all available ICC
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillContracts(System.Windows.Forms.ComboBox comboBox, long cpId = 0, List<string> validContracts = null)
        {
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            List<KeyValuePair<string, string>> contracts = new List<KeyValuePair<string, string>>();
            // Contracts are those valid today for the currently selected cost center; each must
            // also pass FeatureProvider.hasContract and, when validContracts is non-empty, appear
            // in that list.
            foreach (var icc in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(userManagementService.GetSelectedCostCenter(), DateTime.Today))
            {
                if(FeatureProvider.hasContract(icc.IdentifyingName))
                if (validContracts == null || validContracts.Count == 0 || validContracts.Contains(icc.IdentifyingName))
                {
                    bool valid = true;
                    // A positive cpId narrows the list further to contracts the given care
                    // provider participates in for the selected cost center today; cpId 0 or below
                    // skips this check.
                    if (cpId > 0)
                    {
                        valid = false;
                        CareProvider cp = CareProvider.FindByID(cpId);
                        foreach (var cpp in cp.getCareProviderParticipations(userManagementService.GetSelectedCostCenter().ID, DateTime.Today))
                            if (cpp.IdentifyingContractName.Equals(icc.IdentifyingName))
                            {
                                valid = true;
                                break;
                            }
                    }
                    if (valid)
                        if (!contracts.Exists(p => p.Key.Equals(icc.IdentifyingName)))
                            contracts.Add(new KeyValuePair<string, string>(icc.IdentifyingName, icc.Name));
                }
            }
            // "Alle" with an empty-string key is added for zero or for two or more contracts, so
            // the list is never empty and SelectedIndex 0 always exists; with exactly one contract
            // that contract stands alone and the box is disabled.
            if (contracts.Count > 1 || contracts.Count == 0)
            { contracts.Insert(0, new KeyValuePair<string, string>(string.Empty, Dorrezo.Evlerio.Module.Patient.Analyses.SR.Alle)); }

            comboBox.DataSource = contracts;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// static method to fill the combobox with all entrytypes
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillCriteriaType(System.Windows.Forms.ComboBox comboBox, bool includingOwnTypes)
        {
            IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
            Dictionary<long, EntryType> entryTypeDictionary = service.GetAllEntryTypes();
            //enthält noch die Keytableupdate-Dokumenttypen
            if (entryTypeDictionary.ContainsKey(-1L))
                entryTypeDictionary.Remove(-1L);

            // Starts from the entry types keyed by display text (see GetEntrytypes) and optionally
            // merges the CriteriaType values into the same sorted list.
            SortedList<string, ComboBoxItem> criteriaList = GetEntrytypes(null);

            //Kriterientypen-Typen, die nicht vorhanden sind
            if (includingOwnTypes)
            {
                string criterionText = string.Empty;
                bool found = true;
                int count = 0;
                // Every CriteriaType whose numeric value is above zero is added under its display
                // text; if that text is already a key a counter is appended, e.g. "Labor" taken
                // becomes "Labor1", then "Labor2", until a free key is found.
                foreach (CriteriaType criteriaType in Enum.GetValues(typeof(CriteriaType)))
                {
                    if ((int)criteriaType > 0)
                    {
                        criterionText = criteriaType.GetDisplayText();
                        count = 0;
                        found = true;
                        ComboBoxItem criterionItem = new ComboBoxItem(criterionText, criteriaType);
                        while (found)
                        {
                            if (!criteriaList.ContainsKey(criterionText + (count > 0 ? count.ToString() : "")))
                            {
                                criteriaList.Add(criterionText + (count > 0 ? count.ToString() : ""), criterionItem);
                                found = false;
                            }
                            else { count++; }

                        }
                    }
                }
            }
            // The resulting rows mix two Tag types: EntryType for entry types and CriteriaType for
            // the own criteria, so the consumer of SelectedValue has to check which one it
            // received.
            List<ComboBoxItem> list = new List<ComboBoxItem>(criteriaList.Values);
            // CriteriaType.None goes first, outside the sorted order, so index 0 is always the
            // neutral choice.
            list.Insert(0, new ComboBoxItem(Dorrezo.Evlerio.Beo.Analyses.CriteriaType.None.GetDisplayText(), Dorrezo.Evlerio.Beo.Analyses.CriteriaType.None));
            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// static method to fill the combobox with all entrytypes
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillCriteriaType(Infragistics.Win.UltraWinEditors.UltraComboEditor comboBox, List<SystemEntryType> listSET)
        {
            // An empty filter list is treated the same as null, meaning no filter, because
            // GetEntrytypes would otherwise exclude every entry type.
            if (listSET != null && listSET.Count == 0) listSET = null;
            SortedList<string, ComboBoxItem> _dictionary = GetEntrytypes(listSET);
            List<ComboBoxItem> list = new List<ComboBoxItem>(_dictionary.Values);
            // The neutral first row has a null Tag, which the colouring loop below relies on to
            // skip it.
            list.Insert(0, new ComboBoxItem(Dorrezo.Evlerio.Beo.Analyses.CriteriaType.None.GetDisplayText(), null));
            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            foreach (var item in comboBox.Items)
            {
                // Every row except the first carries an EntryType from GetEntrytypes, so the cast
                // is valid and each row is painted in its entry type's colour.
                if (item.DataValue != null)
                    item.Appearance.BackColor = ((EntryType)item.DataValue).EntryColor;
            }
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Returns all entry types except key -1, optionally limited to those whose SystemEntryType
        /// is in listSET, keyed by TypeLong text so that SortedList orders them alphabetically.
        /// </summary>
        private static SortedList<string, ComboBoxItem> GetEntrytypes(List<SystemEntryType> listSET)
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
            Dictionary<long, EntryType> entryTypeDictionary = service.GetAllEntryTypes();
            //enthält noch die Keytableupdate-Dokumenttypen
            if (entryTypeDictionary.ContainsKey(-1L))
                entryTypeDictionary.Remove(-1L);
            //sortiert nach text im dokumenttyp, bei gleichem Text DEB-NummerIndex anhängen, um sortierreihenfolge zu garantieren
            SortedList<string, ComboBoxItem> _dictionary = new SortedList<string, ComboBoxItem>();
            string entryTypeText = string.Empty;
            bool found = true;
            int count = 0;
            bool addET;
            ComboBoxItem item;
            foreach (EntryType et in entryTypeDictionary.Values)
            {
                addET = true;
                // A null listSET keeps every entry type; otherwise an entry type is kept only when
                // its SystemEntryType equals one in the list.
                if (listSET != null && !listSET.Exists(p => (p.Equals(et.SystemEntryType))))
                    addET = false;
                if (addET)
                {
                    item = new ComboBoxItem(et.TypeLong, et);
                    entryTypeText = item.Text;
                    count = 0;
                    found = true;
                    // Equal texts get a counter suffix so that every entry type survives as its
                    // own key: three types named "Befund" become "Befund", "Befund1" and
                    // "Befund2", and the ComboBoxItem still shows the unsuffixed text.
                    while (found)
                    {
                        if (!_dictionary.Keys.Contains(entryTypeText + (count > 0 ? count.ToString() : "")))
                        {
                            _dictionary.Add(entryTypeText + (count > 0 ? count.ToString() : ""), item);
                            found = false;
                        }
                        else { count++; }
                    }
                }
            }
            return _dictionary;
        }

        /// <summary>
        /// static method to fill the combobox with all operators
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillOperator(System.Windows.Forms.ComboBox comboBox)
        {
            List<ComboBoxItem> list = new List<ComboBoxItem>();
            // Enum.GetValues returns the values in ascending numeric order; when two operators
            // share a display text only the first is kept, so each text appears once.
            foreach (Operator oper in Enum.GetValues(typeof(Operator)))
            {
                string displayText = oper.GetDisplayText();
                ComboBoxItem item = new ComboBoxItem(displayText, oper);
                if (!list.Exists(p => (p.Text.Equals(displayText))))
                    list.Add(item);
            }
            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// static method to fill the combobox with all genders
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillGender(System.Windows.Forms.ComboBox comboBox)
        {
            BindingList<ComboBoxItem> list = new BindingList<ComboBoxItem>();
            //erzeuge neues Item für "Alle"
            ComboBoxItem item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.Alle, GenderDef.NotSet);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GenderFemale, GenderDef.Female);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GenderMale, GenderDef.Male);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GenderUndefined, GenderDef.Undefinable);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GenderDivers, GenderDef.Divers);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.GenderUnknown, GenderDef.NotSpecified);
            list.Add(item);

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// static method to fill the combobox with all Gebührenordnungen
        /// </summary>
        /// <param name="cmb"></param>
        public static void FillGebuehrenOrdnung(System.Windows.Forms.ComboBox cmb, int[] filter)
        {
            // Passes the GebuehrenOrdnung enum type, the flag true and the caller's filter array
            // on to ContainerTools.FillComboBoxEnum, which does the binding.
            ContainerTools.FillComboBoxEnum(cmb, typeof(GebuehrenOrdnung), true, filter);
        }

        /// <summary>
        /// static method to fill the combobox with all insurant types
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillInsurantType(System.Windows.Forms.ComboBox comboBox)
        {
            BindingList<ComboBoxItem> list = new BindingList<ComboBoxItem>();
            //erzeuge neues Item für "Alle"
            ComboBoxItem item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.Alle, InsurantTypes.NotSet);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.InsurantTypeFamily, InsurantTypes.Family);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.InsurantTypePrimary, InsurantTypes.Primary);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.InsurantTypePrivate, InsurantTypes.Private);
            list.Add(item);
            item = new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.InsurantTypeRetiree, InsurantTypes.Retiree);
            list.Add(item);

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// static method to fill the combobox with all schein types
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillScheinArt(System.Windows.Forms.ComboBox comboBox)
        {
            BindingList<ComboBoxItem> list = new BindingList<ComboBoxItem>();
            //erzeuge neues Item für "Alle"
            list.Add(new ComboBoxItem(Dorrezo.Evlerio.Module.Patient.Analyses.SR.Alle, null));
            list.Add(new ComboBoxItem(ScheinType.AmbulanteBehandlung.GetDisplayText(), ScheinType.AmbulanteBehandlung));
            list.Add(new ComboBoxItem(ScheinType.UV.GetDisplayText(), ScheinType.UV));
            list.Add(new ComboBoxItem(ScheinType.BG.GetDisplayText(), ScheinType.BG));
            list.Add(new ComboBoxItem(ScheinType.IvSchein.GetDisplayText(), ScheinType.IvSchein));

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Maps a mode to the same resource texts FillAbrechnungsArt shows; any mode without a case
        /// below returns the empty string.
        /// </summary>
        public static string GetAbrechnungsArt(AccountingMode mode)
        {
            string abrStylestring = string.Empty;

            switch (mode)
            {
                case AccountingMode.None:
                    abrStylestring = Dorrezo.Evlerio.Module.Patient.Analyses.SR.AllGebuehrenOrdnung;
                    break;

                case AccountingMode.BG:
                    abrStylestring = Dorrezo.Evlerio.Module.Patient.Analyses.SR.BGGebuehrenordnung;
                    break;

                case AccountingMode.Gesetzlich:
                    abrStylestring = Dorrezo.Evlerio.Module.Patient.Analyses.SR.GesetzlichGebuehrenordnung;
                    break;

                case AccountingMode.IV:
                    abrStylestring = Dorrezo.Evlerio.Module.Patient.Analyses.SR.IvGebuehrenordnung;
                    break;

                case AccountingMode.Privat:
                    abrStylestring = Dorrezo.Evlerio.Module.Patient.Analyses.SR.PrivatGebuehrenordnung;
                    break;
            }

            return abrStylestring;
        }

        #region QuartItem

        /// <summary>
        /// Returns the last second of the period: for a quarter that is its start plus three months
        /// minus one second, e.g. 1 Jul gives 30 Sep 23:59:59; otherwise maxDate's day at 23:59:59.
        /// </summary>
        public static DateTime GetEndDate(bool quarter, QuarterItem quarterItem, DateTime maxDate)
        {
            //Ermitteln der Endzeit des gesuchten Zeitraums
            if (quarter) //Viertel?
            {
                if (quarterItem != null)
                {
                    var dtm = quarterItem.StartDate.AddMonths(3);
                    return dtm.Subtract(new TimeSpan(0, 0, 0, 1));
                }
                var today = DateTime.Today;
                // Integer division maps a month to its quarter's first month: August (8) gives
                // (7/3)*3+1 = 7, July; adding three months then gives the next quarter's start.
                DateTime dtm2 = new DateTime(today.Year, ((today.Month - 1) / 3) * 3 + 1, 1).AddMonths(3); //Anfangsdatum des nächsten Quartals
                return dtm2.Subtract(new TimeSpan(0, 0, 0, 1));
            }
            // Dropping the time first makes the result independent of any time part already in
            // maxDate.
            var dtm3 = maxDate.Date;
            dtm3 = dtm3.AddHours(23);
            dtm3 = dtm3.AddMinutes(59);
            return dtm3.AddSeconds(59);
        }

        /// <summary>
        /// Ermittelt und liefert die Liste der vorhandenen QuarterItems passend abgestimmt auf das heutige Datum
        /// </summary>
        /// <param name="numberOfQuarters">Anzahl der zu erstellenden Quartale</param>
        /// <param name="offset">Verschiebungsfaktor für die Quartale</param>
        /// <returns>Liste der QuarterItems</returns>
        public static QuarterItem[] GetQuarterItems(int numberOfQuarters = 8, int offset = 0)
        {
            var quarterItems = new QuarterItem[numberOfQuarters];
            // Steps back numberOfQuarters*3 months, moved forward by offset*3, so that the loop's
            // last step lands on today plus offset quarters.
            DateTime dtm = DateTime.Today.AddMonths(-(numberOfQuarters * 3 - (offset * 3)));
            for (int i = 1; i <= quarterItems.Length; i++)
                quarterItems[(quarterItems.Length - i)] = new QuarterItem(dtm.AddMonths(3 * i));
            return quarterItems;
        }

        /// <summary>
        /// A supplied quarterItem takes precedence over the current quarter; without quarter mode
        /// the free start date is returned with its time cut to midnight, matching GetEndDate's
        /// inclusive end.
        /// </summary>
        public static DateTime GetStartDate(bool quarter, QuarterItem quarterItem, DateTime startDate)
        {
            //Ermitteln der Startzeit des gesuchten Zeitraums
            if (quarter)
            {
                //liefert Anfangsdatum des gesuchten Quartals (Bspl 20.7.2007 -> 1.7.2007 00:00:00)
                if (quarterItem != null) return quarterItem.StartDate;
                return new DateTime(DateTime.Today.Year, ((DateTime.Today.Month - 1) / 3) * 3 + 1, 1); //Anfangsdatum des aktuellen Quartals
            }
            return startDate.Date; //Anfangsdatum
        }

        /// <summary>
        /// Represents one calendar quarter by the first day of its first month; the constructor
        /// accepts any date inside the quarter.
        /// </summary>
        public class QuarterItem
        {
            private DateTime _StartDate;

            public QuarterItem(DateTime startDate)
            {
                // Das Datum wird auf den ersten Tag des Quartals gesetzt
                _StartDate = new DateTime(startDate.Year, ((startDate.Month - 1) / 3) * 3 + 1, 1);
            }

            #region Properties

            public DateTime StartDate
            {
                get { return _StartDate; }
            }

            public int QuarterIndex
            {
                get { return Quarter.ToInt32(new Quarter(_StartDate)); }
            }

            #endregion Properties

            public override string ToString()
            {
                // Formats as quarter number and year, e.g. a start of 1 Oct 2020 gives (9/3)+1 = 4
                // and "4/2020".
                return new StringBuilder().Append(((StartDate.Month - 1) / 3) + 1).Append("/").Append(StartDate.Year).ToString();
            }
        }

        #endregion QuartItem

        #region Check Datums

        public static bool IsNumeric(string value)
        {
            // Null or empty input is not numeric, which also makes GetLong and GetDecimal return
            // zero for it.
            if (string.IsNullOrEmpty(value)) return false;

            // Es muss erst gefragt werden ob der Wert numerisch ist? Wenn ja kann der Wert auf eine int, decimal usw. konvertiert werden.
            Regex regex = new Regex(@"\d+");
            Regex regex_decimal = new Regex(@"\d+(" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + ")?(\\d+)*"); //(eg. 1000.23 is valid)

            string value2 = value.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            value2 = value.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            return (regex.IsMatch(value) || regex_decimal.IsMatch(value2));
        }

        #endregion Check Datums

        #region Open Dossier or Schein

        public static void OpenPatient(IPatientRecordService phrService, long patientId)
        {
            if (phrService is null || patientId <= 0) return;

            // Does nothing for a missing service or a non-positive ID; otherwise opens the
            // patient's record without choosing a subview.
            phrService.OpenPatientDocument(patientId, PatientSubviewChoice.None);
        }

        public static void OpenSchein(IPatientRecordService phrService, IScheinManagementService smService, long patientId, long scheinId)
        {
            // All four arguments must be usable, otherwise nothing happens; the patient is opened
            // first because the edit form below takes phrService.CurrentPatient.
            if (phrService is null || smService is null || patientId <= 0 || scheinId <= 0) return;

            phrService.OpenPatientDocument(patientId, PatientSubviewChoice.None);
            Schein selectedSchein = smService.GetScheinByID(scheinId);
            smService.SelectScheinInView(scheinId, true);
            // Processes pending window messages so the patient view and the Schein selection are
            // handled before ShowDialog starts its modal loop.
            Application.DoEvents();
            smService.GetEditScheinForm(selectedSchein, phrService.CurrentPatient).ShowDialog();
        }

        #endregion Open Dossier or Schein

        #region Helperfunctions

        /// <summary>
        /// Affiziert das "StartDate" und das "MaxDate" im Statistische Auswertungsmodul
        /// Stellt sicher, dass der Zeitraum höchstens DailyListRequest.NumberOfMonthStatic Monate umfasst
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="maxDate"></param>
        /// <param name="e"></param>
        /// <param name="startDateChanged"></param>
        public static void DateTimeValidating(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor startDate, Infragistics.Win.UltraWinEditors.UltraDateTimeEditor maxDate, System.ComponentModel.CancelEventArgs e, bool startDateChanged)
        {
            // Both branches set e.Cancel on a rejected value, which in Windows Forms validation
            // keeps the focus in the editor that is being validated.
            if (startDateChanged)
            {
                if (startDate.Value == null)
                {
                    MessageDialog.ShowInformation(Dorrezo.Evlerio.Module.Patient.Analyses.SR.DateMissing);
                    startDate.Value = DateTime.Today;

                    // After replacing an empty start with today, the start is pulled back to the
                    // end date if it would otherwise lie after it.
                    if (startDate.DateTime.Date > maxDate.DateTime.Date) { startDate.Value = maxDate.DateTime.Date; }

                    e.Cancel = true;
                }
                else if (startDate.DateTime.Date > DateTime.Today)
                {
                    startDate.CloseUp();
                    MessageDialog.ShowWarning(Dorrezo.Evlerio.Module.Patient.Analyses.SR.SearchCriteriaControlDateForwardError);
                    startDate.Value = DateTime.Today;
                    e.Cancel = true;
                }

                // This range check runs even after a correction above: if the span exceeds
                // NumberOfMonthStatic months or the start lies after the end, the end becomes
                // start plus that many months, capped at today; with a 3-month limit, start 15 Jan
                // and end 1 Jun give an end of 15 Apr.
                if (startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < maxDate.DateTime.Date || startDate.DateTime.Date > maxDate.DateTime.Date)
                {
                    maxDate.Value = startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                    if (maxDate.DateTime > DateTime.Today)
                        maxDate.Value = DateTime.Today;
                }
            }
            else
            {
                if (maxDate.Value == null)
                {
                    MessageDialog.ShowWarning(Dorrezo.Evlerio.Module.Patient.Analyses.SR.DateMissing);
                    // An empty end date is refilled with the current start value before the change
                    // is cancelled.
                    maxDate.Value = startDate.Value;
                    e.Cancel = true;
                }
                else if (startDate.Value == null || maxDate.DateTime.Date < startDate.DateTime.Date)
                {
                    maxDate.CloseUp();
                    MessageDialog.ShowWarning(Dorrezo.Evlerio.Module.Patient.Analyses.SR.DateFailure);
                    // If the start is empty or later than the end, the start is recomputed as end
                    // minus NumberOfMonthStatic months, giving a span of exactly the maximum
                    // length.
                    startDate.Value = maxDate.DateTime.Date.AddMonths(-DailyListRequest.NumberOfMonthStatic);
                    e.Cancel = true;
                }
                else if (maxDate.DateTime.Date > DateTime.Today)
                {
                    maxDate.CloseUp();
                    MessageDialog.ShowWarning(Dorrezo.Evlerio.Module.Patient.Analyses.SR.SearchCriteriaControlDateForwardError);
                    // A future end date is replaced by start plus the month limit, and the change
                    // is cancelled.
                    maxDate.Value = startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                    e.Cancel = true;
                }
                else if (startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < maxDate.DateTime.Date)
                {
                    MessageDialog.ShowWarning(string.Format(Dorrezo.Evlerio.Module.Patient.Analyses.SR.Statistic_MoreThanXMonth, DailyListRequest.NumberOfMonthStatic.ToString()));
                    startDate.Value = maxDate.DateTime.Date.AddMonths(-DailyListRequest.NumberOfMonthStatic);
                }
            }

            return;
        }

        /// <summary>
        /// Builds a print descriptor for the selected cost center; it requires a logged-in user and
        /// a selected cost center, because both are dereferenced directly.
        /// </summary>
        public static IPrintDocumentDescriptor CreateCentralPrintdocument(IPdfHandlingService pdfService, IUserManagementService umService, string defaultSubViewKey, string caption)
        {
            CentralPrintItem item = null;

            item = new CentralPrintItem();
            item.UserID = World.Instance.CurrentUser.ID;
            item.ServiceGUID = pdfService.ServiceID.ToString();
            // The cost center ID serves as both DocumentID and CostCenterID, and defaultSubViewKey
            // is used as both name and type.
            item.DocumentID = umService.GetSelectedCostCenter().ID;
            item.DocumentName = defaultSubViewKey;
            item.DocumentType = defaultSubViewKey.ToString();
            item.CostCenterID = umService.GetSelectedCostCenter().ID;
            item.DocumentTypeCaption = caption;

            return item;
        }

        /// <summary>
        /// Returns 0 when the text is not numeric or long.TryParse fails, because TryParse sets its
        /// out value to zero on failure; "1,5" for example gives 0.
        /// </summary>
        public static long GetLong(string value)
        {
            long item = 0;
            if (IsNumeric(value))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    long.TryParse(value, out item);
                }
            }
            return item;
        }

        /// <summary>
        /// Same pattern as GetLong; decimal.TryParse uses the current culture, so the decimal
        /// separator it accepts follows the user's regional settings, and a failed parse gives 0.
        /// </summary>
        public static decimal GetDecimal(string value)
        {
            decimal item = new decimal();
            if (IsNumeric(value))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    decimal.TryParse(value, out item);
                }
            }
            return item;
        }

        #endregion Helperfunctions
    }
}
