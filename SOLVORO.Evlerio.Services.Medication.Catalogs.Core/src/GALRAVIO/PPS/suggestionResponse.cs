namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public class suggestionResponse : baseResponse {
        private SUGGESTION[] sUGGESTIONField;
        
        [System.Xml.Serialization.XmlElementAttribute("SUGGESTION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SUGGESTION[] SUGGESTION {
            get {
                return this.sUGGESTIONField;
            }
            set {
                this.sUGGESTIONField = value;
                this.RaisePropertyChanged("SUGGESTION");
            }
        }
    }

}
