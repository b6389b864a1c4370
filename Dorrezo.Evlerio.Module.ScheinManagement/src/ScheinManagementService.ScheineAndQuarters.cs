using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Container for functions of the schein management module.
    /// </summary>
    public partial class ScheinManagementService : IScheinManagementService
    {
        /// <summary>
        /// Extracts the schein from a ScheinEditForm.
        /// </summary>
        /// <param name="form">A ScheinEditForm containing a schein.</param>
        /// <returns>The schein contained in the form.</returns>
        public Schein ExtractScheinFromForm(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            if (!(form is ScheinEditForm))
            {
                throw new InvalidCastException("form");
            }

            // The first non-null edit control wins, checked in this fixed order. If none of the
            // others is set, the IV control is used.
            if (((ScheinEditForm)form).ScheinEditControl != null)
            {
                return ((ScheinEditForm)form).ScheinEditControl.Schein;
            }

            if (((ScheinEditForm)form).ScheinPrivatEditControl != null)
            {
                return ((ScheinEditForm)form).ScheinPrivatEditControl.Schein;
            }

            if (((ScheinEditForm)form).IGeLScheinEditControl != null)
            {
                return ((ScheinEditForm)form).IGeLScheinEditControl.Schein;
            }

            if (((ScheinEditForm)form).BGScheinEditControl != null)
            {
                return ((ScheinEditForm)form).BGScheinEditControl.Schein;
            }

            if (((ScheinEditForm)form).DmpKostenerstattungEditControl != null)
            {
                return ((ScheinEditForm)form).DmpKostenerstattungEditControl.Schein;
            }

            return ((ScheinEditForm)form).IvScheinEditControl.Schein;
        }

        /// <summary>
        /// Checks the given rule compliance of schein.
        /// </summary>
        /// <param name="scheinToCheck">The schein to check for rule compliance.</param>
        /// <param name="kvk">The kvk to validate the schein against.</param>
        /// <returns>A list of error messages.</returns>
        public List<ErrorMessage> CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk)
        {
            if (scheinToCheck == null)
            {
                throw new ArgumentNullException("scheinToCheck");
            }

            if (kvk == null)
            {
                throw new ArgumentNullException("kvk");
            }

            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                // A null answer from the service becomes an empty list, so callers never get null.
                return new List<ErrorMessage>(service.CheckRuleComplianceOfSchein(scheinToCheck, kvk) ?? new ErrorMessage[] { });
            }
        }

        /// <summary>
        /// Updates the given schein.
        /// </summary>
        /// <param name="schein">The schein to update.</param>
        public void UpdateSchein(Schein schein)
        {
            this.UpdateSchein(schein, null);
        }

        /// <summary>
        /// Updates the given schein.
        /// </summary>
        /// <param name="schein">The schein to update.</param>
        /// <param name="auditResultLogs">The given audit result logs to save.</param>
        public void UpdateSchein(Schein schein, IList<AuditResultLog> auditResultLogs)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }

            // The event is raised only after the service call returns. If saving throws, no
            // ScheinUpdated event is raised.
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                service.UpdateSchein(schein);
            }

            if (this.ScheinUpdated != null)
            {
                this.ScheinUpdated(this, new ScheinUpdatedEventArgs(schein, auditResultLogs));
            }
        }

        /// <summary>
        /// Invokes Updated-Event.
        /// </summary>
        /// <param name="schein">The schein to update.</param>
        /// <param name="auditResultLogs">The given audit result logs to save.</param>
        public void InvokeUpdated(Schein schein, IList<AuditResultLog> auditResultLogs)
        {
            // This raises the same event as UpdateSchein without saving, for changes that were
            // saved elsewhere.
            if (this.ScheinUpdated != null)
            {
                this.ScheinUpdated(this, new ScheinUpdatedEventArgs(schein, auditResultLogs));
            }
        }

        /// <summary>
        /// Checks if two KVKs need a Falltrennung.
        /// </summary>
        /// <param name="oldKvk">The old KVK.</param>
        /// <param name="justReadKvk">The new KVK.</param>
        /// <param name="ktab">The id of PatientenGruppe</param>
        /// <param name="kvkAccounted">Set to true if the older KVK was accounted</param>
        /// <param name="date">The Fall Trennung Date</param>
        /// <returns>The scheine which require a Falltrennung.</returns>
        public Dictionary<long, Schein> CheckFalltrennungRequired(KVK oldKvk, KVK justReadKvk, Ktab? ktab, out bool kvkAccounted, out DateTime date)
        {
            bool flag = true;
            if (oldKvk == null)
            {
                throw new ArgumentNullException("oldKvk");
            }

            if (justReadKvk == null)
            {
                throw new ArgumentNullException("justReadKvk");
            }

            if (oldKvk.PatientID != justReadKvk.PatientID)
            {
                throw new ArgumentOutOfRangeException("patientID");
            }

            kvkAccounted = false;
            date = DateTime.Today;
            Dictionary<long, Schein> needsFalltrennung = new Dictionary<long, Schein>();

            // If quarters don't match there's no Falltrennung needed
            if (this.GetQuarter(oldKvk.Quarter) != this.GetQuarter(justReadKvk.Quarter))
            {
                return new Dictionary<long, Schein>();
            }

            // If KVKs are not approved or visible there's no Falltrennung needed
            if (oldKvk.IsApproved == false || justReadKvk.IsApproved == false || oldKvk.Visible == false || justReadKvk.Visible == false)
            {
                return new Dictionary<long, Schein>();
            }

            List<Schein> scheins = this.GetScheineByPatientID(oldKvk.PatientID, false, ScheinDataToLoad.All);

            // Remove unnecessary scheins
            for (int x = scheins.Count - 1; x >= 0; x--)
            {
                if ((scheins[x] is PrivatSchein) || (scheins[x] is IGELSchein) || (scheins[x] is BGSchein) || (scheins[x] is CommunicationSchein) || (scheins[x] is DmpKostenerstattung))
                {
                    scheins.RemoveAt(x);
                }
            }

            List<Schein> unaccountedScheins = new List<Schein>();
            // Scheine that are already accounted cannot be split themselves. If one of them was
            // billed on the old card, the caller is told so through kvkAccounted.
            foreach (Schein item in scheins)
            {
                if (item.Accounted == false)
                {
                    unaccountedScheins.Add(item);
                }
                else
                {
                    if (item.KvkId == oldKvk.KVKID)
                    {
                        kvkAccounted |= flag;
                    }
                }
            }

            // Remove all not yet active, fixed scheins
            for (int x = unaccountedScheins.Count - 1; x >= 0; x--)
            {
                if (unaccountedScheins[x].Blocked == false)
                {
                    continue;
                }

                if (unaccountedScheins[x].BlockDate == null)
                {
                    continue;
                }

                if (unaccountedScheins[x].BlockDate.Value.Date < DateTime.Today)
                {
                    unaccountedScheins.RemoveAt(x);
                }
            }

            foreach (Schein item in unaccountedScheins)
            {
                // Only scheine of the current calendar quarter are checked. A card read in the
                // same quarter as an older schein does not reach back into past quarters.
                if (item.FK4101 != this.GetCurrentQuarter())
                {
                    continue;
                }
                // The card is compared only when it belongs to the same quarter and the same cost
                // center as the new card. The old card is reused rather than loaded again. Cards
                // that cannot be loaded, or that are not visible, are skipped.
                KVK currentKvk = null;
                if (item.KvkId == oldKvk.KVKID)
                {
                    currentKvk = oldKvk;
                }
                else
                {
                    currentKvk = this.PmService.GetKvkByKvkID(item.KvkId);
                }

                if (currentKvk == null)
                {
                    continue;
                }

                if (this.GetQuarter(currentKvk.Quarter) != this.GetQuarter(justReadKvk.Quarter))
                {
                    continue;
                }

                if (currentKvk.CostCenterId != justReadKvk.CostCenterId)
                {
                    continue;
                }

                if (currentKvk.Visible == false)
                {
                    continue;
                }

                // Any one difference in insurer number, special person group or insured status
                // marks the schein. The ContainsKey guards keep a schein that differs in several
                // fields from being added twice.
                if (string.Compare(currentKvk.VKNR, justReadKvk.VKNR) != 0)
                {
                    if (!needsFalltrennung.ContainsKey(item.ScheinId))
                    {
                        needsFalltrennung.Add(item.ScheinId, item);
                    }
                }

                if (currentKvk.BesPersonengruppe != justReadKvk.BesPersonengruppe)
                {
                    if (!needsFalltrennung.ContainsKey(item.ScheinId))
                    {
                        needsFalltrennung.Add(item.ScheinId, item);
                    }
                }

                if (currentKvk.Versichertenstatus != justReadKvk.Versichertenstatus)
                {
                    if (!needsFalltrennung.ContainsKey(item.ScheinId))
                    {
                        needsFalltrennung.Add(item.ScheinId, item);
                    }
                }

                // The patient group is compared only when the caller passed one, and only for
                // scheine of the new card's quarter.
                if (ktab != null && this.GetQuarter(justReadKvk.Quarter) == item.FK4101 && item.FK4106 != ktab.Value)
                {
                    if (!needsFalltrennung.ContainsKey(item.ScheinId))
                    {
                        needsFalltrennung.Add(item.ScheinId, item);
                    }
                }
            }

            // Scheine blocked today are added as well, whether unaccounted (here) or accounted
            // (below). This way a split already made today shows up again in the result.
            for (int x = 0; x < unaccountedScheins.Count; x++)
            {
                if (!needsFalltrennung.ContainsKey(unaccountedScheins[x].ScheinId) && unaccountedScheins[x].Blocked && unaccountedScheins[x].BlockDate != null)
                {
                    if (unaccountedScheins[x].BlockDate.Value.Date == date)
                    {
                        needsFalltrennung.Add(unaccountedScheins[x].ScheinId, unaccountedScheins[x]);
                    }
                }
            }

            foreach (Schein item in scheins)
            {
                if (item.Accounted && item.Blocked && item.BlockDate != null)
                {
                    if ((item.BlockDate.Value.Date == date) && (!needsFalltrennung.ContainsKey(item.ScheinId)))
                    {
                        needsFalltrennung.Add(item.ScheinId, item);
                    }
                }
            }

            // If there is no fixed schein to enable Falltrennung clear the needsFalltrennung-List
            bool someScheinAllowFalltrennung = true;
            foreach (long scheinId in needsFalltrennung.Keys)
            {
                if (this.GetScheinByID(scheinId).Blocked == false)
                {
                    someScheinAllowFalltrennung = true;
                    break;
                }

                someScheinAllowFalltrennung = false;
            }

            if (someScheinAllowFalltrennung == false)
            {
                needsFalltrennung.Clear();
            }

            // The user picks the split date, which is returned through the date out parameter. If
            // the dialog is cancelled, the result is emptied, so the caller splits nothing.
            // Without the dialog, date stays today.
            if (someScheinAllowFalltrennung == true && needsFalltrennung.Count > 0)
            {
                date = DateTime.Today;
                using (FalltrennungSelectDateDialog dialog = new FalltrennungSelectDateDialog())
                {
                    if (dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                    {
                        date = dialog.Date;
                    }
                    else
                    {
                        needsFalltrennung.Clear();
                    }
                }
            }

            return needsFalltrennung;
        }

        /// <summary>
        /// Gets the 4101 value for the given Date.
        /// </summary>
        /// <param name="dateTimeToConvert">Date to convert.</param>
        /// <returns>4101 value for the given Date.</returns>
        public int GetQuarter(DateTime dateTimeToConvert)
        {
            // Encodes a date as quarter times 10000 plus year. (Month + 2) / 3 maps months 1 to 12
            // onto quarters 1 to 4. For example, 5 May 2024 gives (5 + 2) / 3 = 2, and 2 * 10000 +
            // 2024 = 22024.
            return (((((dateTimeToConvert.Month + 2) / 3) * 10000) + dateTimeToConvert.Year));
        }

        /// <summary>
        /// Gets the current Quarter.
        /// </summary>
        /// <returns>Current Quarter.</returns>
        public int GetCurrentQuarter()
        {
            return this.GetQuarter(DateTime.Now);
        }

        /// <summary>
        /// Checks if falltrennung already exist and throws an ecception if falltrennung already exist.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="quarter">The quarter.</param>
        private void CheckAlreadyExistingFalltrennung(long patientId, int quarter)
        {
            // A split counts as existing when a statutory schein of that quarter was blocked
            // today.
            if (this.GetRequiredScheineForFalltrennung(patientId, quarter).Exists(existingSchein =>
            {
                if (existingSchein.Blocked && existingSchein.BlockDate != null)
                {
                    return existingSchein.BlockDate.Value.Date == DateTime.Today;
                }

                return false;
            }))
            {
                throw new FalltrennungException(SR.FalltrennungException);
            }
        }

        /// <summary>
        /// Gets the required scheine for falltrennung.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="quarter">The quarter.</param>
        /// <returns>Required Scheine for Falltrennung</returns>
        private List<Schein> GetRequiredScheineForFalltrennung(long patientId, int quarter)
        {
            // Only statutory scheine of the given quarter matter. This uses the same type
            // exclusions as CheckFalltrennungRequired.
            List<Schein> scheine = this.GetScheineByPatientID(patientId);
            scheine.RemoveAll(nonRequiredSchein => nonRequiredSchein.FK4101 != quarter || nonRequiredSchein is PrivatSchein || nonRequiredSchein is IGELSchein || nonRequiredSchein is BGSchein || nonRequiredSchein is CommunicationSchein || nonRequiredSchein is DmpKostenerstattung);
            return scheine;
        }

        /// <summary>
        /// Manages the fall trennung.
        /// </summary>
        /// <param name="scheine">A collection of scheine.</param>
        /// <param name="date">The date.</param>
        /// <returns>The collection of the fixed scheine</returns>
        public ICollection<Schein> ProcessFalltrennung(ICollection<Schein> scheine, DateTime date)
        {
            if (scheine == null)
            {
                throw new ArgumentNullException("scheine");
            }

            List<Schein> result = new List<Schein>(scheine);
            // An empty input is returned as it is. Otherwise a new list is returned that contains
            // only the scheine that were actually fixed.
            if (scheine.Count == 0)
            {
                return scheine;
            }

            // The check for an existing split uses the patient and quarter of the first schein
            // only. The collection is assumed to hold scheine of one patient and quarter. If a
            // split already happened today, the whole batch fails before any schein is changed.
            this.CheckAlreadyExistingFalltrennung(result[0].PatientId, result[0].FK4101);
            var fixedScheine = new List<Schein>();

            foreach (Schein schein in scheine)
            {
                var newFixedSchein = this.ProcessFalltrennungWithoutExistingCheck(schein, date);
                if (newFixedSchein != null)
                {
                    fixedScheine.Add(newFixedSchein);
                }
            }

            return fixedScheine;
        }

        /// <summary>
        /// Manages the fall trennung for a Schein.
        /// </summary>
        /// <param name="schein">The schein to process Falltrennung with.</param>
        /// <param name="date">The date of the Falltrennung.</param>
        /// <returns>The fixed schein</returns>
        public Schein ProcessFalltrennung(Schein schein, DateTime date)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }

            this.CheckAlreadyExistingFalltrennung(schein.PatientId, schein.FK4101);
            return this.ProcessFalltrennungWithoutExistingCheck(schein, date);
        }

        /// <summary>
        /// Manages the fall trennung for a Schein.
        /// </summary>
        /// <param name="schein">The schein to process Falltrennung with.</param>
        /// <param name="date">The date of the Falltrennung.</param>
        /// <returns>The fixed schein</returns>
        private Schein ProcessFalltrennungWithoutExistingCheck(Schein schein, DateTime date)
        {
            if ((schein is CommunicationSchein) || (schein is DmpKostenerstattung))
            {
                return null;
            }

            // A schein cannot be split on the day it starts, because it would be left with no
            // valid days. In that case an exception is thrown.
            DateTime currentScheinDueDate = schein.ValidFrom;

            if (currentScheinDueDate.Date == date)
            {
                throw new FalltrennungException(null);
            }

            // An IV schein whose participation ended before the split date is not touched, and
            // null is returned. Callers must handle null as "nothing fixed".
            if (schein is IvSchein && ((IvSchein)schein).PatientParticipation != null)
            {
                if (((IvSchein)schein).PatientParticipation.ParticipationUntil != null)
                {
                    currentScheinDueDate = ((IvSchein)schein).PatientParticipation.ParticipationUntil.Value;

                    if (currentScheinDueDate.Date < date)
                    {
                        return null;
                    }
                }
            }

            // The schein is closed the day before the split date. For example, a split on 15 April
            // sets ValidUntil to 14 April and blocks the schein with BlockDate 15 April.
            schein.Blocked = true;
            schein.BlockDate = date;

            currentScheinDueDate = schein.ValidFrom;
            currentScheinDueDate = currentScheinDueDate.Date;
            if (currentScheinDueDate.Equals(date))
            {
                schein.ValidUntil = date;
            }
            else
            {
                schein.ValidUntil = date.AddDays(-1);
            }

            // The creation date is moved to the day before the split if needed, so that it is
            // never on or after the split date. For example, a schein created on 20 April with a
            // split on 15 April gets creation date 14 April.
            currentScheinDueDate = schein.CreationDate;
            if (currentScheinDueDate.Date >= date)
            {
                schein.CreationDate = date.AddDays(-1);
            }

            // The change is saved through UpdateSchein, which also raises ScheinUpdated.
            this.UpdateSchein(schein);

            return schein;
        }

        /// <summary>
        /// Gets the Schein with the specified ID.
        /// </summary>
        /// <param name="scheinID">The ID of the Schein to find and return.</param>
        /// <returns>The specified Schein.</returns>
        public Schein GetScheinByID(long scheinID)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return service.GetScheinById(scheinID);
            }
        }

        /// <summary>
        /// Checks if the given quarter contains the given dateTime.
        /// </summary>
        /// <param name="quarter">The quarter in format 30000</param>
        /// <param name="dateTime">The dateTime</param>
        /// <returns>True if the given date is in the given quarter</returns>
        public bool CheckQuarterContainsDate(int quarter, DateTime dateTime)
        {
            return this.GetQuarter(dateTime) == quarter;
        }

        /// <summary>
        /// Gets the first date of the quarter.
        /// </summary>
        /// <param name="quarter">The quarter.</param>
        /// <returns>The first date of the quarter</returns>
        public DateTime GetFirstDateOfQuarter(int quarter)
        {
            // This builds the last month of the quarter and steps back two months. For example,
            // 22024 gives year 2024 and month 6, so the result is 1 April 2024. A quarter digit
            // outside 1 to 4 makes the DateTime constructor throw.
            DateTime date = new DateTime(quarter % 10000, ((quarter / 10000) * 3), 1);
            return date.AddMonths(-2);
        }

        /// <summary>
        /// Gets the last date of the quarter.
        /// </summary>
        /// <param name="quarter">The quarter.</param>
        /// <returns>The last date of the quarter</returns>
        public DateTime GetLastDataOfQuarter(int quarter)
        {
            // This takes the first day of the quarter's last month, adds one month and steps back
            // one day. For example, 22024 gives 30 June 2024.
            DateTime date = new DateTime(quarter % 10000, ((quarter / 10000) * 3), 1);
            return date.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Gets all valid FK4239 values for the given parameters.
        /// </summary>
        /// <param name="scheinType">The valid ScheinType of the ScheinUntergruppe.</param>
        /// <param name="kvBereich">The kvBereich.</param>
        /// <param name="dateInQuarter">A date contained in the searched quarter.</param>
        /// <returns>A list of all valid ScheinUntergruppe, if none found a empty list returned.</returns>
        public List<ScheinUntergruppe> GetFK4239ValidValues(ScheinType scheinType, string kvBereich, DateTime dateInQuarter)
        {
            if (kvBereich == null)
            {
                throw new ArgumentNullException("kvBereich");
            }

            var scheinUntergruppen = new List<ScheinUntergruppe>((ScheinUntergruppe[])Enum.GetValues(typeof(ScheinUntergruppe)));
            var validScheinUntergruppen = new List<ScheinUntergruppe>();
            var sdkvService = Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ISdkvService>();
            // When the SDKV service is not available, the result is null rather than an empty
            // list, so callers have to test for both.
            if (sdkvService == null)
            {
                return null;
            }

            byte firstScheinCategory = 0;
            // The first digit of a subgroup's enum value (value / 10) must match the category of
            // the schein type. For example, a subgroup with value 24 belongs to category 2, which
            // is Ueberweisung. AmbulanteBehandlung always gets only the default subgroup, and any
            // other type gets an empty list.
            switch (scheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    return new List<ScheinUntergruppe> { default(ScheinUntergruppe) };
                case ScheinType.Ueberweisung:
                    firstScheinCategory = 2;
                    break;
                case ScheinType.BelegaerztlicheBehandlung:
                    firstScheinCategory = 3;
                    break;
                case ScheinType.Notfall:
                    firstScheinCategory = 4;
                    break;
                default:
                    return new List<ScheinUntergruppe>();
            }

            // Scheingruppen auf den vorhandenen Variablen im Schein filtern.
            List<ScheinUntergruppe> validUntergruppen;
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                validUntergruppen = new List<ScheinUntergruppe>(sdkvService.GetValidScheinUnterGruppeForQuartal(kvBereich, dateInQuarter, AppRuntime.MainWindow ?? tempOwner).Keys);
            // Iterating over the enum values keeps the results in enum order, whatever order the
            // service returns them in.
            for (int i = 0; i < scheinUntergruppen.Count; i++)
            {
                if (validUntergruppen.Contains(scheinUntergruppen[i]) && (int)scheinUntergruppen[i] / 10 == firstScheinCategory)
                {
                    validScheinUntergruppen.Add(scheinUntergruppen[i]);
                }
            }

            return validScheinUntergruppen;
        }

        /// <summary>
        /// Gets all valid FK4122 values for the given parameters.
        /// </summary>
        /// <param name="scheinType">The valid ScheinType of the ScheinUntergruppe.</param>
        /// <param name="scheinSubType">The valid ScheinUntergruppe of the AbrechnungsGebiet value.</param>
        /// <param name="kvBereich">The kvBereich.</param>
        /// <param name="dateInQuarter">A date contained in the searched quarter.</param>
        /// <returns>A list of all valid Abrechnungsgebiet, if none found a empty list returned.</returns>
        public List<AbrechnungsGebiet> GetFK4122ValidValues(ScheinType scheinType, ScheinUntergruppe scheinSubType, string kvBereich, DateTime dateInQuarter)
        {
            if (kvBereich == null)
            {
                throw new ArgumentNullException("kvBereich");
            }

            var sdkvService = Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ISdkvService>();
            if (sdkvService == null)
            {
                return null;
            }

            // Scheingruppen auf den vorhandenen Variablen im Schein filtern.
            Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> validUntergruppen;
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                validUntergruppen = sdkvService.GetValidScheinUnterGruppeForQuartal(kvBereich, dateInQuarter, AppRuntime.MainWindow ?? tempOwner);

            // A subgroup that is not valid for this KV region and quarter is rejected with an
            // exception rather than an empty list.
            if (!validUntergruppen.ContainsKey(scheinSubType))
            {
                throw new ArgumentOutOfRangeException("scheinSubType");
            }

            return validUntergruppen[scheinSubType];
        }

        /// <summary>
        /// Gets all Scheine from a specific Patient from a specific Date.
        /// </summary>
        /// <param name="patientID">The patientID.</param>
        /// <returns>A list of all Scheine with a specific Creation Date.</returns>
        public List<Schein> GetScheineByPatientID(long patientID)
        {
            // -1 and DateTime.MinValue are passed on to the service unchanged and take no part in
            // filtering here.
            return this.GetScheineByPatientID(patientID, -1, DateTime.MinValue);
        }

        /// <summary>
        /// Gets all Scheine from a specific Patient from a specific Date.
        /// </summary>
        /// <param name="patientID">The patientID.</param>
        /// <param name="scheinType">The ScheinType which must be found for SS-Filter.</param>
        /// <returns>A list of all Scheine with a specific Creation Date.</returns>
        public List<Schein> GetScheineByPatientID(long patientID, int scheinType)
        {
            return this.GetScheineByPatientID(patientID, scheinType, DateTime.MinValue);
        }

        /// <summary>
        /// Gets all Scheine from a specific Patient from a specific Date.
        /// </summary>
        /// <param name="patientID">The patientID.</param>
        /// <param name="scheinType">The ScheinType which must be found for SS-Filter.</param>
        /// <param name="date">The Date.</param>
        /// <returns>A list of all Scheine with a specific Creation Date.</returns>
        public List<Schein> GetScheineByPatientID(long patientID, int scheinType, DateTime date)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return new List<Schein>(service.GetScheineByPatientID(patientID, scheinType, date) ?? new Schein[] { });
            }
        }

        /// <summary>
        /// Gets a value indicating whether the patient has a schein of specific schein type for the given date.
        /// </summary>
        /// <param name="patientID">The patient id.</param>
        /// <param name="date">The date.</param>
        /// <param name="st">The sheintype</param>
        /// <returns>Patient has a schein of the given sheintype</returns>
        public bool GetPatientHasScheinOf(long patientID, DateTime date, ScheinType st)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return service.GetPatientHasScheinOf(patientID, date, st);
            }
        }

        /// <summary>
        /// Gets all valid Scheine for a specific patient.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        /// <param name="deleted">if set to <c>true</c> the method returns all Scheine with the Valid property set to 0.</param>
        /// <param name="sdtl">The ScheinDataToLoad instance.</param>
        /// <returns>All valid scheine.</returns>
        public List<Schein> GetScheineByPatientID(long patientID, bool deleted, ScheinDataToLoad sdtl = ScheinDataToLoad.All)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return new List<Schein>(service.GetAllScheineOfPatient(patientID, deleted, sdtl) ?? new Schein[] { });
            }
        }

        /// <summary>
        /// Gets the schein management sub view.
        /// </summary>
        /// <param name="patientId">The patient ID.</param>
        /// <returns>The ScheinManagementView for the given patient.</returns>
        public SubView GetScheinManagementSubView(long patientId)
        {
            // This needs an active child window. The patient is loaded in the context of its
            // active sub view.
            return new ScheinManagementView(this.PmService.GetPatientByID(patientId, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView));
        }

        /// <summary>
        /// Gets the schein management sub view.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <returns>The ScheinManagementView for the given patient.</returns>
        public SubView GetScheinManagementSubView(Patient patient)
        {
            return new ScheinManagementView(patient);
        }

        /// <summary>
        /// Selects the given schein in the schein management view of the active window.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="openScheinManagement">A value indicating whether the schein management should be opened when it is not open.</param>
        /// <returns>A value indicating whether the schein was selected.</returns>
        public bool SelectScheinInView(long scheinId, bool openScheinManagement)
        {
            // Without a current patient or an active document, nothing can be selected and false
            // is returned.
            if (this.PhrService == null || this.PhrService.CurrentPatient == null || AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.Document == null)
            {
                return false;
            }

            // The view is added only when asked for and when it is not already present. Otherwise,
            // an existing view is just activated and selected.
            if (openScheinManagement)
            {
                if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.SubViewExists(this.ScheinManagementSubViewDefaultKey))
                {
                    var view = this.GetScheinManagementSubView(this.PhrService.CurrentPatient);
                    if (view == null)
                    {
                        return false;
                    }

                    AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(this.ScheinManagementSubViewDefaultKey, view, SR.ScheinManagement_Caption);
                }
            }

            if (AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(this.ScheinManagementSubViewDefaultKey))
            {
                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(this.ScheinManagementSubViewDefaultKey);

                var smv = AppRuntime.LayoutManager.ActiveChildWindow.Views[this.ScheinManagementSubViewDefaultKey];
                if (smv is ScheinManagementView)
                {
                    ((ScheinManagementView)smv).SetSelectedSchein(scheinId);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the 4101 value for the given Date.
        /// </summary>
        /// <param name="dateTimeToConvert">Date to convert.</param>
        /// <returns>4101 value for the given Date.</returns>
        public int GetFK4101Value(DateTime dateTimeToConvert)
        {
            return this.GetQuarter(dateTimeToConvert);
        }

        /// <summary>
        /// Gets a string describing schein selection string.
        /// </summary>
        /// <param name="schein">The schien to create a description for.</param>
        /// <returns>A string describing the schein for ui purpose.</returns>
        public string GetScheinSelectionDescriptionFromSchein(Schein schein)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }

            string typ = this.GetScheinTypeDescriptionShort(schein);

            // The quarter value QYYYY is shortened to Q/YY. For example, 22024 becomes "2/2024"
            // after the insert and "2/24" after removing two characters. Padding to five digits
            // keeps the insert and remove positions valid for short values.
            string quartal = schein.FK4101.ToString();
            if (quartal.Length < 5)
            {
                quartal = quartal.PadLeft(5, '0');
            }

            quartal = quartal.Insert(1, "/");
            quartal = quartal.Remove(2, 2);

            string result = string.Empty;
            // Private, communication, BG and IGeL scheine are shown without a quarter. A private
            // schein for laboratory accounting is also marked with "(L)".
            if (schein is PrivatSchein || schein is CommunicationSchein || schein is BGSchein || schein is IGELSchein)
            {
                result = string.Format("{0} ({1})", typ, schein.ScheinId);
            }
            else
            {
                result = string.Format("{0} {1} ({2})", quartal, typ, schein.ScheinId);
            }

            if (schein is PrivatSchein && ((PrivatSchein)schein).LaboratoryAccounting)
            {
                result += " (L)";
            }

            return result;
        }

        /// <summary>
        /// Gets the description of the ScheinType as short text.
        /// </summary>
        /// <param name="schein">The schein to describe the ScheinType.</param>
        /// <returns>The description of the ScheinType as short text.</returns>
        public string GetScheinTypeDescriptionShort(Schein schein)
        {
            List<string> coronaSchlüssel = new List<string>()
            {
                "71800",
                "71801",
                "61900",
                "48850",
                "38825",
                "98999",
                "48850",
                "40810",
                "38820",
                "38820",
            };

            switch (schein.ScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    // An ambulatory schein on a card that is not visible is labelled by its
                    // insurer number. A number in the list below gets the Corona label, and any
                    // other number gets the JuSchu label. Visible cards, and cards that cannot be
                    // loaded, keep the plain label.
                    if (schein?.KvkId > 0)
                    {
                        var kvk = PmService.GetKvkByKvkID(schein.KvkId);
                        if (kvk != null && kvk.Visible == false && !coronaSchlüssel.Contains(kvk.VKNR))
                        {
                            return SR.JuSchu_Short;
                        }

                        if (kvk != null && kvk.Visible == false && coronaSchlüssel.Contains(kvk.VKNR))
                        {
                            return SR.AmbulanteBehandlung_Short + " (Corona)";
                        }
                    }

                    return SR.AmbulanteBehandlung_Short;
                case ScheinType.Ueberweisung:
                    return SR.Ueberweisung_Short;
                case ScheinType.BelegaerztlicheBehandlung:
                    return SR.BelegaerztlicheBehandlung_Short;
                case ScheinType.Notfall:
                    return SR.Notfall_Short;
                case ScheinType.PrivatSchein:
                    return SR.PrivatSchein_Short;
                case ScheinType.IGel:
                    return SR.IGeLSchein_Short;
                case ScheinType.Kostenerstattung:
                    return SR.Kostenerstattung_Short;
                case ScheinType.BGSchein:
                    return SR.BGSchein_Short;
                case ScheinType.CommunicationSchein:
                    return SR.CommunicationSchein_Short;
                case ScheinType.IvSchein:
                    var iv = schein as IvSchein;
                    // The contract name is shown with underscores turned into spaces. "AWH_01" is
                    // the only name that has its own resource text.
                    if (iv.PatientParticipation != null && !string.IsNullOrEmpty(iv.PatientParticipation.IdentifyingContractName))
                    {
                        var identifyingContractName = iv.PatientParticipation.IdentifyingContractName;
                        if (identifyingContractName == "AWH_01")
                        {
                            return SR.IvSchein_Short_AWH_01;
                        }
                        else
                        {
                            return iv.PatientParticipation.IdentifyingContractName.Replace("_", " ");
                        }
                    }

                    return SR.IvSchein_Short;
                // DMP scheine share the reimbursement short text.
                case ScheinType.DmpKostenerstattung:
                    return SR.Kostenerstattung_Short;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Throws the current schein changed event.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        /// <param name="scheinID">The Schein ID.</param>
        /// <param name="formerScheinID">The former Schein ID.</param>
        public void ThrowCurrentScheinChanged(long patientID, long? scheinID, long? formerScheinID)
        {
            if (this.CurrentScheinChanged == null)
            {
                return;
            }

            this.CurrentScheinChanged(this, new CurrentScheinChangedEventArgs(patientID, scheinID, formerScheinID));
        }

        /// <summary>
        /// Throws the current schein changed event.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        /// <param name="schein">The Schein that was Changed.</param>
        /// <param name="formerScheinID">The former Schein ID.</param>
        public void ThrowCurrentScheinChanged(long patientID, Schein schein, long? formerScheinID)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }

            if (this.CurrentScheinChanged == null)
            {
                return;
            }

            this.CurrentScheinChanged(this, new CurrentScheinChangedEventArgs(patientID, schein, formerScheinID));
        }

        /// <summary>
        /// Throws the schein updated event.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        public void ThrowScheinUpdated(long scheinId)
        {
            if (this.ScheinUpdated == null)
            {
                return;
            }

            this.ScheinUpdated(this, new ScheinUpdatedEventArgs(scheinId));
        }

        /// <summary>
        /// Throws the schein updated event.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="auditResultLogs">The given audit result logs to save.</param>
        public void ThrowScheinUpdated(long scheinId, IList<AuditResultLog> auditResultLogs)
        {
            if (this.ScheinUpdated == null)
            {
                return;
            }

            this.ScheinUpdated(this, new ScheinUpdatedEventArgs(scheinId, auditResultLogs));
        }

        /// <summary>
        /// Throws the scheins accounted event.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        public void ThrowScheinAccounted(long scheinId)
        {
            if (this.ScheineAccounted == null)
            {
                return;
            }

            // The event always carries a list, even for one schein.
            var ids = new List<long>();
            ids.Add(scheinId);
            this.ScheineAccounted(this, new ScheineAccountedEventArgs(ids));
        }
    }
}
