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
    public class blaueHandBriefeResponse : baseResponse {
        
        private blaueHandBrief[] blaue_hand_briefeField;
        
        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        [XmlArrayItemAttribute("blaue_hand_brief", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public blaueHandBrief[] blaue_hand_briefe {
            get {
                return this.blaue_hand_briefeField;
            }
            set {
                this.blaue_hand_briefeField = value;
                RaisePropertyChanged("blaue_hand_briefe");
            }
        }
    }
}
