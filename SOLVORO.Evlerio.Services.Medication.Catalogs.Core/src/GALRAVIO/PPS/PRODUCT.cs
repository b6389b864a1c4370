namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public class PRODUCT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int aCTIVESUBSTANCE_COUNTField;
        
        private bool aCTIVESUBSTANCE_COUNTFieldSpecified;
        
        private flag[] aDDITIONALFLAGSField;
        
        private int aDJUVANT_FLAGField;

        private bool aDJUVANT_FLAGFieldSpecified;

        private int aMRMESSAGES_COUNTField;

        private bool aMRMESSAGES_COUNTFieldSpecified;

        private int aNIMALPHARMACEUTICAL_FLAGField;

        private bool aNIMALPHARMACEUTICAL_FLAGFieldSpecified;

        private int aNTHROPOSOPHIC_FLAGField;

        private bool aNTHROPOSOPHIC_FLAGFieldSpecified;

        private int bALANCEDDIETETICSADD_FLAGField;

        private bool bALANCEDDIETETICSADD_FLAGFieldSpecified;

        private int bALANCEDDIETETICS_FLAGField;

        private bool bALANCEDDIETETICS_FLAGFieldSpecified;

        private int bANDAGE_FLAGField;

        private bool bANDAGE_FLAGFieldSpecified;

        private int cOMPANYIDField;

        private bool cOMPANYIDFieldSpecified;

        private string cOMPANYNAMEField;

        private companySale[] cOMPANYSALE_LISTField;

        private int cOSMETICS_FLAGField;

        private bool cOSMETICS_FLAGFieldSpecified;

        private int cUSTOM_FLAGField;

        private bool cUSTOM_FLAGFieldSpecified;

        private int dIAGNOSTIC_FLAGField;

        private bool dIAGNOSTIC_FLAGFieldSpecified;

        private int dIETARYSUPPLEMENT_FLAGField;

        private bool dIETARYSUPPLEMENT_FLAGFieldSpecified;

        private int dIETETICS_FLAGField;

        private bool dIETETICS_FLAGFieldSpecified;

        private int dIGA_FLAGField;

        private bool dIGA_FLAGFieldSpecified;

        private int dIPSTIC_FLAGField;

        private bool dIPSTIC_FLAGFieldSpecified;

        private int dISAGR_ALTERNATIVEEXIST_FLAGField;

        private bool dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified;

        private int dISAGR_FLAGField;

        private bool dISAGR_FLAGFieldSpecified;

        private int dISPENSINGPHARMACYONLY_FLAGField;

        private bool dISPENSINGPHARMACYONLY_FLAGFieldSpecified;

        private string dISPENSINGTYPECODEField;

        private string dOCUMENTIDS_BHBField;

        private string dOCUMENTIDS_RHBField;

        private string dOPINGTYPECODEField;

        private int eXCEPTIONLIST_FLAGField;

        private bool eXCEPTIONLIST_FLAGFieldSpecified;

        private int fICTITIOUSPHARMACEUTICAL_FLAGField;

        private bool fICTITIOUSPHARMACEUTICAL_FLAGFieldSpecified;

        private int gENERIC_FLAGField;

        private bool gENERIC_FLAGFieldSpecified;

        private int hERBAL_FLAGField;

        private bool hERBAL_FLAGFieldSpecified;

        private int hOMOEOPATHIC_FLAGField;

        private bool hOMOEOPATHIC_FLAGFieldSpecified;

        private string hOUSELISTCODE_LISTField;

        private CATALOGENTRY[] iCD10CODE_LISTField;

        private string[] iCONCODE_LISTField;

        private int idField;

        private bool idFieldSpecified;

        private int iDENTAPICTURE_FLAGField;

        private bool iDENTAPICTURE_FLAGFieldSpecified;

        private int iMPORT_FLAGField;

        private bool iMPORT_FLAGFieldSpecified;

        private ITEM[] iTEM_LISTField;

        private int lIFESTYLE_FLAGField;

        private bool lIFESTYLE_FLAGFieldSpecified;

        private int mEDICINEPRODUCTEXCEPTION_FLAGField;

        private bool mEDICINEPRODUCTEXCEPTION_FLAGFieldSpecified;

        private int mEDICINEPRODUCT_FLAGField;

        private bool mEDICINEPRODUCT_FLAGFieldSpecified;

        private string nAMEField;

        private string nAME_HTMLField;

        private string nAME_SORTField;

        private int nEGATIVE_FLAGField;

        private bool nEGATIVE_FLAGFieldSpecified;

        private int oRIGINALPRODUCTIDField;

        private bool oRIGINALPRODUCTIDFieldSpecified;

        private int oTC_FLAGField;

        private bool oTC_FLAGFieldSpecified;

        private int oTX_FLAGField;

        private bool oTX_FLAGFieldSpecified;

        private PPACKAGE[] pACKAGE_LISTField;

        private int pAO_COUNTField;

        private bool pAO_COUNTFieldSpecified;

        private string pAO_DESCRIPTIONField;

        private string pAO_TIMEUNITCODEField;

        private int pHARMACEUTICAL_FLAGField;

        private bool pHARMACEUTICAL_FLAGFieldSpecified;

        private int pHYTOPHARMACEUTICAL_FLAGField;

        private bool pHYTOPHARMACEUTICAL_FLAGFieldSpecified;

        private PRESCRIPTIONUNIT[] pRESCRIPTIONUNIT_LISTField;

        private int pRISCUS_FLAGField;

        private bool pRISCUS_FLAGFieldSpecified;

        private int rECIPET_FLAGField;

        private bool rECIPET_FLAGFieldSpecified;

        private ROUTEOFADMINISTRATION[] rOUTEOFADMINISTRATION_LISTField;

        private int sAMPLEPRODUCT_FLAGField;

        private bool sAMPLEPRODUCT_FLAGFieldSpecified;

        private int tEXT_ATCTEXT_IDField;

        private bool tEXT_ATCTEXT_IDFieldSpecified;

        private int tEXT_BASEINFO_IDField;

        private bool tEXT_BASEINFO_IDFieldSpecified;

        private int tEXT_SPC_IDField;

        private bool tEXT_SPC_IDFieldSpecified;

        private int tEXT_SPC_ORIGINAL_IDField;

        private bool tEXT_SPC_ORIGINAL_IDFieldSpecified;

        private string tHERAPYHINTNAMEField;

        private int tRANSFUSIONLAW_FLAGField;

        private bool tRANSFUSIONLAW_FLAGFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int ACTIVESUBSTANCE_COUNT {
            get {
                return this.aCTIVESUBSTANCE_COUNTField;
            }
            set {
                this.aCTIVESUBSTANCE_COUNTField = value;
                this.RaisePropertyChanged("ACTIVESUBSTANCE_COUNT");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACTIVESUBSTANCE_COUNTSpecified {
            get {
                return this.aCTIVESUBSTANCE_COUNTFieldSpecified;
            }
            set {
                this.aCTIVESUBSTANCE_COUNTFieldSpecified = value;
                this.RaisePropertyChanged("ACTIVESUBSTANCE_COUNTSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ADDITIONALFLAGS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public flag[] ADDITIONALFLAGS {
            get {
                return this.aDDITIONALFLAGSField;
            }
            set {
                this.aDDITIONALFLAGSField = value;
                this.RaisePropertyChanged("ADDITIONALFLAGS");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int ADJUVANT_FLAG {
            get {
                return this.aDJUVANT_FLAGField;
            }
            set {
                this.aDJUVANT_FLAGField = value;
                this.RaisePropertyChanged("ADJUVANT_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADJUVANT_FLAGSpecified {
            get {
                return this.aDJUVANT_FLAGFieldSpecified;
            }
            set {
                this.aDJUVANT_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("ADJUVANT_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int AMRMESSAGES_COUNT {
            get {
                return this.aMRMESSAGES_COUNTField;
            }
            set {
                this.aMRMESSAGES_COUNTField = value;
                this.RaisePropertyChanged("AMRMESSAGES_COUNT");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AMRMESSAGES_COUNTSpecified {
            get {
                return this.aMRMESSAGES_COUNTFieldSpecified;
            }
            set {
                this.aMRMESSAGES_COUNTFieldSpecified = value;
                this.RaisePropertyChanged("AMRMESSAGES_COUNTSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int ANIMALPHARMACEUTICAL_FLAG {
            get {
                return this.aNIMALPHARMACEUTICAL_FLAGField;
            }
            set {
                this.aNIMALPHARMACEUTICAL_FLAGField = value;
                this.RaisePropertyChanged("ANIMALPHARMACEUTICAL_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ANIMALPHARMACEUTICAL_FLAGSpecified {
            get {
                return this.aNIMALPHARMACEUTICAL_FLAGFieldSpecified;
            }
            set {
                this.aNIMALPHARMACEUTICAL_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("ANIMALPHARMACEUTICAL_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int ANTHROPOSOPHIC_FLAG {
            get {
                return this.aNTHROPOSOPHIC_FLAGField;
            }
            set {
                this.aNTHROPOSOPHIC_FLAGField = value;
                this.RaisePropertyChanged("ANTHROPOSOPHIC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ANTHROPOSOPHIC_FLAGSpecified {
            get {
                return this.aNTHROPOSOPHIC_FLAGFieldSpecified;
            }
            set {
                this.aNTHROPOSOPHIC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("ANTHROPOSOPHIC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public int BALANCEDDIETETICSADD_FLAG {
            get {
                return this.bALANCEDDIETETICSADD_FLAGField;
            }
            set {
                this.bALANCEDDIETETICSADD_FLAGField = value;
                this.RaisePropertyChanged("BALANCEDDIETETICSADD_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BALANCEDDIETETICSADD_FLAGSpecified {
            get {
                return this.bALANCEDDIETETICSADD_FLAGFieldSpecified;
            }
            set {
                this.bALANCEDDIETETICSADD_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("BALANCEDDIETETICSADD_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public int BALANCEDDIETETICS_FLAG {
            get {
                return this.bALANCEDDIETETICS_FLAGField;
            }
            set {
                this.bALANCEDDIETETICS_FLAGField = value;
                this.RaisePropertyChanged("BALANCEDDIETETICS_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BALANCEDDIETETICS_FLAGSpecified {
            get {
                return this.bALANCEDDIETETICS_FLAGFieldSpecified;
            }
            set {
                this.bALANCEDDIETETICS_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("BALANCEDDIETETICS_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public int BANDAGE_FLAG {
            get {
                return this.bANDAGE_FLAGField;
            }
            set {
                this.bANDAGE_FLAGField = value;
                this.RaisePropertyChanged("BANDAGE_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BANDAGE_FLAGSpecified {
            get {
                return this.bANDAGE_FLAGFieldSpecified;
            }
            set {
                this.bANDAGE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("BANDAGE_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public int COMPANYID {
            get {
                return this.cOMPANYIDField;
            }
            set {
                this.cOMPANYIDField = value;
                this.RaisePropertyChanged("COMPANYID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COMPANYIDSpecified {
            get {
                return this.cOMPANYIDFieldSpecified;
            }
            set {
                this.cOMPANYIDFieldSpecified = value;
                this.RaisePropertyChanged("COMPANYIDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string COMPANYNAME {
            get {
                return this.cOMPANYNAMEField;
            }
            set {
                this.cOMPANYNAMEField = value;
                this.RaisePropertyChanged("COMPANYNAME");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("COMPANYSALE_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public companySale[] COMPANYSALE_LIST {
            get {
                return this.cOMPANYSALE_LISTField;
            }
            set {
                this.cOMPANYSALE_LISTField = value;
                this.RaisePropertyChanged("COMPANYSALE_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public int COSMETICS_FLAG {
            get {
                return this.cOSMETICS_FLAGField;
            }
            set {
                this.cOSMETICS_FLAGField = value;
                this.RaisePropertyChanged("COSMETICS_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COSMETICS_FLAGSpecified {
            get {
                return this.cOSMETICS_FLAGFieldSpecified;
            }
            set {
                this.cOSMETICS_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("COSMETICS_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public int CUSTOM_FLAG {
            get {
                return this.cUSTOM_FLAGField;
            }
            set {
                this.cUSTOM_FLAGField = value;
                this.RaisePropertyChanged("CUSTOM_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CUSTOM_FLAGSpecified {
            get {
                return this.cUSTOM_FLAGFieldSpecified;
            }
            set {
                this.cUSTOM_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("CUSTOM_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public int DIAGNOSTIC_FLAG {
            get {
                return this.dIAGNOSTIC_FLAGField;
            }
            set {
                this.dIAGNOSTIC_FLAGField = value;
                this.RaisePropertyChanged("DIAGNOSTIC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIAGNOSTIC_FLAGSpecified {
            get {
                return this.dIAGNOSTIC_FLAGFieldSpecified;
            }
            set {
                this.dIAGNOSTIC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIAGNOSTIC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public int DIETARYSUPPLEMENT_FLAG {
            get {
                return this.dIETARYSUPPLEMENT_FLAGField;
            }
            set {
                this.dIETARYSUPPLEMENT_FLAGField = value;
                this.RaisePropertyChanged("DIETARYSUPPLEMENT_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIETARYSUPPLEMENT_FLAGSpecified {
            get {
                return this.dIETARYSUPPLEMENT_FLAGFieldSpecified;
            }
            set {
                this.dIETARYSUPPLEMENT_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIETARYSUPPLEMENT_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public int DIETETICS_FLAG {
            get {
                return this.dIETETICS_FLAGField;
            }
            set {
                this.dIETETICS_FLAGField = value;
                this.RaisePropertyChanged("DIETETICS_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIETETICS_FLAGSpecified {
            get {
                return this.dIETETICS_FLAGFieldSpecified;
            }
            set {
                this.dIETETICS_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIETETICS_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public int DIGA_FLAG {
            get {
                return this.dIGA_FLAGField;
            }
            set {
                this.dIGA_FLAGField = value;
                this.RaisePropertyChanged("DIGA_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIGA_FLAGSpecified {
            get {
                return this.dIGA_FLAGFieldSpecified;
            }
            set {
                this.dIGA_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIGA_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public int DIPSTIC_FLAG {
            get {
                return this.dIPSTIC_FLAGField;
            }
            set {
                this.dIPSTIC_FLAGField = value;
                this.RaisePropertyChanged("DIPSTIC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIPSTIC_FLAGSpecified {
            get {
                return this.dIPSTIC_FLAGFieldSpecified;
            }
            set {
                this.dIPSTIC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIPSTIC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public int DISAGR_ALTERNATIVEEXIST_FLAG {
            get {
                return this.dISAGR_ALTERNATIVEEXIST_FLAGField;
            }
            set {
                this.dISAGR_ALTERNATIVEEXIST_FLAGField = value;
                this.RaisePropertyChanged("DISAGR_ALTERNATIVEEXIST_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DISAGR_ALTERNATIVEEXIST_FLAGSpecified {
            get {
                return this.dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified;
            }
            set {
                this.dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DISAGR_ALTERNATIVEEXIST_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public int DISAGR_FLAG {
            get {
                return this.dISAGR_FLAGField;
            }
            set {
                this.dISAGR_FLAGField = value;
                this.RaisePropertyChanged("DISAGR_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DISAGR_FLAGSpecified {
            get {
                return this.dISAGR_FLAGFieldSpecified;
            }
            set {
                this.dISAGR_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DISAGR_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public int DISPENSINGPHARMACYONLY_FLAG {
            get {
                return this.dISPENSINGPHARMACYONLY_FLAGField;
            }
            set {
                this.dISPENSINGPHARMACYONLY_FLAGField = value;
                this.RaisePropertyChanged("DISPENSINGPHARMACYONLY_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DISPENSINGPHARMACYONLY_FLAGSpecified {
            get {
                return this.dISPENSINGPHARMACYONLY_FLAGFieldSpecified;
            }
            set {
                this.dISPENSINGPHARMACYONLY_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DISPENSINGPHARMACYONLY_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public string DISPENSINGTYPECODE {
            get {
                return this.dISPENSINGTYPECODEField;
            }
            set {
                this.dISPENSINGTYPECODEField = value;
                this.RaisePropertyChanged("DISPENSINGTYPECODE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public string DOCUMENTIDS_BHB {
            get {
                return this.dOCUMENTIDS_BHBField;
            }
            set {
                this.dOCUMENTIDS_BHBField = value;
                this.RaisePropertyChanged("DOCUMENTIDS_BHB");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public string DOCUMENTIDS_RHB {
            get {
                return this.dOCUMENTIDS_RHBField;
            }
            set {
                this.dOCUMENTIDS_RHBField = value;
                this.RaisePropertyChanged("DOCUMENTIDS_RHB");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public string DOPINGTYPECODE {
            get {
                return this.dOPINGTYPECODEField;
            }
            set {
                this.dOPINGTYPECODEField = value;
                this.RaisePropertyChanged("DOPINGTYPECODE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        public int EXCEPTIONLIST_FLAG {
            get {
                return this.eXCEPTIONLIST_FLAGField;
            }
            set {
                this.eXCEPTIONLIST_FLAGField = value;
                this.RaisePropertyChanged("EXCEPTIONLIST_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EXCEPTIONLIST_FLAGSpecified {
            get {
                return this.eXCEPTIONLIST_FLAGFieldSpecified;
            }
            set {
                this.eXCEPTIONLIST_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("EXCEPTIONLIST_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public int FICTITIOUSPHARMACEUTICAL_FLAG {
            get {
                return this.fICTITIOUSPHARMACEUTICAL_FLAGField;
            }
            set {
                this.fICTITIOUSPHARMACEUTICAL_FLAGField = value;
                this.RaisePropertyChanged("FICTITIOUSPHARMACEUTICAL_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FICTITIOUSPHARMACEUTICAL_FLAGSpecified {
            get {
                return this.fICTITIOUSPHARMACEUTICAL_FLAGFieldSpecified;
            }
            set {
                this.fICTITIOUSPHARMACEUTICAL_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("FICTITIOUSPHARMACEUTICAL_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=28)]
        public int GENERIC_FLAG {
            get {
                return this.gENERIC_FLAGField;
            }
            set {
                this.gENERIC_FLAGField = value;
                this.RaisePropertyChanged("GENERIC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GENERIC_FLAGSpecified {
            get {
                return this.gENERIC_FLAGFieldSpecified;
            }
            set {
                this.gENERIC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("GENERIC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        public int HERBAL_FLAG {
            get {
                return this.hERBAL_FLAGField;
            }
            set {
                this.hERBAL_FLAGField = value;
                this.RaisePropertyChanged("HERBAL_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HERBAL_FLAGSpecified {
            get {
                return this.hERBAL_FLAGFieldSpecified;
            }
            set {
                this.hERBAL_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("HERBAL_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=30)]
        public int HOMOEOPATHIC_FLAG {
            get {
                return this.hOMOEOPATHIC_FLAGField;
            }
            set {
                this.hOMOEOPATHIC_FLAGField = value;
                this.RaisePropertyChanged("HOMOEOPATHIC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HOMOEOPATHIC_FLAGSpecified {
            get {
                return this.hOMOEOPATHIC_FLAGFieldSpecified;
            }
            set {
                this.hOMOEOPATHIC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("HOMOEOPATHIC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public string HOUSELISTCODE_LIST {
            get {
                return this.hOUSELISTCODE_LISTField;
            }
            set {
                this.hOUSELISTCODE_LISTField = value;
                this.RaisePropertyChanged("HOUSELISTCODE_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ICD10CODE_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public CATALOGENTRY[] ICD10CODE_LIST {
            get {
                return this.iCD10CODE_LISTField;
            }
            set {
                this.iCD10CODE_LISTField = value;
                this.RaisePropertyChanged("ICD10CODE_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ICONCODE_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        public string[] ICONCODE_LIST {
            get {
                return this.iCONCODE_LISTField;
            }
            set {
                this.iCONCODE_LISTField = value;
                this.RaisePropertyChanged("ICONCODE_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=34)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public int IDENTAPICTURE_FLAG {
            get {
                return this.iDENTAPICTURE_FLAGField;
            }
            set {
                this.iDENTAPICTURE_FLAGField = value;
                this.RaisePropertyChanged("IDENTAPICTURE_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDENTAPICTURE_FLAGSpecified {
            get {
                return this.iDENTAPICTURE_FLAGFieldSpecified;
            }
            set {
                this.iDENTAPICTURE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("IDENTAPICTURE_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public int IMPORT_FLAG {
            get {
                return this.iMPORT_FLAGField;
            }
            set {
                this.iMPORT_FLAGField = value;
                this.RaisePropertyChanged("IMPORT_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMPORT_FLAGSpecified {
            get {
                return this.iMPORT_FLAGFieldSpecified;
            }
            set {
                this.iMPORT_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("IMPORT_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ITEM_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public ITEM[] ITEM_LIST {
            get {
                return this.iTEM_LISTField;
            }
            set {
                this.iTEM_LISTField = value;
                this.RaisePropertyChanged("ITEM_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public int LIFESTYLE_FLAG {
            get {
                return this.lIFESTYLE_FLAGField;
            }
            set {
                this.lIFESTYLE_FLAGField = value;
                this.RaisePropertyChanged("LIFESTYLE_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LIFESTYLE_FLAGSpecified {
            get {
                return this.lIFESTYLE_FLAGFieldSpecified;
            }
            set {
                this.lIFESTYLE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("LIFESTYLE_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public int MEDICINEPRODUCTEXCEPTION_FLAG {
            get {
                return this.mEDICINEPRODUCTEXCEPTION_FLAGField;
            }
            set {
                this.mEDICINEPRODUCTEXCEPTION_FLAGField = value;
                this.RaisePropertyChanged("MEDICINEPRODUCTEXCEPTION_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MEDICINEPRODUCTEXCEPTION_FLAGSpecified {
            get {
                return this.mEDICINEPRODUCTEXCEPTION_FLAGFieldSpecified;
            }
            set {
                this.mEDICINEPRODUCTEXCEPTION_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("MEDICINEPRODUCTEXCEPTION_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public int MEDICINEPRODUCT_FLAG {
            get {
                return this.mEDICINEPRODUCT_FLAGField;
            }
            set {
                this.mEDICINEPRODUCT_FLAGField = value;
                this.RaisePropertyChanged("MEDICINEPRODUCT_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MEDICINEPRODUCT_FLAGSpecified {
            get {
                return this.mEDICINEPRODUCT_FLAGFieldSpecified;
            }
            set {
                this.mEDICINEPRODUCT_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("MEDICINEPRODUCT_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public string NAME_HTML {
            get {
                return this.nAME_HTMLField;
            }
            set {
                this.nAME_HTMLField = value;
                this.RaisePropertyChanged("NAME_HTML");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public string NAME_SORT {
            get {
                return this.nAME_SORTField;
            }
            set {
                this.nAME_SORTField = value;
                this.RaisePropertyChanged("NAME_SORT");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int NEGATIVE_FLAG {
            get {
                return this.nEGATIVE_FLAGField;
            }
            set {
                this.nEGATIVE_FLAGField = value;
                this.RaisePropertyChanged("NEGATIVE_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NEGATIVE_FLAGSpecified {
            get {
                return this.nEGATIVE_FLAGFieldSpecified;
            }
            set {
                this.nEGATIVE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("NEGATIVE_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int ORIGINALPRODUCTID {
            get {
                return this.oRIGINALPRODUCTIDField;
            }
            set {
                this.oRIGINALPRODUCTIDField = value;
                this.RaisePropertyChanged("ORIGINALPRODUCTID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ORIGINALPRODUCTIDSpecified {
            get {
                return this.oRIGINALPRODUCTIDFieldSpecified;
            }
            set {
                this.oRIGINALPRODUCTIDFieldSpecified = value;
                this.RaisePropertyChanged("ORIGINALPRODUCTIDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int OTC_FLAG {
            get {
                return this.oTC_FLAGField;
            }
            set {
                this.oTC_FLAGField = value;
                this.RaisePropertyChanged("OTC_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OTC_FLAGSpecified {
            get {
                return this.oTC_FLAGFieldSpecified;
            }
            set {
                this.oTC_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("OTC_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int OTX_FLAG {
            get {
                return this.oTX_FLAGField;
            }
            set {
                this.oTX_FLAGField = value;
                this.RaisePropertyChanged("OTX_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OTX_FLAGSpecified {
            get {
                return this.oTX_FLAGFieldSpecified;
            }
            set {
                this.oTX_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("OTX_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PACKAGE_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public PPACKAGE[] PACKAGE_LIST {
            get {
                return this.pACKAGE_LISTField;
            }
            set {
                this.pACKAGE_LISTField = value;
                this.RaisePropertyChanged("PACKAGE_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public int PAO_COUNT {
            get {
                return this.pAO_COUNTField;
            }
            set {
                this.pAO_COUNTField = value;
                this.RaisePropertyChanged("PAO_COUNT");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PAO_COUNTSpecified {
            get {
                return this.pAO_COUNTFieldSpecified;
            }
            set {
                this.pAO_COUNTFieldSpecified = value;
                this.RaisePropertyChanged("PAO_COUNTSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public string PAO_DESCRIPTION {
            get {
                return this.pAO_DESCRIPTIONField;
            }
            set {
                this.pAO_DESCRIPTIONField = value;
                this.RaisePropertyChanged("PAO_DESCRIPTION");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public string PAO_TIMEUNITCODE {
            get {
                return this.pAO_TIMEUNITCODEField;
            }
            set {
                this.pAO_TIMEUNITCODEField = value;
                this.RaisePropertyChanged("PAO_TIMEUNITCODE");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public int PHARMACEUTICAL_FLAG {
            get {
                return this.pHARMACEUTICAL_FLAGField;
            }
            set {
                this.pHARMACEUTICAL_FLAGField = value;
                this.RaisePropertyChanged("PHARMACEUTICAL_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PHARMACEUTICAL_FLAGSpecified {
            get {
                return this.pHARMACEUTICAL_FLAGFieldSpecified;
            }
            set {
                this.pHARMACEUTICAL_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("PHARMACEUTICAL_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public int PHYTOPHARMACEUTICAL_FLAG {
            get {
                return this.pHYTOPHARMACEUTICAL_FLAGField;
            }
            set {
                this.pHYTOPHARMACEUTICAL_FLAGField = value;
                this.RaisePropertyChanged("PHYTOPHARMACEUTICAL_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PHYTOPHARMACEUTICAL_FLAGSpecified {
            get {
                return this.pHYTOPHARMACEUTICAL_FLAGFieldSpecified;
            }
            set {
                this.pHYTOPHARMACEUTICAL_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("PHYTOPHARMACEUTICAL_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PRESCRIPTIONUNIT_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public PRESCRIPTIONUNIT[] PRESCRIPTIONUNIT_LIST {
            get {
                return this.pRESCRIPTIONUNIT_LISTField;
            }
            set {
                this.pRESCRIPTIONUNIT_LISTField = value;
                this.RaisePropertyChanged("PRESCRIPTIONUNIT_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public int PRISCUS_FLAG {
            get {
                return this.pRISCUS_FLAGField;
            }
            set {
                this.pRISCUS_FLAGField = value;
                this.RaisePropertyChanged("PRISCUS_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PRISCUS_FLAGSpecified {
            get {
                return this.pRISCUS_FLAGFieldSpecified;
            }
            set {
                this.pRISCUS_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("PRISCUS_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public int RECIPET_FLAG {
            get {
                return this.rECIPET_FLAGField;
            }
            set {
                this.rECIPET_FLAGField = value;
                this.RaisePropertyChanged("RECIPET_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RECIPET_FLAGSpecified {
            get {
                return this.rECIPET_FLAGFieldSpecified;
            }
            set {
                this.rECIPET_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("RECIPET_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ROUTEOFADMINISTRATION_LIST", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public ROUTEOFADMINISTRATION[] ROUTEOFADMINISTRATION_LIST {
            get {
                return this.rOUTEOFADMINISTRATION_LISTField;
            }
            set {
                this.rOUTEOFADMINISTRATION_LISTField = value;
                this.RaisePropertyChanged("ROUTEOFADMINISTRATION_LIST");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public int SAMPLEPRODUCT_FLAG {
            get {
                return this.sAMPLEPRODUCT_FLAGField;
            }
            set {
                this.sAMPLEPRODUCT_FLAGField = value;
                this.RaisePropertyChanged("SAMPLEPRODUCT_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAMPLEPRODUCT_FLAGSpecified {
            get {
                return this.sAMPLEPRODUCT_FLAGFieldSpecified;
            }
            set {
                this.sAMPLEPRODUCT_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("SAMPLEPRODUCT_FLAGSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public int TEXT_ATCTEXT_ID {
            get {
                return this.tEXT_ATCTEXT_IDField;
            }
            set {
                this.tEXT_ATCTEXT_IDField = value;
                this.RaisePropertyChanged("TEXT_ATCTEXT_ID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TEXT_ATCTEXT_IDSpecified {
            get {
                return this.tEXT_ATCTEXT_IDFieldSpecified;
            }
            set {
                this.tEXT_ATCTEXT_IDFieldSpecified = value;
                this.RaisePropertyChanged("TEXT_ATCTEXT_IDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public int TEXT_BASEINFO_ID {
            get {
                return this.tEXT_BASEINFO_IDField;
            }
            set {
                this.tEXT_BASEINFO_IDField = value;
                this.RaisePropertyChanged("TEXT_BASEINFO_ID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TEXT_BASEINFO_IDSpecified {
            get {
                return this.tEXT_BASEINFO_IDFieldSpecified;
            }
            set {
                this.tEXT_BASEINFO_IDFieldSpecified = value;
                this.RaisePropertyChanged("TEXT_BASEINFO_IDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public int TEXT_SPC_ID {
            get {
                return this.tEXT_SPC_IDField;
            }
            set {
                this.tEXT_SPC_IDField = value;
                this.RaisePropertyChanged("TEXT_SPC_ID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TEXT_SPC_IDSpecified {
            get {
                return this.tEXT_SPC_IDFieldSpecified;
            }
            set {
                this.tEXT_SPC_IDFieldSpecified = value;
                this.RaisePropertyChanged("TEXT_SPC_IDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public int TEXT_SPC_ORIGINAL_ID {
            get {
                return this.tEXT_SPC_ORIGINAL_IDField;
            }
            set {
                this.tEXT_SPC_ORIGINAL_IDField = value;
                this.RaisePropertyChanged("TEXT_SPC_ORIGINAL_ID");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TEXT_SPC_ORIGINAL_IDSpecified {
            get {
                return this.tEXT_SPC_ORIGINAL_IDFieldSpecified;
            }
            set {
                this.tEXT_SPC_ORIGINAL_IDFieldSpecified = value;
                this.RaisePropertyChanged("TEXT_SPC_ORIGINAL_IDSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public string THERAPYHINTNAME {
            get {
                return this.tHERAPYHINTNAMEField;
            }
            set {
                this.tHERAPYHINTNAMEField = value;
                this.RaisePropertyChanged("THERAPYHINTNAME");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public int TRANSFUSIONLAW_FLAG {
            get {
                return this.tRANSFUSIONLAW_FLAGField;
            }
            set {
                this.tRANSFUSIONLAW_FLAGField = value;
                this.RaisePropertyChanged("TRANSFUSIONLAW_FLAG");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TRANSFUSIONLAW_FLAGSpecified {
            get {
                return this.tRANSFUSIONLAW_FLAGFieldSpecified;
            }
            set {
                this.tRANSFUSIONLAW_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("TRANSFUSIONLAW_FLAGSpecified");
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
}
