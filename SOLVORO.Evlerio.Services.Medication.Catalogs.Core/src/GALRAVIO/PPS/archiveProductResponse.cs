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
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public class archiveProductResponse : baseResponse {
        
        private ARCHIVEPRODUCT[] productsField;
        
        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        [XmlArrayItemAttribute("product", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public ARCHIVEPRODUCT[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
                RaisePropertyChanged("products");
            }
        }
    }
}
