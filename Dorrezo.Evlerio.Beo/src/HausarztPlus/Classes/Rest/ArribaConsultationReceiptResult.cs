/*
 * Carries the status code and status text returned for an Arriba consultation receipt.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public class ArribaConsultationReceiptResult : AbstractResult
    {
        public string konsultationsstatus { get; set; }
        public string konsultationsstatustext { get; set; }
        public ArribaConsultationReceiptResult()
        {
        }
    }
}
