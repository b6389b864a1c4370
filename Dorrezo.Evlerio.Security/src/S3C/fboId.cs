using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(bq_id_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_id_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vd_id_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scope_id_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(interface_id_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(doc_id_typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    [System.Xml.Serialization.XmlRootAttribute("id", Namespace = "urn:ehd/001", IsNullable = false)]
    public class id_typ
    {
        private string exField;

        private string rtField;

        private string rTVField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EX
        {
            get
            {
                return this.exField;
            }
            set
            {
                this.exField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RT
        {
            get
            {
                return this.rtField;
            }
            set
            {
                this.rtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RTV
        {
            get
            {
                return this.rTVField;
            }
            set
            {
                this.rTVField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class darreichungsform
    {

        private string vField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }
    }
}
