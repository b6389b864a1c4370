using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Results of the patient-based search: the current patient's diagnoses (or OPS) of the group
    /// chosen in the patient tree (current schein, all, permanent, anamnestic (the conditions
    /// after, Z), emergency), narrowed
    /// to those whose code or text holds the search text. Schein and permanent diagnoses are taken
    /// over as they are (their nodes carry them); a schein diagnosis can be dragged onto the
    /// permanent group.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchResultsControlPatient : DiagnosesSearchResultsControlCatalog
    {
        // The group's entries with their node texts.
        private List<KeyValuePair<string, object>> _Entries = new List<KeyValuePair<string, object>>();

        public DiagnosesSearchResultsControlPatient()
        {
            // A schein diagnosis can be dragged onto the permanent group of the patient tree.
            ultraTreeResults.SelectionDragStart += (sender, e) =>
            {
                if (ultraTreeResults.SelectedNodes.Count > 0 && ultraTreeResults.SelectedNodes[0].Tag is ScheinDiagnosis)
                    ultraTreeResults.DoDragDrop(ultraTreeResults.SelectedNodes[0], System.Windows.Forms.DragDropEffects.Link);
            };
        }

        protected internal override void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);
            _Entries = e == null || e.SelectedUltraTreeNode == null ? new List<KeyValuePair<string, object>>() : LoadGroup(e.SelectedUltraTreeNode.Key);
            ShowEntries();
        }

        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            base.OnSearchTermChanged(sender, e);
            ShowEntries();
        }

        private void ShowEntries()
        {
            string term = lastTakenSearchTerm ?? string.Empty;
            ultraTreeResults.BeginUpdate();
            try
            {
                ultraTreeResults.Nodes.Clear();
                foreach (KeyValuePair<string, object> entry in _Entries)
                {
                    if (term.Length == 0 || entry.Key.IndexOf(term, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        ultraTreeResults.Nodes.Add(entry.Key).Tag = entry.Value;
                }
            }
            finally
            {
                ultraTreeResults.EndUpdate();
            }
        }

        /// <summary>The entries of the patient tree's group (its node key); none without a current patient.</summary>
        private static List<KeyValuePair<string, object>> LoadGroup(string key)
        {
            List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();
            IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
            if (recordService == null || recordService.CurrentPatient == null || recordService.CurrentPatient.PatientID <= 0)
                return entries;
            long patientId = recordService.CurrentPatient.PatientID;

            using (IDiagnosesService diagnoses = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            using (IOpsService ops = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                if (key == SR.DiagnosesView_CurrentSchein)
                {
                    IScheinManagementService scheine = ServiceManager.GetService<IScheinManagementService>();
                    Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein = scheine == null ? null : scheine.CurrentSchein;
                    if (schein != null && schein.PatientId == patientId)
                        AddScheinDiagnoses(entries, diagnoses.GetAllDiagnosisOfSchein(schein.ScheinId), d => true);
                }
                else if (key == SR.DiagnosesView_AllPatientDiagnoses)
                    AddScheinDiagnoses(entries, diagnoses.GetAllDiagnosisOfPatient(patientId), d => true);
                else if (key == SR.DiagnosesView_AnamnesticDiagnoses)
                    AddScheinDiagnoses(entries, diagnoses.GetAllDiagnosisOfPatient(patientId),
                        d => d.FK6003 == DiagnosticSureness.ConditionAfter);
                else if (key == SR.DiagnosesView_PermanentDiagnoses)
                {
                    foreach (PermanentDiagnosis d in diagnoses.GetPermanentDiagnosisByPatient(patientId) ?? new PermanentDiagnosis[0])
                        entries.Add(new KeyValuePair<string, object>(
                            Text(d.FK3673, d.FK3674, d.CustomDiagnosis == null ? null : d.CustomDiagnosis.CustomText), d));
                }
                else if (key == SR.DiagnosesView_EmergencyDiagnoses)
                    AddEmergency(entries, diagnoses.GetAllEmergencyDiagnosesOfPatient(patientId), t => true);
                else if (key == SR.DiagnosesView_AllPatientOps)
                {
                    foreach (PatientOps o in ops.GetAllOpsOfPatient(patientId) ?? new PatientOps[0])
                        entries.Add(new KeyValuePair<string, object>(
                            string.Format("{0:d}  {1}", o.Date, o.CustomOps == null ? string.Empty : o.CustomOps.CustomText), o));
                }
                else if (key == SR.DiagnosesView_EmergencyOperations)
                    AddEmergency(entries, ops.GetAllEmergencyOpsOfPatient(patientId), t => t == EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Operation);
                else if (key == SR.DiagnosesView_EmergencyProcedures)
                    AddEmergency(entries, ops.GetAllEmergencyOpsOfPatient(patientId), t => t == EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Procedure);
            }
            return entries;
        }

        private static void AddScheinDiagnoses(List<KeyValuePair<string, object>> entries, ScheinDiagnosis[] found, Func<ScheinDiagnosis, bool> take)
        {
            foreach (ScheinDiagnosis d in (found ?? new ScheinDiagnosis[0]).Where(take))
            {
                CustomBase custom = d.CustomDiagnosis;
                string code = custom == null || custom.Diagnosis == null ? string.Empty : custom.Diagnosis.FK6001;
                entries.Add(new KeyValuePair<string, object>(Text(code, d.FK6003, custom == null ? null : custom.CustomText), d));
            }
        }

        private static void AddEmergency(List<KeyValuePair<string, object>> entries, EmergencyDiagnosisOps[] found, Func<EmergencyDiagnosisOps.EmergencyDiagnosisOpsType, bool> take)
        {
            foreach (EmergencyDiagnosisOps d in (found ?? new EmergencyDiagnosisOps[0]).Where(d => take(d.Type)))
                entries.Add(new KeyValuePair<string, object>(string.Format("{0}  {1}", d.EmergencyDiagnosisOpsDate, d.EmergencyDiagnosisOpsName).Trim(), d));
        }

        private static string Text(string code, DiagnosticSureness sureness, string text)
        {
            return string.Format("{0} {1}  {2}", code, sureness.GetDisplayText(), text).Trim();
        }
    }
}
