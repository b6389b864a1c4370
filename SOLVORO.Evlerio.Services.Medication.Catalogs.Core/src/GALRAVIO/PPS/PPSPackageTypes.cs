using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class MOLECULE : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ADDRESS : object, INotifyPropertyChanged {

        private string sTREETField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string STREET {
            get {
                return this.sTREETField;
            }
            set {
                this.sTREETField = value;
                this.RaisePropertyChanged("STREET");
            }
        }

        private string sTREETNUMBERField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string STREETNUMBER {
            get {
                return this.sTREETNUMBERField;
            }
            set {
                this.sTREETNUMBERField = value;
                this.RaisePropertyChanged("STREETNUMBER");
            }
        }

        private string zIPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string ZIP {
            get {
                return this.zIPField;
            }
            set {
                this.zIPField = value;
                this.RaisePropertyChanged("ZIP");
            }
        }

        private string cITYField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string CITY {
            get {
                return this.cITYField;
            }
            set {
                this.cITYField = value;
                this.RaisePropertyChanged("CITY");
            }
        }

        private string cOUNTRYCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string COUNTRYCODE {
            get {
                return this.cOUNTRYCODEField;
            }
            set {
                this.cOUNTRYCODEField = value;
                this.RaisePropertyChanged("COUNTRYCODE");
            }
        }

        private CONTACT[] cONTACT_LISTField;

        [XmlElementAttribute("CONTACT_LIST", Form=XmlSchemaForm.Unqualified, Order=5)]
        public CONTACT[] CONTACT_LIST {
            get {
                return this.cONTACT_LISTField;
            }
            set {
                this.cONTACT_LISTField = value;
                this.RaisePropertyChanged("CONTACT_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class CONTACT : object, INotifyPropertyChanged {

        private string cONTACTTYPECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string CONTACTTYPECODE {
            get {
                return this.cONTACTTYPECODEField;
            }
            set {
                this.cONTACTTYPECODEField = value;
                this.RaisePropertyChanged("CONTACTTYPECODE");
            }
        }

        private string cONTACTENTRYField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string CONTACTENTRY {
            get {
                return this.cONTACTENTRYField;
            }
            set {
                this.cONTACTENTRYField = value;
                this.RaisePropertyChanged("CONTACTENTRY");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class COLOR : object, INotifyPropertyChanged {

        private string rGBField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string RGB {
            get {
                return this.rGBField;
            }
            set {
                this.rGBField = value;
                this.RaisePropertyChanged("RGB");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDMOLECULE : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private ARVIWWCATEGORY cATEGORYField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public ARVIWWCATEGORY CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                this.cATEGORYField = value;
                this.RaisePropertyChanged("CATEGORY");
            }
        }

        private ARVIWWINDMOLECULEATC[] aTCSField;

        [XmlElementAttribute("ATCS", Form=XmlSchemaForm.Unqualified, Order=3)]
        public ARVIWWINDMOLECULEATC[] ATCS {
            get {
                return this.aTCSField;
            }
            set {
                this.aTCSField = value;
                this.RaisePropertyChanged("ATCS");
            }
        }

        private ARVIWWDOCUMENT[] dOCUMENT_MOLECULE_LISTField;

        [XmlElementAttribute("DOCUMENT_MOLECULE_LIST", Form=XmlSchemaForm.Unqualified, Order=4)]
        public ARVIWWDOCUMENT[] DOCUMENT_MOLECULE_LIST {
            get {
                return this.dOCUMENT_MOLECULE_LISTField;
            }
            set {
                this.dOCUMENT_MOLECULE_LISTField = value;
                this.RaisePropertyChanged("DOCUMENT_MOLECULE_LIST");
            }
        }

        private ARVIWWINDMOLECULEHINT[] hINTSField;

        [XmlElementAttribute("HINTS", Form=XmlSchemaForm.Unqualified, Order=5)]
        public ARVIWWINDMOLECULEHINT[] HINTS {
            get {
                return this.hINTSField;
            }
            set {
                this.hINTSField = value;
                this.RaisePropertyChanged("HINTS");
            }
        }

        private ARVPACKAGE[] pACKAGESField;

        [XmlElementAttribute("PACKAGES", Form=XmlSchemaForm.Unqualified, Order=6)]
        public ARVPACKAGE[] PACKAGES {
            get {
                return this.pACKAGESField;
            }
            set {
                this.pACKAGESField = value;
                this.RaisePropertyChanged("PACKAGES");
            }
        }

        private ARVIWWINDMOLECULEPHARMFORM[] pHARMFORMSField;

        [XmlElementAttribute("PHARMFORMS", Form=XmlSchemaForm.Unqualified, Order=7)]
        public ARVIWWINDMOLECULEPHARMFORM[] PHARMFORMS {
            get {
                return this.pHARMFORMSField;
            }
            set {
                this.pHARMFORMSField = value;
                this.RaisePropertyChanged("PHARMFORMS");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDMOLECULEATC : object, INotifyPropertyChanged {

        private string aTCCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string ATCCODE {
            get {
                return this.aTCCODEField;
            }
            set {
                this.aTCCODEField = value;
                this.RaisePropertyChanged("ATCCODE");
            }
        }

        private string tEXTCOMMENTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TEXTCOMMENT {
            get {
                return this.tEXTCOMMENTField;
            }
            set {
                this.tEXTCOMMENTField = value;
                this.RaisePropertyChanged("TEXTCOMMENT");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDMOLECULEHINT : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
            }
        }

        private ARVIWWINDMOLECULEHINTLINK[] lINKSField;

        [XmlElementAttribute("LINKS", Form=XmlSchemaForm.Unqualified, Order=2)]
        public ARVIWWINDMOLECULEHINTLINK[] LINKS {
            get {
                return this.lINKSField;
            }
            set {
                this.lINKSField = value;
                this.RaisePropertyChanged("LINKS");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDMOLECULEHINTLINK : object, INotifyPropertyChanged {

        private string aTCCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string ATCCODE {
            get {
                return this.aTCCODEField;
            }
            set {
                this.aTCCODEField = value;
                this.RaisePropertyChanged("ATCCODE");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
            }
        }

        private ARVIWWCATEGORY cATEGORYField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public ARVIWWCATEGORY CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                this.cATEGORYField = value;
                this.RaisePropertyChanged("CATEGORY");
            }
        }

        private ARVPACKAGE[] pACKAGESField;

        [XmlElementAttribute("PACKAGES", Form=XmlSchemaForm.Unqualified, Order=3)]
        public ARVPACKAGE[] PACKAGES {
            get {
                return this.pACKAGESField;
            }
            set {
                this.pACKAGESField = value;
                this.RaisePropertyChanged("PACKAGES");
            }
        }

        private ARVIWWHINTLINKPHARMFORM[] pHARMFORMSField;

        [XmlElementAttribute("PHARMFORMS", Form=XmlSchemaForm.Unqualified, Order=4)]
        public ARVIWWHINTLINKPHARMFORM[] PHARMFORMS {
            get {
                return this.pHARMFORMSField;
            }
            set {
                this.pHARMFORMSField = value;
                this.RaisePropertyChanged("PHARMFORMS");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWHINTLINKPHARMFORM : object, INotifyPropertyChanged {

        private string pHARMACEUTICALFORMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string PHARMACEUTICALFORM {
            get {
                return this.pHARMACEUTICALFORMField;
            }
            set {
                this.pHARMACEUTICALFORMField = value;
                this.RaisePropertyChanged("PHARMACEUTICALFORM");
            }
        }

        private int iNCLUSIONFLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int INCLUSIONFLAG {
            get {
                return this.iNCLUSIONFLAGField;
            }
            set {
                this.iNCLUSIONFLAGField = value;
                this.RaisePropertyChanged("INCLUSIONFLAG");
            }
        }

        private bool iNCLUSIONFLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool INCLUSIONFLAGSpecified {
            get {
                return this.iNCLUSIONFLAGFieldSpecified;
            }
            set {
                this.iNCLUSIONFLAGFieldSpecified = value;
                this.RaisePropertyChanged("INCLUSIONFLAGSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDMOLECULEPHARMFORM : object, INotifyPropertyChanged {

        private string pHARMACEUTICALFORMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string PHARMACEUTICALFORM {
            get {
                return this.pHARMACEUTICALFORMField;
            }
            set {
                this.pHARMACEUTICALFORMField = value;
                this.RaisePropertyChanged("PHARMACEUTICALFORM");
            }
        }

        private int iNCLUSIONFLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int INCLUSIONFLAG {
            get {
                return this.iNCLUSIONFLAGField;
            }
            set {
                this.iNCLUSIONFLAGField = value;
                this.RaisePropertyChanged("INCLUSIONFLAG");
            }
        }

        private bool iNCLUSIONFLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool INCLUSIONFLAGSpecified {
            get {
                return this.iNCLUSIONFLAGFieldSpecified;
            }
            set {
                this.iNCLUSIONFLAGFieldSpecified = value;
                this.RaisePropertyChanged("INCLUSIONFLAGSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class BENIFITASSESSMENTPATIENTGROUPICD : object, INotifyPropertyChanged {

        private string iCD10CODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string ICD10CODE {
            get {
                return this.iCD10CODEField;
            }
            set {
                this.iCD10CODEField = value;
                this.RaisePropertyChanged("ICD10CODE");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class BENIFITASSESSMENT : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private string iD_BE_AKZField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string ID_BE_AKZ {
            get {
                return this.iD_BE_AKZField;
            }
            set {
                this.iD_BE_AKZField = value;
                this.RaisePropertyChanged("ID_BE_AKZ");
            }
        }

        private string uES_BEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string UES_BE {
            get {
                return this.uES_BEField;
            }
            set {
                this.uES_BEField = value;
                this.RaisePropertyChanged("UES_BE");
            }
        }

        private string aWGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string AWG {
            get {
                return this.aWGField;
            }
            set {
                this.aWGField = value;
                this.RaisePropertyChanged("AWG");
            }
        }

        private string rEG_NBField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string REG_NB {
            get {
                return this.rEG_NBField;
            }
            set {
                this.rEG_NBField = value;
                this.RaisePropertyChanged("REG_NB");
            }
        }

        private int qS_ATMPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int QS_ATMP {
            get {
                return this.qS_ATMPField;
            }
            set {
                this.qS_ATMPField = value;
                this.RaisePropertyChanged("QS_ATMP");
            }
        }

        private string uRLField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
                this.RaisePropertyChanged("URL");
            }
        }

        private string uRL_TEXTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string URL_TEXT {
            get {
                return this.uRL_TEXTField;
            }
            set {
                this.uRL_TEXTField = value;
                this.RaisePropertyChanged("URL_TEXT");
            }
        }

        private string uRL_QS_ATMPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string URL_QS_ATMP {
            get {
                return this.uRL_QS_ATMPField;
            }
            set {
                this.uRL_QS_ATMPField = value;
                this.RaisePropertyChanged("URL_QS_ATMP");
            }
        }

        private string uRL_QS_ATMP_TEXTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string URL_QS_ATMP_TEXT {
            get {
                return this.uRL_QS_ATMP_TEXTField;
            }
            set {
                this.uRL_QS_ATMP_TEXTField = value;
                this.RaisePropertyChanged("URL_QS_ATMP_TEXT");
            }
        }

        private int sOND_ZUL_ATMPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int SOND_ZUL_ATMP {
            get {
                return this.sOND_ZUL_ATMPField;
            }
            set {
                this.sOND_ZUL_ATMPField = value;
                this.RaisePropertyChanged("SOND_ZUL_ATMP");
            }
        }

        private int sOND_ZUL_AUSNField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int SOND_ZUL_AUSN {
            get {
                return this.sOND_ZUL_AUSNField;
            }
            set {
                this.sOND_ZUL_AUSNField = value;
                this.RaisePropertyChanged("SOND_ZUL_AUSN");
            }
        }

        private int sOND_ZUL_ORPHANField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int SOND_ZUL_ORPHAN {
            get {
                return this.sOND_ZUL_ORPHANField;
            }
            set {
                this.sOND_ZUL_ORPHANField = value;
                this.RaisePropertyChanged("SOND_ZUL_ORPHAN");
            }
        }

        private int sOND_ZUL_BESONDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int SOND_ZUL_BESOND {
            get {
                return this.sOND_ZUL_BESONDField;
            }
            set {
                this.sOND_ZUL_BESONDField = value;
                this.RaisePropertyChanged("SOND_ZUL_BESOND");
            }
        }

        private BENIFITASSESSMENTPATIENTGROUP[] bENIFIT_ASSESSMENT_PATIENT_GROUP_LISTField;

        [XmlElementAttribute("BENIFIT_ASSESSMENT_PATIENT_GROUP_LIST", Form=XmlSchemaForm.Unqualified, Order=14)]
        public BENIFITASSESSMENTPATIENTGROUP[] BENIFIT_ASSESSMENT_PATIENT_GROUP_LIST {
            get {
                return this.bENIFIT_ASSESSMENT_PATIENT_GROUP_LISTField;
            }
            set {
                this.bENIFIT_ASSESSMENT_PATIENT_GROUP_LISTField = value;
                this.RaisePropertyChanged("BENIFIT_ASSESSMENT_PATIENT_GROUP_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class THINPACKAGE : object, INotifyPropertyChanged {

        private string pznField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string pzn {
            get {
                return this.pznField;
            }
            set {
                this.pznField = value;
                this.RaisePropertyChanged("pzn");
            }
        }

        private bool hasArvFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public bool hasArvFlag {
            get {
                return this.hasArvFlagField;
            }
            set {
                this.hasArvFlagField = value;
                this.RaisePropertyChanged("hasArvFlag");
            }
        }

        private bool hasArvFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool hasArvFlagSpecified {
            get {
                return this.hasArvFlagFieldSpecified;
            }
            set {
                this.hasArvFlagFieldSpecified = value;
                this.RaisePropertyChanged("hasArvFlagSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PRICE : object, INotifyPropertyChanged {

        private string pRICETYPEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string PRICETYPE {
            get {
                return this.pRICETYPEField;
            }
            set {
                this.pRICETYPEField = value;
                this.RaisePropertyChanged("PRICETYPE");
            }
        }

        private double vALUEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double VALUE {
            get {
                return this.vALUEField;
            }
            set {
                this.vALUEField = value;
                this.RaisePropertyChanged("VALUE");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PRICEHISTORY : object, INotifyPropertyChanged {

        private DateTime vALIDDATEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public DateTime VALIDDATE {
            get {
                return this.vALIDDATEField;
            }
            set {
                this.vALIDDATEField = value;
                this.RaisePropertyChanged("VALIDDATE");
            }
        }

        private bool vALIDDATEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool VALIDDATESpecified {
            get {
                return this.vALIDDATEFieldSpecified;
            }
            set {
                this.vALIDDATEFieldSpecified = value;
                this.RaisePropertyChanged("VALIDDATESpecified");
            }
        }

        private double vALUEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double VALUE {
            get {
                return this.vALUEField;
            }
            set {
                this.vALUEField = value;
                this.RaisePropertyChanged("VALUE");
            }
        }

        private bool vALUEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool VALUESpecified {
            get {
                return this.vALUEFieldSpecified;
            }
            set {
                this.vALUEFieldSpecified = value;
                this.RaisePropertyChanged("VALUESpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class CONTAINER : object, INotifyPropertyChanged {

        private ITEM[] iTEM_LISTField;

        [XmlElementAttribute("ITEM_LIST", Form=XmlSchemaForm.Unqualified, Order=0)]
        public ITEM[] ITEM_LIST {
            get {
                return this.iTEM_LISTField;
            }
            set {
                this.iTEM_LISTField = value;
                this.RaisePropertyChanged("ITEM_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class DOCUMENT : object, INotifyPropertyChanged {

        private string dOCUMENTTYPECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string DOCUMENTTYPECODE {
            get {
                return this.dOCUMENTTYPECODEField;
            }
            set {
                this.dOCUMENTTYPECODEField = value;
                this.RaisePropertyChanged("DOCUMENTTYPECODE");
            }
        }

        private DOCUMENTCATEGORY[] cATEGORY_LISTField;

        [XmlElementAttribute("CATEGORY_LIST", Form=XmlSchemaForm.Unqualified, Order=1)]
        public DOCUMENTCATEGORY[] CATEGORY_LIST {
            get {
                return this.cATEGORY_LISTField;
            }
            set {
                this.cATEGORY_LISTField = value;
                this.RaisePropertyChanged("CATEGORY_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class DOCUMENTCATEGORY : object, INotifyPropertyChanged {

        private string dOCUMENTCATEGORYCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string DOCUMENTCATEGORYCODE {
            get {
                return this.dOCUMENTCATEGORYCODEField;
            }
            set {
                this.dOCUMENTCATEGORYCODEField = value;
                this.RaisePropertyChanged("DOCUMENTCATEGORYCODE");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private string cONTENTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string CONTENT {
            get {
                return this.cONTENTField;
            }
            set {
                this.cONTENTField = value;
                this.RaisePropertyChanged("CONTENT");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class METADATAENTRY : object, INotifyPropertyChanged {

        private string eNTRYCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string ENTRYCODE {
            get {
                return this.eNTRYCODEField;
            }
            set {
                this.eNTRYCODEField = value;
                this.RaisePropertyChanged("ENTRYCODE");
            }
        }

        private string vALUEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string VALUE {
            get {
                return this.vALUEField;
            }
            set {
                this.vALUEField = value;
                this.RaisePropertyChanged("VALUE");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVTYPE : object, INotifyPropertyChanged {

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private string hINT_ALTERNATIVEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string HINT_ALTERNATIVE {
            get {
                return this.hINT_ALTERNATIVEField;
            }
            set {
                this.hINT_ALTERNATIVEField = value;
                this.RaisePropertyChanged("HINT_ALTERNATIVE");
            }
        }

        private string hINT_NOALTERNATIVEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string HINT_NOALTERNATIVE {
            get {
                return this.hINT_NOALTERNATIVEField;
            }
            set {
                this.hINT_NOALTERNATIVEField = value;
                this.RaisePropertyChanged("HINT_NOALTERNATIVE");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVDETAIL : object, INotifyPropertyChanged {

        private double qUOTE_DDDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double QUOTE_DDD {
            get {
                return this.qUOTE_DDDField;
            }
            set {
                this.qUOTE_DDDField = value;
                this.RaisePropertyChanged("QUOTE_DDD");
            }
        }

        private bool qUOTE_DDDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool QUOTE_DDDSpecified {
            get {
                return this.qUOTE_DDDFieldSpecified;
            }
            set {
                this.qUOTE_DDDFieldSpecified = value;
                this.RaisePropertyChanged("QUOTE_DDDSpecified");
            }
        }

        private double qUOTE_GROSSField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double QUOTE_GROSS {
            get {
                return this.qUOTE_GROSSField;
            }
            set {
                this.qUOTE_GROSSField = value;
                this.RaisePropertyChanged("QUOTE_GROSS");
            }
        }

        private bool qUOTE_GROSSFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool QUOTE_GROSSSpecified {
            get {
                return this.qUOTE_GROSSFieldSpecified;
            }
            set {
                this.qUOTE_GROSSFieldSpecified = value;
                this.RaisePropertyChanged("QUOTE_GROSSSpecified");
            }
        }

        private double qUOTE_PRESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double QUOTE_PRESCRIPTION {
            get {
                return this.qUOTE_PRESCRIPTIONField;
            }
            set {
                this.qUOTE_PRESCRIPTIONField = value;
                this.RaisePropertyChanged("QUOTE_PRESCRIPTION");
            }
        }

        private bool qUOTE_PRESCRIPTIONFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool QUOTE_PRESCRIPTIONSpecified {
            get {
                return this.qUOTE_PRESCRIPTIONFieldSpecified;
            }
            set {
                this.qUOTE_PRESCRIPTIONFieldSpecified = value;
                this.RaisePropertyChanged("QUOTE_PRESCRIPTIONSpecified");
            }
        }

        private double tARGETPRICEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double TARGETPRICE {
            get {
                return this.tARGETPRICEField;
            }
            set {
                this.tARGETPRICEField = value;
                this.RaisePropertyChanged("TARGETPRICE");
            }
        }

        private bool tARGETPRICEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool TARGETPRICESpecified {
            get {
                return this.tARGETPRICEFieldSpecified;
            }
            set {
                this.tARGETPRICEFieldSpecified = value;
                this.RaisePropertyChanged("TARGETPRICESpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVHINT : object, INotifyPropertyChanged {

        private string tEXTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string TEXT {
            get {
                return this.tEXTField;
            }
            set {
                this.tEXTField = value;
                this.RaisePropertyChanged("TEXT");
            }
        }

        private ARVHINTLINK[] lINKSField;

        [XmlElementAttribute("LINKS", Form=XmlSchemaForm.Unqualified, Order=1)]
        public ARVHINTLINK[] LINKS {
            get {
                return this.lINKSField;
            }
            set {
                this.lINKSField = value;
                this.RaisePropertyChanged("LINKS");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVHINTLINK : object, INotifyPropertyChanged {

        private string aTCCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string ATCCODE {
            get {
                return this.aTCCODEField;
            }
            set {
                this.aTCCODEField = value;
                this.RaisePropertyChanged("ATCCODE");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
            }
        }

        private ARVIWWCATEGORY cATEGORYField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public ARVIWWCATEGORY CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                this.cATEGORYField = value;
                this.RaisePropertyChanged("CATEGORY");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVCONDITION : object, INotifyPropertyChanged {

        private int iNCLUSION_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int INCLUSION_FLAG {
            get {
                return this.iNCLUSION_FLAGField;
            }
            set {
                this.iNCLUSION_FLAGField = value;
                this.RaisePropertyChanged("INCLUSION_FLAG");
            }
        }

        private bool iNCLUSION_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool INCLUSION_FLAGSpecified {
            get {
                return this.iNCLUSION_FLAGFieldSpecified;
            }
            set {
                this.iNCLUSION_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("INCLUSION_FLAGSpecified");
            }
        }

        private int cONDITION_AGE_MINField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int CONDITION_AGE_MIN {
            get {
                return this.cONDITION_AGE_MINField;
            }
            set {
                this.cONDITION_AGE_MINField = value;
                this.RaisePropertyChanged("CONDITION_AGE_MIN");
            }
        }

        private bool cONDITION_AGE_MINFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool CONDITION_AGE_MINSpecified {
            get {
                return this.cONDITION_AGE_MINFieldSpecified;
            }
            set {
                this.cONDITION_AGE_MINFieldSpecified = value;
                this.RaisePropertyChanged("CONDITION_AGE_MINSpecified");
            }
        }

        private int cONDITION_AGE_MAXField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int CONDITION_AGE_MAX {
            get {
                return this.cONDITION_AGE_MAXField;
            }
            set {
                this.cONDITION_AGE_MAXField = value;
                this.RaisePropertyChanged("CONDITION_AGE_MAX");
            }
        }

        private bool cONDITION_AGE_MAXFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool CONDITION_AGE_MAXSpecified {
            get {
                return this.cONDITION_AGE_MAXFieldSpecified;
            }
            set {
                this.cONDITION_AGE_MAXFieldSpecified = value;
                this.RaisePropertyChanged("CONDITION_AGE_MAXSpecified");
            }
        }

        private string cONDITION_AGE_UNITField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string CONDITION_AGE_UNIT {
            get {
                return this.cONDITION_AGE_UNITField;
            }
            set {
                this.cONDITION_AGE_UNITField = value;
                this.RaisePropertyChanged("CONDITION_AGE_UNIT");
            }
        }

        private string cONDITION_SEXField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string CONDITION_SEX {
            get {
                return this.cONDITION_SEXField;
            }
            set {
                this.cONDITION_SEXField = value;
                this.RaisePropertyChanged("CONDITION_SEX");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVDOCUMENT : object, INotifyPropertyChanged {

        private string fILENAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FILENAME {
            get {
                return this.fILENAMEField;
            }
            set {
                this.fILENAMEField = value;
                this.RaisePropertyChanged("FILENAME");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private int sEQUENCEIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int SEQUENCEID {
            get {
                return this.sEQUENCEIDField;
            }
            set {
                this.sEQUENCEIDField = value;
                this.RaisePropertyChanged("SEQUENCEID");
            }
        }

        private bool sEQUENCEIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool SEQUENCEIDSpecified {
            get {
                return this.sEQUENCEIDFieldSpecified;
            }
            set {
                this.sEQUENCEIDFieldSpecified = value;
                this.RaisePropertyChanged("SEQUENCEIDSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVALTERNATIVEPACKAGEGROUP : object, INotifyPropertyChanged {

        private int pACKAGECOUNTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int PACKAGECOUNT {
            get {
                return this.pACKAGECOUNTField;
            }
            set {
                this.pACKAGECOUNTField = value;
                this.RaisePropertyChanged("PACKAGECOUNT");
            }
        }

        private bool pACKAGECOUNTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PACKAGECOUNTSpecified {
            get {
                return this.pACKAGECOUNTFieldSpecified;
            }
            set {
                this.pACKAGECOUNTFieldSpecified = value;
                this.RaisePropertyChanged("PACKAGECOUNTSpecified");
            }
        }

        private ARVPACKAGE[] pACKAGE_LISTField;

        [XmlElementAttribute("PACKAGE_LIST", Form=XmlSchemaForm.Unqualified, Order=1)]
        public ARVPACKAGE[] PACKAGE_LIST {
            get {
                return this.pACKAGE_LISTField;
            }
            set {
                this.pACKAGE_LISTField = value;
                this.RaisePropertyChanged("PACKAGE_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PACKAGEEXTENDED : object, INotifyPropertyChanged {

        private string a00PPNField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string A00PPN {
            get {
                return this.a00PPNField;
            }
            set {
                this.a00PPNField = value;
                this.RaisePropertyChanged("A00PPN");
            }
        }

        private string a00PBEZField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string A00PBEZ {
            get {
                return this.a00PBEZField;
            }
            set {
                this.a00PBEZField = value;
                this.RaisePropertyChanged("A00PBEZ");
            }
        }

        private string a00PNAMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string A00PNAM {
            get {
                return this.a00PNAMField;
            }
            set {
                this.a00PNAMField = value;
                this.RaisePropertyChanged("A00PNAM");
            }
        }

        private int a02ATMPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int A02ATMP {
            get {
                return this.a02ATMPField;
            }
            set {
                this.a02ATMPField = value;
                this.RaisePropertyChanged("A02ATMP");
            }
        }

        private bool a02ATMPFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02ATMPSpecified {
            get {
                return this.a02ATMPFieldSpecified;
            }
            set {
                this.a02ATMPFieldSpecified = value;
                this.RaisePropertyChanged("A02ATMPSpecified");
            }
        }

        private int a02AUSNREIField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int A02AUSNREI {
            get {
                return this.a02AUSNREIField;
            }
            set {
                this.a02AUSNREIField = value;
                this.RaisePropertyChanged("A02AUSNREI");
            }
        }

        private int a02BIOTECHField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int A02BIOTECH {
            get {
                return this.a02BIOTECHField;
            }
            set {
                this.a02BIOTECHField = value;
                this.RaisePropertyChanged("A02BIOTECH");
            }
        }

        private bool a02BIOTECHFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02BIOTECHSpecified {
            get {
                return this.a02BIOTECHFieldSpecified;
            }
            set {
                this.a02BIOTECHFieldSpecified = value;
                this.RaisePropertyChanged("A02BIOTECHSpecified");
            }
        }

        private int a02EUNOVELField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int A02EUNOVEL {
            get {
                return this.a02EUNOVELField;
            }
            set {
                this.a02EUNOVELField = value;
                this.RaisePropertyChanged("A02EUNOVEL");
            }
        }

        private bool a02EUNOVELFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02EUNOVELSpecified {
            get {
                return this.a02EUNOVELFieldSpecified;
            }
            set {
                this.a02EUNOVELFieldSpecified = value;
                this.RaisePropertyChanged("A02EUNOVELSpecified");
            }
        }

        private int a02AUSIMPFField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int A02AUSIMPF {
            get {
                return this.a02AUSIMPFField;
            }
            set {
                this.a02AUSIMPFField = value;
                this.RaisePropertyChanged("A02AUSIMPF");
            }
        }

        private bool a02AUSIMPFFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02AUSIMPFSpecified {
            get {
                return this.a02AUSIMPFFieldSpecified;
            }
            set {
                this.a02AUSIMPFFieldSpecified = value;
                this.RaisePropertyChanged("A02AUSIMPFSpecified");
            }
        }

        private int a02INVITROField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int A02INVITRO {
            get {
                return this.a02INVITROField;
            }
            set {
                this.a02INVITROField = value;
                this.RaisePropertyChanged("A02INVITRO");
            }
        }

        private bool a02INVITROFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02INVITROSpecified {
            get {
                return this.a02INVITROFieldSpecified;
            }
            set {
                this.a02INVITROFieldSpecified = value;
                this.RaisePropertyChanged("A02INVITROSpecified");
            }
        }

        private int a02BIOSIEGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int A02BIOSIEG {
            get {
                return this.a02BIOSIEGField;
            }
            set {
                this.a02BIOSIEGField = value;
                this.RaisePropertyChanged("A02BIOSIEG");
            }
        }

        private int a02LEBENSMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int A02LEBENSM {
            get {
                return this.a02LEBENSMField;
            }
            set {
                this.a02LEBENSMField = value;
                this.RaisePropertyChanged("A02LEBENSM");
            }
        }

        private bool a02LEBENSMFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02LEBENSMSpecified {
            get {
                return this.a02LEBENSMFieldSpecified;
            }
            set {
                this.a02LEBENSMFieldSpecified = value;
                this.RaisePropertyChanged("A02LEBENSMSpecified");
            }
        }

        private int a0252BField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int A0252B {
            get {
                return this.a0252BField;
            }
            set {
                this.a0252BField = value;
                this.RaisePropertyChanged("A0252B");
            }
        }

        private int a02MPKLASSField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int A02MPKLASS {
            get {
                return this.a02MPKLASSField;
            }
            set {
                this.a02MPKLASSField = value;
                this.RaisePropertyChanged("A02MPKLASS");
            }
        }

        private bool a02MPKLASSFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02MPKLASSSpecified {
            get {
                return this.a02MPKLASSFieldSpecified;
            }
            set {
                this.a02MPKLASSFieldSpecified = value;
                this.RaisePropertyChanged("A02MPKLASSSpecified");
            }
        }

        private int a02MP31Field;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int A02MP31 {
            get {
                return this.a02MP31Field;
            }
            set {
                this.a02MP31Field = value;
                this.RaisePropertyChanged("A02MP31");
            }
        }

        private int a02BOPSTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=14)]
        public int A02BOPST {
            get {
                return this.a02BOPSTField;
            }
            set {
                this.a02BOPSTField = value;
                this.RaisePropertyChanged("A02BOPST");
            }
        }

        private bool a02BOPSTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A02BOPSTSpecified {
            get {
                return this.a02BOPSTFieldSpecified;
            }
            set {
                this.a02BOPSTFieldSpecified = value;
                this.RaisePropertyChanged("A02BOPSTSpecified");
            }
        }

        private int a02SDBField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=15)]
        public int A02SDB {
            get {
                return this.a02SDBField;
            }
            set {
                this.a02SDBField = value;
                this.RaisePropertyChanged("A02SDB");
            }
        }

        private int a02SWUNDBField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int A02SWUNDB {
            get {
                return this.a02SWUNDBField;
            }
            set {
                this.a02SWUNDBField = value;
                this.RaisePropertyChanged("A02SWUNDB");
            }
        }

        private int a02STERILField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=17)]
        public int A02STERIL {
            get {
                return this.a02STERILField;
            }
            set {
                this.a02STERILField = value;
                this.RaisePropertyChanged("A02STERIL");
            }
        }

        private int a02TIERAMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=18)]
        public int A02TIERAM {
            get {
                return this.a02TIERAMField;
            }
            set {
                this.a02TIERAMField = value;
                this.RaisePropertyChanged("A02TIERAM");
            }
        }

        private int a02UNNRField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=19)]
        public int A02UNNR {
            get {
                return this.a02UNNRField;
            }
            set {
                this.a02UNNRField = value;
                this.RaisePropertyChanged("A02UNNR");
            }
        }

        private int a0247AMGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=20)]
        public int A0247AMG {
            get {
                return this.a0247AMGField;
            }
            set {
                this.a0247AMGField = value;
                this.RaisePropertyChanged("A0247AMG");
            }
        }

        private string a02ZULREGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=21)]
        public string A02ZULREG {
            get {
                return this.a02ZULREGField;
            }
            set {
                this.a02ZULREGField = value;
                this.RaisePropertyChanged("A02ZULREG");
            }
        }

        private int a05ZERBRField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=22)]
        public int A05ZERBR {
            get {
                return this.a05ZERBRField;
            }
            set {
                this.a05ZERBRField = value;
                this.RaisePropertyChanged("A05ZERBR");
            }
        }

        private int a05LZEICHField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=23)]
        public int A05LZEICH {
            get {
                return this.a05LZEICHField;
            }
            set {
                this.a05LZEICHField = value;
                this.RaisePropertyChanged("A05LZEICH");
            }
        }

        private bool a05LZEICHFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A05LZEICHSpecified {
            get {
                return this.a05LZEICHFieldSpecified;
            }
            set {
                this.a05LZEICHFieldSpecified = value;
                this.RaisePropertyChanged("A05LZEICHSpecified");
            }
        }

        private int a05EICHField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=24)]
        public int A05EICH {
            get {
                return this.a05EICHField;
            }
            set {
                this.a05EICHField = value;
                this.RaisePropertyChanged("A05EICH");
            }
        }

        private int a05LZEITField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=25)]
        public int A05LZEIT {
            get {
                return this.a05LZEITField;
            }
            set {
                this.a05LZEITField = value;
                this.RaisePropertyChanged("A05LZEIT");
            }
        }

        private bool a05LZEITFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A05LZEITSpecified {
            get {
                return this.a05LZEITFieldSpecified;
            }
            set {
                this.a05LZEITFieldSpecified = value;
                this.RaisePropertyChanged("A05LZEITSpecified");
            }
        }

        private int a05TMAXField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=26)]
        public int A05TMAX {
            get {
                return this.a05TMAXField;
            }
            set {
                this.a05TMAXField = value;
                this.RaisePropertyChanged("A05TMAX");
            }
        }

        private bool a05TMAXFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A05TMAXSpecified {
            get {
                return this.a05TMAXFieldSpecified;
            }
            set {
                this.a05TMAXFieldSpecified = value;
                this.RaisePropertyChanged("A05TMAXSpecified");
            }
        }

        private int a05TMINField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=27)]
        public int A05TMIN {
            get {
                return this.a05TMINField;
            }
            set {
                this.a05TMINField = value;
                this.RaisePropertyChanged("A05TMIN");
            }
        }

        private bool a05TMINFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A05TMINSpecified {
            get {
                return this.a05TMINFieldSpecified;
            }
            set {
                this.a05TMINFieldSpecified = value;
                this.RaisePropertyChanged("A05TMINSpecified");
            }
        }

        private int a05FEUCHTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=28)]
        public int A05FEUCHT {
            get {
                return this.a05FEUCHTField;
            }
            set {
                this.a05FEUCHTField = value;
                this.RaisePropertyChanged("A05FEUCHT");
            }
        }

        private int a05LAGEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=29)]
        public int A05LAGE {
            get {
                return this.a05LAGEField;
            }
            set {
                this.a05LAGEField = value;
                this.RaisePropertyChanged("A05LAGE");
            }
        }

        private int a05LICHTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=30)]
        public int A05LICHT {
            get {
                return this.a05LICHTField;
            }
            set {
                this.a05LICHTField = value;
                this.RaisePropertyChanged("A05LICHT");
            }
        }

        private bool a05LICHTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool A05LICHTSpecified {
            get {
                return this.a05LICHTFieldSpecified;
            }
            set {
                this.a05LICHTFieldSpecified = value;
                this.RaisePropertyChanged("A05LICHTSpecified");
            }
        }

        private int a05KKETTEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=31)]
        public int A05KKETTE {
            get {
                return this.a05KKETTEField;
            }
            set {
                this.a05KKETTEField = value;
                this.RaisePropertyChanged("A05KKETTE");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
