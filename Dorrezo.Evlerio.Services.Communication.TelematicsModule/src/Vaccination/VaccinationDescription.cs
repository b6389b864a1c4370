namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Vaccination
{
    public class VaccinationDescription : IEntryDescription
    {
        public VaccinationDescription()
        {
        }

        public VaccinationDescription( string name )
        {
            Name = name;
            // Descriptions created from a name alone get an empty code, so they equal only other
            // entries with the same name and an empty code.
            Code = "";
        }

        #region IEntryDescription Member

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get; set;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals( object obj )
        {
            VaccinationDescription vaccinationDescription = obj as VaccinationDescription;
            if (vaccinationDescription == null)
                return false;

            // Equality compares name and code; two entries with the same name but different codes
            // are not equal.
            return vaccinationDescription.Name == Name && vaccinationDescription.Code == Code;
        }

        public override int GetHashCode()
        {
            // The hash is built from name and code, so instances that are equal by name and code
            // hash the same in hash-based collections.
            unchecked
            {
                return ((Name ?? "").GetHashCode() * 397) ^ (Code ?? "").GetHashCode();
            }
        }

        #endregion
    }
}
