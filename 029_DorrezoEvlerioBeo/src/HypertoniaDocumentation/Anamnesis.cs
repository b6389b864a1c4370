using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class Anamnesis
    {
        public bool Apoplex { get; set; }
        public bool DiabetisMellitus { get; set; }
        public System.DateTime DiagnoseKnownSince { get; set; }
        public bool FamApoplex { get; set; }
        public bool FamDiabMell { get; set; }
        public bool FamKhk { get; set; }
        public bool Igt { get; set; }
        public bool Khk { get; set; }
        public bool LipometabolicDisorder { get; set; }
        public object Misc { get; set; }
        public bool Nephropathie { get; set; }
        public bool None { get; set; }
        public bool Pavk { get; set; }
        public object Smoker { get; set; }
    }
}
