/*
 * Plain data holders: DiGaItem carries two names, a RedaktionellerSteckbrief text and a
 * HealthAppPrescriptionUnit, which holds a PZN plus Indikationen and Kontraindikationen strings.
 */
namespace Dorrezo.Evlerio.Beo.DiGa
{
    public class DiGaItem
    {
        public HealthAppPrescriptionUnit DiGaVE { get; set; }
        public string NameDiGaModul { get; set; }
        public string NameDiGa { get; set; }
        public string RedaktionellerSteckbrief { get; set; }
    }

    public class HealthAppPrescriptionUnit
    {
        public string PZN { get; set; }

        public string Indikationen { get; set; }

        public string Kontraindikationen { get; set; }
    }
}
