/*
 * Flattens a Patient into a compact record of name parts, birth date, insurance ID and sex, whose
 * properties are written as short XML attributes. Data comes in through one of two routes. The
 * first is the parameterless constructor plus the property setters, which is how XmlSerializer
 * builds the object. The second is the Patient constructor, which FromBeoPatient wraps. Sex is
 * gated by SexSpecified, so a value of None produces no attribute at all.
 */
using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo.PatientManagement ;

using Dorrezo.Evlerio.Client ;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class BMPMikroPatient
    {
        private string                      firstName;
        private string                      nachName;
        private string                      versichertenId;
        private string                      birthDate;
        /// <summary>
        /// Starts as None, so a patient with unknown or unmapped gender is serialized without an s
        /// attribute.
        /// </summary>
        private AdministrativeSex           sex                     = AdministrativeSex.None;
        private string                      title;
        private string                      vorsatzWort;
        private string                      namensZusatz;

        public BMPMikroPatient()
        {
            
        }

        /// <summary>
        /// A null patient yields an object with every field unset, the same as the parameterless
        /// constructor.
        /// </summary>
        public BMPMikroPatient(Patient patientToUse)
        {
            if (patientToUse != null)
            {
                this.firstName              = patientToUse.FirstName ;
                this.nachName               = patientToUse.Name ;
                // The insurance ID is copied only from a latest card that exists and whose type is
                // not Unknown. Otherwise versichertenId stays null, and because it is a null
                // string, no egk attribute is written.
                var lastKvk = patientToUse.GetLatestKvk();
                if((lastKvk != null) && (lastKvk.CardType != KVKCardType.Unknown))
                    this.versichertenId     = lastKvk.MembershipID; 

                this.birthDate              = patientToUse.BirthDateUltraShortString; 
                // Unknown gender skips the mapping and leaves sex at None. Any GenderDef value the
                // switch does not list also ends as None through the default case.
                if (patientToUse.Gender != GenderDef.Unknown)
                {
                    switch (patientToUse.Gender)
                    {
                        case GenderDef.Male:
                            sex = AdministrativeSex.Male ;
                            break ;

                        case GenderDef.Female:
                            sex = AdministrativeSex.Female ;
                            break ;

                        case GenderDef.Undefined:
                            sex = AdministrativeSex.Undefined;
                            break;
                        case GenderDef.Divers:
                            sex = AdministrativeSex.Divers;
                            break;
                        default:
                            sex = AdministrativeSex.None;
                            break;
                    }
                }
                this.title                  = patientToUse.Title;
                this.vorsatzWort            = patientToUse.VorsatzWort;
                this.namensZusatz           = patientToUse.NameAffix;
            }
        }

        [XmlAttribute(AttributeName="g")]
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        [XmlAttribute(AttributeName="f")]
        public string NachName
        {
            get { return nachName; }
            set { nachName = value; }
        }

        [XmlAttribute(AttributeName="egk")]
        public string VersichertenId
        {
            get { return versichertenId; }
            set { versichertenId = value; }
        }

        [XmlAttribute(AttributeName="b")]
        public string BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }

        [XmlAttribute(AttributeName="s")]
        public AdministrativeSex Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: Sex is written only while this returns
        /// true. This keeps None, a member without an XmlEnum name, out of the output.
        /// </summary>
        [XmlIgnore()]
        public bool SexSpecified
        {
            get
            {
                return (sex != AdministrativeSex.None);
            }
        }

        [XmlAttribute(AttributeName = "t")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [XmlAttribute(AttributeName = "v")]
        public string VorsatzWort
        {
            get { return vorsatzWort; }
            set { vorsatzWort = value; }
        }

        [XmlAttribute(AttributeName = "z")]
        public string  NamensZusatz
        {
            get { return namensZusatz; }
            set { namensZusatz = value; }
        }

        /// <summary>
        /// Gives the same result as calling the Patient constructor directly, including the empty
        /// object for a null patient.
        /// </summary>
        public static BMPMikroPatient FromBeoPatient(Patient patientToUse)
        {
            var bmpMikro = new BMPMikroPatient(patientToUse) ;

            return bmpMikro ;
        }

    }
}
