namespace Dorrezo.Evlerio.Beo.Remedy1 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittel {
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelAnlage_heilmittelvereinbarung[] anlage_heilmittelvereinbarungField;
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelSekundaercode[] sekundaercodeField;
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelObere_altersgrenze[] obere_altersgrenzeField;
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelUntere_altersgrenze[] untere_altersgrenzeField;
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelHinweistext[] hinweistextField;
        
        private sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelKapitel_listeKapitel[] kapitel_listeField;
        
        [System.Xml.Serialization.XmlElementAttribute("anlage_heilmittelvereinbarung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelAnlage_heilmittelvereinbarung[] anlage_heilmittelvereinbarung {
            get {
                return this.anlage_heilmittelvereinbarungField;
            }
            set {
                this.anlage_heilmittelvereinbarungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sekundaercode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelSekundaercode[] sekundaercode {
            get {
                return this.sekundaercodeField;
            }
            set {
                this.sekundaercodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("obere_altersgrenze", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelObere_altersgrenze[] obere_altersgrenze {
            get {
                return this.obere_altersgrenzeField;
            }
            set {
                this.obere_altersgrenzeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("untere_altersgrenze", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelUntere_altersgrenze[] untere_altersgrenze {
            get {
                return this.untere_altersgrenzeField;
            }
            set {
                this.untere_altersgrenzeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hinweistext", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelHinweistext[] hinweistext {
            get {
                return this.hinweistextField;
            }
            set {
                this.hinweistextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("kapitel", typeof(sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelKapitel_listeKapitel), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public sdhma_stammdatenVerordnungsbedarf_listeVerordnungsbedarfHeilmittel_listeHeilmittelKapitel_listeKapitel[] kapitel_liste {
            get {
                return this.kapitel_listeField;
            }
            set {
                this.kapitel_listeField = value;
            }
        }
    }
}
