using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    // The kinds of Schein a web method takes or returns as a Schein (ScheinManagement's SOAP calls).
    [System.Xml.Serialization.XmlInclude(typeof(AmbulanteBehandlung))]
    [System.Xml.Serialization.XmlInclude(typeof(Ueberweisung))]
    [System.Xml.Serialization.XmlInclude(typeof(BelegaerztlicheBehandlung))]
    [System.Xml.Serialization.XmlInclude(typeof(NotfallSchein))]
    [System.Xml.Serialization.XmlInclude(typeof(PrivatSchein))]
    [System.Xml.Serialization.XmlInclude(typeof(IGELSchein))]
    [System.Xml.Serialization.XmlInclude(typeof(BGSchein))]
    [System.Xml.Serialization.XmlInclude(typeof(CommunicationSchein))]
    [System.Xml.Serialization.XmlInclude(typeof(DmpKostenerstattung))]
    [System.Xml.Serialization.XmlInclude(typeof(IvSchein))]
    [Serializable]
    public partial class Schein
    {
        public virtual bool Accounted { get; set; }
        public virtual System.DateTime? AccountedDate { get; set; }
        public virtual ErrorLevel AccountedErrorLevel { get; set; }
        public virtual string AccountedErrorText { get; set; }
        public virtual System.DateTime? BlockDate { get; set; }
        public virtual bool Blocked { get; set; }
        /// <summary>
        /// The rule check of a Schein against the card read on fk4109 with its special group of
        /// persons and DMP mark. The base Schein has no rules of its own; each kind of Schein adds
        /// its checks to this list.
        /// </summary>
        public virtual System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage> CheckRules(System.DateTime? fk4109, Dorrezo.Evlerio.Beo.PatientManagement.BesonderePersonengruppe besP, Dorrezo.Evlerio.Beo.PatientManagement.DMPKennzeichen dmp) { return new System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage>(); }
        public virtual bool Complete { get; set; }
        public virtual System.DateTime CreationDate { get; set; }
        public virtual System.DateTime? DatumKontaktAufnahmeZALVINIA4115 { get; set; }
        public virtual bool Deleted { get; set; }
        public virtual bool DiagnosisError { get; set; }
        public virtual string DiagnosisErrorText { get; set; }
        public virtual int FK4101 { get; set; }
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.Ktab FK4106 { get; set; }
        public virtual Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung FK4121 { get; set; }
        public virtual AbrechnungsGebiet FK4122 { get; set; }
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.PersonenKreis FK4123 { get; set; }
        public virtual string FK4124 { get; set; }
        public virtual bool FK4202 { get; set; }
        public virtual bool FK4204 { get; set; }
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe FK4239 { get; set; }
        /// <summary>
        /// The kind of the Schein; a Schein class that stands for one kind returns it fixed.
        /// </summary>
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType GetScheinType() { return ScheinType; }
        /// <summary>
        /// Whether the Schein belongs to a care contract: only an IvSchein does, found from its
        /// participation on the reader's side (so no setter, and no XML of it).
        /// </summary>
        public virtual bool HasHZVContext { get { return false; } }
        public virtual string InfoVermittlungsArt4105 { get; set; }
        public virtual bool InsuranceError { get; set; }
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.InsuranceHolder InsuranceHolder { get; set; }
        /// <summary>
        /// A new Schein carries the BSNR (VÄndG), as a reopened one does; the reader sets a stored
        /// Schein's own value. 025's card-data strip shows the old KV number only for one that is not.
        /// </summary>
        public virtual bool IsVaendGCompliant { get; set; } = true;
        public virtual long KvkId { get; set; }
        public virtual bool LeistungError { get; set; }
        public virtual string LeistungErrorText { get; set; }
        public virtual long PatientId { get; set; }
        public virtual bool Postpone { get; set; }
        public virtual bool PrintSkt { get; set; }
        /// <summary>
        /// A Schein made in the program is recoverable (its errors shown, reactivation allowed); the
        /// reader sets a stored Schein's own value, which an imported one has false.
        /// </summary>
        public virtual bool Recoverable { get; set; } = true;
        public virtual System.Drawing.Color ScheinColor { get; set; }
        public virtual long ScheinDetailId { get; set; }
        public virtual bool ScheinError { get; set; }
        public virtual long ScheinId { get; set; }
        public virtual Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType ScheinType { get; set; }
        public virtual long SurgeryId { get; set; }
        public virtual System.DateTime ValidFrom { get; set; }
        public virtual System.DateTime ValidUntil { get; set; }
        public virtual Scheinvermittlungsart? VermittlungsArt4103 { get; set; }
        public virtual string VermittlungsCode4114 { get; set; }
        public virtual bool ZipValid { get; set; }
        public virtual List<ScheinUntergruppe> GetScheinSubGroups() { return new List<ScheinUntergruppe>(); }
    }
}
