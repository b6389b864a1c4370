/*
 * Returns the identifier and URL of a started Arriba consultation together with its status code
 * and status text.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public class ArribaConsultationResult : AbstractResult
    {
        public string konsultationID { get; set; }
        public string konsultationUrl { get; set; }
        public string konsultationsstatus { get; set; }
        public string konsultationsstatustext { get; set; }
        public ArribaConsultationResult()
        {
        }
    }
}
