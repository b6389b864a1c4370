/*
 * Holds the date range, short key and description shared by HIB diagnosis groups, levels and
 * codes, each of which copies these four properties in its own Clone.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Gemeinsame Basis der HIB-Diagnoseelemente.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("HIBDiagnosisBase-> Short: {Short}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    [XmlRoot(ElementName = "HIBDiagnosisBase", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    public class HIBDiagnosisBase
    {
        #region Properties
        public DateTime ValidFrom { get; set; }

        public DateTime ValidUntil { get; set; }

        public string Short { get; set; }

        public string Description { get; set; }
        #endregion

        #region Construction
        /// <summary>
        /// Contructor
        /// </summary>
        public HIBDiagnosisBase()
        {
        }
        #endregion

        #region cloning
        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public HIBDiagnosisBase Clone()
        {
            // Always creates a plain HIBDiagnosisBase, so cloning a group, level or code through a
            // base reference drops the subclass data. The subclasses define their own Clone
            // methods, which also copy their extra properties.
            HIBDiagnosisBase c = new HIBDiagnosisBase();
            c.Description = this.Description;
            c.Short = this.Short;
            c.ValidFrom = this.ValidFrom;
            c.ValidUntil = this.ValidUntil;

            return c;
        }
        #endregion
    }
}
