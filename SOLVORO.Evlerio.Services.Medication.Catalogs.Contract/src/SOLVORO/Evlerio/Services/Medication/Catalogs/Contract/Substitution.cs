/*
 * Describes one substitution group for medication. It holds a participation type, a leading ATC
 * code, candidate packages, further ATC codes, a priority and text. The constructor fills every
 * list and the report text, so the Has... flags can count without null checks. SortedList returns
 * the packages in the order set by the participation type and fills in the group's ATC code on
 * packages that lack one. Clone builds a new group with copies of selected parts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security.Wrapper;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{

  
    /// <summary>
    /// Short XML element names (SU, P0 to P6) are the stored format, so changing them breaks
    /// serialized data.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "SU")]
    [DebuggerDisplay("Substitution-> ATC: {ATC}, Priority: {Priority}, TextReport: {TextReport}")]
    public class Substitution
    {
        #region Constractor

        /// <summary>
        /// Setting the lists here is what lets HasData and HasATCData read Count directly. A caller
        /// who later assigns null to Data or ATCData makes those flags throw.
        /// </summary>
        public Substitution()
        {
            TextDescription = new List<DescriptionText>();
            ATCData = new List<ATCCode>();
            Data = new List<PackageData>();

            //--- Defaults ---
            ParticipationType = ParticipationType.Undefined;
            TextReport = new ReportText();
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Eigenschaft oder Feld nach P0.
        /// </summary>
        [XmlElement("P0")]
        public ParticipationType ParticipationType { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P1.
        /// </summary>
        [XmlElement("P1")]
        public ATCCode ATC { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P2.
        /// </summary>
        [XmlElement("P2")]
        public List<PackageData> Data { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P6.
        /// </summary>
        [XmlElement("P6")]
        public List<ATCCode> ATCData { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P3.
        /// </summary>
        [XmlElement("P3")]
        public int Priority { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P4.
        /// </summary>
        [XmlElement("P4")]
        public List<DescriptionText> TextDescription { get; set; }

        /// <summary>
        /// Eigenschaft oder Feld nach P5.
        /// </summary>
        [XmlElement("P5")]
        public ReportText TextReport { get; set; }

        [XmlIgnore]
        public bool HasData
        {
            get
            {
                return Data.Count > 0;
            }
        }

        [XmlIgnore]
        public bool HasATCData
        {
            get
            {
                return ATCData.Count > 0;
            }
        }

        /// <summary>
        /// Returns a new list that is sorted by the participation type. Undefined sorts like Weldelor;
        /// any other type keeps the stored order.
        /// </summary>
        [XmlIgnore]
        public List<PackageData> SortedList
        {
            // The list is new, but its entries are the same PackageData objects as in Data.
            // Sorting uses List.Sort, which is not stable, so packages with equal sort keys may
            // swap places.
            get
            {
                var sortedData = new List<PackageData>();
                if (HasData) sortedData.AddRange(Data);

                switch (ParticipationType)
                {
                    case ParticipationType.Undefined:
                    case ParticipationType.WELDELOR:
                        sortedData.Sort((pd1, pd2) => pd1.WeldelorSortOrder.CompareTo(pd2.WeldelorSortOrder));
                        break;
                    case ParticipationType.S3C:
                        sortedData.Sort((pd1, pd2) => pd1.S3CSortOrder.CompareTo(pd2.S3CSortOrder));
                        break;
                }

                // For each package that reports no ATC codes, a clone of this group's ATC is added
                // unless a code equal to ATC.Code is already there. Because the package objects
                // are shared, the added code also shows up through Data.
                var packagesWithoutATCCodes = sortedData.FindAll(p => p.HasATCs == false);
                foreach (var package in packagesWithoutATCCodes)
                {
                    if (package.ATCs.Exists(p => p.Code.Equals(ATC.Code) == true) == true) continue;
                    package.ATCs.Add(ATC.Clone());
                }
                
                return sortedData;
            }
        }

        #endregion


        /// <summary>
        /// Only ATC, Priority, TextReport and Data are carried over, and each package is cloned.
        /// ParticipationType stays at the constructor's Undefined, and ATCData and TextDescription
        /// start empty.
        /// </summary>
        public Substitution Clone()
        {
            Substitution substitution = new Substitution
            {
                ATC = ATC != null ? ATC.Clone() : null,
                Priority = Priority,
                TextReport = TextReport != null ? TextReport.Clone() : null,
            };

            if (HasData)
            {
                foreach (PackageData p in Data)
                    substitution.Data.Add(p.Clone());
            }

            return substitution;
        }
    }
}
