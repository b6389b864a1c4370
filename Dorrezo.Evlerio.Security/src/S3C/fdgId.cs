using System;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Security.S3C
{
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_vertragskennzeichen_typ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vertragskennzeichen_mit_vertragstyp_typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class vertragskennzeichen_typ
    {

        private vertragskennzeichen_typZugeordnete_ik[] zugeordnete_ikField;

        private string versionsnummerField;

        private string rechtsgrundlageField;

        private string regionalkennzeichenField;

        private string kassenartField;

        private string fortlaufendeNummerField;

        private string sub_nummerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zugeordnete_ik")]
        public vertragskennzeichen_typZugeordnete_ik[] zugeordnete_ik
        {
            get
            {
                return this.zugeordnete_ikField;
            }
            set
            {
                this.zugeordnete_ikField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versionsnummer
        {
            get
            {
                return this.versionsnummerField;
            }
            set
            {
                this.versionsnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rechtsgrundlage
        {
            get
            {
                return this.rechtsgrundlageField;
            }
            set
            {
                this.rechtsgrundlageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string regionalkennzeichen
        {
            get
            {
                return this.regionalkennzeichenField;
            }
            set
            {
                this.regionalkennzeichenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kassenart
        {
            get
            {
                return this.kassenartField;
            }
            set
            {
                this.kassenartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fortlaufendeNummer
        {
            get
            {
                return this.fortlaufendeNummerField;
            }
            set
            {
                this.fortlaufendeNummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sub_nummer
        {
            get
            {
                return this.sub_nummerField;
            }
            set
            {
                this.sub_nummerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/001")]
    public class vertragskennzeichen_typZugeordnete_ik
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class arv_vertragskennzeichen_typ : vertragskennzeichen_typ
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class vertragskennzeichen_mit_vertragstyp_typ : vertragskennzeichen_typ
    {

        private vertragstyp_typ vertragstypField;

        private bool obligater_vertragsbestandteilField;

        private bool obligater_vertragsbestandteilFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public vertragstyp_typ vertragstyp
        {
            get
            {
                return this.vertragstypField;
            }
            set
            {
                this.vertragstypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool obligater_vertragsbestandteil
        {
            get
            {
                return this.obligater_vertragsbestandteilField;
            }
            set
            {
                this.obligater_vertragsbestandteilField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool obligater_vertragsbestandteilSpecified
        {
            get
            {
                return this.obligater_vertragsbestandteilFieldSpecified;
            }
            set
            {
                this.obligater_vertragsbestandteilFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class kassen_ik_zuordnung_typ
    {

        private kassen_ik_zuordnung_typZugeordnete_ik[] zugeordnete_ikField;

        private string vField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zugeordnete_ik")]
        public kassen_ik_zuordnung_typZugeordnete_ik[] zugeordnete_ik
        {
            get
            {
                return this.zugeordnete_ikField;
            }
            set
            {
                this.zugeordnete_ikField = value;
            }
        }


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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/001")]
    public class kassen_ik_zuordnung_typZugeordnete_ik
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class verordnung_typ
    {

        private string vField;

        private enum_verordnung_typ pField;

        private bool dvField;

        private bool dvFieldSpecified;

        private bool abgesetztField;

        private bool abgesetztFieldSpecified;

        private System.DateTime abgesetzt_DatumField;

        private bool abgesetzt_DatumFieldSpecified;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public enum_verordnung_typ P
        {
            get
            {
                return this.pField;
            }
            set
            {
                this.pField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DV
        {
            get
            {
                return this.dvField;
            }
            set
            {
                this.dvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DVSpecified
        {
            get
            {
                return this.dvFieldSpecified;
            }
            set
            {
                this.dvFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool abgesetzt
        {
            get
            {
                return this.abgesetztField;
            }
            set
            {
                this.abgesetztField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abgesetztSpecified
        {
            get
            {
                return this.abgesetztFieldSpecified;
            }
            set
            {
                this.abgesetztFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime abgesetzt_Datum
        {
            get
            {
                return this.abgesetzt_DatumField;
            }
            set
            {
                this.abgesetzt_DatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abgesetzt_DatumSpecified
        {
            get
            {
                return this.abgesetzt_DatumFieldSpecified;
            }
            set
            {
                this.abgesetzt_DatumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class ops_typ
    {

        private string vField;

        private seitenlokalisation_typ slField;

        private bool slFieldSpecified;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public seitenlokalisation_typ SL
        {
            get
            {
                return this.slField;
            }
            set
            {
                this.slField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SLSpecified
        {
            get
            {
                return this.slFieldSpecified;
            }
            set
            {
                this.slFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class diagnose_typ
    {

        private string vField;

        private bool mField;

        private string pField;

        private diagnosesicherheit_typ dsField;

        private seitenlokalisation_typ slField;

        private bool slFieldSpecified;

        private bool ddField;

        private bool ddFieldSpecified;

        public diagnose_typ()
        {
            this.mField = false;
            this.pField = "icd10";
            this.dsField = diagnosesicherheit_typ.G;
        }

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool M
        {
            get
            {
                return this.mField;
            }
            set
            {
                this.mField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("icd10")]
        public string P
        {
            get
            {
                return this.pField;
            }
            set
            {
                this.pField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(diagnosesicherheit_typ.G)]
        public diagnosesicherheit_typ DS
        {
            get
            {
                return this.dsField;
            }
            set
            {
                this.dsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public seitenlokalisation_typ SL
        {
            get
            {
                return this.slField;
            }
            set
            {
                this.slField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SLSpecified
        {
            get
            {
                return this.slFieldSpecified;
            }
            set
            {
                this.slFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DD
        {
            get
            {
                return this.ddField;
            }
            set
            {
                this.ddField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DDSpecified
        {
            get
            {
                return this.ddFieldSpecified;
            }
            set
            {
                this.ddFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class description_typ
    {

        private string vField;

        private string uRLField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "anyURI")]
        public string URL
        {
            get
            {
                return this.uRLField;
            }
            set
            {
                this.uRLField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class person_name_nm_typ
    {

        private pnxp_string_typ[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DEL", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlElementAttribute("FAM", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlElementAttribute("GIV", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlElementAttribute("MID", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlElementAttribute("PFX", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlElementAttribute("SFX", typeof(pnxp_string_typ))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public pnxp_string_typ[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class pnxp_string_typ
    {

        private string vField;

        private string qUALField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NMTOKENS")]
        public string QUAL
        {
            get
            {
                return this.qUALField;
            }
            set
            {
                this.qUALField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(origination_dttm_typ))]
    public class v_date_typ
    {

        private System.DateTime vField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime V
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ehd/001")]
    public class bq_id_typ : id_typ
    {
    }
}
