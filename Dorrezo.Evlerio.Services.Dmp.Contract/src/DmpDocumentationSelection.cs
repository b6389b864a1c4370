using System;
using System.ComponentModel;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One programme a patient can be documented in: whether a first or a follow-up
    /// documentation is due, the case numbers at hand and the one selected, and the
    /// documentation of each programme loaded for it.
    /// </summary>
    public class DmpDocumentationSelection : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string DocumentationType { get; set; }

        public string DocumentationIndicationName { get; set; }

        public long DmpDocumentationId { get; set; }

        public DmpDocumentStatus Status { get; set; }

        private bool _FirstDocumentation;

        public bool FirstDocumentation
        {
            get { return _FirstDocumentation; }
            set { _FirstDocumentation = value; OnPropertyChanged("FirstDocumentation"); }
        }

        private bool _FollowupDocumentation;

        public bool FollowupDocumentation
        {
            get { return _FollowupDocumentation; }
            set { _FollowupDocumentation = value; OnPropertyChanged("FollowupDocumentation"); }
        }

        public bool HasFollowupDocumentation { get; set; }

        public bool HasPriorDocumentations { get; set; }

        public bool PnpDocumentation { get; set; }

        public bool? ModuleParticipation { get; set; }

        public bool? Arztwechsel { get; set; }

        public bool Deputy { get; set; }

        private string _SelectedDmpFallnummer;

        public string SelectedDmpFallnummer
        {
            get { return _SelectedDmpFallnummer; }
            set { _SelectedDmpFallnummer = value; OnPropertyChanged("SelectedDmpFallnummer"); }
        }

        public List<string> DmpFallnummern { get; set; }

        public bool DmpNumberAlreadyUsed { get; set; }

        public bool HasIndicationBeenExported { get; set; }

        public bool HasSelectedDmpFallnummerBeenExported { get; set; }

        public DateTime? RevisionValidFrom { get; set; }

        public DmpPatientParticipation DmpPatientParticipation { get; set; }

        public DmpExportedCaseNumberIndication[] Indications { get; set; }

        public FirstDocumentationPresent FirstDocumentationPresent { get; set; }

        public DmpDocumentationDiabetes DocumentationDiabetes { get; set; }

        public DmpDocumentationKhk DocumentationKhk { get; set; }

        public DmpDocumentationOsteoporose DocumentationOsteoporose { get; set; }

        public DmpDocumentationAsthma DocumentationAsthma { get; set; }

        public DmpDocumentationCopd DocumentationCopd { get; set; }
    }
}
