using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.AMTS
{
    // The message types of the GALRAVIO AMTS (drug safety check) service that Reference.cs's
    // metaDataResult, drugSafetyCheckRequest and vmpDetailsRequest derive from or carry, and the
    // replies MMIAMTSService hands to CatalogsService. A status entry is the PPS service's status
    // (level, reference, text), which CatalogsService reads from either service.

    [Serializable]
    [XmlType(Namespace = "http://service.galravio.de/amts/")]
    public partial class baseResponse : object, INotifyPropertyChanged
    {
        private status[] statusesField;

        [XmlElement("statuses", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public status[] statuses
        {
            get { return this.statusesField; }
            set
            {
                this.statusesField = value;
                this.RaisePropertyChanged("statuses");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://service.galravio.de/amts/")]
    public partial class baseRequest : object, INotifyPropertyChanged
    {
        private string licenseKeyField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string licenseKey
        {
            get { return this.licenseKeyField; }
            set
            {
                this.licenseKeyField = value;
                this.RaisePropertyChanged("licenseKey");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>One metadata entry of the service (id, display name, value).</summary>
    [Serializable]
    [XmlType(Namespace = "http://service.galravio.de/amts/")]
    public partial class metaDataEntry
    {
        public string id { get; set; }

        public string name { get; set; }

        public string value { get; set; }
    }

    /// <summary>A code of a code system (e.g. an ATC or a PZN).</summary>
    [Serializable]
    [XmlType(Namespace = "http://service.galravio.de/amts/")]
    public partial class code
    {
        public string system { get; set; }

        public string value { get; set; }
    }

    /// <summary>The patient data a drug safety check takes into account.</summary>
    [Serializable]
    [XmlType(Namespace = "http://service.galravio.de/amts/")]
    public partial class patient
    {
        public string gender { get; set; }

        public DateTime? birthDate { get; set; }

        public code[] drugs { get; set; }

        public code[] allergies { get; set; }
    }

    /// <summary>The reply to a metadata request.</summary>
    public partial class getMetaDataResponse
    {
        public metaDataResult getMetaData { get; set; }
    }

    /// <summary>The kind of a drug safety message (interaction, double medication, dose ...).</summary>
    public partial class drugSafetyCheckMessageType
    {
        public string name { get; set; }
    }

    /// <summary>One finding of a drug safety check.</summary>
    public partial class drugSafetyCheckMessage
    {
        public drugSafetyCheckMessageType type { get; set; }

        public string title { get; set; }

        public string description { get; set; }
    }

    /// <summary>The reply to a drug safety check.</summary>
    public partial class drugSafetyCheckResult : baseResponse
    {
        public drugSafetyCheckMessage[] drugSafetyCheckMessages { get; set; }
    }
}
