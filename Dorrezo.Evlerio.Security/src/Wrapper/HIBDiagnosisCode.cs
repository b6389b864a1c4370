/*
 * A single HIB diagnosis code with its ids, a valuation level, a family doctor catalog flag and a
 * maximum age. The valuation is turned into a display colour, and Clone copies every property, so
 * filtered clones of levels and groups get independent codes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Enthält einen HIB-Diagnoseschlüssel.
	/// </summary>
    [Serializable]
    [XmlRoot(ElementName = "HIBDiagnosisCode", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("HIBDiagnosisCode-> Short: {Short}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, Valuation: {Valuation}, FamilyDoctorDiagnosisCatalog: {FamilyDoctorDiagnosisCatalog}, MaxAge: {MaxAge}")]
    public class HIBDiagnosisCode : HIBDiagnosisBase
    {
        #region Properties
        /// <summary>
        /// Die Id des Codes.
        /// </summary>
        public long CodeId { get; set; }

        /// <summary>
        /// Die Level-Id, unter welchem der Schlüssel eingeordnet ist.
        /// </summary>
        public long LevelId { get; set; }

        /// <summary>
        /// Valuation drives ValuationColor: 1, 2 and 3 map to increasingly dark greens, and every
        /// other value, including 0, maps to white.
        /// </summary>
        public int Valuation { get; set; }

        /// <summary>
        /// HIBDiagnosisLevel reads this flag to decide whether a code survives a family-doctor-only
        /// clone and whether the level counts as having family doctor diagnoses.
        /// </summary>
        public bool FamilyDoctorDiagnosisCatalog { get; set; }

        public int MaxAge { get; set; }

        /// <summary>
        /// Derived on each read from Valuation and left out of XML by XmlIgnore; set Valuation to
        /// change it.
        /// </summary>
        [XmlIgnore()]
        public Color ValuationColor
        {
            get
            {
                switch (this.Valuation)
                {
                    case 1:
                        return Color.FromArgb(0xBC, 0xF2, 0xB8);
                    case 2:
                        return Color.FromArgb(110, 227, 101);
                    case 3:
                        return Color.FromArgb(40, 174, 30);
                    default:
                        return Color.White;
                }
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Contructor
        /// </summary>
        public HIBDiagnosisCode() :
            base()
        {
        }
        #endregion

        #region cloning
        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public HIBDiagnosisCode Clone()
        {
            // MaxAge is copied along with the other fields.
            HIBDiagnosisCode c = new HIBDiagnosisCode();
            // This Clone hides the base Clone rather than overriding it, so the full copy is made
            // only when it is called through a HIBDiagnosisCode reference.
            c.Description = this.Description;
            c.Short = this.Short;
            c.ValidFrom = this.ValidFrom;
            c.ValidUntil = this.ValidUntil;
            c.CodeId = this.CodeId;
            c.FamilyDoctorDiagnosisCatalog = this.FamilyDoctorDiagnosisCatalog;
            c.LevelId = this.LevelId;
            c.Valuation = this.Valuation;
            c.MaxAge = this.MaxAge;

            return c;
        }
        #endregion

    }
}
