using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Identifikation für ein Formular.
    ///  Stellt Eigenschaften zur Verfügung. </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.DebuggerDisplay("FormIdentity-> UniqueName: {UniqueName}, ValidFrom: {ValidFrom}, FormDisplayName: {FormDisplayName}, IsBlankoFormular: {IsBlankoFormular}, IsFullPrint: {IsFullPrint}, EditAfterPrintAllowed: {EditAfterPrintAllowed}, IdentifyingNames: {IdentifyingNames}, IsIntendedToPatients: {IsIntendedToPatients}")]
    public class FormIdentity
    {
        public String FormDisplayName { get; set; }

        public string FormDisplayToolTip { get; set; }

        /// <summary>
        /// Identifies form uniquely in the system
        /// Concatenation of Unique name and valid from date
        /// </summary>
        public string FormularUniqueName { get { return UniqueName + ValidFrom.ToString("yyyyMMdd"); } }

        public DateTime ValidFrom { get; set; }

        public string UniqueName { get; set; }

        /// <summary>
        /// Gets or sets the FormGroup
        /// UniqueName of Formdefinition use to group related same forms
        /// </summary>
        public string FormGroup { get; set; }

        public bool IsBlankoFormular { get; set; }

        public bool IsFullPrint { get; set; }

        public bool IsHIFPrePrint { get; set; }

        public int PageSize { get; set; }

        public bool Portrait { get; set; }

        /// <summary>
        /// If form has the property EditAfterPrintAllowed
        ///  = true => PrintProfile.PrintStamp = false otherwise 
        ///  = false => no need to adjust the profile
        ///  Property is read from digikat attribute editafterprintallowed
        /// </summary>   
        public bool EditAfterPrintAllowed { get; set; }

        /// <summary>
        /// Comma separated list of identifying names
        /// </summary>
        public string IdentifyingNames { get; set; }

        /// <summary>
        /// Flag to identify, that this form is intended be given to a patient.
        /// </summary>
        public bool IsIntendedToPatients { get; set; }

        /// <summary>
        /// getter for the <see cref="FormDisplayName"/> string
        /// to be used when sorting the printer profiles in a checked collection box
        /// </summary>
        /// <returns>the FormDisplayName</returns>
        public override string ToString()
        {
            return FormDisplayName;
        }
    }
}
