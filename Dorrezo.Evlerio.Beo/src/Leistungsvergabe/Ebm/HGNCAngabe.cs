using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    [Serializable]
    public partial class HGNCAngabe
    {
        public HGNCAngabe()
        {
        }

        public HGNCAngabe(string genSymbol)
        {
            GenSymbol = genSymbol;
        }

        public HGNCAngabe(string genSymbol, string genName, string artDerErkrankung)
        {
            GenSymbol = genSymbol;
            GenName = genName;
            ArtDerErkrankung = artDerErkrankung;
        }

        public string ArtDerErkrankung { get; set; }
        public string GenName { get; set; }
        public string GenSymbol { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsGenSymbolErsatzwert { get; set; }
    }
}
