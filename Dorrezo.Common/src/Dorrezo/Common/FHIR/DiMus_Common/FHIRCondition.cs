/*
 * Models a Condition resource: clinical and verification status, a coded concept, and string
 * references to a patient and a practitioner. A helper looks up an extension on one of the
 * concept's codings. Its own GetXmlFragment only throws, so serialization has to come from a
 * subclass override.
 */
using System;
using System.Linq;

using Dorrezo.Common.Util;


namespace Dorrezo.Common.FHIR.DiMus_Common
{
    /// <summary>
    /// https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Condition/1.2
    /// </summary>
    public class FHIRCondition : FHIRResource
    {
        public FHIRCondition()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "Condition";
        }

        public ConditionClinicalStatus ClinicalStatus { get; set; }

        public ConditionVerificationStatus VerificationStatus { get; set; }

        public FHIRCodeableConcept Code { get; set; }

        /// <summary>
        /// GUID aus dem Patientenressourcen
        /// </summary>
        public string Patient_ref_GUID { get; set; }

        /// <summary>
        /// GUID aus dem Practitionerressourcen
        /// </summary>
        public string Practitioner_ref_GUID { get; set; }

        #region Helper

        /// <summary>
        /// Searches the extensions of the coding at codingsIndex for one whose URL matches Uri,
        /// ignoring case. It returns null when there is no coding, no extension or no match. An
        /// index at or past the count falls back to the first coding, e.g. index 5 with 2 codings
        /// reads coding 0.
        /// </summary>
        protected FHIRExtension GetExtension(string Uri, int codingsIndex = 0)
        {
            if (!Code.Codings.IsNullOrEmpty())
            {
                if (codingsIndex >= Code.Codings.Count) { codingsIndex = 0; }
                if (Code.Codings[codingsIndex].Extensions.IsNullOrEmpty()) { return null; }

                return Code.Codings[codingsIndex].Extensions.Find((ext) => string.Compare(ext.Url.OriginalString, Uri, true) == 0);
            }
            else return null;
        }

        #endregion Helper

        public override string GetXmlFragment()
        {
            throw new NotImplementedException("Bitte nur in abgeleiteten Klassen verwenden!");
        }


    }
}
