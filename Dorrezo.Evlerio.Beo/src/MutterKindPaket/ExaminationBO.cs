/*
 * Base examination record holding who documented an examination and for which organisation, plus
 * an optional date; each setter passes its property's own name to NotifyChanged. FillSignature
 * fills author and organisation from one static signature mediator that every instance shares and
 * that can be set only once, so it must be assigned before the FillSignature call that should pick
 * up a care provider. Key joins author root and extension with a dot.
 */
using System;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class ExaminationBO:BusinessObject
    {

        /// <summary>
        /// Backing fields for the Author* properties; FillSignature sets root, extension, title and
        /// names but never address, postal code, city or phone, which keep whatever callers
        /// assigned.
        /// </summary>
        private string _AuthorID_Root;
        private string _AuthorID_Ext;
        private string _AuthorTitle;
        private string _AuthorFirstName;
        private string _AuthorLastName;
        private string _AuthorAddress;
        private string _AuthorPostalCode;
        private string _AuthorCity;
        private string _AuthorPhone;

        /// <summary>
        /// Backing fields for the Org* properties; FillSignature sets all of them except OrgPhone.
        /// </summary>
        private string _OrgID_Root;
        private string _OrgID_Ext;
        private string _OrgName;
        private string _OrgAddress;
        private string _OrgPostalCode;
        private string _OrgCity;
        private string _OrgPhone;

        private DateTime? _Date;

        #region public Properties

        /// <summary>
        /// Fixed key of the examination kind (e.g. "Hiv"), set in the derived constructor; the
        /// local data writer files the record under it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Code { get; protected set; }

        /// <summary>
        /// Each setter stores the value and then calls NotifyChanged with a hand-written name
        /// string, which must be renamed together with the property.
        /// </summary>
        public string AuthorID_Ext
        {
            get { return _AuthorID_Ext; }
            set
            {
                _AuthorID_Ext = value;
                NotifyChanged("AuthorID_Ext");
            }
        }
        public string AuthorID_Root
        {
            get { return _AuthorID_Root; }
            set
            {
                _AuthorID_Root = value;
                NotifyChanged("AuthorID_Root");
            }
        }
        public string AuthorTitle
        {
            get { return _AuthorTitle; }
            set
            {
                _AuthorTitle = value;
                NotifyChanged("AuthorTitle");
            }
        }
        public string AuthorFirstName
        {
            get { return _AuthorFirstName; }
            set
            {
                _AuthorFirstName = value;
                NotifyChanged("AuthorFirstName");
            }
        }
        public string AuthorLastName
        {
            get { return _AuthorLastName; }
            set
            {
                _AuthorLastName = value;
                NotifyChanged("AuthorLastName");
            }
        }
        public string AuthorAddress
        {
            get { return _AuthorAddress; }
            set
            {
                _AuthorAddress = value;
                NotifyChanged("AuthorAddress");
            }
        }
        public string AuthorPostalCode
        {
            get { return _AuthorPostalCode; }
            set
            {
                _AuthorPostalCode = value;
                NotifyChanged("AuthorPostalCode");
            }
        }
        public string AuthorCity
        {
            get { return _AuthorCity; }
            set
            {
                _AuthorCity = value;
                NotifyChanged("AuthorCity");
            }
        }
        public string AuthorPhone
        {
            get { return _AuthorPhone; }
            set
            {
                _AuthorPhone = value;
                NotifyChanged("AuthorPhone");
            }
        }
        public string OrgID_Root
        {
            get { return _OrgID_Root; }
            set
            {
                _OrgID_Root = value;
                NotifyChanged("OrgID_Root");
            }
        }
        public string OrgID_Ext
        {
            get { return _OrgID_Ext; }
            set
            {
                _OrgID_Ext = value;
                NotifyChanged("OrgID_Ext");
            }
        }
        public string OrgName
        {
            get { return _OrgName; }
            set
            {
                _OrgName = value;
                NotifyChanged("OrgName");
            }
        }
        public string OrgAddress
        {
            get { return _OrgAddress; }
            set
            {
                _OrgAddress = value;
                NotifyChanged("OrgAddress");
            }
        }
        public string OrgPostalCode
        {
            get { return _OrgPostalCode; }
            set
            {
                _OrgPostalCode = value;
                NotifyChanged("OrgPostalCode");
            }
        }
        public string OrgCity
        {
            get { return _OrgCity; }
            set
            {
                _OrgCity = value;
                NotifyChanged("OrgCity");
            }
        }
        public string OrgPhone
        {
            get { return _OrgPhone; }
            set
            {
                _OrgPhone = value;
                NotifyChanged("OrgPhone");
            }
        }

        public virtual DateTime? Date
        {
            get { return _Date; }
            set
            {
                _Date = value;
                NotifyChanged("Date");
            }
        }

        public String Key
        {
            get
            {
                // Built on every read; null parts concatenate as empty text, so an unsigned record
                // yields "." and root R with extension E yields "R.E".
                return AuthorID_Root + "." + AuthorID_Ext;

            }
        }

        #endregion

        /// <summary>
        /// Static, so one mediator serves every examination in the process.
        /// </summary>
        private static ISignatureMediator _SignatureMediator;

        /// <summary>
        /// The author OID root: the organisation's root OID with the author suffix, as the
        /// children's examination booklet sets it.
        /// </summary>
        private static string GetAuthorRoot()
        {
            return World.Instance.CurrentUser.Organisation.RootOID + CDAOids.AuthorSuffix;
        }

        /// <summary>
        /// Runs only while AuthorID_Ext is null or empty, so a record that already has an author
        /// extension keeps its author and organisation on later calls.
        /// </summary>
        public void FillSignature()
        {
            if (String.IsNullOrEmpty(AuthorID_Ext))
            {
                // Set even when no mediator is registered; AuthorID_Ext then stays empty, so a
                // later call with a mediator still fills the rest.
                AuthorID_Root = GetAuthorRoot();
                if (_SignatureMediator != null)
                {
                    // A care provider that is not a Party throws InvalidCastException here, after
                    // AuthorID_Root has already been changed.
                    AuthorID_Ext = ((Party)_SignatureMediator.SelectedCareProvider).ID.ToString();
                    AuthorFirstName = _SignatureMediator.SelectedCareProvider.Vorname;
                    AuthorLastName = _SignatureMediator.SelectedCareProvider.Name;

                    AuthorTitle = _SignatureMediator.SelectedCareProvider.Titel;
                    // The organisation root is the bare organisation RootOID, while the author
                    // root above appends CDAOids.AuthorSuffix to the same value.
                    OrgID_Root = World.Instance.CurrentUser.Organisation.RootOID;
                    OrgID_Ext = _SignatureMediator.SelectedCostCenter.ID.ToString();
                    OrgName = _SignatureMediator.SelectedCostCenter.Name;
                    
                    OrgAddress = _SignatureMediator.SelectedCostCenter.Street;

                    OrgPostalCode = _SignatureMediator.SelectedCostCenter.PostCode;
                    OrgCity = _SignatureMediator.SelectedCostCenter.City;

                }

            }
        }

        [XmlIgnore]
        public static ISignatureMediator SignatureMediator
        {
            internal get
            {
                return _SignatureMediator;
            }
            set
            {
                // Only the first non-null assignment sticks; later assignments, null included, are
                // ignored.
                if(_SignatureMediator==null)
                    _SignatureMediator = value;
            }
        }


    }
}
