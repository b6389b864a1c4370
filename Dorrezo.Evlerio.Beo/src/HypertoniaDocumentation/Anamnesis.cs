using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class Anamnesis
    {
        public Anamnesis()
        {
            // A documentation always holds this date (087's editor puts it back when cleared, its print reads it).
            DiagnoseKnownSince = DateTime.Today;
        }

        public Anamnesis(bool smoker, bool none, bool famKhk, bool famApoplex, bool famDiabMell, bool lipometabolicDisorder, bool diabetisMellitus, bool igt, bool pavk, bool khk, bool apoplex, bool nephropathie, bool misc, System.DateTime? diagnoseKnownSince)
        {
            Smoker = smoker;
            None = none;
            FamKhk = famKhk;
            FamApoplex = famApoplex;
            FamDiabMell = famDiabMell;
            LipometabolicDisorder = lipometabolicDisorder;
            DiabetisMellitus = diabetisMellitus;
            Igt = igt;
            Pavk = pavk;
            Khk = khk;
            Apoplex = apoplex;
            Nephropathie = nephropathie;
            Misc = misc;
            DiagnoseKnownSince = diagnoseKnownSince;
        }

        public bool Apoplex { get; set; }
        public bool DiabetisMellitus { get; set; }
        public System.DateTime? DiagnoseKnownSince { get; set; }
        public bool FamApoplex { get; set; }
        public bool FamDiabMell { get; set; }
        public bool FamKhk { get; set; }
        public bool Igt { get; set; }
        public bool Khk { get; set; }
        public bool LipometabolicDisorder { get; set; }
        public bool Misc { get; set; }
        public bool Nephropathie { get; set; }
        public bool None { get; set; }
        public bool Pavk { get; set; }
        public bool Smoker { get; set; }
    }
}
