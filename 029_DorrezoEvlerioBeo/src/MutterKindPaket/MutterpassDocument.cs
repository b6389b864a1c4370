using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class MutterpassDocument : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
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
        public bool HasEpikrise() { throw new NotImplementedException(); }
        public bool HasGravidogrammHeader() { throw new NotImplementedException(); }
        public bool HasSerologicalData() { throw new NotImplementedException(); }
        public bool HasUltraschall() { throw new NotImplementedException(); }
        public System.DateTime? HeaderAntiDProphylaxe { get; set; }
        public int? HeaderGravida { get; set; }
        public int? HeaderPara { get; set; }
        public long? Id { get; set; }
        public bool IsCheckActive { get; set; }
        public System.Xml.XmlDocument LocalData { get; set; }
        public Dorrezo.Evlerio.Beo.MutterKindPaket.ExaminationBO MutterpassAuthor { get; set; }
        public void NotifyChanged(string p0) { throw new NotImplementedException(); }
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
