using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    [Serializable]
    public partial class Leistung
    {
        public virtual LeistungAdditionalInfos AdditionalInfos { get; set; }
        public virtual string ASVNr { get; set; }
        public virtual string Begruendung { get; set; }
        public virtual double? BesondereKosten { get; set; }
        public virtual Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Bewertungseinheit BesondereKostenEinheit { get; set; }
        public virtual double? Bewertung { get; set; }
        public virtual Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Bewertungseinheit BewertungEinheit { get; set; }
        public virtual long CareProviderId { get; set; }
        /// <summary>Orders services by id, then date, then fee number (FK5001); 0 for the same service.</summary>
        public virtual int CompareTo(Leistung other)
        {
            if (other == null)
                return 1;
            int result = LeistungId.CompareTo(other.LeistungId);
            if (result == 0)
                result = Date.CompareTo(other.Date);
            return result != 0 ? result : string.CompareOrdinal(FK5001, other.FK5001);
        }
        public virtual System.DateTime Date { get; set; }
        public virtual bool Deleted { get; set; }
        public virtual Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung FK4121 { get; set; }
        public virtual string FK5001 { get; set; }
        public virtual string IKNrASVHospital { get; set; }
        public virtual bool IsAbrechenbar { get; set; }
        public virtual bool IsTagtrennungsLeistung { get; set; }
        public virtual bool IsWeldelor { get; set; }
        public virtual string Lanr { get; set; }
        public virtual long LeistungId { get; set; }
        public virtual string Leistungstext { get; set; }
        public virtual string NBSNR { get; set; }
        public virtual long PatientRecordEntryId { get; set; }
        public virtual long PatientVisitId { get; set; }
        public virtual string PseudoLANRHospital { get; set; }
        public virtual int Quantity { get; set; }
        public virtual bool ReasonIsDuty { get; set; }
        public virtual long ScheinId { get; set; }
        public virtual double? Steigerungsfaktor { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz> Zusatzangaben { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz>();
    }
}
