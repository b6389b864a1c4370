using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Alle Daten die einen Menschen beschreiben können.
    /// </summary>
    /// <seealso cref="Dorrezo.Communication.Data.EmergencyDataSet.Person" /> 
    [XmlTypeAttribute(Namespace = "http://dorrezo.de/sdk")]
    [XmlRootAttribute(Namespace = "http://dorrezo.de/sdk")]
    public class Person
    {
        #region Private Fields
        private Collection<String> _TitleAcademic = new Collection<String>();
        private Collection<String> _TitleNobility = new Collection<String>();
        private String _Surname;
        private String _Firstname;
        private PartialDate _Birthdate = new PartialDate();
        private String _Birthplace;
        private Gender _Gender;
        private String _Occupation;
        private Address _Address = new Address();
        private Collection<Telecom> _Telecoms = new Collection<Telecom>();
        private String _IDExtension;
        private String _IDRoot;
        #endregion

        #region Public Properties
        /// <summary>
        /// Kollection Akademische Titel, z.B. "Dr. med.", "Dipl. rer. med. h.c.", Prof.
        /// </summary>
        /// <value>TitleAcademic.</value>
        public Collection<String> TitleAcademic
        {
            get { return _TitleAcademic; }
        }
        /// <summary>
        /// Kollection Adelstitel, z.B. "Graf", "Von".
        /// </summary>
        /// <value>TitleNobility.</value>
        public Collection<String> TitleNobility
        {
            get { return _TitleNobility; }
        }
        /// <summary>
        /// Nachname.
        /// </summary>
        /// <value>Nachname.</value>
        public String Surname
        {
            get { return _Surname; }
            set { _Surname = value; }
        }

        /// <summary>
        /// Vorname.
        /// </summary>
        /// <value>Vorname.</value>
        public String Firstname
        {
            get { return _Firstname; }
            set { _Firstname = value; }
        }

        /// <summary>
        /// Geburtsdatum.
        /// </summary>
        /// <value>Geburtsdatum.</value>
        public PartialDate Birthdate
        {
            get { return _Birthdate; }
            set { _Birthdate = value; }
        }

        /// <summary>
        /// Geburtsort.
        /// </summary>
        /// <value>Geburtsort.</value>
        public String Birthplace
        {
            get { return _Birthplace; }
            set { _Birthplace = value; }
        }

        /// <summary>
        /// Tätigkeit.
        /// </summary>
        /// <value>Type of the occupation.</value>
        public String Occupation
        {
            get { return _Occupation; }
            set { _Occupation = value; }
        }

        /// <summary>
        /// Adressinformation.
        /// </summary>
        /// <seealso cref="Dorrezo.Communication.Data.Address" />
        public Address Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        /// <summary>
        /// 'Voller Name' der Person.
        /// </summary>
        /// <value>Name.</value>
        public String Fullname
        {
            get
            {
                // Example: nobility "von" plus academic "Dr." gives "von Dr.".
                String personName = Title;

                if (null == personName || personName.Length == 0)
                {
                    if (null != Surname && Surname.Length > 0 && null != Firstname && Firstname.Length > 0)
                    {
                        return Surname + ", " + Firstname;
                    }
                    else if (null != Surname && Surname.Length > 0)
                    {
                        return Surname;
                    }
                    else if (null != Firstname && Firstname.Length > 0)
                    {
                        return Firstname;
                    }

                    return String.Empty;
                }
                return Surname + ", " + personName + " " + Firstname;
            }
        }
        /// <summary>
        /// 'Akademische' Titel der Person.
        /// </summary>
        /// <value>Titel.</value>
        public String Title
        {
            get
            {
                String personTitle = "";

                if (TitleAcademic.Count > 0 || TitleNobility.Count > 0)
                {
                    // Nobility titles go first, then academic ones, all joined with single spaces.
                    // Empty entries still add a separating space.
                    String[] titles = new String[TitleNobility.Count + TitleAcademic.Count];

                    if (TitleNobility.Count > 0)
                    {
                        TitleNobility.CopyTo(titles, 0);
                    }
                    if (TitleAcademic.Count > 0)
                    {
                        TitleAcademic.CopyTo(titles, TitleNobility.Count);
                    }
                    personTitle = String.Join(" ", titles);
                }
                return personTitle;
            }
        }
        /// <summary>
        /// Geschlecht.
        /// </summary>
        /// <value>Geschlecht.</value>
        public Gender Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }
        /// <summary>
        /// Telekommunikationsadressen.
        /// </summary>
        public Collection<Telecom> Telecoms
        {
            get { return _Telecoms; }
        }
        /// <summary>
        /// An Organisation can be identified with a local ID and its ID assigning authority. The local ID is mapped to the IDExtension of the OrganizationID and the local ID assinging authority is mapped to the IDRoot.
        /// </summary>
        public String IDExtension
        {
            get { return _IDExtension; }
            set { _IDExtension = value; }
        }
        /// <summary>
        /// An Organisation can be identified with a local ID and its ID assigning authority. The local ID is mapped to the IDExtension of the OrganizationID and the local ID assinging authority is mapped to the IDRoot.
        /// </summary>
        public String IDRoot
        {
            get { return _IDRoot; }
            set { _IDRoot = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Check for equality.
        /// </summary>
        /// <param name="obj">To compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if equal.
        /// </returns>
        public override Boolean Equals(Object obj)
        {
            Person p = obj as Person;
            if (null == p)
            {
                return false;
            }

            return IDExtension == p.IDExtension && IDRoot == p.IDRoot;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash UInt32 for the current Object.
        /// </returns>
        public override Int32 GetHashCode()
        {
            return (null == IDExtension ? 0 : IDExtension.GetHashCode()) ^ (null == IDRoot ? 0 : IDRoot.GetHashCode());
        }
        #endregion
    }
}
