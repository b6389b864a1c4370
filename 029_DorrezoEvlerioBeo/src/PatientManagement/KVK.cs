using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class KVK
    {
        public virtual string AnschriftZusatz { get; set; }
        public virtual System.DateTime? ApprovalDate { get; set; }
        public virtual BesonderePersonengruppe BesPersonengruppe { get; set; }
        public virtual KVKCardType CardType { get; set; }
        public virtual string CDMVersion { get; set; }
        public virtual string City { get; set; }
        public virtual void CopyPruefungsnachweiseFromOthereGK() { throw new NotImplementedException(); }
        public virtual long CostCenterId { get; set; }
        public virtual string Country { get; set; }
        public virtual string DateOfBirth { get; set; }
        public virtual string DateOfBirthForADT(bool p0) { throw new NotImplementedException(); }
        public virtual DMPKennzeichen DmpKennzeichen { get; set; }
        /// <summary>The last day of the quarter the date falls in.</summary>
        public static System.DateTime EndOfQuarter(System.DateTime p0) { return new Dorrezo.Evlerio.Beo.Common.Quarter(p0).GetEndDate(); }
        public virtual string FirstName { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Gender { get; set; }
        public virtual string GetCityforFormsHeader(bool p0, int? p1) { throw new NotImplementedException(); }
        public virtual InsuranceTypes GetInsuranceType() { throw new NotImplementedException(); }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes GetInsurantType() { throw new NotImplementedException(); }
        /// <summary>
        /// The card's kind of cost carrier for a Schein of that K-Tab (Ktab): private insurance
        /// gives Privat; a special billing area (K-Tab 1 to 9: BVG, BEG, social welfare ...) gives
        /// SKT; any other card with a VKNR is statutory (GKV).
        /// </summary>
        public virtual KostentraegerArt GetKTArt(int ktab)
        {
            switch (InsuranceType)
            {
                case InsuranceTypes.P:
                case InsuranceTypes.PKV:
                case InsuranceTypes.Privat:
                case InsuranceTypes.Private:
                case InsuranceTypes.PRIVATE:
                case InsuranceTypes.PrivateInsurance:
                case InsuranceTypes.privateKrankenversicherung:
                case InsuranceTypes.PrivatePatient:
                case InsuranceTypes.PrivateTreatment:
                    return KostentraegerArt.Privat;
            }
            if (ktab >= (int)Dorrezo.Evlerio.Beo.ScheinManagement.Ktab.K_Tab_1 && ktab <= (int)Dorrezo.Evlerio.Beo.ScheinManagement.Ktab.K_Tab_9)
                return KostentraegerArt.SKT;
            return string.IsNullOrEmpty(VKNR) ? KostentraegerArt.Unbekannt : KostentraegerArt.GKV;
        }
        public static int GetQuarter() { throw new NotImplementedException(); }
        public virtual bool HaseEB { get; set; }
        public virtual string Hausnummer { get; set; }
        public virtual string HistoricalKVKNumber { get; set; }
        public virtual string IK { get; set; }
        public virtual System.DateTime? ImportDate { get; set; }
        public virtual InsuranceTypes InsuranceType { get; set; }
        public virtual InsurantTypes InsurantType { get; set; }
        public virtual bool IsApproved { get; set; }
        public virtual bool IsApprovedForQuarter(System.DateTime p0) { throw new NotImplementedException(); }
        public static bool IseGKMembershipIdValid(string p0) { throw new NotImplementedException(); }
        public virtual object IsIntercepted { get; set; }
        public virtual bool IsKVK_of_GKV { get; set; }
        public static bool IsMembershipIDAnEGKNumber(string p0) { throw new NotImplementedException(); }
        public virtual bool IsNew { get; set; }
        public virtual bool IsOffical { get; set; }
        public virtual bool IsValidDateOfBirth() { throw new NotImplementedException(); }
        public virtual bool IsValidStatusergaenzung() { throw new NotImplementedException(); }
        public virtual bool IsValidVersichertenstatus() { throw new NotImplementedException(); }
        public virtual long KVKID { get; set; }
        public virtual string KVName { get; set; }
        public virtual System.DateTime? LastRead { get; set; }
        public virtual string MembershipID { get; set; }
        public virtual string Name { get; set; }
        public virtual string NameAffix { get; set; }
        public virtual string OldVersichertenstatus { get; set; }
        public virtual string OriginalKVName { get; set; }
        public virtual long PatientID { get; set; }
        public virtual string Postfach { get; set; }
        public virtual string PostfachCity { get; set; }
        public virtual string PostfachWLC { get; set; }
        public virtual string PostfachZipCode { get; set; }
        public virtual System.DateTime Quarter { get; set; }
        public virtual string ReaderApprovalNumber { get; set; }
        public virtual void SetKVKData(System.Data.IDataReader p0) { throw new NotImplementedException(); }
        /// <summary>Reads the KVK from one row of a data set, as from a reader standing on it.</summary>
        public virtual void SetKVKData(System.Data.DataRow row)
        {
            System.Data.DataTable table = row.Table.Clone();
            table.ImportRow(row);
            using (System.Data.DataTableReader reader = table.CreateDataReader())
            {
                reader.Read();
                SetKVKData(reader);
            }
        }
        public static object StartOfQuarter() { throw new NotImplementedException(); }
        public virtual string Statusergaenzung { get; set; }
        public virtual string Street { get; set; }
        public virtual string StreetOhneHN { get; set; }
        public virtual string Title { get; set; }
        public virtual Dorrezo.Common.DataContainer.ValidationResultSet Validate(bool p0, System.DateTime p1, bool p2) { throw new NotImplementedException(); }
        public virtual System.DateTime? ValidFrom { get; set; }
        public virtual System.DateTime? ValidUntil { get; set; }
        public virtual string Versichertenstatus { get; set; }
        public virtual bool Visible { get; set; }
        public virtual string VKNR { get; set; }
        public virtual string Vorsatzwort { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Common.DataContainer.eGKVSDMData> VSDMUpdateData { get; set; }
        public virtual string WLC { get; set; }
        public virtual string WOP { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual string ZipCodeSubstitute { get; set; }
        public virtual bool EqualsBasics(Dorrezo.Evlerio.Beo.PatientManagement.KVK p0) { throw new NotImplementedException(); }
        public virtual bool EqualsMandatory(Dorrezo.Evlerio.Beo.PatientManagement.KVK p0) { throw new NotImplementedException(); }
        public virtual bool? IsAnyGenerationOf_eGK { get; set; }
        public virtual bool IsExpired(System.DateTime p0) { throw new NotImplementedException(); }
        public virtual bool IsValidReplacement(Dorrezo.Evlerio.Beo.PatientManagement.KVK p0, object p1) { throw new NotImplementedException(); }
    }
}
