namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// Author specialty codes for document metadata (specialist titles of the further-training
    /// regulations). The lists in the metadata dialog and the default choice in ePAEntry collect
    /// every public static field of this class by reflection, so a specialty is added as a field.
    /// </summary>
    public class AuthorSpecialty
    {
        public static ePAMetaEntry FAAllgemeinmedizin = new ePAMetaEntry(code: "010", codingSystem: "urn:oid:1.2.276.0.76.5.514", displayName: "FA Allgemeinmedizin");
    }
}
