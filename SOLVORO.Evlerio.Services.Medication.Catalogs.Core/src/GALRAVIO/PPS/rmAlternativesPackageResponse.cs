using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://service.mpipro.galravio.de/")]
    public class rmAlternativesPackageResponse : baseResponse {
        
        private System.Nullable<int>[] packageIdsField;
        
        private int statuscodeField;

        private bool statuscodeFieldSpecified;

        [XmlElementAttribute("packageIds", Form=XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public System.Nullable<int>[] packageIds {
            get {
                return this.packageIdsField;
            }
            set {
                this.packageIdsField = value;
                RaisePropertyChanged("packageIds");
            }
        }
        
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int statuscode {
            get {
                return this.statuscodeField;
            }
            set {
                this.statuscodeField = value;
                RaisePropertyChanged("statuscode");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool statuscodeSpecified {
            get {
                return this.statuscodeFieldSpecified;
            }
            set {
                this.statuscodeFieldSpecified = value;
                RaisePropertyChanged("statuscodeSpecified");
            }
        }
    }
}
