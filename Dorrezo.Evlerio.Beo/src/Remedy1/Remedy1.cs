namespace Dorrezo.Evlerio.Beo.Remedy1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public class sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatik {
        
        private erlaeuterung[] erlaeuterung_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikBeeintraechtigung_listeBeeintraechtigung[] beeintraechtigung_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikTherapieziel_listeTherapieziel[] therapieziel_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnung[] heilmittelverordnungField;
        
        private string vField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("erlaeuterung", typeof(erlaeuterung), IsNullable=false)]
        public erlaeuterung[] erlaeuterung_liste {
            get {
                return this.erlaeuterung_listeField;
            }
            set {
                this.erlaeuterung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("beeintraechtigung", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikBeeintraechtigung_listeBeeintraechtigung), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikBeeintraechtigung_listeBeeintraechtigung[] beeintraechtigung_liste {
            get {
                return this.beeintraechtigung_listeField;
            }
            set {
                this.beeintraechtigung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("therapieziel", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikTherapieziel_listeTherapieziel), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikTherapieziel_listeTherapieziel[] therapieziel_liste {
            get {
                return this.therapieziel_listeField;
            }
            set {
                this.therapieziel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heilmittelverordnung")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnung[] heilmittelverordnung {
            get {
                return this.heilmittelverordnungField;
            }
            set {
                this.heilmittelverordnungField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public class sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnung {
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungStandardisierte_heilmittel_listeStandardisierte_heilmittel[] standardisierte_heilmittel_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVorrangiges_heilmittel_listeVorrangiges_heilmittel[] vorrangiges_heilmittel_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungOptionales_heilmittel_listeOptionales_heilmittel[] optionales_heilmittel_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungErgaenzendes_heilmittel_listeErgaenzendes_heilmittel[] ergaenzendes_heilmittel_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung[] frequenzempfehlung_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungTherapiedauer_listeTherapiedauer[] therapiedauer_listeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmenge[] verordnungsmengeField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("standardisierte_heilmittel", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungStandardisierte_heilmittel_listeStandardisierte_heilmittel), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungStandardisierte_heilmittel_listeStandardisierte_heilmittel[] standardisierte_heilmittel_liste {
            get {
                return this.standardisierte_heilmittel_listeField;
            }
            set {
                this.standardisierte_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vorrangiges_heilmittel", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVorrangiges_heilmittel_listeVorrangiges_heilmittel), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVorrangiges_heilmittel_listeVorrangiges_heilmittel[] vorrangiges_heilmittel_liste {
            get {
                return this.vorrangiges_heilmittel_listeField;
            }
            set {
                this.vorrangiges_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("optionales_heilmittel", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungOptionales_heilmittel_listeOptionales_heilmittel), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungOptionales_heilmittel_listeOptionales_heilmittel[] optionales_heilmittel_liste {
            get {
                return this.optionales_heilmittel_listeField;
            }
            set {
                this.optionales_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ergaenzendes_heilmittel", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungErgaenzendes_heilmittel_listeErgaenzendes_heilmittel), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungErgaenzendes_heilmittel_listeErgaenzendes_heilmittel[] ergaenzendes_heilmittel_liste {
            get {
                return this.ergaenzendes_heilmittel_listeField;
            }
            set {
                this.ergaenzendes_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("frequenzempfehlung", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung[] frequenzempfehlung_liste {
            get {
                return this.frequenzempfehlung_listeField;
            }
            set {
                this.frequenzempfehlung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("therapiedauer", typeof(sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungTherapiedauer_listeTherapiedauer), IsNullable=false)]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungTherapiedauer_listeTherapiedauer[] therapiedauer_liste {
            get {
                return this.therapiedauer_listeField;
            }
            set {
                this.therapiedauer_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("verordnungsmenge")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmenge[] verordnungsmenge {
            get {
                return this.verordnungsmengeField;
            }
            set {
                this.verordnungsmengeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public class sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmenge {
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeErstverordnungsmenge[] erstverordnungsmengeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeFolgeverordnungsmenge[] folgeverordnungsmengeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge_massage[] gesamtmenge_massageField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge[] gesamtmengeField;
        
        private sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge_standardisiert[] gesamtmenge_standardisiertField;
        
        [System.Xml.Serialization.XmlElementAttribute("erstverordnungsmenge")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeErstverordnungsmenge[] erstverordnungsmenge {
            get {
                return this.erstverordnungsmengeField;
            }
            set {
                this.erstverordnungsmengeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("folgeverordnungsmenge")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeFolgeverordnungsmenge[] folgeverordnungsmenge {
            get {
                return this.folgeverordnungsmengeField;
            }
            set {
                this.folgeverordnungsmengeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gesamtmenge_massage")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge_massage[] gesamtmenge_massage {
            get {
                return this.gesamtmenge_massageField;
            }
            set {
                this.gesamtmenge_massageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gesamtmenge")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge[] gesamtmenge {
            get {
                return this.gesamtmengeField;
            }
            set {
                this.gesamtmengeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gesamtmenge_standardisiert")]
        public sdhm_stammdatenKapitelUnterkapitelDiagnosegruppeLeitsymptomatik_listeLeitsymptomatikHeilmittelverordnungVerordnungsmengeGesamtmenge_standardisiert[] gesamtmenge_standardisiert {
            get {
                return this.gesamtmenge_standardisiertField;
            }
            set {
                this.gesamtmenge_standardisiertField = value;
            }
        }
    }
}
