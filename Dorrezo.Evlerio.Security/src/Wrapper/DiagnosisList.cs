/*
 * Holds a set of diagnosis entries with an assurance string and a permanent-diagnosis flag,
 * serializable for XML. The constructors create an empty list, and both AddDiagnose overloads
 * append an entry only when no existing entry has the same Code, so each code appears at most
 * once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("DiagnosisList -> Diagnosis: {Diagnosis.Count}, Error: {Error.Id}, DiagnoseAssureness: {DiagnoseAssureness}, IsPermanentDiagnosis: {IsPermanentDiagnosis}")]
    public class DiagnosisList
    {
        public List<Diagnosis> Diagnosis { get; set; }
        
        public string DiagnoseAssureness { get; set; }
       
        public bool IsPermanentDiagnosis { get; set; }

        /// <summary>
        /// Excluded from XML because it only mirrors the list; it reads Diagnosis.Count directly,
        /// so it needs Diagnosis to be non-null.
        /// </summary>
        [XmlIgnore]
        public int Count { get { return this.Diagnosis.Count; } }


        public DiagnosisList() 
        {
            this.Diagnosis = new List<Diagnosis>();
        }

        public DiagnosisList(string diagnoseAssureness)
            : this()
        {
            this.DiagnoseAssureness = diagnoseAssureness;
        }


        public void AddDiagnose(string diagnoseCode, bool IsGeneric)
        {
            // The match is an exact, case-sensitive comparison of Code: adding "A1" after "A1"
            // does nothing, while "a1" is added. If the list was set to null, the call is silently
            // skipped.
            if (this.Diagnosis != null && this.Diagnosis.Find(p => p.Code.Equals(diagnoseCode)) == null)
            {
                Diagnosis nd = new Diagnosis();
                nd.Code = diagnoseCode;
                nd.IsGeneric = IsGeneric;
                this.Diagnosis.Add(nd);
            }
        }

        public void AddDiagnose(Diagnosis d)
        {
            if (this.Diagnosis != null && this.Diagnosis.Find(p => p.Code.Equals(d.Code)) == null)
            {
                this.Diagnosis.Add(d);
            }
        }
    }
}
