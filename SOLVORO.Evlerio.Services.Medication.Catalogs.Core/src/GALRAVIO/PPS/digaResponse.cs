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
    public class digaResponse : baseResponse {
        
        private diga[] digaField;
        
        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public diga[] diga {
            get {
                return this.digaField;
            }
            set {
                this.digaField = value;
                RaisePropertyChanged("diga");
            }
        }
    }
}
