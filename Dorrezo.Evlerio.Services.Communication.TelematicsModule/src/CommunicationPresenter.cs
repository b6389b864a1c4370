namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Dorrezo.Common.Services;
    using Dorrezo.Communication.Data;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage;

    /// <summary>
    /// Drives the communication view: one tree branch per plugin (entry type), the selected
    /// plugin's grid and detail, and the counts of entries not read yet.
    /// </summary>
    internal class CommunicationPresenter
    {
        private readonly CommunicationView _View;
        private readonly List<ICommunicationViewPlugin> _Plugins;
        private readonly CommunicationRibbon _Ribbon;
        private readonly TelematicsContainer _Telematics;
        private readonly HashSet<string> _ReadEntryIds = new HashSet<string>();
        private ICommunicationViewPlugin _Current;

        public CommunicationPresenter(CommunicationView view, IEnumerable<ICommunicationViewPlugin> plugins, CommunicationRibbon ribbon, TelematicsContainer telematics)
        {
            _View = view;
            _Plugins = plugins.ToList();
            _Ribbon = ribbon;
            _Telematics = telematics;
            foreach (ICommunicationViewPlugin plugin in _Plugins)
            {
                _View.AddTreeNodeBranch(plugin.MainCategory, plugin.SubMainCategory, plugin.SubCategory);
            }
        }

        public void OnShowUI()
        {
            _Ribbon.Show(OnLoadFromLifeSensor, OnSetRead);
            RefreshTreeOnNewCounts();
        }

        public void OnHideUI()
        {
            _Ribbon.Hide();
        }

        /// <summary>
        /// Shows the grid and detail of the plugin whose tree node (its sub category) was chosen;
        /// a main category node shows nothing new.
        /// </summary>
        public void OnTreeNodeSelected(string key)
        {
            ICommunicationViewPlugin plugin = _Plugins.FirstOrDefault(p => p.SubCategory != null && p.SubCategory.Name == key);
            if (plugin == null)
                return;
            _Current = plugin;
            plugin.RefreshDataSource();
            _View.SetGrid(plugin.GetGridElement());
            _View.SetDetailControl(plugin.GetDetailElement());
            RefreshTreeOnNewCounts();
        }

        public void OnGridRowActivated(DataRowView row)
        {
            if (_Current != null)
                _Current.SetDetailControlSource(row);
        }

        /// <summary>
        /// The number of new entries of the shown type that stay unread once the given entry is
        /// read: one less than the total while the entry itself is still unread.
        /// </summary>
        public int GetNewEntryCount(string entryId)
        {
            int total = GetTotalTypeEntryCounts;
            return total > 0 && !_ReadEntryIds.Contains(entryId) ? total - 1 : total;
        }

        /// <summary>
        /// The number of new entries of the shown type.
        /// </summary>
        public int GetTotalTypeEntryCounts
        {
            get { return _Current == null ? 0 : GetNewCount(_Current); }
        }

        /// <summary>
        /// Stores the entries as read for the patient and lowers the new count of the shown type.
        /// </summary>
        public void UpdateRowToRead(string[] entryIds)
        {
            if (_Current == null || entryIds == null || entryIds.Length == 0)
                return;
            NewRecordEntryCounts counts = _Current.RecordContainer == null ? null : _Current.RecordContainer.RecordEntryCounts;
            long patientId = counts == null ? 0 : counts.PatientId;
            using (IRecordContainerStorageService service = ServiceManager.GetService<IRecordContainerStorageService>())
            {
                service.UpdateNewEntriesToReadByPatient(patientId, _Telematics.CareProviderId, entryIds);
            }
            int newlyRead = entryIds.Count(id => _ReadEntryIds.Add(id));
            if (counts != null)
                SetNewCount(counts, _Current.RecordEntryType, Math.Max(0, GetNewCount(_Current) - newlyRead));
        }

        /// <summary>
        /// Writes the new counts into the tree: per entry type, and their sum per main category.
        /// </summary>
        public void RefreshTreeOnNewCounts()
        {
            foreach (IGrouping<string, ICommunicationViewPlugin> main in _Plugins.GroupBy(p => p.MainCategory.Name))
            {
                int sum = 0;
                foreach (ICommunicationViewPlugin plugin in main)
                {
                    int count = GetNewCount(plugin);
                    sum += count;
                    _View.RefreshSubNode(plugin.MainCategory, plugin.SubMainCategory, plugin.SubCategory, count);
                }
                _View.RefreshRootNode(main.First().MainCategory, sum);
            }
        }

        private void OnLoadFromLifeSensor(object sender, CommandEventArgs e)
        {
            if (_Current == null)
                return;
            _View.DoLengthyOperation(() => _Current.RefreshDataSource(), SR.LoadFromLifeSensor);
            RefreshTreeOnNewCounts();
        }

        private void OnSetRead(object sender, CommandEventArgs e)
        {
            _View.SetIsReadedOfSelected();
        }

        private static int GetNewCount(ICommunicationViewPlugin plugin)
        {
            NewRecordEntryCounts counts = plugin.RecordContainer == null ? null : plugin.RecordContainer.RecordEntryCounts;
            if (counts == null)
                return 0;
            switch (plugin.RecordEntryType)
            {
                case HealthRecordEntryType.Diagnosis: return counts.DiagnosisNewCount;
                case HealthRecordEntryType.Medication: return counts.MedicationNewCount;
                case HealthRecordEntryType.Document: return counts.DocumentNewCount;
                case HealthRecordEntryType.Allergy: return counts.AllergyNewCount;
                case HealthRecordEntryType.Vaccination: return counts.VaccinationNewCount;
                case HealthRecordEntryType.BloodPressure: return counts.BloodPressureNewCount;
                case HealthRecordEntryType.Temparature: return counts.TemperatureNewCount;
                default: return 0;
            }
        }

        private static void SetNewCount(NewRecordEntryCounts counts, HealthRecordEntryType type, int value)
        {
            switch (type)
            {
                case HealthRecordEntryType.Diagnosis: counts.DiagnosisNewCount = value; break;
                case HealthRecordEntryType.Medication: counts.MedicationNewCount = value; break;
                case HealthRecordEntryType.Document: counts.DocumentNewCount = value; break;
                case HealthRecordEntryType.Allergy: counts.AllergyNewCount = value; break;
                case HealthRecordEntryType.Vaccination: counts.VaccinationNewCount = value; break;
                case HealthRecordEntryType.BloodPressure: counts.BloodPressureNewCount = value; break;
                case HealthRecordEntryType.Temparature: counts.TemperatureNewCount = value; break;
            }
        }
    }
}
