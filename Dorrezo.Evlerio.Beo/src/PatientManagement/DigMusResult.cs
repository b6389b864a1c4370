using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Class DigMusResult
    /// </summary>
    public class DigMusResult
    {
        /// <summary>
        /// Member variable
        /// </summary>
        private List<DigMusRow> _Rows = new List<DigMusRow>();

        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<DigMusRow> Rows
        {
            get { return _Rows; }
        }

        /// <summary>
        /// Gets the e au.
        /// </summary>
        /// <value>The get e au.</value>
        public List<DigMusRow> GeteAU
        {
            get
            {
                List<DigMusRow> eAU = new List<DigMusRow>();
                // The Exists check is redundant with FindAll; either way an empty list comes back
                // when nothing matches. Cancellation documents (eAUStorno) count as eAU.
                if (_Rows.Exists(p => (p.DocumentType == SignedDocumentType.eAU || p.DocumentType == SignedDocumentType.eAUStorno) && p.Deleted == DateTime.MinValue)) 
                    eAU = _Rows.FindAll(p => (p.DocumentType == SignedDocumentType.eAU || p.DocumentType == SignedDocumentType.eAUStorno) && p.Deleted == DateTime.MinValue);

                return eAU;
            }
        }

        /// <summary>
        /// Gets the e rp.
        /// </summary>
        /// <value>The get e rp.</value>
        public List<DigMusRow> GeteRP
        {
            get
            {
                List<DigMusRow> eRP = new List<DigMusRow>();
                // Only rows that are not deleted are returned; a new list is built on every read.
                if (_Rows.Exists(p => p.DocumentType == SignedDocumentType.eRP && p.Deleted == DateTime.MinValue))
                    eRP = _Rows.FindAll(p => p.DocumentType == SignedDocumentType.eRP && p.Deleted == DateTime.MinValue);

                return eRP;
            }
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                return Rows.Count;
            }
        }

        /// <summary>
        /// Gets the count e au.
        /// </summary>
        /// <value>The count e au.</value>
        public int CounteAU
        {
            get
            {
                // Rebuilds the filtered list for each call, so the cost grows with the number of
                // rows.
                return GeteAU.Count;
            }
        }

        /// <summary>
        /// Gets the count e rp.
        /// </summary>
        /// <value>The count e rp.</value>
        public int CounteRP
        {
            get
            {
                return GeteRP.Count;
            }
        }
    }
}
