/*
 * Prescription holds header data plus an array of medications. Create builds one from arrays
 * indexed by package position, turning each index into a PrescriptionMedication. The query methods
 * scan Medicaments in array order, skip null entries and medications without a package, and return
 * new arrays without changing the prescription.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;
    using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
    using System.Collections.Generic;



    [Serializable()]
    public class Prescription
    {
        public Prescription()
        { }

        public long CareProviderID { get; set; }

        public string Comment { get; set; }

        public long CostCenterID { get; set; }

        public System.Nullable<System.DateTime> CreatedDate { get; set; }
    
        public System.Nullable<System.DateTime> DeletedDate { get; set; }

        public System.Nullable<System.DateTime> HideDate { get; set; }

        public string Description { get; set; }

        public System.DateTime LastUpdate { get; set; }

        private AbstractMedication[] _Medicaments;
        /// <summary>
        /// The getter swaps a null backing array for an empty one and keeps it, so readers never
        /// see null, even after null is assigned.
        /// </summary>
        public AbstractMedication[] Medicaments
        {
            get
            {
                if (_Medicaments == null)
                {
                    _Medicaments = new AbstractMedication[] { };
                }
                return _Medicaments;
            }
            set { _Medicaments = value; }
        }

        public System.Nullable<long> PatientID { get; set; }

        public PrescriptionFormularData PrescriptionFormularData { get; set; }

        public System.Guid PrescriptionGUID { get; set; }
    
        public System.Nullable<long> PrescriptionID { get; set; }
    
        public PrescriptionType PrescriptionType { get; set; }

        public System.Nullable<System.DateTime> PrintedDate { get; set; }

        public string ReferenceKey { get; set; }

        public long UserID { get; set; }

        /// <summary>
        /// packages fixes the item count; amount, autIdem, takingPlans and
        /// medicamentPrescriptionPackageGuid are read at the same index and need at least that many
        /// elements, otherwise an IndexOutOfRangeException is thrown. additionalMetaData may be
        /// null as a whole, but if it is given, each additionalMetaData[i] must be non-null.
        /// </summary>
        public static Prescription Create(long formID, DateTime date, Package[] packages, int[] amount,
            bool[] autIdem, string[] takingPlans, MetaData[][] additionalMetaData, long userID,
            long costCenterID, long careProviderID, string description,
            Guid medicamentPrescriptionGuid, Guid[] medicamentPrescriptionPackageGuid)
        {
            Prescription pres = new Prescription();
            pres.PrescriptionGUID = medicamentPrescriptionGuid;
            pres.PrescriptionType = PrescriptionType.Prescription;
            // The form ID becomes the reference key as a string, so 42 becomes "42".
            pres.ReferenceKey = Convert.ToString(formID);
            pres.UserID = userID;
            pres.CostCenterID = costCenterID;
            pres.CareProviderID = careProviderID;
            pres.Description = description;

            AbstractMedication[] medicaments = new AbstractMedication[packages.Length];
            for (int i = 0; i < packages.Length; i++)
            {
                // The array is typed as AbstractMedication, so each new element is cast back to
                // PrescriptionMedication to set its fields.
                medicaments[i] = new PrescriptionMedication();
                ((PrescriptionMedication)medicaments[i]).PrescriptionMedicamentGUID = medicamentPrescriptionPackageGuid[i];
                ((PrescriptionMedication)medicaments[i]).Package = packages[i];
                ((PrescriptionMedication)medicaments[i]).AutIdem = autIdem[i];
                ((PrescriptionMedication)medicaments[i]).TakingPlan = takingPlans[i];
                ((PrescriptionMedication)medicaments[i]).Amount = amount[i];
                ((PrescriptionMedication)medicaments[i]).Date = date;
                // Only each entry's Type and Value are passed to AddMetaData, in array order, so
                // the MetaData objects themselves are not stored.
                if (additionalMetaData != null)
                {
                    for (int j = 0; j < additionalMetaData[i].Length; j++)
                    {
                        ((PrescriptionMedication)medicaments[i]).AddMetaData(additionalMetaData[i][j].Type, additionalMetaData[i][j].Value);
                    }
                }
            }
            pres.Medicaments = medicaments;
            return pres;
        }

        /// <summary>
        /// Two passes are used. The first puts each match at its own index in a full-length array
        /// and counts the matches, and the second packs them into an exact-size result in the same
        /// order. Example: medications [A, B, C] with A and C matching give tmp [A, null, C], a
        /// count of 2 and the result [A, C]. No match gives an empty array, never null.
        /// </summary>
        public AbstractMedication[] GetMedicamentByMetaDataEntry(MetaDataType dataType, String dataValue)
        {
            AbstractMedication[] tmp = new AbstractMedication[this.Medicaments == null ? 0 : this.Medicaments.Length];
            int tmpCount = 0;
            for (int i = 0; i < tmp.Length; i++)
            {
                if (Medicaments[i] != null && Medicaments[i].ContainsMetaData(dataType, dataValue))
                {
                    tmp[i] = Medicaments[i];
                    tmpCount += 1;
                }
            }
            AbstractMedication[] result = new AbstractMedication[tmpCount];
            for (int i = 0, j = 0; i < tmp.Length && j < tmpCount; i++)
            {
                if (tmp[i] != null)
                {
                    result[j] = tmp[i];
                    j += 1;
                }
            }
            return result;
        }

        public AbstractMedication GetMedicamentByPcn(String pcn)
        {
            // A null pcn returns null without scanning.
            if (pcn == null || this.Medicaments == null)
            {
                return null;
            }
            for (int i = 0; i < this.Medicaments.Length; i++)
            {
                // String.Compare here is culture-sensitive and case-sensitive. The first match in
                // array order wins, and a package whose PCN is null never matches a non-null pcn.
                if (this.Medicaments[i] != null && this.Medicaments[i].Package != null && String.Compare(Medicaments[i].Package.PCN, pcn) == 0)
                {
                    return this.Medicaments[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Value of the first entry of the given type, scanning medications in order
        /// and each one's metadata in order. A null result means either no such entry or an entry
        /// whose Value is null.
        /// </summary>
        public string GetMetaDataEntryValue(MetaDataType type)
        {
            int medicamentCount = this.Medicaments == null ? 0 : this.Medicaments.Length;
            for(int i=0; i < medicamentCount; ++i)
            {
                AbstractMedication medicament = this.Medicaments[i];
                if(medicament != null)
                {
                    MetaData[] metadataArray = medicament.GetAllMetaData();
                    if(metadataArray != null)
                    {
                        int metaDataCount = metadataArray.Length;
                        for(int j=0; j < metaDataCount; ++j)
                        {
                            MetaData metadataEntry = metadataArray[j];
                            if(metadataEntry != null)
                            {
                                if(metadataEntry.Type == type)
                                {
                                    return metadataEntry.Value;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        public bool TryGetCommonPrescriptionPackageType(out PrescriptionPackageType type)
        {
            // The out value is set first, so the mismatch return below leaves it at None.
            type = PrescriptionPackageType.None;

            PrescriptionPackageType commonType = PrescriptionPackageType.None;
            bool firstEntry = true;

            // Medications without a package are ignored. If none has one, the method returns true
            // with None.
            int typeCount = this.Medicaments == null ? 0 : this.Medicaments.Length;
            for(int i=0; i < typeCount; ++i)
            {
                AbstractMedication item = this.Medicaments[i];
                if(item != null && item.Package != null)
                {
                    if(firstEntry)
                    {
                        firstEntry = false;
                        commonType = item.Package.Type;
                    }
                    else
                    {
                        // Example: package types [X, X] give true and X, while [X, Y] stop at the
                        // second item and give false.
                        if(commonType != item.Package.Type)
                        {
                            commonType = PrescriptionPackageType.None;
                            return false;
                        }
                    }
                }
            }
            type = commonType;
            return true;
        }

        /// <summary>
        /// Results are concatenated in the order the types are given, so listing a type twice
        /// returns its medications twice. A null or empty types argument gives an empty array.
        /// </summary>
        public AbstractMedication[] GetMedicationsByPackageTypes(params PrescriptionPackageType[] types)
        {
            int typeCount = types == null ? 0 : types.Length;
            List<AbstractMedication> drugs = new List<AbstractMedication>();

            for(int i=0; i < typeCount; ++i)
            {
                drugs.AddRange(GetMedicationsByPackageType(types[i]));
            }

            return drugs.ToArray();
        }

        public AbstractMedication[] GetMedicationsByPackageType(PrescriptionPackageType type)
        {
            int medicamentCount = this.Medicaments == null ? 0 : this.Medicaments.Length;
            
            // The list starts with room for the medication count, which is the largest possible
            // result; the kept items stay in their original order.
            List <AbstractMedication> sameMedication = new List<AbstractMedication>(medicamentCount);

            for(int i=0; i < medicamentCount; ++i)
            {
                AbstractMedication item = this.Medicaments[i];
                if(item != null && item.Package != null && item.Package.Type == type)
                {
                    sameMedication.Add(item);
                }
            }
            return sameMedication.ToArray();
        }
    }
}
