using System;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Organisationdatastructure
    /// </summary>
    [Serializable]
    public struct OrganisationData
    {
        /// <summary>
        /// Name of the organisation
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public String Name;
        /// <summary>
        /// Description of the organisation
        /// </summary>
        [Constraint(MaxChars = 60)]
        public String Description;
        /// <summary>
        /// Token of the organisation
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 8)]
        public String Token;
        /// <summary>
        /// Street name
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public String Street;
        /// <summary>
        /// Postcode
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 7)]
        public String Postcode;
        /// <summary>
        /// City name
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public String City;
        /// <summary>
        /// RootOID of the organisation
        /// </summary>
        public String RootOID;
        /// <summary>
        /// Licence Key
        /// </summary>
        public String LicenceKey;
        /// <summary>
        /// DIMDI RootOID
        /// </summary>
        public String DIMDIRootOID;
        /// <summary>
        /// Code of the organisation
        /// </summary>
        public String Code;
        /// <summary>
        /// Tax number
        /// </summary>
        public String TaxNumber;
        /// <summary>
        /// Stamp
        /// </summary>
        public String Stamp;
        /// <summary>
        /// Type of the organisation
        /// </summary>
        public InstitutionType OrganisationType;
        /// <summary>
        /// default-Parameters
        /// </summary>
        public static OrganisationData Default
        {
            get
            {
                return new OrganisationData();
            }
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// The argument is not used; uniqueness is checked against every loaded organisation
        /// instead.
        /// </summary>
        internal void Validate(Organisation data)
        {
            ConstraintAttribute.Validate(this);
            String ErrorMessage = String.Empty;
            foreach (Organisation o in World.Instance._AllOrganisation.Values)
            {
                // Names are compared without regard to case. An organisation with the same RootOID
                // counts as itself, so updating an organisation does not clash with its own entry.
                if (o.Name.ToUpper() == Name.ToUpper() && RootOID != o.RootOID)
                {
                    // The deactivation note is added only for a name clash, not for a token clash.
                    if (o.IsDeactivated) ErrorMessage = "\n" + string.Format(SR.Message_UserIsDeactive, Name);
                    throw new ValidationException(String.Format(SR.Message_AlreadyExists, SR.MessagePart_Organisation) + ErrorMessage, this.GetType().GetField("Name"));
                }
                // A null Name or Token on either side throws NullReferenceException here, not
                // ValidationException.
                if (o.Token.ToUpper() == Token.ToUpper() && RootOID != o.RootOID)
                {
                    throw new ValidationException(String.Format(SR.Message_AlreadyExists, SR.MessagePart_OrganisationToken),
                        this.GetType().GetField("Token"));
                }
            }
        }
    }
}
