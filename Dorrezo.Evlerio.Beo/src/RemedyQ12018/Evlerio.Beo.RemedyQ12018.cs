namespace Dorrezo.Evlerio.Beo.RemedyQ12018 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public class erkrankung_liste {
        
        private erkrankung[] erkrankungField;
        
        private string vField;

        [System.Xml.Serialization.XmlElementAttribute("erkrankung")]
        public erkrankung[] erkrankung {
            get {
                return this.erkrankungField;
            }
            set {
                this.erkrankungField = value;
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public class leitsymptomatik {
        
        private erlaeuterung[] erlaeuterung_listeField;
        
        private leitsymptomatikBeeintraechtigung[] beeintraechtigung_listeField;
        
        private therapieziel[] therapieziel_listeField;
        
        private heilmittelverordnung heilmittelverordnungField;
        
        private string vField;

        [System.Xml.Serialization.XmlArrayItemAttribute("erlaeuterung", IsNullable=false)]
        public erlaeuterung[] erlaeuterung_liste {
            get {
                return this.erlaeuterung_listeField;
            }
            set {
                this.erlaeuterung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("beeintraechtigung", IsNullable=false)]
        public leitsymptomatikBeeintraechtigung[] beeintraechtigung_liste {
            get {
                return this.beeintraechtigung_listeField;
            }
            set {
                this.beeintraechtigung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("therapieziel", IsNullable=false)]
        public therapieziel[] therapieziel_liste {
            get {
                return this.therapieziel_listeField;
            }
            set {
                this.therapieziel_listeField = value;
            }
        }
        
        public heilmittelverordnung heilmittelverordnung {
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public class heilmittelverordnung {
        
        private heilmittelverordnungVorrangiges_heilmittel[] vorrangiges_heilmittel_listeField;
        
        private heilmittelverordnungOptionales_heilmittel[] optionales_heilmittel_listeField;
        
        private ergaenzendes_heilmittel[] ergaenzendes_heilmittel_listeField;
        
        private heilmittelverordnungStandardisierte_heilmittel_liste standardisierte_heilmittel_listeField;
        
        private frequenzempfehlung[] frequenzempfehlung_listeField;
        
        private therapiedauer[] therapiedauer_listeField;
        
        private verordnungsmenge verordnungsmengeField;

        [System.Xml.Serialization.XmlArrayItemAttribute("vorrangiges_heilmittel", IsNullable=false)]
        public heilmittelverordnungVorrangiges_heilmittel[] vorrangiges_heilmittel_liste {
            get {
                return this.vorrangiges_heilmittel_listeField;
            }
            set {
                this.vorrangiges_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("optionales_heilmittel", IsNullable=false)]
        public heilmittelverordnungOptionales_heilmittel[] optionales_heilmittel_liste {
            get {
                return this.optionales_heilmittel_listeField;
            }
            set {
                this.optionales_heilmittel_listeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ergaenzendes_heilmittel", IsNullable = false)]
        public ergaenzendes_heilmittel[] ergaenzendes_heilmittel_liste
        {
            get
            {
                return this.ergaenzendes_heilmittel_listeField;
            }
            set
            {
                this.ergaenzendes_heilmittel_listeField = value;
            }
        }
        
        public heilmittelverordnungStandardisierte_heilmittel_liste standardisierte_heilmittel_liste {
            get {
                return this.standardisierte_heilmittel_listeField;
            }
            set {
                this.standardisierte_heilmittel_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("frequenzempfehlung", IsNullable=false)]
        public frequenzempfehlung[] frequenzempfehlung_liste {
            get {
                return this.frequenzempfehlung_listeField;
            }
            set {
                this.frequenzempfehlung_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("therapiedauer", IsNullable=false)]
        public therapiedauer[] therapiedauer_liste {
            get {
                return this.therapiedauer_listeField;
            }
            set {
                this.therapiedauer_listeField = value;
            }
        }
        
        public verordnungsmenge verordnungsmenge {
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
    public class heilmittelverordnungVorrangiges_heilmittel {
        
        private heilmittelverordnungVorrangiges_heilmittelName nameField;
        
        private heilmittelverordnungVorrangiges_heilmittelGruppentherapiefaehig gruppentherapiefaehigField;
        
        private positionsnr[] positionsnr_listeField;
        
        private heilmittelverordnungVorrangiges_heilmittelMassagetechnik massagetechnikField;

        public heilmittelverordnungVorrangiges_heilmittelName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public heilmittelverordnungVorrangiges_heilmittelGruppentherapiefaehig gruppentherapiefaehig {
            get {
                return this.gruppentherapiefaehigField;
            }
            set {
                this.gruppentherapiefaehigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste {
            get {
                return this.positionsnr_listeField;
            }
            set {
                this.positionsnr_listeField = value;
            }
        }
        
        public heilmittelverordnungVorrangiges_heilmittelMassagetechnik massagetechnik {
            get {
                return this.massagetechnikField;
            }
            set {
                this.massagetechnikField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public class heilmittelverordnungOptionales_heilmittel {
        
        private heilmittelverordnungOptionales_heilmittelName nameField;
        
        private heilmittelverordnungOptionales_heilmittelGruppentherapiefaehig gruppentherapiefaehigField;
        
        private positionsnr[] positionsnr_listeField;
        
        private heilmittelverordnungOptionales_heilmittelMassagetechnik massagetechnikField;

        public heilmittelverordnungOptionales_heilmittelName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public heilmittelverordnungOptionales_heilmittelGruppentherapiefaehig gruppentherapiefaehig {
            get {
                return this.gruppentherapiefaehigField;
            }
            set {
                this.gruppentherapiefaehigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste {
            get {
                return this.positionsnr_listeField;
            }
            set {
                this.positionsnr_listeField = value;
            }
        }
        
        public heilmittelverordnungOptionales_heilmittelMassagetechnik massagetechnik {
            get {
                return this.massagetechnikField;
            }
            set {
                this.massagetechnikField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public class therapiedauer {
        
        private positionsnr[] positionsnr_listeField;
        
        private int vField;

        [System.Xml.Serialization.XmlArrayItemAttribute("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste {
            get {
                return this.positionsnr_listeField;
            }
            set {
                this.positionsnr_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int V {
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public class verordnungsmenge {
        
        private verordnungsmengeErstverordnungsmenge erstverordnungsmengeField;
        
        private verordnungsmengeFolgeverordnungsmenge folgeverordnungsmengeField;
        
        private verordnungsmengeGesamtmenge gesamtmengeField;
        
        private verordnungsmengeGesamtmenge_standardisiert gesamtmenge_standardisiertField;
        
        private verordnungsmengeGesamtmenge_massage gesamtmenge_massageField;

        public verordnungsmengeErstverordnungsmenge erstverordnungsmenge {
            get {
                return this.erstverordnungsmengeField;
            }
            set {
                this.erstverordnungsmengeField = value;
            }
        }
        
        public verordnungsmengeFolgeverordnungsmenge folgeverordnungsmenge {
            get {
                return this.folgeverordnungsmengeField;
            }
            set {
                this.folgeverordnungsmengeField = value;
            }
        }
        
        public verordnungsmengeGesamtmenge gesamtmenge {
            get {
                return this.gesamtmengeField;
            }
            set {
                this.gesamtmengeField = value;
            }
        }
        
        public verordnungsmengeGesamtmenge_standardisiert gesamtmenge_standardisiert {
            get {
                return this.gesamtmenge_standardisiertField;
            }
            set {
                this.gesamtmenge_standardisiertField = value;
            }
        }
        
        public verordnungsmengeGesamtmenge_massage gesamtmenge_massage {
            get {
                return this.gesamtmenge_massageField;
            }
            set {
                this.gesamtmenge_massageField = value;
            }
        }
    }
}
