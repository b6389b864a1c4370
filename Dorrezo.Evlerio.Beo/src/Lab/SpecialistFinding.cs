using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// A finding of a laboratory specialist (LDT record 8201); MicrobiologyFinding adds the rules
    /// of microbiology reports.
    /// </summary>
    [Serializable]
    public class SpecialistFinding : Finding
    {
        public SpecialistFinding()
        {
        }

        public SpecialistFinding(int pSatzart)
            : base(pSatzart)
        {
        }
    }
}
