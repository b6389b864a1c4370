using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The secondary disorders documented beside the programme's own indication.
    /// </summary>
    public class DmpSecondaryDisorders
    {
        public bool? ArterialHypertension { get; set; }

        public bool? AsthmaBronchiale { get; set; }

        public bool? Avk { get; set; }

        public bool? ChronCardiacInsufficiency { get; set; }

        public bool? Copd { get; set; }

        public bool? DiabetesMellitus { get; set; }

        public bool? Khk { get; set; }

        public bool? LipometabolicDisorder { get; set; }

        public bool? NotSpecified { get; set; }

        public bool? Stroke { get; set; }
    }
}
