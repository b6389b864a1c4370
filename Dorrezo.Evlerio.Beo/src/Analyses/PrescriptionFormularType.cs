using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Formular type of a prescription in the prescription statistic, stored as its number.
    /// NotSet (also named All) is the filter entry for every type.
    /// </summary>
    [Serializable]
    public enum PrescriptionFormularType
    {
        NotSet = -1,
        All = NotSet,
        None = 0,
        [DisplayText("Kassenrezept")]
        KV = 1,
        [DisplayText("BtM-Rezept")]
        BTM = 2,
        [DisplayText("Privatrezept")]
        Private = 3,
        [DisplayText("Grünes Rezept")]
        Green = 4,
        [DisplayText("E-Rezept (Kasse)")]
        KvE = 5,
        [DisplayText("E-Rezept (privat)")]
        PrivateE = 6,
        [DisplayText("Sprechstundenbedarf")]
        SSB = 7,
        [DisplayText("T-Rezept")]
        TRecipe = 8,
        [DisplayText("Arzneimittel-Therapie")]
        AMTHO = 9,
        Medical = 10
    }
}
