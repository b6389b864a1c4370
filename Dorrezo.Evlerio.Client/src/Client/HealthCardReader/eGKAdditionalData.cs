/*
 * Holds extra eGK values beside the basic insured-person fields: gender, Rechtskreis, the card
 * generation, the EF.VD and EF.GVD values, and a list of eGKVSDMData entries.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    public class eGKAdditionalData
    {
        public BeoTools.GenderDef Gender {get;set;}
        public String Rechtskreis { get; set; }
        /// <summary>
        /// Stays unknown until a caller sets the generation.
        /// </summary>
        private eGKGeneration _generationMarker = eGKGeneration.unknown;
        public eGKGeneration GenerationMarker
        {
            get { return _generationMarker; }
            set {_generationMarker = value;}
        }

        //from EF.VD
        public String CDMVersion { get; set; }
        public String VorsatzWort { get; set; }
        public String AnschriftZusatz { get; set; }

        //from EF.GVD
        public String ValidFrom {get;set;}
        /// <summary>
        /// Starts as an empty list so entries can be added without a null check; the setter
        /// replaces the whole list.
        /// </summary>
        private List<eGKVSDMData> _vsdmUpdateData = new List<eGKVSDMData>();
        public List<eGKVSDMData> VDSMUpdateData
        {
            get { return _vsdmUpdateData; }
            set {_vsdmUpdateData = value;}
        }
    }
}
