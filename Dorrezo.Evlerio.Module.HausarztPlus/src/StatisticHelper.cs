/*
 * Fills WinForms combo boxes with filter choices for statistic searches and turns quarter or
 * manual date selections into start and end timestamps. It also validates a pair of date editors
 * against today and a maximum month span, and opens patients, Scheine or central print items. Most
 * fill methods follow one pattern: build a list, put an All entry first when the choice would
 * otherwise be ambiguous or empty, bind it, select index 0 and disable the box when it holds a
 * single item. Quarter handling rests on QuarterItem, whose start date is always the first day of
 * a quarter.
 */
#region
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.ComponentModel;
using Dorrezo.Evlerio.Security.Wrapper;
#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    public static class StatisticHelper
    {
        /// <summary>
        /// Quarter choice for the date filters; GetQuarterItems builds the list, and GetStartDate
        /// and GetEndDate turn one choice back into a range.
        /// </summary>
        public class QuarterItem
        {
            private DateTime _StartDate;

            public QuarterItem(DateTime startDate)
            {
                // Rounds down to the first day of the quarter: a date in August gives (8 - 1) / 3
                // = 2, times 3 plus 1 = month 7, so 1 July of the same year.
                _StartDate = new DateTime(startDate.Year, ((startDate.Month - 1) / 3) * 3 + 1, 1);
            }

            public DateTime StartDate
            {
                get { return _StartDate; }
            }

            public override string ToString()
            {
                // Shows the quarter number and year, so a 1 July start prints as 3/ followed by
                // the year. DateTime.MinValue is already 1 January of year 1, so the constructor
                // keeps it unchanged and it prints the placeholder.
                return StartDate.Equals(DateTime.MinValue) ? "<Kein Zeitraum>" : new StringBuilder().Append((StartDate.Month - 1) / 3 + 1).Append("/").Append(StartDate.Year).ToString();
            }
        }

        /// <summary>
        /// Füllt die Liste der Abrechnungsarten
        /// </summary>
        public static void FillAbrechnungsArt(CostCenterBase cc, ComboBox comboBox)
        {
            var list = new BindingList<ComboBoxItem>();
            var arts = new List<AccountingMode>();
            // Collects each distinct accounting mode of the cost center's billing infos. The order
            // of the infos does not matter, because the entries below are added in a fixed order.
            var abs = new List<AbrechnungsInfo>(cc.AbrechnungsInfos);
            foreach (var abrechnungsInfo in abs)
            {
                if (!arts.Contains(abrechnungsInfo.AbrechnungsArt))
                {
                    arts.Add(abrechnungsInfo.AbrechnungsArt);
                }
            }


            // Fixed display order Gesetzlich, Privat, IGeL, BG, IV; modes outside these five get
            // no entry.
            if (arts.Contains(AccountingMode.Gesetzlich))
            {
                list.Add(new ComboBoxItem(SR.GesetzlichGebuehrenordnung, AccountingMode.Gesetzlich));
            }

            if (arts.Contains(AccountingMode.Privat))
            {
                list.Add(new ComboBoxItem(SR.PrivatGebuehrenordnung, AccountingMode.Privat));
            }

            if (arts.Contains(AccountingMode.IGEL))
            {
                list.Add(new ComboBoxItem(SR.IGeLGebuehrenordnung, AccountingMode.IGEL));
            }

            if (arts.Contains(AccountingMode.BG))
            {
                list.Add(new ComboBoxItem(SR.BGGebuehrenordnung, AccountingMode.BG));
            }

            if (arts.Contains(AccountingMode.IV))
            {
                list.Add(new ComboBoxItem(SR.IvGebuehrenordnung, AccountingMode.IV));
            }

            // The All entry is offered only when there are at least two modes to choose between;
            // with one mode, the box shows it and is disabled.
            if (list.Count > 1)
            {
                list.Insert(0, new ComboBoxItem(SR.AllGebuehrenOrdnung, AccountingMode.All));
            }

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Füllt die Behandlerliste
        /// </summary>
        public static void FillCareProviders(CostCenterBase cc, ComboBox comboBox, bool entryAll = true)
        {
            // Leaves the combo box unbound when there is no cost center or no logged-in user.
            if (cc == null) return;

            if (World.Instance.CurrentUser == null) return;

            var list = new List<KeyValuePair<long, string>>();
            foreach (CareProvider cp in cc.CareProviders)
            {
                // Deactivated providers are not offered.
                if (!cp.IsDeactivated)
                {
                    list.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));
                }
            }

            // -1 is the key of the All entry, which is added only when entryAll is set and there
            // are at least two active providers.
            if (list.Count > 1 & entryAll)
            {
                list.Insert(0, new KeyValuePair<long, string>(-1, SR.Alle));
            }

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.Enabled = list.Count > 1;

            // Guards the selection, so an empty list, such as a cost center with only deactivated
            // providers, gets no index set.
            if (list.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
            
            comboBox.Enabled = list.Count > 1;
        }

        /// <summary>
        /// Füllt (Initialisiert) die IV-Verträge des Behandlers
        /// </summary>
        /// <param name="date">Datum on dem der Vertrag gültig sein soll</param>
        /// <param name="cpId">ID des Behandlers</param>
        public static void FillContracts(ComboBox comboBox, DateTime date, long cpId, bool entryAll = true, string aka = "")
        {
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

            // An unset date means today.
            if (date.Equals(DateTime.MinValue))
            {
                date = DateTime.Today;
            }

            List<IntegratedCareContract> icContracts = new List<IntegratedCareContract>();

            // A cpId of 0 lists all contracts of the selected cost center valid on the date. Any
            // other id lists the contracts the provider participates in on that date, and an
            // unknown id leaves the list empty.
            if (cpId == 0)
            {
                icContracts = World.Instance.IntegratedCareContracts.getIntegratedCareContracts(umService.GetSelectedCostCenter(), date);
            }
            else
            {
                CareProvider cp = CareProvider.FindByID(cpId);
                if (cp != null)
                {
                    CostCenterBase cc = umService.GetSelectedCostCenter();

                    List<CareProviderParticipation> cpParticipations = cp.getCareProviderParticipations(date);
                    if (cpParticipations != null && cpParticipations.Count > 0)
                    {
                        foreach (CareProviderParticipation cpp in cpParticipations)
                        {
                            if (!cpp.IsDeleted)
                            {
                                IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cpp.IdentifyingContractName);
                                if (icc != null)
                                {
                                    // When aka is given, a contract is kept only if it offers that
                                    // software function for the selected cost center.
                                    if (string.IsNullOrEmpty(aka) || icc.hasSoftwareFunction(cc, aka))
                                    {
                                        // Several participations can refer to the same contract;
                                        // deduplicating by IdentifyingName keeps one entry for
                                        // each.
                                        if (!icContracts.Exists(p => p.IdentifyingName.Equals(icc.IdentifyingName)))
                                        {
                                            icContracts.Add(icc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (IntegratedCareContract icc in icContracts)
            {
                // Both paths are filtered again here, so a contract appears only if the feature
                // provider reports it.
                if (AppRuntime.FeatureProvider.hasContract(icc.IdentifyingName))
                {
                    list.Add(new KeyValuePair<string, string>(icc.IdentifyingName, icc.Name));
                }
            }

            if (entryAll)
            {
                // The All entry, keyed by an empty string, is also added to an empty list, so
                // index 0 exists for the selection below and the disabled box still shows a value.
                if (list.Count > 1 || list.Count == 0)
                {
                    list.Insert(0, new KeyValuePair<string, string>(String.Empty, SR.Alle));
                }
            }

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Füllt die Kriterien-Anforderungsart, d.h die Inhalte im ComboBox der Kriterienüberprüfung
        /// </summary>
        public static void FillCriteriaType(ComboBox comboBox)
        {
            // The helper fills the box from the CriteriaType enum, and the first value becomes the
            // default.
            ContainerTools.FillComboBoxEnum(comboBox, typeof (CriteriaType));
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        public static void FillGender(ComboBox comboBox)
        {
            var list = new BindingList<ComboBoxItem>();
            // The first entry, labelled as All, carries the Unspecified tag; with five fixed
            // entries, the box is always enabled.
            list.Add(new ComboBoxItem(SR.Alle, GenderDef.Unspecified));
            list.Add(new ComboBoxItem(SR.GenderFemale, GenderDef.Female));
            list.Add(new ComboBoxItem(SR.GenderMale, GenderDef.Male));
            list.Add(new ComboBoxItem(SR.GenderUndefined, GenderDef.Undefined));
            list.Add(new ComboBoxItem(SR.GenderDivers, GenderDef.Dominant));

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        public static void FillInsurantType(ComboBox comboBox)
        {
            var list = new BindingList<ComboBoxItem>();
            // As in FillGender, the All entry comes first, here tagged InsurantTypes.Undefined.
            list.Add(new ComboBoxItem(SR.Alle, InsurantTypes.Undefined));
            list.Add(new ComboBoxItem(SR.InsurantTypeFamily, InsurantTypes.Family));
            list.Add(new ComboBoxItem(SR.InsurantTypePrimary, InsurantTypes.Primary));
            list.Add(new ComboBoxItem(SR.InsurantTypePrivate, InsurantTypes.Private));
            list.Add(new ComboBoxItem(SR.InsurantTypeRetiree, InsurantTypes.Retiree));

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        public static void FillLANr(ComboBox comboBox, long cpId, bool entryAll = true)
        {
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            List<string> list = new List<string>();

            CareProvider cp = CareProvider.FindByID(cpId);
            if (cp != null)
            {
                // Keeps each provider number once, in the order it is first seen; an unknown cpId
                // leaves the list empty.
                foreach (string lb in cp.CareProviderNumbers.Items)
                {
                    if (!list.Contains(lb))
                    {
                        list.Add(lb);
                    }
                }
            }

            if (entryAll)
            {
                // Same rule as in FillContracts, but the entry is the plain SR.Alle string, so the
                // selected item is text rather than a key.
                if (list.Count > 1 || list.Count == 0)
                {
                    list.Insert(0, SR.Alle);
                }
            }

            comboBox.DataSource = list;
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        public static void FillScheinArt(ComboBox comboBox)
        {
            BindingList<ComboBoxItem> list = new BindingList<ComboBoxItem>();
            // The All entry has a null tag, so SelectedValue is null while it is chosen.
            list.Add(new ComboBoxItem(SR.Alle, null));
            list.Add(new ComboBoxItem(ScheinType.AmbulanteBehandlung.GetDisplayText(), ScheinType.AmbulanteBehandlung));
            list.Add(new ComboBoxItem(ScheinType.Ueberweisung.GetDisplayText(), ScheinType.Ueberweisung));
            list.Add(new ComboBoxItem(ScheinType.VorsorgeSchein.GetDisplayText(), ScheinType.VorsorgeSchein));
            list.Add(new ComboBoxItem(ScheinType.ChroniSchein.GetDisplayText(), ScheinType.ChroniSchein));

            comboBox.DataSource = list;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

        /// <summary>
        /// Maps a mode to the same resource texts that FillAbrechnungsArt shows; a mode without a
        /// case returns an empty string.
        /// </summary>
        public static string GetAbrechnungsArt(AccountingMode mode)
        {
            var result = string.Empty;
            switch (mode)
            {
                case AccountingMode.All:
                {
                    result = SR.AllGebuehrenOrdnung;
                    break;
                }

                case AccountingMode.BG:
                {
                    result = SR.BGGebuehrenordnung;
                    break;
                }

                case AccountingMode.Gesetzlich:
                {
                    result = SR.GesetzlichGebuehrenordnung;
                    break;
                }

                case AccountingMode.IV:
                {
                    result = SR.IvGebuehrenordnung;
                    break;
                }

                case AccountingMode.Privat:
                {
                    result = SR.PrivatGebuehrenordnung;
                    break;
                }

                case AccountingMode.IGEL:
                {
                    result = SR.IGeLGebuehrenordnung;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gibt das Enddatum des ausgesuchten Suchzeitraums
        /// </summary>
        /// <param name="quarter">Quartalsauswahl oder Monatsauswahl</param>
        /// <param name="quarterItem">Das ausgewählte Quartal</param>
        /// <param name="maxDate">Das manuell ausgewählte Enddatum</param>
        public static DateTime GetEndDate(bool quarter, QuarterItem quarterItem, DateTime maxDate)
        {
            // In quarter mode, returns the last second of the chosen quarter, or of the current
            // quarter when none is chosen. For example, a 1 July start plus 3 months is 1 October,
            // and minus one second is 30 September 23:59:59.
            if (quarter)
            {
                if (quarterItem != null)
                {
                    DateTime value = quarterItem.StartDate;
                    value = value.AddMonths(3);
                    return value.Subtract(new TimeSpan(0, 0, 0, 1));
                }
                else
                {
                    DateTime value = DateTime.Today;
                    value = new DateTime(value.Year, ((value.Month - 1) / 3) * 3 + 1, 1).AddMonths(3);
                    return value.Subtract(new TimeSpan(0, 0, 0, 1));
                }
            }
            else
            {
                // Manual mode keeps only the day of maxDate and moves it to 23:59:59, so the whole
                // day is included.
                var retval = maxDate.Date;
                retval = retval.AddHours(23);
                retval = retval.AddMinutes(59);
                return retval.AddSeconds(59);
            }
        }

        public static QuarterItem[] GetQuarterItems(int numberOfQuarters = 8, int offset = 0)
        {
            var quarters = new QuarterItem[numberOfQuarters];
            // The base lies numberOfQuarters quarters before today, shifted forward by offset
            // quarters; the loop then walks forward in 3-month steps.
            DateTime value = DateTime.Today.AddMonths(-(numberOfQuarters * 3 - offset*3));
            for (int i = 1; i <= quarters.Length; i++)
            {
                // Fills the array from the end, so index 0 holds the newest quarter. With 8
                // quarters and offset 0, i = 8 gives today and lands at index 0, and i = 1 gives
                // today minus 21 months and lands at index 7. Only the month matters, since
                // QuarterItem rounds to the quarter start.
                quarters[quarters.Length - i] = new QuarterItem(value.AddMonths(3 * i));
            }

            return (quarters);
        }

        /// <summary>
        /// Gibt das Startdatum des ausgesuchten Suchzeitraums
        /// </summary>
        /// <param name="quarter">Quartalsauswahl oder Monatsauswahl</param>
        /// <param name="quarterItem">Das ausgewählte Quartal</param>
        /// <param name="startDate">Das manuell ausgewählte Startdatum</param>
        public static DateTime GetStartDate(bool quarter, QuarterItem quarterItem, DateTime startDate)
        {
            // Counterpart of GetEndDate: returns the quarter's first day at midnight, the current
            // quarter's first day when none is chosen, or the manual date with its time removed.
            if (quarter)
            {
                if (quarterItem != null)
                {
                    return quarterItem.StartDate;
                }
                else
                {
                    return new DateTime(DateTime.Today.Year, ((DateTime.Today.Month - 1) / 3) * 3 + 1, 1);
                }
            }
            else
            {
                return startDate.Date;
            }
        }

        public static bool IsNumeric(string value)
        {
            // Null or empty is never numeric.
            if (string.IsNullOrEmpty(value)) return (false);

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d+");
            System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"\d+(" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + @")?(\d+)*");
            string value2 = value.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            value2 = value.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            return (regex.IsMatch(value) || regex2.IsMatch(value2)); 
        }

        public static void OpenPatient(IPatientRecordService phrService, long patientId)
        {
            // Does nothing for a missing service or a non-positive id.
            if (phrService != null && patientId > 0)
            {
                phrService.OpenPatientDocument(patientId, PatientSubviewChoice.Default);
            }
        }

        public static void OpenSchein(IPatientRecordService phrService, IScheinManagementService smService, long patientId, long scheinId)
        {
            if (phrService != null && smService != null && patientId > 0 && scheinId > 0)
            {
                // The patient record is opened before the Schein is selected in the view, and the
                // edit form is then built for phrService.CurrentPatient.
                phrService.OpenPatientDocument(patientId, PatientSubviewChoice.Default);
                Schein schein = smService.GetScheinByID(scheinId);
                smService.SelectScheinInView(scheinId, true);
                // Processes pending window messages, so the opened record and the Schein selection
                // are handled before the modal edit form blocks the UI thread.
                Application.DoEvents();
                smService.GetEditScheinForm(schein, phrService.CurrentPatient).ShowDialog();
            }
        }

        public static void DateTimeValidating(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor startDate, Infragistics.Win.UltraWinEditors.UltraDateTimeEditor maxDate, CancelEventArgs e, bool startDateChanged)
        {
            // startDateChanged tells which editor is being validated, and the other editor is
            // corrected to fit. Setting e.Cancel keeps focus in the editor being validated.
            if (startDateChanged)
            {
                if (startDate.Value == null)
                {
                    MessageDialog.ShowInformation(SR.DateMissing);
                    startDate.Value = DateTime.Today;
                    // A replacement start of today is clamped so it does not lie after the end
                    // date.
                    if (startDate.DateTime.Date > maxDate.DateTime.Date)
                    {
                        startDate.Value = maxDate.DateTime.Date;
                    }

                    e.Cancel = true;
                }
                else
                {
                    if (startDate.DateTime.Date > DateTime.Today)
                    {
                        // Closes the editor's drop-down before the message box appears.
                        startDate.CloseUp();
                        MessageDialog.ShowWarning(SR.SearchCriteriaControlDateForwardError);
                        startDate.Value = DateTime.Today;
                        e.Cancel = true;
                    }
                }

                // Runs for every start-date check, including after the corrections above. If the
                // range is longer than NumberOfMonthStatic months or reversed, the end becomes
                // start plus that many months, capped at today; so a start reset to today also
                // gives an end of today.
                if (startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < maxDate.DateTime.Date || startDate.DateTime.Date > maxDate.DateTime.Date)
                {
                    // Zeitfenster zu groß, Bis-Datum so setzen, dass es der vorgegebenen Spanne entspricht
                    maxDate.Value = startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                    if (maxDate.DateTime > DateTime.Today)
                    {
                        maxDate.Value = DateTime.Today;
                    }
                }
            }
            else
            {
                // For the end-date editor, an empty end takes the start value and keeps focus.
                if (maxDate.Value == null)
                {
                    MessageDialog.ShowWarning(SR.DateMissing);
                    maxDate.Value = startDate.Value;
                    e.Cancel = true;
                }
                else
                {
                    // A missing start, or an end before the start, moves the start back
                    // NumberOfMonthStatic months from the end.
                    if (startDate.Value == null || maxDate.DateTime.Date < startDate.DateTime.Date)
                    {
                        maxDate.CloseUp();
                        MessageDialog.ShowWarning(SR.DateFailure);
                        startDate.Value = maxDate.DateTime.Date.AddMonths(-DailyListRequest.NumberOfMonthStatic);
                        e.Cancel = true;
                    }
                    else
                    {
                        // An end in the future is reset to start plus the span.
                        if (maxDate.DateTime.Date > DateTime.Today)
                        {
                            maxDate.CloseUp();
                            MessageDialog.ShowWarning(SR.SearchCriteriaControlDateForwardError);
                            maxDate.Value = startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                            e.Cancel = true;
                        }
                        else
                        {
                            // A range longer than the span moves the start so the range equals the
                            // span; unlike the cases above, this leaves e.Cancel unset.
                            if (startDate.DateTime.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < maxDate.DateTime.Date)
                            {
                                MessageDialog.ShowWarning(string.Format(SR.Statistic_MoreThanXMonth, DailyListRequest.NumberOfMonthStatic.ToString()));
                                startDate.Value = maxDate.DateTime.Date.AddMonths(-DailyListRequest.NumberOfMonthStatic);
                            }
                        }
                    }
                }
            }
        }

        public static IPrintDocumentDescriptor CreateCentralPrintdocument(IPdfHandlingService pdfService, IUserManagementService umService, string defaultSubViewKey, string caption)
        {
            // Requires a logged-in user and a selected cost center. The cost center id serves as
            // both DocumentID and CostCenterID, and the subview key as both name and type.
            var doc = new CentralPrintItem();
            doc.UserID = World.Instance.CurrentUser.ID;
            doc.ServiceGUID = pdfService.ServiceID.ToString();
            doc.DocumentID = umService.GetSelectedCostCenter().ID;
            doc.DocumentName = defaultSubViewKey;
            doc.DocumentType = defaultSubViewKey.ToString();
            doc.CostCenterID = umService.GetSelectedCostCenter().ID;
            doc.DocumentTypeCaption = caption;
            return (doc);
        }

        public static void FillVPID(ComboBox comboBox, long cpId, bool entryAll = true)
        {
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            List<string> list = new List<string>();

            CareProvider cp = CareProvider.FindByID(cpId);
            if (cp != null)
            {
                // Adds the provider's VPID_H and then VPID_F, skipping empty values and an F value
                // equal to the H value, so the list holds zero, one or two ids.
                if (!String.IsNullOrEmpty(cp.VPID_H))
                {
                    if (!list.Contains(cp.VPID_H))
                    {
                        list.Add(cp.VPID_H);
                    }
                }

                if (!string.IsNullOrEmpty(cp.VPID_F))
                {
                    if (!list.Contains(cp.VPID_F))
                    {
                        list.Add(cp.VPID_F);
                    }
                }
            }

            if (entryAll)
            {
                // Same All rule as in FillLANr: a single id is shown alone in a disabled box,
                // while no ids or two ids get a leading All entry.
                if (list.Count > 1 || list.Count == 0)
                {
                    list.Insert(0, SR.Alle);
                }
            }

            comboBox.DataSource = list;
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = comboBox.Items.Count > 1;
        }

    }
}
