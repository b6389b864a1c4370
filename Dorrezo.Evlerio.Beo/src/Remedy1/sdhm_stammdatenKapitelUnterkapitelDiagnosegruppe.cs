namespace Dorrezo.Evlerio.Beo.Remedy1 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class sdhm_stammdatenKapitelUnterkapitelDiagnosegruppe {
        
        private erlaeuterung[] erlaeuterungField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeHinweis_listeHinweis[] hinweis_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeTherapieziel_hinweis[] therapieziel_hinweisField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeErkrankung_liste[] erkrankung_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatik[] leitsymptomatik_listeField;
        
        private string dnField;
        
        private string sField;
        
        private string vField;
        
        [System.Xml.Serialization.XmlElementAttribute("erlaeuterung")]
        public erlaeuterung[] erlaeuterung {
            get {
                return this.erlaeuterungField;
            }
            set {
                this.erlaeuterungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("hinweis", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeHinweis_listeHinweis), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeHinweis_listeHinweis[] hinweis_liste {
            get {
                return this.hinweis_listeField;
            }
            set {
                this.hinweis_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("therapieziel_hinweis")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeTherapieziel_hinweis[] therapieziel_hinweis {
            get {
                return this.therapieziel_hinweisField;
            }
            set {
                this.therapieziel_hinweisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("erkrankung_liste")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeErkrankung_liste[] erkrankung_liste {
            get {
                return this.erkrankung_listeField;
            }
            set {
                this.erkrankung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("leitsymptomatik", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatik), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatik[] leitsymptomatik_liste {
            get {
                return this.leitsymptomatik_listeField;
            }
            set {
                this.leitsymptomatik_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DN {
            get {
                return this.dnField;
            }
            set {
                this.dnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string S {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
}
