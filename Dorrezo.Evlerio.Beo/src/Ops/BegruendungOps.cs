using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class BegruendungOps
    {
        /// <summary>Adds the side a letter names (R right, L left, B both sides; any other none).</summary>
        public void AddExpectedLocalization(char side)
        {
            if (ExpectedLocalizations == null)
                ExpectedLocalizations = new List<Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization>();
            switch (char.ToUpperInvariant(side))
            {
                case 'R': ExpectedLocalizations.Add(Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.Right); break;
                case 'L': ExpectedLocalizations.Add(Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.Left); break;
                case 'B': ExpectedLocalizations.Add(Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.BothSides); break;
                default: ExpectedLocalizations.Add(Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.None); break;
            }
        }
        public List<Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization> ExpectedLocalizations { get; set; }
        /// <summary>The letter of the expected side at the index (R, L, B), or a blank for none.</summary>
        public char GetSideLocationAsChar(int index)
        {
            string text = Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(ExpectedLocalizations[index]);
            return string.IsNullOrEmpty(text) ? ' ' : text[0];
        }
        public string Key { get; set; }
    }
}
