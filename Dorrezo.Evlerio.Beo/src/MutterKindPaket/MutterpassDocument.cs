using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class MutterpassDocument : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A new document holds all of its sections and empty lists, as the reader and the writers
        /// fill and walk them without checks; each section knows the document holding it.
        /// </summary>
        public MutterpassDocument()
        {
            AnamneseAllgemeinInstance = new AnamneseAllgemein(); AnamneseAllgemeinInstance.SetBackReference(this);
            AnamneseBeratungInstance = new AnamneseBeratung(); AnamneseBeratungInstance.SetBackReference(this);
            AnamneseSozialInstance = new AnamneseSozial(); AnamneseSozialInstance.SetBackReference(this);
            EpikriseGeburtMutterInstance = new EpikriseGeburtMutter(); EpikriseGeburtMutterInstance.SetBackReference(this);
            EpikriseSchwangerschaftInstance = new EpikriseSchwangerschaft(this);
            EpikriseWochenbettMutterInstance = new EpikriseWochenbettMutter(); EpikriseWochenbettMutterInstance.SetBackReference(this);
            EpikriseZweiteUntersuchungMutterInstance = new EpikriseZweiteUntersuchungMutter();
            SerologieBlutgruppeInstance = new SerologieBlutgruppe(); SerologieBlutgruppeInstance.SetBackReference(this);
            TerminbestimmungInstance = new Terminbestimmung(); TerminbestimmungInstance.SetBackReference(this);
            UltraschallS1Instance = new UltraschallScreening1(); UltraschallS1Instance.SetBackReference(this);
            UltraschallS2Instance = new UltraschallScreening2(); UltraschallS2Instance.SetBackReference(this);
            UltraschallS3Instance = new UltraschallScreening3(); UltraschallS3Instance.SetBackReference(this);
            BesonderheitenList = new List<Besonderheiten>();
            CardiotokographieList = new List<Cardiotokographie>();
            EpikriseAngabenZumKindList = new List<EpikriseAngabenZumKind>();
            EpikriseZweiteUntersuchungKindList = new List<EpikriseZweiteUntersuchungKind>();
            GravidogrammList = new List<Gravidogramm>();
            SerologieChlamydiaList = new List<SerologieChlamydia>();
            SerologieCytomegalieList = new List<SerologieCytomegalie>();
            SerologieErsttrimesterList = new List<SerologieErsttrimester>();
            SerologieGlukosetoleranzList = new List<SerologieGlukosetoleranz>();
            SerologieHepatitisList = new List<SerologieHepatitis>();
            SerologieHivList = new List<SerologieHIV>();
            SerologieLuesList = new List<SerologieLues>();
            SerologieParvovirusList = new List<SerologieParvovirus>();
            SerologieRoetelnList = new List<SerologieRoeteln>();
            SerologieStreptokokkenList = new List<SerologieStreptokokken>();
            SerologieToxoplasmoseList = new List<SerologieToxoplasmose>();
            StationaereBehandlungList = new List<StationaereBehandlung>();
            Ultraschall_1B_List = new List<Ultraschall_1B>();
            Ultraschall_1C_List = new List<Ultraschall_1C>();
            Ultraschall_1D_List = new List<Ultraschall_1D>();
            VorausgegangeneSchwangerschaftList = new List<VorausgegangeneSchwangerschaft>();
        }

        public AnamneseAllgemein AnamneseAllgemeinInstance { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseBeratung AnamneseBeratungInstance { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseSozial AnamneseSozialInstance { get; set; }
        public string AuthorFirstName { get; set; }
        public string AuthorID_Ext { get; set; }
        public string AuthorID_Root { get; set; }
        public string AuthorLastName { get; set; }
        public string BesonderheitenABKommentar { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Besonderheiten> BesonderheitenList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> CardiotokographieImages { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> CardiotokographieImageToDelete { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Cardiotokographie> CardiotokographieList { get; set; }
        public System.Xml.XmlDocument CDA { get; set; }
        public string CDAVersion { get; set; }
        public string ConsolidatedRiskCodes { get; set; }
        public string ConsolidatedRiskNumbers { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime DocumentationDate { get; set; }
        /// <summary>Not sent over the wire (a World user); DocumentingDoctorId carries it.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dorrezo.Evlerio.Security.User DocumentingDoctor { get; set; }
        public long DocumentingDoctorId { get; set; }
        public long DocumentVersion { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseAngabenZumKind> EpikriseAngabenZumKindList { get; set; }
        public List<EpikriseGeburtKind> EpikriseGeburtKindList { get; set; } = new List<EpikriseGeburtKind>();
        public EpikriseGeburtMutter EpikriseGeburtMutterInstance { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseSchwangerschaft EpikriseSchwangerschaftInstance { get; set; }
        public List<EpikriseWochenbettKind> EpikriseWochenbettKindList { get; set; } = new List<EpikriseWochenbettKind>();
        public EpikriseWochenbettMutter EpikriseWochenbettMutterInstance { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungKind> EpikriseZweiteUntersuchungKindList { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter EpikriseZweiteUntersuchungMutterInstance { get; set; }
        public long ExtDocId { get; set; }
        public long ExtPatientId { get; set; }
        public System.DateTime? GravidogrammHeaderInDerKlinikVorgestellt { get; set; }
        public System.DateTime? GravidogrammHeaderUntersuchungHepatitisB { get; set; }
        public System.DateTime? GravidogrammHeaderZweiterAkSuchtest { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> GravidogrammImages { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> GravidogrammImagesToDelete { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Gravidogramm> GravidogrammList { get; set; }
        /// <summary>Whether anything of the epicrisis (birth, puerperium, second examination, the children) was entered.</summary>
        public bool HasEpikrise()
        {
            return EpikriseSchwangerschaftInstance.HasChanges || EpikriseGeburtMutterInstance.HasChanges || EpikriseWochenbettMutterInstance.HasChanges
                || EpikriseZweiteUntersuchungMutterInstance.HasChanges || EpikriseAngabenZumKindList.Count > 0 || EpikriseGeburtKindList.Count > 0
                || EpikriseWochenbettKindList.Count > 0 || EpikriseZweiteUntersuchungKindList.Count > 0;
        }
        /// <summary>Whether one of the dates the gravidogram header shows is set.</summary>
        public bool HasGravidogrammHeader()
        {
            return GravidogrammHeaderZweiterAkSuchtest.HasValue || HeaderAntiDProphylaxe.HasValue
                || GravidogrammHeaderUntersuchungHepatitisB.HasValue || GravidogrammHeaderInDerKlinikVorgestellt.HasValue;
        }
        /// <summary>Whether a blood group or any serological examination was entered.</summary>
        public bool HasSerologicalData()
        {
            return SerologieBlutgruppeInstance.HasTestData() || SerologieAntikoerperList.Count > 0 || SerologieChlamydiaList.Count > 0
                || SerologieCytomegalieList.Count > 0 || SerologieErsttrimesterList.Count > 0 || SerologieGlukosetoleranzList.Count > 0
                || SerologieHepatitisList.Count > 0 || SerologieHivList.Count > 0 || SerologieLuesList.Count > 0 || SerologieParvovirusList.Count > 0
                || SerologieRoetelnList.Count > 0 || SerologieStreptokokkenList.Count > 0 || SerologieToxoplasmoseList.Count > 0 || SerologieVarizellaList.Count > 0;
        }
        /// <summary>Whether one of the three screenings or any further ultrasound examination was entered.</summary>
        public bool HasUltraschall()
        {
            return UltraschallS1Instance.HasChanges || UltraschallS2Instance.HasChanges || UltraschallS3Instance.HasChanges
                || UltraschallZwischenuntersuchungList.Count > 0 || Ultraschall_1B_List.Count > 0 || Ultraschall_1C_List.Count > 0 || Ultraschall_1D_List.Count > 0;
        }
        public System.DateTime? HeaderAntiDProphylaxe { get; set; }
        public int? HeaderGravida { get; set; }
        public int? HeaderPara { get; set; }
        public long? Id { get; set; }
        public bool IsCheckActive { get; set; }
        public System.Xml.XmlDocument LocalData { get; set; }
        /// <summary>The document's own author (the user and organisation the form sets on it), first in the CDA header.</summary>
        public Dorrezo.Evlerio.Beo.MutterKindPaket.ExaminationBO MutterpassAuthor
        {
            get
            {
                return new ExaminationBO
                {
                    AuthorID_Root = AuthorID_Root, AuthorID_Ext = AuthorID_Ext, AuthorFirstName = AuthorFirstName, AuthorLastName = AuthorLastName,
                    OrgID_Root = OrgID_Root, OrgID_Ext = OrgID_Ext, OrgName = OrgName, OrgAddress = OrgAddress,
                    OrgPostalCode = OrgPostalCode, OrgCity = OrgCity, OrgPhone = OrgPhoneNumber
                };
            }
        }
        /// <summary>Raised by the sections when a value shown on the overview changes (the overview binds to the document).</summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void NotifyChanged(string p0) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(p0)); }
        public string OrgAddress { get; set; }
        public string OrgCity { get; set; }
        public string OrgID_Ext { get; set; }
        public string OrgID_Root { get; set; }
        public string OrgName { get; set; }
        public string OrgPhoneNumber { get; set; }
        public string OrgPostalCode { get; set; }
        public string P4MId { get; set; }
        public string ParentDocument { get; set; }
        public string PatientAddress { get; set; }
        public string PatientBirthDate { get; set; }
        public string PatientCity { get; set; }
        public object PatientCountry { get; set; }
        public object PatientEmail { get; set; }
        public string PatientFirstName { get; set; }
        public int PatientHeight { get; set; }
        public string PatientHomePhone { get; set; }
        public long PatientId { get; set; }
        public string PatientLastName { get; set; }
        public string PatientNationality { get; set; }
        public string PatientPlaceOfBirth { get; set; }
        public string PatientPostalCode { get; set; }
        public int PatientWeight { get; set; }
        public string PatientWorkPhone { get; set; }
        public string ProviderID_Ext { get; set; }
        public string ProviderID_Root { get; set; }
        public long ReferencedRecordEntryId { get; set; }
        public List<SerologieAntikoerper> SerologieAntikoerperList { get; set; } = new List<SerologieAntikoerper>();
        public Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieBlutgruppe SerologieBlutgruppeInstance { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieChlamydia> SerologieChlamydiaList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieCytomegalie> SerologieCytomegalieList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieErsttrimester> SerologieErsttrimesterList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieGlukosetoleranz> SerologieGlukosetoleranzList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieHepatitis> SerologieHepatitisList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieHIV> SerologieHivList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieLues> SerologieLuesList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieParvovirus> SerologieParvovirusList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieRoeteln> SerologieRoetelnList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieStreptokokken> SerologieStreptokokkenList { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieToxoplasmose> SerologieToxoplasmoseList { get; set; }
        public List<SerologieVarizella> SerologieVarizellaList { get; set; } = new List<SerologieVarizella>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.StationaereBehandlung> StationaereBehandlungList { get; set; }
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        /// <summary>The document's id; -1 while it is not saved.</summary>
        public override long IdDetail { get { return Id ?? -1; } set { Id = value; } }
        public override string ToPatientRecordString() { return SystemEntryType.ToString(); }
        public override string ToPatientRecordStringShort() { return ToPatientRecordString(); }
        /// <summary>The Mutterpass opens in its own form, not from the record entry.</summary>
        public override void ShowAndEdit() { throw new NotSupportedException(); }
        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text) { throw new NotSupportedException(); }
        public override bool IsModified { get { return false; } }
        public override bool Editable { get { return true; } }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.Terminbestimmung TerminbestimmungInstance { get; set; }
        public string Text { get; set; }
        public System.DateTime? UebersichtNaechsterTermin { get; set; }
        public string UebersichtNaechsterTerminUhrzeit { get; set; }
        public string UebersichtWichtigeDatenAusGraviditaeten { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1B> Ultraschall_1B_List { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1C> Ultraschall_1C_List { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D> Ultraschall_1D_List { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> UltraschallImages { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper> UltraschallImagesToDelete { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.ImageWrapper>();
        public Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallScreening1 UltraschallS1Instance { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallScreening2 UltraschallS2Instance { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallScreening3 UltraschallS3Instance { get; set; }
        public List<UltraschallZwischenuntersuchung> UltraschallZwischenuntersuchungList { get; set; } = new List<UltraschallZwischenuntersuchung>();
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaft> VorausgegangeneSchwangerschaftList { get; set; }
        /// <summary>Raises the change of the special findings' comment to the control watching their whole list; not stored.</summary>
        [System.Xml.Serialization.XmlIgnore]
        [field: NonSerialized]
        public BesondereBefundeWatcher Watcher { get; set; } = new BesondereBefundeWatcher();
    }
}
