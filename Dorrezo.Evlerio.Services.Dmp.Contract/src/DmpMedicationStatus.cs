using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One medication line of a documentation: prescribed, contra-indicated, and the
    /// optional extra choice some lines carry (named by AdditionalValueName, keyed by
    /// AdditionalValueIdentifier). Null means not answered.
    /// </summary>
    public class DmpMedicationStatus : INotifyPropertyChanged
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

        private bool? _Prescribed;

        public bool? Prescribed
        {
            get { return _Prescribed; }
            set { _Prescribed = value; OnPropertyChanged("Prescribed"); }
        }

        private bool? _ContraIndication;

        public bool? ContraIndication
        {
            get { return _ContraIndication; }
            set { _ContraIndication = value; OnPropertyChanged("ContraIndication"); }
        }

        private bool? _AdditionalValue;

        public bool? AdditionalValue
        {
            get { return _AdditionalValue; }
            set { _AdditionalValue = value; OnPropertyChanged("AdditionalValue"); }
        }

        public string AdditionalValueName { get; set; }

        public string AdditionalValueIdentifier { get; set; }
    }
}
