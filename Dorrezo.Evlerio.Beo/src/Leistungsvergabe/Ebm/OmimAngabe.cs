using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    [Serializable]
    public partial class OmimAngabe
    {
        public OmimAngabe()
        {
        }

        /// <summary>
        /// An OMIM entry of the catalogue: the gene code (G) with the gene's name and the
        /// phenotype code (P) with the kind of disease.
        /// </summary>
        public OmimAngabe(string omimGCode, string omimPCode, string genName, string erkrankungsart)
        {
            OmimGCode = omimGCode;
            OmimPCode = omimPCode;
            GenName = genName;
            Erkrankungsart = erkrankungsart;
        }

        public string Erkrankungsart { get; set; }
        public string GenName { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsGCodeErsatzwert { get; set; }
        public bool IsPCodeErsatzwert { get; set; }
        public string OmimGCode { get; set; }
        public string OmimPCode { get; set; }
    }
}
