#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class TeilnahmeerklaerungPatient : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string geburtsdatumField;
        
        private string nachnameField;
        
        private string patientenIdField;
        
        private string vornameField;
        
        private string arztwechselgrundField;
        
        private bool istArztwechselField;
        
        private bool istEinwilligungTelefonkontaktVorhandenField;
        
        private string kassenIkField;
        
        private System.DateTime kopfDatumField;
        
        private string lanrField;

        private string teilnahmeerklaerungIdentifikatorField;

        private string versichertennummerField;

        private Therapieverfahren therapieverfahrenField;

        private bool therapieverfahrenFieldSpecified;

        private DiagnoseElement[] diagnosenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
                this.RaisePropertyChanged("Geburtsdatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
                this.RaisePropertyChanged("Nachname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PatientenId {
            get {
                return this.patientenIdField;
            }
            set {
                this.patientenIdField = value;
                this.RaisePropertyChanged("PatientenId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
                this.RaisePropertyChanged("Vorname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Arztwechselgrund {
            get {
                return this.arztwechselgrundField;
            }
            set {
                this.arztwechselgrundField = value;
                this.RaisePropertyChanged("Arztwechselgrund");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IstArztwechsel {
            get {
                return this.istArztwechselField;
            }
            set {
                this.istArztwechselField = value;
                this.RaisePropertyChanged("IstArztwechsel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool IstEinwilligungTelefonkontaktVorhanden {
            get {
                return this.istEinwilligungTelefonkontaktVorhandenField;
            }
            set {
                this.istEinwilligungTelefonkontaktVorhandenField = value;
                this.RaisePropertyChanged("IstEinwilligungTelefonkontaktVorhanden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string KassenIk {
            get {
                return this.kassenIkField;
            }
            set {
                this.kassenIkField = value;
                this.RaisePropertyChanged("KassenIk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=8)]
        public System.DateTime KopfDatum {
            get {
                return this.kopfDatumField;
            }
            set {
                this.kopfDatumField = value;
                this.RaisePropertyChanged("KopfDatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string TeilnahmeerklaerungIdentifikator {
            get {
                return this.teilnahmeerklaerungIdentifikatorField;
            }
            set {
                this.teilnahmeerklaerungIdentifikatorField = value;
                this.RaisePropertyChanged("TeilnahmeerklaerungIdentifikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Versichertennummer {
            get {
                return this.versichertennummerField;
            }
            set {
                this.versichertennummerField = value;
                this.RaisePropertyChanged("Versichertennummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Therapieverfahren Therapieverfahren {
            get {
                return this.therapieverfahrenField;
            }
            set {
                this.therapieverfahrenField = value;
                this.RaisePropertyChanged("Therapieverfahren");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TherapieverfahrenSpecified {
            get {
                return this.therapieverfahrenFieldSpecified;
            }
            set {
                this.therapieverfahrenFieldSpecified = value;
                this.RaisePropertyChanged("TherapieverfahrenSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Diagnose", IsNullable=false)]
        public DiagnoseElement[] Diagnosen {
            get {
                return this.diagnosenField;
            }
            set {
                this.diagnosenField = value;
                this.RaisePropertyChanged("Diagnosen");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class Teilnahmeanfrage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime abfrageDatumField;
        
        private string krankenkassenIKField;
        
        private string patientenIdField;
        
        private string versichertennummerField;
        
        private string[] vertragsIdentifikatorenField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime AbfrageDatum {
            get {
                return this.abfrageDatumField;
            }
            set {
                this.abfrageDatumField = value;
                this.RaisePropertyChanged("AbfrageDatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string KrankenkassenIK {
            get {
                return this.krankenkassenIKField;
            }
            set {
                this.krankenkassenIKField = value;
                this.RaisePropertyChanged("KrankenkassenIK");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PatientenId {
            get {
                return this.patientenIdField;
            }
            set {
                this.patientenIdField = value;
                this.RaisePropertyChanged("PatientenId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Versichertennummer {
            get {
                return this.versichertennummerField;
            }
            set {
                this.versichertennummerField = value;
                this.RaisePropertyChanged("Versichertennummer");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] VertragsIdentifikatoren {
            get {
                return this.vertragsIdentifikatorenField;
            }
            set {
                this.vertragsIdentifikatorenField = value;
                this.RaisePropertyChanged("VertragsIdentifikatoren");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SoftwareInformation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string kbvPruefnummerField;
        
        private string versionField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private string nameField;
        
        private string organisationField;
        
        private string strasseField;
        
        private string plzField;
        
        private string stadtField;
        
        private string telefonField;
        
        private string telefaxField;
        
        private string telefonMobilField;
        
        private string systemOidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string KbvPruefnummer {
            get {
                return this.kbvPruefnummerField;
            }
            set {
                this.kbvPruefnummerField = value;
                this.RaisePropertyChanged("KbvPruefnummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
                this.RaisePropertyChanged("Vorname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
                this.RaisePropertyChanged("Nachname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Organisation {
            get {
                return this.organisationField;
            }
            set {
                this.organisationField = value;
                this.RaisePropertyChanged("Organisation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
                this.RaisePropertyChanged("Strasse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Plz {
            get {
                return this.plzField;
            }
            set {
                this.plzField = value;
                this.RaisePropertyChanged("Plz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Stadt {
            get {
                return this.stadtField;
            }
            set {
                this.stadtField = value;
                this.RaisePropertyChanged("Stadt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
                this.RaisePropertyChanged("Telefon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Telefax {
            get {
                return this.telefaxField;
            }
            set {
                this.telefaxField = value;
                this.RaisePropertyChanged("Telefax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TelefonMobil {
            get {
                return this.telefonMobilField;
            }
            set {
                this.telefonMobilField = value;
                this.RaisePropertyChanged("TelefonMobil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SystemOid {
            get {
                return this.systemOidField;
            }
            set {
                this.systemOidField = value;
                this.RaisePropertyChanged("SystemOid");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerBsnrBasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtrahiereZertifikatsinformationVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereDokumentenEmpfangsstatusContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereBearbeitungsstatusTelekonsileContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeDokumentenAbrufbestaetigungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereZertifikatinformationVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTelekonsileContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTelekonsilMetainformationenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeTelekonsilContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugePdfAusCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereMedikationsinformationErgaenzungenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeMedikationsinformationPflegearztContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeMedikationsinformationContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereMedikationsinformationContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereArztbriefeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeAufBereitgestellteArztbriefeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeArztbriefContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SucheEmpfaengerVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereEmpfaengergruppenVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugeZertifikatBetriebsstaetteContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugeZertifikatArztContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeSignaturCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SigniereCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeVersichertenteilnahmeVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidiereEinweisungsbriefContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidiereAuContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerVertragspartnerBasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTeilnehmerverzeichnisAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KrankheitsbildAuswertungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VertragsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeVorEinschreibeLeistungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerordnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbrechnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDMPContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeerklaerungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeListeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RabattContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArzneimittelInformationenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstitutionContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArzneimittelListeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndikatorWirkstoffListeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PznAtcFuerHochverordnungListeContainer))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ContainerBasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SoftwareInformation arztInformationsSystemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SoftwareInformation ArztInformationsSystem {
            get {
                return this.arztInformationsSystemField;
            }
            set {
                this.arztInformationsSystemField = value;
                this.RaisePropertyChanged("ArztInformationsSystem");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtrahiereZertifikatsinformationVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereDokumentenEmpfangsstatusContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereBearbeitungsstatusTelekonsileContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeDokumentenAbrufbestaetigungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereZertifikatinformationVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTelekonsileContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTelekonsilMetainformationenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeTelekonsilContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugePdfAusCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereMedikationsinformationErgaenzungenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeMedikationsinformationPflegearztContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeMedikationsinformationContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereMedikationsinformationContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereArztbriefeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeAufBereitgestellteArztbriefeContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeArztbriefContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SucheEmpfaengerVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereEmpfaengergruppenVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugeZertifikatBetriebsstaetteContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErzeugeZertifikatArztContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeSignaturCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SigniereCdaDokumentContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PruefeVersichertenteilnahmeVernetzungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidiereEinweisungsbriefContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidiereAuContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainerVertragspartnerBasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTeilnehmerverzeichnisAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KrankheitsbildAuswertungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VertragsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeVorEinschreibeLeistungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerordnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbrechnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDMPContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeerklaerungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeListeContainer))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public abstract class ContainerBsnrBasis : ContainerBasis {
        
        private string absenderBsnrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AbsenderBsnr {
            get {
                return this.absenderBsnrField;
            }
            set {
                this.absenderBsnrField = value;
                this.RaisePropertyChanged("AbsenderBsnr");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ExtrahiereZertifikatsinformationVernetzungContainer : ContainerBsnrBasis {
        
        private byte[] zertifikatField;
        
        private string kennwortField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] Zertifikat {
            get {
                return this.zertifikatField;
            }
            set {
                this.zertifikatField = value;
                this.RaisePropertyChanged("Zertifikat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Kennwort {
            get {
                return this.kennwortField;
            }
            set {
                this.kennwortField = value;
                this.RaisePropertyChanged("Kennwort");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class LiefereDokumentenEmpfangsstatusContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private string[] dokumentIdentifikatorenField;
        
        private DokumentType dokumentTypField;
        
        private bool testuebermittlungField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DokumentIdentifikator", IsNullable=false)]
        public string[] DokumentIdentifikatoren {
            get {
                return this.dokumentIdentifikatorenField;
            }
            set {
                this.dokumentIdentifikatorenField = value;
                this.RaisePropertyChanged("DokumentIdentifikatoren");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DokumentType DokumentTyp {
            get {
                return this.dokumentTypField;
            }
            set {
                this.dokumentTypField = value;
                this.RaisePropertyChanged("DokumentTyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class LiefereBearbeitungsstatusTelekonsileContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private string[] vorgangsIdentifikatorenField;
        
        private bool testuebermittlungField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VorgangsIdentifikator", IsNullable=false)]
        public string[] VorgangsIdentifikatoren {
            get {
                return this.vorgangsIdentifikatorenField;
            }
            set {
                this.vorgangsIdentifikatorenField = value;
                this.RaisePropertyChanged("VorgangsIdentifikatoren");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SendeDokumentenAbrufbestaetigungContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private DokumentIdentifikation[] dokumentIdentifikationenField;
        
        private bool testuebermittlungField;
        
        private DokumentType dokumentTypField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DokumentIdentifikation[] DokumentIdentifikationen {
            get {
                return this.dokumentIdentifikationenField;
            }
            set {
                this.dokumentIdentifikationenField = value;
                this.RaisePropertyChanged("DokumentIdentifikationen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DokumentType DokumentTyp {
            get {
                return this.dokumentTypField;
            }
            set {
                this.dokumentTypField = value;
                this.RaisePropertyChanged("DokumentTyp");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class LiefereZertifikatinformationVernetzungContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private bool testuebermittlungField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class LiefereTelekonsileContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private string[] dokumentIdentifikatorenField;
        
        private bool testuebermittlungField;
        
        private byte[] zertifikatBetriebsstaetteField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DokumentIdentifikator", IsNullable=false)]
        public string[] DokumentIdentifikatoren {
            get {
                return this.dokumentIdentifikatorenField;
            }
            set {
                this.dokumentIdentifikatorenField = value;
                this.RaisePropertyChanged("DokumentIdentifikatoren");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3)]
        public byte[] ZertifikatBetriebsstaette {
            get {
                return this.zertifikatBetriebsstaetteField;
            }
            set {
                this.zertifikatBetriebsstaetteField = value;
                this.RaisePropertyChanged("ZertifikatBetriebsstaette");
            }
        }
    }
}
#pragma warning restore 1591
