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
    public class roteHandBriefeResponse : baseResponse {
        
        private roteHandBrief[] rote_hand_briefeField;
        
        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        [XmlArrayItemAttribute("rote_hand_brief", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public roteHandBrief[] rote_hand_briefe {
            get {
                return this.rote_hand_briefeField;
            }
            set {
                this.rote_hand_briefeField = value;
                RaisePropertyChanged("rote_hand_briefe");
            }
        }
    }
}
