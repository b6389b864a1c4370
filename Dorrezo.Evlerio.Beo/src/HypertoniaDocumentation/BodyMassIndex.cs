using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class BodyMassIndex
    {
        public int? BodySize { get; set; }
        public int? BodyWeight { get; set; }
        /// <summary>Body weight (kg) by the square of the body size (cm, as metres), to one decimal; 0 where either is missing.</summary>
        public decimal Calculate()
        {
            if (!BodySize.HasValue || !BodyWeight.HasValue || BodySize.Value <= 0)
                return 0m;
            decimal metres = BodySize.Value / 100m;
            return Math.Round(BodyWeight.Value / (metres * metres), 1);
        }
    }
}
