using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One medication line of a documentation: prescribed, contra-indicated, and the
    /// optional extra choice some lines carry (named by AdditionalValueName, keyed by
    /// AdditionalValueIdentifier). Null means not answered.
    /// </summary>
    public class DmpMedicationStatus
    {
        public bool? Prescribed { get; set; }

        public bool? ContraIndication { get; set; }

        public bool? AdditionalValue { get; set; }

        public string AdditionalValueName { get; set; }

        public string AdditionalValueIdentifier { get; set; }
    }
}
