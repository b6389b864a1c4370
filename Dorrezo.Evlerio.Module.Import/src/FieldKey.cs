/*
 * Holds the string keys the import code uses to name record fields, each a four-character code or
 * a short tag. Keeping them in one static class gives every lookup and comparison a single
 * spelling.
 */
namespace Dorrezo.Evlerio.Module.Import {
    
    /// <summary>
    /// The members are static readonly fields, not const, so they are read at run time. They cannot
    /// be used as switch case labels or as attribute arguments, so comparisons against them have to
    /// use equality checks or if chains.
    /// </summary>
    public static class FieldKey {
        
        /// <summary>
        /// The values are distinct across all members, so each one identifies a single field name.
        /// </summary>
        public static readonly string Con = "con0";

        public static readonly string Adt = "adt0";

        public static readonly string Prax = "prax";

        public static readonly string Besa = "besa";

        public static readonly string Con9 = "con9";

        public static readonly string Adt9 = "adt9";

        public static readonly string Fk9132 = "9132";

        public static readonly string Fk9103 = "9103";

        public static readonly string FK9106 = "9106";

        public static readonly string Patient = "8000";

        public static readonly string CardType = "3004";

        public static readonly string NameAffix = "3100";

        public static readonly string Name = "3101";

        public static readonly string FirstName = "3102";

        public static readonly string BirthDate = "3103";

        public static readonly string Title = "3104";

        public static readonly string MembershipId = "3105";

        public static readonly string Street = "3107";

        public static readonly string InsurantType = "3108";

        public static readonly string Gender = "3110";

        public static readonly string ZipCode = "3112";

        public static readonly string City = "3113";

        public static readonly string Wlc = "3114";

        public static readonly string DayOfDelivery = "4206";

        public static readonly string IcdCode = "3673";

        public static readonly string DiagnosticSureness = "3674";

        public static readonly string SideLocalization = "3675";

        public static readonly string Explanation = "3676";

        public static readonly string ExceptionFacts = "3677";

        public static readonly string Quarter = "4101";

        public static readonly string Vknr = "4104";

        public static readonly string ZulassungNummer = "4108";

        public static readonly string LastRead = "4109";

        public static readonly string ValidUntil = "4110";

        public static readonly string Ik = "4111";

        public static readonly string VersichertenStatus = "4112";

        public static readonly string Statusergaenzung = "4113";
    }
}
