/*
 * Pairs one service code with the diagnoses that form an exception to it and an assurance string.
 * AddDiagnoseException appends a diagnosis only when no entry with the same code is present.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleCypherError -> Cypher: {Cypher}, DiagnoseAssureness: {DiagnoseAssureness}, DiagnoseException: {DiagnoseException.Count}")]
    public class RuleCypherError
    {
        public string Cypher { get; set; }

        public List<Diagnosis> DiagnoseException { get; set; }

        public string DiagnoseAssureness { get; set; }


        public RuleCypherError() 
        {
            this.DiagnoseException = new List<Diagnosis>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so DiagnoseException is created before Cypher is
        /// set.
        /// </summary>
        public RuleCypherError(string cypher)
            : this()
        {
            this.Cypher = cypher;
        }

        /// <summary>
        /// The code comparison is exact and case-sensitive, and a null list causes the call to do
        /// nothing.
        /// </summary>
        public void AddDiagnoseException(string diagnoseCode, bool isGeneric)
        {
            if (this.DiagnoseException != null && this.DiagnoseException.Find(p => p.Code.Equals(diagnoseCode)) == null)
            {
                Diagnosis d = new Diagnosis();
                d.Code = diagnoseCode;
                d.IsGeneric = isGeneric;
                this.DiagnoseException.Add(d);
            }
        }
    }
}
