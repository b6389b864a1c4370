/*
 * Booklet record extending ExaminationBO with patient, insurance and provider data and aggregating
 * eleven examination objects, U1BO to U10J1BO plus U3HueftsonographieBO, all created in the
 * constructor. The IsCheckActive flag is pushed into every child and copied into any child
 * assigned later, so booklet and examinations agree on it. HasExamination reports whether any
 * child is dated, Strip drops the CDA and local data documents from the booklet and every child,
 * and InitText builds the entry text from the booklet's Date, which must be set first.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class KinderuntersuchungsheftBO : ExaminationBO
    {

        #region Privöid Deklrations
    
        /// <summary>
        /// The eleven examinations; HasExamination and Strip dereference every one of them without
        /// a null check, so they rely on the constructor having filled them.
        /// </summary>
        private U1BO _U1BOInstanz;
        private U2BO _U2BOInstanz;
        private U3BO _U3BOInstanz;
        private U3HueftsonographieBO _U3HueftsonographieBOInstanz;
        private U4BO _U4BOInstanz;
        private U5BO _U5BOInstanz;
        private U6BO _U6BOInstanz;
        private U7BO _U7BOInstanz;
        private U8BO _U8BOInstanz;
        private U9BO _U9BOInstanz;
        private U10J1BO _U10J1BOInstanz;

        /// <summary>
        /// Of these identifiers only ExtPatientId, ExtDocId and P4MId raise NotifyChanged when set;
        /// the others change silently.
        /// </summary>
        private long _ExtPatientId;
        private long _ExtDocId;
        private String _P4MId;
        private long _PatientId;
        private long _DocumentingDoctorId;
        private long? _ReferencedRecordEntryId;

        private String _ProviderID_Root;
        private String _ProviderID_Ext;

        /// <summary>
        /// Patient contact and birth data, kept on the booklet itself rather than on the
        /// examinations.
        /// </summary>
        private String _PatientAddress;
        private String _PatientPostalCode;
        private String _PatientCity;
        private String _PatientPhoneType;
        private String _PatientPhoneNumber;
        private String _PatientEmailType;
        private String _PatientEmail;
        private String _PatientFirstname;
        private String _PatientLastname;
        /// <summary>
        /// Not nullable, so an unset birth date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _PatientBirthDate;
        private String _PatientBirthTime;
        private String _PatientBirthCity;
        private GenderDef _PatientGender;

        /// <summary>
        /// InsuranceType feeds InsuranceCode; InsuranceName is stored as given.
        /// </summary>
        private String _InsuranceName;
        private InsuranceTypes _InsuranceType;
        #endregion

        #region constructors

        /// <summary>
        /// Filling every child up front gives HasExamination and Strip non-null instances to work
        /// on; the booklet's IsCheckActive setter is not called here, so children keep their own
        /// initial flag.
        /// </summary>
        public KinderuntersuchungsheftBO()
        {
            _U1BOInstanz = new U1BO();
            _U2BOInstanz = new U2BO();
            _U3BOInstanz = new U3BO();
            _U3HueftsonographieBOInstanz = new U3HueftsonographieBO();
            _U4BOInstanz = new U4BO();
            _U5BOInstanz = new U5BO();
            _U6BOInstanz = new U6BO();
            _U7BOInstanz = new U7BO();
            _U8BOInstanz = new U8BO();
            _U9BOInstanz = new U9BO();
            _U10J1BOInstanz = new U10J1BO();
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Backing field for IsCheckActive; false until set.
        /// </summary>
        private bool _IsCheckActive;
   

        public bool IsCheckActive
        {
            get { return _IsCheckActive; }
            // Stores the flag and then pushes it into each non-null child, so switching it after
            // the examinations are assigned reaches all eleven.
            set
            {
                _IsCheckActive = value;
                if (U1BOInstanz != null)
                {
                    U1BOInstanz.IsCheckActive = value;
                }

                if (U2BOInstanz != null)
                {
                    U2BOInstanz.IsCheckActive = value;
                }
                
                if (U3BOInstanz != null)
                {
                    U3BOInstanz.IsCheckActive = value;
                }
               
                if (U4BOInstanz != null)
                {
                    U4BOInstanz.IsCheckActive = value;
                }
               
                if (U5BOInstanz != null)
                {
                    U5BOInstanz.IsCheckActive = value;
                }
                
                if (U6BOInstanz != null)
                {
                    U6BOInstanz.IsCheckActive = value;
                }
                if (U7BOInstanz != null)
                {
                    U7BOInstanz.IsCheckActive = value;
                }
                
                if (U8BOInstanz != null)
                {
                    U8BOInstanz.IsCheckActive = value;
                }
                
                if (U9BOInstanz != null)
                {
                    U9BOInstanz.IsCheckActive = value;
                }
                
                if (U10J1BOInstanz != null)
                {
                    U10J1BOInstanz.IsCheckActive = value;
                }
                
                if (U3HueftsonographieBOInstanz != null)
                {
                    U3HueftsonographieBOInstanz.IsCheckActive = value;
                }
            }
        }

        

        /// <summary>
        /// PatientGender, InsuranceType and InsuranceName setters raise no change notification,
        /// unlike the other patient fields.
        /// </summary>
        public GenderDef PatientGender
        {
            get { return _PatientGender; }
            set { _PatientGender = value; }
        }
        public string GenderText
        {
            get
            {
                // Passes the enum member's name, not its numeric value, so renaming a GenderDef
                // member changes the code handed to CodeTranslator.
                return CodeTranslator.TranslateGenderCode(PatientGender.ToString());
            }
        }


        /// <summary>
        /// From here each patient setter stores the value and calls NotifyChanged with its own
        /// property name.
        /// </summary>
        public DateTime PatientBirthDate
        {
            get { return _PatientBirthDate; }
            set
            {
                _PatientBirthDate = value;
                NotifyChanged("PatientBirthDate");
            }
        }
        public String PatientAddress
        {
            get { return _PatientAddress; }
            set
            {
                _PatientAddress = value;
                NotifyChanged("PatientAddress");
            }
        }
        public String PatientPostalCode
        {
            get { return _PatientPostalCode; }
            set
            {
                _PatientPostalCode = value;
                NotifyChanged("PatientPostalCode");
            }
        }
        public String PatientCity
        {
            get { return _PatientCity; }
            set
            {
                _PatientCity = value;
                NotifyChanged("PatientCity");
            }
        }
        public String PatientPhoneType
        {
            get { return _PatientPhoneType; }
            set
            {
                _PatientPhoneType = value;
                NotifyChanged("PatientPhoneType");
            }
        }
        public String PatientPhoneNumber
        {
            get { return _PatientPhoneNumber; }
            set
            {
                _PatientPhoneNumber = value;
                NotifyChanged("PatientPhoneNumber");
            }
        }
        public String PatientEmailType
        {
            get { return _PatientEmailType; }
            set
            {
                _PatientEmailType = value;
                NotifyChanged("PatientEmailType");
            }
        }

        public String PatientEmail
        {
            get { return _PatientEmail; }
            set
            {
                _PatientEmail = value;
                NotifyChanged("PatientEmail");
            }
        }
        public String PatientFirstname
        {
            get { return _PatientFirstname; }
            set
            {
                _PatientFirstname = value;
                NotifyChanged("PatientFirstname");
            }
        }
        public String PatientLastname
        {
            get { return _PatientLastname; }
            set
            {
                _PatientLastname = value;
                NotifyChanged("PatientLastname");
            }
        }

        public String PatientBirthTime
        {
            get { return _PatientBirthTime; }
            set
            {
                _PatientBirthTime = value;
                NotifyChanged("PatientBirthTime");
            }
        }

        public String PatientBirthCity
        {
            get { return _PatientBirthCity; }
            set
            {
                _PatientBirthCity = value;
                NotifyChanged("PatientBirthCity");
            }
        }

        public InsuranceTypes InsuranceType
        {
            get { return _InsuranceType; }
            set { _InsuranceType = value; }
        }

        public string InsuranceName
        {
            get { return _InsuranceName; }
            set { _InsuranceName = value; }
        }

        /// <summary>
        /// Only PKV maps to "PKV". VALRODEX, BKK, EK, UNKNOWN and any value without a case map to
        /// "SONS", so a new insurance type lands on "SONS" unless a case is added.
        /// </summary>
        public string InsuranceCode
        {
            get
            {
                switch (InsuranceType)
                {
                    case InsuranceTypes.VALRODEX:
                    case InsuranceTypes.BKK:
                    case InsuranceTypes.EK:
                    case InsuranceTypes.UNKNOWN:
                        return "SONS";
                     case InsuranceTypes.PKV:
                        return "PKV";
                    default:
                        return "SONS";
                }
            }
        }

        /// <summary>
        /// Provider identifier root and extension, each raising NotifyChanged; nothing in this
        /// class assigns them.
        /// </summary>
        public String ProviderID_Root
        {
            get { return _ProviderID_Root; }
            set
            {
                _ProviderID_Root = value;
                NotifyChanged("ProviderID_Root");
            }
        }
        public String ProviderID_Ext
        {
            get { return _ProviderID_Ext; }

            set
            {
                _ProviderID_Ext = value;
                NotifyChanged("ProviderID_Ext");
            }
        }

        /// <summary>
        /// Each examination setter stores the child and copies the booklet's current IsCheckActive
        /// into it, so the child ends up agreeing whether it is assigned before or after the flag.
        /// Assigning null throws NullReferenceException when the flag is copied, after the field
        /// has already become null.
        /// </summary>
        public U1BO U1BOInstanz
        {
            get { return _U1BOInstanz; }
            set
            {
                _U1BOInstanz = value;
                _U1BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U2BO U2BOInstanz
        {
            get { return _U2BOInstanz; }
            set
            {
                _U2BOInstanz = value;
                _U2BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U3BO U3BOInstanz
        {
            get { return _U3BOInstanz; }
            set
            {
                _U3BOInstanz = value;
                _U3BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U3HueftsonographieBO U3HueftsonographieBOInstanz
        {
            get { return _U3HueftsonographieBOInstanz; }
            set
            {
                _U3HueftsonographieBOInstanz = value;
                _U3HueftsonographieBOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U4BO U4BOInstanz
        {
            get { return _U4BOInstanz; }
            set
            {
                _U4BOInstanz = value;
                _U4BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U5BO U5BOInstanz
        {
            get { return _U5BOInstanz; }
            set
            {
                _U5BOInstanz = value;
                _U5BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U6BO U6BOInstanz
        {
            get { return _U6BOInstanz; }
            set
            {
                _U6BOInstanz = value;
                _U6BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U7BO U7BOInstanz
        {
            get { return _U7BOInstanz; }
            set
            {
                _U7BOInstanz = value;
                _U7BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U8BO U8BOInstanz
        {
            get { return _U8BOInstanz; }
            set
            {
                _U8BOInstanz = value;
                _U8BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U9BO U9BOInstanz
        {
            get { return _U9BOInstanz; }
            set {
                _U9BOInstanz = value;  
                _U9BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        public U10J1BO U10J1BOInstanz
        {
            get { return _U10J1BOInstanz; }
            set {
                _U10J1BOInstanz = value; 
                _U10J1BOInstanz.IsCheckActive = IsCheckActive;
            }
        }

        /// <summary>
        /// DocumentingDoctorId, ReferencedRecordEntryId and PatientId are plain stores without
        /// NotifyChanged.
        /// </summary>
        public long DocumentingDoctorId
        {
            get { return _DocumentingDoctorId; }
            set { _DocumentingDoctorId = value; }
        }

        public long? ReferencedRecordEntryId
        {
            get { return _ReferencedRecordEntryId; }
            set { _ReferencedRecordEntryId = value; }
        }

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public long ExtDocId
        {
            get { return _ExtDocId; }
            set
            {
                _ExtDocId = value;
                NotifyChanged("ExtDocId");
            }
        }

        public long ExtPatientId
        {
            get { return _ExtPatientId; }
            set
            {
                _ExtPatientId = value;
                NotifyChanged("ExtPatientId");
            }
        }

        public string P4MId
        {
            get { return _P4MId; }
            set
            {
                _P4MId = value;
                NotifyChanged("P4MId");
            }
        }

        /// <summary>
        /// True as soon as any of the eleven children has a Date, checked from U1BOInstanz to
        /// U10J1BOInstanz and U3HueftsonographieBOInstanz last; the booklet's own Date is not
        /// looked at, and false comes back only when every child is undated.
        /// </summary>
        public bool HasExamination
        {
            get
            {
                if(U1BOInstanz.Date.HasValue)
                   return true;
                if (U2BOInstanz.Date.HasValue)
                    return true;
                if (U3BOInstanz.Date.HasValue)
                    return true;
                if (U4BOInstanz.Date.HasValue)
                    return true;
                if (U5BOInstanz.Date.HasValue)
                    return true;
                if (U6BOInstanz.Date.HasValue)
                    return true;
                if (U7BOInstanz.Date.HasValue)
                    return true;
                if (U8BOInstanz.Date.HasValue)
                    return true;
                if (U9BOInstanz.Date.HasValue)
                    return true;
                if (U10J1BOInstanz.Date.HasValue)
                    return true;
                if (U3HueftsonographieBOInstanz.Date.HasValue)
                    return true;

                return false;
            }
        }
       
        #endregion
        #region public Methods
        /// <summary>
        /// Always Kinderuntersuchungsheft; the setter discards whatever is assigned, so neither a
        /// caller nor deserialization can change the entry type.
        /// </summary>
        [XmlIgnore]
        public override SystemEntryType SystemEntryType
        {
            get
            {
             
                return SystemEntryType.Kinderuntersuchungsheft;
            }
            set
            {
              
            }
        }
        /// <summary>The booklet's CDA frame document, as the data access writes and reads it.</summary>
        public System.Xml.XmlDocument CDA { get; set; }

        /// <summary>The booklet's local data document.</summary>
        public System.Xml.XmlDocument LocalData { get; set; }

        /// <summary>The text of the booklet's patient record entry.</summary>
        public string Text { get; set; }

        #endregion
        #region Serialisierung
        //Jede Untersuchung wird über Strip angewiesen die Daten zu löschen, die nicht mit Serialisiert werden sollen.
        public void Strip()
        {
            // The booklet's own documents are cleared first, then CDA and LocalData on each of the
            // eleven children, all of which must be non-null. Afterwards the documents are gone
            // from these objects, so code still needing them must hold its own reference or reload
            // them.
            this.CDA = null;
            this.LocalData = null;
            _U1BOInstanz.CDA = null;
            _U2BOInstanz.CDA = null;
            _U3BOInstanz.CDA = null;
            _U3HueftsonographieBOInstanz.CDA = null;
            _U4BOInstanz.CDA = null;
            _U5BOInstanz.CDA = null;
            _U6BOInstanz.CDA = null;
            _U7BOInstanz.CDA = null;
            _U8BOInstanz.CDA = null;
            _U9BOInstanz.CDA = null;
            _U10J1BOInstanz.CDA = null;
            _U1BOInstanz.LocalData = null;
            _U2BOInstanz.LocalData = null;
            _U3BOInstanz.LocalData = null;
            _U3HueftsonographieBOInstanz.LocalData = null;
            _U4BOInstanz.LocalData = null;
            _U5BOInstanz.LocalData = null;
            _U6BOInstanz.LocalData = null;
            _U7BOInstanz.LocalData = null;
            _U8BOInstanz.LocalData = null;
            _U9BOInstanz.LocalData = null;
            _U10J1BOInstanz.LocalData = null;

        }

        public void InitText()
        {
            // Date.Value throws InvalidOperationException when Date is null, so the booklet must
            // be dated first; the text is the date in the current culture's short form, a space,
            // then the SR.NewKinderUHeftCreated resource string.
            Text = String.Format("{0} {1}", Date.Value.ToShortDateString(), SR.NewKinderUHeftCreated);

        }

        #endregion Serialisierung

    }





    
}
