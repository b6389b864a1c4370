using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    /// <summary>
    /// Patient of a medical form.
    /// </summary>
    public class Patient
    {
        /// <summary>
        /// Position of that instance of FormTemplate-class where positions of patient info is saved in.
        /// </summary>
        public enum Element
        {
            /// <summary>
            /// Surname of patient.
            /// </summary>
            Surname,
            /// <summary>
            /// Given name of patient.
            /// </summary>
            Name,
            /// <summary>
            /// Street the patient lives along.
            /// </summary>
            Street,
            /// <summary>
            /// House no.
            /// </summary>
            HouseNo,
            /// <summary>
            /// Patients postcode (Germany only).
            /// </summary>
            Postcode,
            /// <summary>
            /// City the patient lives in.
            /// </summary>
            City,
            /// <summary>
            /// Birthday of patient
            /// </summary>
            Birthday
        };

        /*
         * Data
         */

        private String _surname;
        private String _name;
        private String _street;
        private String _houseno;
        /// <summary>
        /// Zero stands for "no postcode" after Reset. A leading zero in a postcode is lost, so
        /// 01067 prints as 1067.
        /// </summary>
        private int _postcode;
        private String _city;
        private String _birthday;

        /// <summary>
        /// Holds positions only when built through the FormPos constructor; the value constructor
        /// leaves it null.
        /// </summary>
        private FormPos[] _pos;

        /*
         * Contruction/Destruction
         */

        /// <summary>
        /// Constructs a new instance without form template.
        /// </summary>
        /// <param name="name">Given name of patient.</param>
        /// <param name="surname">Surname of patient.</param>
        /// <param name="street">Street the patient lives along.</param>
        /// <param name="houseno">Housenumber.</param>
        /// <param name="postcode">Postcode (Germany only).</param>
        /// <param name="city">City the patient lives in.</param>
        /// <param name="birthday">Birthday of the patient.</param>
        public Patient(String name, String surname, String street, String houseno, int postcode, String city, String birthday)
        {
            _surname = surname;
            _name = name;
            _street = street;
            _houseno = houseno;
            _postcode = postcode;
            _city = city;
            _birthday = birthday;
        }

        /// <summary>
        /// Constructs Patient-object without setting names.
        /// </summary>
        /// <param name="fp">Array of Positions where persons surname-, given name- and street-attributes are located.</param>
        public Patient(FormPos[] fp)
        {
            // Only the positions are stored; all data fields stay null and the postcode stays zero
            // until they are set.
            _pos = fp;
        }

        /// <summary>
        /// Resets data of patient instance.
        /// </summary>
        public void Reset()
        {
            _surname = null;
            _name = null;
            _street = null;
            _houseno = null;
            _postcode = 0;
            _city = null;
            _birthday = null;
        }

        /*
         * Accessors
         */

        /// <summary>
        /// Gets/sets name (given name) of patient.
        /// </summary>
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets/sets surname of patient.
        /// </summary>
        public String Surname
        {
            get
            {
                return _surname;
            }
            set
            {
                _surname = value;
            }
        }

        /// <summary>
        /// Gets/sets the street the patient lives along.
        /// </summary>
        public String Street
        {
            get
            {
                return _street;
            }
            set
            {
                _street = value;
            }
        }

        public String Houseno
        {
            get
            {
                return _houseno;
            }
            set
            {
                _houseno = value;
            }
        }

        /// <summary>
        /// Gets/sets the city the patient lives in.
        /// </summary>
        public String City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        /// <summary>
        /// Gets/sets the birthday of the patient.
        /// </summary>
        public String Birthday
        {
            get
            {
                return _birthday;
            }
            set
            {
                _birthday = value;
            }
        }

        /// <summary>
        /// Gets/sets the Postcode the patient lives in (Germany only).
        /// </summary>
        public int Postcode
        {
            get
            {
                return _postcode;
            }
            set
            {
                _postcode = value;
            }
        }

        /// <summary>
        /// Returns positions of patient data in bounding box.
        /// </summary>
        /// <returns></returns>
        public FormPos[] GetPositions()
        {
            return _pos;
        }

        /// <summary>
        /// Prints data to the standard console.
        /// </summary>
        public void Dump()
        {
            Console.WriteLine("Name, Nachname: " + Name + ", " + Surname);
            Console.WriteLine("Strasse, Hausnummer: " + Street + ", " + Houseno);
            Console.WriteLine("Postleitzahl, Stadt: " + Postcode + ", " + City);
            Console.WriteLine("Geburtsdatum: " + Birthday);
        }
    }
}
