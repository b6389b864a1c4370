using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Documentation record of the breast cancer programme. The enrolment dates are kept as
    /// entered (possibly partial dates such as "00.05.2019") and read as partial dates; each answer
    /// group starts empty; every setter announces its property by name.
    /// </summary>
    public class DmpDocumentationBrustkrebs : DmpDocumentation
    {
        private bool? _IsPnp;
        private string _Ein_ErstmanPrimaerTumorStr;
        private string _Ein_ManifestKolatBrustkrebsStr;
        private string _Ein_LokoregionaeresRezidivStr;
        private string _Ein_FernmetastErstGesichertStr;
        private DmpBK_Ana_BetroffeneBrust _Ana_BetroffeneBrust;
        private DmpBK_Ana_AktBehandStatusOpVorgehen? _Ana_AktBehandStatusOpVorgehen;
        private DmpBK_Ana_ArtOperativeTherapie _Ana_ArtOperativeTherapie;
        private bool? _BSP_PraeNeoTherapie;
        private DmpBK_BSP_pT _BSP_pT;
        private DmpBK_BSP_pN _BSP_pN;
        private DmpBK_BSP_M? _BSP_M;
        private DmpBK_BSP_Grading? _BSP_Grading;
        private DmpBK_BSP_Resektionsstatus _BSP_Resektionsstatus;
        private DmpBK_BSP_ImmunhistHormonstatus? _BSP_ImmunhistHormonstatus;
        private DmpBK_BSP_Her2NeuStatus? _BSP_Her2NeuStatus;
        private DmpBK_BSP_TNMCLassification? _BSP_TNMClassification;
        private DmpBK_BPK_Strahlentherapie? _BPK_Strahlentherapie;
        private DmpBK_BPK_Chemotherapie? _BPK_Chemotherapie;
        private DmpBK_BPK_EndokrineTherapie? _BPK_EndokrineTherapie;
        private DmpBK_BPK_AntikTrastuzumab? _BPK_AntikTrastuzumab;
        private DmpBK_BPK_AktAdjEndokrineTherapie? _BPK_AktAdjEndokrineTherapie;
        private DmpBK_BPK_NebenwAktAdjEndokrineTherapie? _BPK_NebenwAktAdjEndokrineTherapie;
        private DmpBK_BPK_FortfAdjEndokrineTherapie? _BPK_FortfAdjEndokrineTherapie;
        private DmpBK_BPK_DXABefund? _BPK_DXABefund;
        private DmpBK_BTR_AndAbgTherapie _BTR_AndAbgTherapie;
        private DmpBK_BTF_Lokalisation _BTF_Lokalisation;
        private DmpBK_BTF_AndAbgTherapie _BTF_AndAbgTherapie;
        private DmpBK_BTF_BisphoTheraKnochMet _BTF_BisphoTheraKnochMet;
        private DmpBK_BTF_DenosumabTheraKnochMet _BTF_DenosumabTheraKnochMet;
        private bool? _SoB_LymphoedemVorhanden;
        private SymptomatischesLymphoedem? _SoB_SymptomatischesLymphoedem;
        private bool? _SoB_EmpfehlungKoerperlTraining;
        private ZNBesKardiotoxicTTherapie? _SoB_ZNBesKardiotoxicTTherapie;
        private int? _SoB_Koerpergroesse;
        private int? _SoB_Koerpergewicht;
        private DmpBK_EEW_EinschreibungWegen? _EEW_EinschreibungWegen;
        private DmpBK_LDE_ManiLokoRez _LDE_ManiLokoRez;
        private DmpBK_LDE_ManiKontraBrk _LDE_ManiKontraBrk;
        private DmpBK_LDE_ManiFernMeta _LDE_ManiFernMeta;
        private BioptischeSicherungViszeralerMetastasen? _LDE_BioptischeSicherungViszMet;
        private DmpBK_BFE_AktBehandStatus _BFE_AktBehandStatus;
        private DmpBK_BFE_LetzteDokuAbgTherLR _BFE_LetzteDokuAbgTherLR;
        private DmpBK_BFE_LetzteDokuAbgTherFern _BFE_LetzteDokuAbgTherFern;
        private DmpBK_BFE_BisphoTheraKnochMet _BFE_BisphoTheraKnochMet;
        private DmpBK_BFE_DenosumabTheraKnochMet _BFE_DenosumabTheraKnochMet;
        private DmpDocumentationInterval? _DocumentationInterval;

        public DmpDocumentationBrustkrebs()
        {
            _Ana_BetroffeneBrust = new DmpBK_Ana_BetroffeneBrust();
            _Ana_ArtOperativeTherapie = new DmpBK_Ana_ArtOperativeTherapie();
            _BSP_pT = new DmpBK_BSP_pT();
            _BSP_pN = new DmpBK_BSP_pN();
            _BSP_Resektionsstatus = new DmpBK_BSP_Resektionsstatus();
            _BTR_AndAbgTherapie = new DmpBK_BTR_AndAbgTherapie();
            _BTF_Lokalisation = new DmpBK_BTF_Lokalisation();
            _BTF_AndAbgTherapie = new DmpBK_BTF_AndAbgTherapie();
            _BTF_BisphoTheraKnochMet = new DmpBK_BTF_BisphoTheraKnochMet();
            _BTF_DenosumabTheraKnochMet = new DmpBK_BTF_DenosumabTheraKnochMet();
            _LDE_ManiLokoRez = new DmpBK_LDE_ManiLokoRez();
            _LDE_ManiKontraBrk = new DmpBK_LDE_ManiKontraBrk();
            _LDE_ManiFernMeta = new DmpBK_LDE_ManiFernMeta();
            _BFE_AktBehandStatus = new DmpBK_BFE_AktBehandStatus();
            _BFE_LetzteDokuAbgTherLR = new DmpBK_BFE_LetzteDokuAbgTherLR();
            _BFE_LetzteDokuAbgTherFern = new DmpBK_BFE_LetzteDokuAbgTherFern();
            _BFE_BisphoTheraKnochMet = new DmpBK_BFE_BisphoTheraKnochMet();
            _BFE_DenosumabTheraKnochMet = new DmpBK_BFE_DenosumabTheraKnochMet();
        }

        public override string DocumentationType
        {
            get { return "DMP_BRK"; }
        }

        public bool? IsPnp
        {
            get { return _IsPnp; }
            set { _IsPnp = value; OnPropertyChanged("IsPnp"); }
        }

        public string Ein_ErstmanPrimaerTumorStr
        {
            get { return _Ein_ErstmanPrimaerTumorStr; }
            set { _Ein_ErstmanPrimaerTumorStr = value; OnPropertyChanged("Ein_ErstmanPrimaerTumorStr"); }
        }

        public string Ein_ManifestKolatBrustkrebsStr
        {
            get { return _Ein_ManifestKolatBrustkrebsStr; }
            set { _Ein_ManifestKolatBrustkrebsStr = value; OnPropertyChanged("Ein_ManifestKolatBrustkrebsStr"); }
        }

        public string Ein_LokoregionaeresRezidivStr
        {
            get { return _Ein_LokoregionaeresRezidivStr; }
            set { _Ein_LokoregionaeresRezidivStr = value; OnPropertyChanged("Ein_LokoregionaeresRezidivStr"); }
        }

        public string Ein_FernmetastErstGesichertStr
        {
            get { return _Ein_FernmetastErstGesichertStr; }
            set { _Ein_FernmetastErstGesichertStr = value; OnPropertyChanged("Ein_FernmetastErstGesichertStr"); }
        }

        public DmpBK_Ana_BetroffeneBrust Ana_BetroffeneBrust
        {
            get { return _Ana_BetroffeneBrust; }
            set { _Ana_BetroffeneBrust = value; OnPropertyChanged("Ana_BetroffeneBrust"); }
        }

        public DmpBK_Ana_AktBehandStatusOpVorgehen? Ana_AktBehandStatusOpVorgehen
        {
            get { return _Ana_AktBehandStatusOpVorgehen; }
            set { _Ana_AktBehandStatusOpVorgehen = value; OnPropertyChanged("Ana_AktBehandStatusOpVorgehen"); }
        }

        public DmpBK_Ana_ArtOperativeTherapie Ana_ArtOperativeTherapie
        {
            get { return _Ana_ArtOperativeTherapie; }
            set { _Ana_ArtOperativeTherapie = value; OnPropertyChanged("Ana_ArtOperativeTherapie"); }
        }

        public bool? BSP_PraeNeoTherapie
        {
            get { return _BSP_PraeNeoTherapie; }
            set { _BSP_PraeNeoTherapie = value; OnPropertyChanged("BSP_PraeNeoTherapie"); }
        }

        public DmpBK_BSP_pT BSP_pT
        {
            get { return _BSP_pT; }
            set { _BSP_pT = value; OnPropertyChanged("BSP_pT"); }
        }

        public DmpBK_BSP_pN BSP_pN
        {
            get { return _BSP_pN; }
            set { _BSP_pN = value; OnPropertyChanged("BSP_pN"); }
        }

        public DmpBK_BSP_M? BSP_M
        {
            get { return _BSP_M; }
            set { _BSP_M = value; OnPropertyChanged("BSP_M"); }
        }

        public DmpBK_BSP_Grading? BSP_Grading
        {
            get { return _BSP_Grading; }
            set { _BSP_Grading = value; OnPropertyChanged("BSP_Grading"); }
        }

        public DmpBK_BSP_Resektionsstatus BSP_Resektionsstatus
        {
            get { return _BSP_Resektionsstatus; }
            set { _BSP_Resektionsstatus = value; OnPropertyChanged("BSP_Resektionsstatus"); }
        }

        public DmpBK_BSP_ImmunhistHormonstatus? BSP_ImmunhistHormonstatus
        {
            get { return _BSP_ImmunhistHormonstatus; }
            set { _BSP_ImmunhistHormonstatus = value; OnPropertyChanged("BSP_ImmunhistHormonstatus"); }
        }

        public DmpBK_BSP_Her2NeuStatus? BSP_Her2NeuStatus
        {
            get { return _BSP_Her2NeuStatus; }
            set { _BSP_Her2NeuStatus = value; OnPropertyChanged("BSP_Her2NeuStatus"); }
        }

        public DmpBK_BSP_TNMCLassification? BSP_TNMClassification
        {
            get { return _BSP_TNMClassification; }
            set { _BSP_TNMClassification = value; OnPropertyChanged("BSP_TNMClassification"); }
        }

        public DmpBK_BPK_Strahlentherapie? BPK_Strahlentherapie
        {
            get { return _BPK_Strahlentherapie; }
            set { _BPK_Strahlentherapie = value; OnPropertyChanged("BPK_Strahlentherapie"); }
        }

        public DmpBK_BPK_Chemotherapie? BPK_Chemotherapie
        {
            get { return _BPK_Chemotherapie; }
            set { _BPK_Chemotherapie = value; OnPropertyChanged("BPK_Chemotherapie"); }
        }

        public DmpBK_BPK_EndokrineTherapie? BPK_EndokrineTherapie
        {
            get { return _BPK_EndokrineTherapie; }
            set { _BPK_EndokrineTherapie = value; OnPropertyChanged("BPK_EndokrineTherapie"); }
        }

        public DmpBK_BPK_AntikTrastuzumab? BPK_AntikTrastuzumab
        {
            get { return _BPK_AntikTrastuzumab; }
            set { _BPK_AntikTrastuzumab = value; OnPropertyChanged("BPK_AntikTrastuzumab"); }
        }

        public DmpBK_BPK_AktAdjEndokrineTherapie? BPK_AktAdjEndokrineTherapie
        {
            get { return _BPK_AktAdjEndokrineTherapie; }
            set { _BPK_AktAdjEndokrineTherapie = value; OnPropertyChanged("BPK_AktAdjEndokrineTherapie"); }
        }

        public DmpBK_BPK_NebenwAktAdjEndokrineTherapie? BPK_NebenwAktAdjEndokrineTherapie
        {
            get { return _BPK_NebenwAktAdjEndokrineTherapie; }
            set { _BPK_NebenwAktAdjEndokrineTherapie = value; OnPropertyChanged("BPK_NebenwAktAdjEndokrineTherapie"); }
        }

        public DmpBK_BPK_FortfAdjEndokrineTherapie? BPK_FortfAdjEndokrineTherapie
        {
            get { return _BPK_FortfAdjEndokrineTherapie; }
            set { _BPK_FortfAdjEndokrineTherapie = value; OnPropertyChanged("BPK_FortfAdjEndokrineTherapie"); }
        }

        public DmpBK_BPK_DXABefund? BPK_DXABefund
        {
            get { return _BPK_DXABefund; }
            set { _BPK_DXABefund = value; OnPropertyChanged("BPK_DXABefund"); }
        }

        public DmpBK_BTR_AndAbgTherapie BTR_AndAbgTherapie
        {
            get { return _BTR_AndAbgTherapie; }
            set { _BTR_AndAbgTherapie = value; OnPropertyChanged("BTR_AndAbgTherapie"); }
        }

        public DmpBK_BTF_Lokalisation BTF_Lokalisation
        {
            get { return _BTF_Lokalisation; }
            set { _BTF_Lokalisation = value; OnPropertyChanged("BTF_Lokalisation"); }
        }

        public DmpBK_BTF_AndAbgTherapie BTF_AndAbgTherapie
        {
            get { return _BTF_AndAbgTherapie; }
            set { _BTF_AndAbgTherapie = value; OnPropertyChanged("BTF_AndAbgTherapie"); }
        }

        public DmpBK_BTF_BisphoTheraKnochMet BTF_BisphoTheraKnochMet
        {
            get { return _BTF_BisphoTheraKnochMet; }
            set { _BTF_BisphoTheraKnochMet = value; OnPropertyChanged("BTF_BisphoTheraKnochMet"); }
        }

        public DmpBK_BTF_DenosumabTheraKnochMet BTF_DenosumabTheraKnochMet
        {
            get { return _BTF_DenosumabTheraKnochMet; }
            set { _BTF_DenosumabTheraKnochMet = value; OnPropertyChanged("BTF_DenosumabTheraKnochMet"); }
        }

        public bool? SoB_LymphoedemVorhanden
        {
            get { return _SoB_LymphoedemVorhanden; }
            set { _SoB_LymphoedemVorhanden = value; OnPropertyChanged("SoB_LymphoedemVorhanden"); }
        }

        public SymptomatischesLymphoedem? SoB_SymptomatischesLymphoedem
        {
            get { return _SoB_SymptomatischesLymphoedem; }
            set { _SoB_SymptomatischesLymphoedem = value; OnPropertyChanged("SoB_SymptomatischesLymphoedem"); }
        }

        public bool? SoB_EmpfehlungKoerperlTraining
        {
            get { return _SoB_EmpfehlungKoerperlTraining; }
            set { _SoB_EmpfehlungKoerperlTraining = value; OnPropertyChanged("SoB_EmpfehlungKoerperlTraining"); }
        }

        public ZNBesKardiotoxicTTherapie? SoB_ZNBesKardiotoxicTTherapie
        {
            get { return _SoB_ZNBesKardiotoxicTTherapie; }
            set { _SoB_ZNBesKardiotoxicTTherapie = value; OnPropertyChanged("SoB_ZNBesKardiotoxicTTherapie"); }
        }

        public int? SoB_Koerpergroesse
        {
            get { return _SoB_Koerpergroesse; }
            set { _SoB_Koerpergroesse = value; OnPropertyChanged("SoB_Koerpergroesse"); }
        }

        public int? SoB_Koerpergewicht
        {
            get { return _SoB_Koerpergewicht; }
            set { _SoB_Koerpergewicht = value; OnPropertyChanged("SoB_Koerpergewicht"); }
        }

        public DmpBK_EEW_EinschreibungWegen? EEW_EinschreibungWegen
        {
            get { return _EEW_EinschreibungWegen; }
            set { _EEW_EinschreibungWegen = value; OnPropertyChanged("EEW_EinschreibungWegen"); }
        }

        public DmpBK_LDE_ManiLokoRez LDE_ManiLokoRez
        {
            get { return _LDE_ManiLokoRez; }
            set { _LDE_ManiLokoRez = value; OnPropertyChanged("LDE_ManiLokoRez"); }
        }

        public DmpBK_LDE_ManiKontraBrk LDE_ManiKontraBrk
        {
            get { return _LDE_ManiKontraBrk; }
            set { _LDE_ManiKontraBrk = value; OnPropertyChanged("LDE_ManiKontraBrk"); }
        }

        public DmpBK_LDE_ManiFernMeta LDE_ManiFernMeta
        {
            get { return _LDE_ManiFernMeta; }
            set { _LDE_ManiFernMeta = value; OnPropertyChanged("LDE_ManiFernMeta"); }
        }

        public BioptischeSicherungViszeralerMetastasen? LDE_BioptischeSicherungViszMet
        {
            get { return _LDE_BioptischeSicherungViszMet; }
            set { _LDE_BioptischeSicherungViszMet = value; OnPropertyChanged("LDE_BioptischeSicherungViszMet"); }
        }

        public DmpBK_BFE_AktBehandStatus BFE_AktBehandStatus
        {
            get { return _BFE_AktBehandStatus; }
            set { _BFE_AktBehandStatus = value; OnPropertyChanged("BFE_AktBehandStatus"); }
        }

        public DmpBK_BFE_LetzteDokuAbgTherLR BFE_LetzteDokuAbgTherLR
        {
            get { return _BFE_LetzteDokuAbgTherLR; }
            set { _BFE_LetzteDokuAbgTherLR = value; OnPropertyChanged("BFE_LetzteDokuAbgTherLR"); }
        }

        public DmpBK_BFE_LetzteDokuAbgTherFern BFE_LetzteDokuAbgTherFern
        {
            get { return _BFE_LetzteDokuAbgTherFern; }
            set { _BFE_LetzteDokuAbgTherFern = value; OnPropertyChanged("BFE_LetzteDokuAbgTherFern"); }
        }

        public DmpBK_BFE_BisphoTheraKnochMet BFE_BisphoTheraKnochMet
        {
            get { return _BFE_BisphoTheraKnochMet; }
            set { _BFE_BisphoTheraKnochMet = value; OnPropertyChanged("BFE_BisphoTheraKnochMet"); }
        }

        public DmpBK_BFE_DenosumabTheraKnochMet BFE_DenosumabTheraKnochMet
        {
            get { return _BFE_DenosumabTheraKnochMet; }
            set { _BFE_DenosumabTheraKnochMet = value; OnPropertyChanged("BFE_DenosumabTheraKnochMet"); }
        }

        public DmpDocumentationInterval? DocumentationInterval
        {
            get { return _DocumentationInterval; }
            set { _DocumentationInterval = value; OnPropertyChanged("DocumentationInterval"); }
        }

        /// <summary>
        /// The enrolment dates as partial dates; null where no date was entered.
        /// </summary>
        [XmlIgnore]
        public PartialDate Ein_ErstmanPrimaerTumorPD
        {
            get { return PartialDate.Parse(Ein_ErstmanPrimaerTumorStr); }
        }

        [XmlIgnore]
        public PartialDate Ein_ManifestKolatBrustkrebsPD
        {
            get { return PartialDate.Parse(Ein_ManifestKolatBrustkrebsStr); }
        }

        [XmlIgnore]
        public PartialDate Ein_LokoregionaeresRezidivPD
        {
            get { return PartialDate.Parse(Ein_LokoregionaeresRezidivStr); }
        }

        [XmlIgnore]
        public PartialDate Ein_FernmetastErstGesichertPD
        {
            get { return PartialDate.Parse(Ein_FernmetastErstGesichertStr); }
        }
    }
}
