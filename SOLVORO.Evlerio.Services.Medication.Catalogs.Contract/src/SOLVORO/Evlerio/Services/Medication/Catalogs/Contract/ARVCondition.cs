using System;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// A condition of an ARV entry: the age bounds with their unit and the sex it applies to, and
    /// whether it includes or excludes.
    /// </summary>
    [Serializable]
    public class ARVCondition
    {
        public bool Inclusion { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }

        public string Unit { get; set; }

        public string Sex { get; set; }

        public ARVCondition Clone()
        {
            return (ARVCondition)MemberwiseClone();
        }
    }
}
