using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Medication
{
    /// <summary>
    /// One package of a medicament (a PZN) as the client prescribes it: catalogue values of the
    /// package, the medicament it belongs to (Parent) and the prescribing choices (amount, aut idem,
    /// taking plan). Stored as XML in formular elements, continuous and emergency medications.
    /// </summary>
    [Serializable]
    public class PharmaceuticalOccurence
    {
        /// <summary>
        /// Who put an occurrence on a patient's emergency medication list.
        /// </summary>
        [Serializable]
        public class EmergencyMedicationContext
        {
            public long CareProviderID { get; set; }
            public long CostCenterID { get; set; }
            public long UserID { get; set; }
        }

        public int Amount { get; set; }
        public bool? AutIdem { get; set; }
        public double Discount130B { get; set; }
        public EmergencyMedicationContext EmergencyMedicationData { get; set; }
        public bool IsAnesthetic { get; set; }
        public bool IsInPriscusList { get; set; }
        public bool IsLifestyle { get; set; }
        public bool IsNegative { get; set; }
        public string LongName { get; set; }
        public string MedicationComment { get; set; }
        public bool NeedsPharmacy { get; set; }
        public bool NeedsPrescription { get; set; }
        public bool OutOfSale { get; set; }
        public int PackageAmount { get; set; }
        public string PackingSize { get; set; }
        public Pharmaceutical Parent { get; set; }
        public long PatientPayment { get; set; }
        public string PharmaceuticalCentralNumber { get; set; }
        public string PharmaceuticalFormName { get; set; }
        public string Quantity { get; set; }
        public string QuantityUnit { get; set; }
        public string RebatesCategory { get; set; }
        public string RebatesContractIdentifier { get; set; }
        public PharmaceuticalOccurenceResultType ResultType { get; set; }
        /// <summary>
        /// Price in cents.
        /// </summary>
        public long SalesPrice { get; set; }
        public string ShortName { get; set; }
        public string TakingPlan { get; set; }

        /// <summary>
        /// The catalogue object this occurrence was made from; not serialized.
        /// </summary>
        [XmlIgnore]
        public object Tag { get; set; }
    }

    /// <summary>
    /// A medicament of the catalogue: the common values of its packages.
    /// </summary>
    [Serializable]
    public class Pharmaceutical
    {
        public PharmaceuticalAgent[] Agents { get; set; }
        public AtcCode[] ATCs { get; set; }
        public bool IsAnesthetic { get; set; }
        public bool IsNegative { get; set; }
        public bool IsOTC { get; set; }
        public string Name { get; set; }
        public bool NeedsPharmacy { get; set; }
        public bool NeedsPrescription { get; set; }
        public PharmaceuticalProducer Producer { get; set; }

        /// <summary>
        /// The code of the first ATC, or null without one.
        /// </summary>
        [XmlIgnore]
        public string FirstATCCode
        {
            get { return ATCs != null && ATCs.Length > 0 && ATCs[0] != null ? ATCs[0].AtcCodeName : null; }
        }
    }

    [Serializable]
    public class AtcCode
    {
        public string AtcCodeName { get; set; }
        public string Description { get; set; }
    }
}
