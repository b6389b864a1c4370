/*
 * Holds one permanent diagnosis read from GDT data as plain settable values, with no parsing or
 * checks of its own.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Beo.Gdt
{
   public  class GdtPermanentDiagnosis
    {
        #region Constructors

        public GdtPermanentDiagnosis()
        {
        }

        #endregion

        #region Public Properties

        public DateTime Date { get; set; }

        public string Text { get; set; }

        public string IcdCode { get; set; }

        public DiagnosticSureness GdtDiagnosticSureness { get; set; }

        public SideLocalization GdtSideLocalization { get; set; }

        #endregion

        #region Public Members

        /// <summary>
        /// Description and Excemption are not created by the constructor, so both stay null until a
        /// caller assigns a list.
        /// </summary>
        public List<string> Description { get; set; }

        public List<string> Excemption { get; set; }

        #endregion
    }
}
