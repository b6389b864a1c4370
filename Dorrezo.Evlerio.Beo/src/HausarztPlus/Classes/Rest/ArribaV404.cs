/*
 * Returns an Arriba consultation's status, status text and result, plus the documents produced for
 * it, each with a name, a module and a content string.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public class ArribaConsultationStateResult : AbstractResult
    {
        public string konsultationsstatus { get; set; }
        public string konsultationsstatustext { get; set; }
        public string ergebnis { get; set; }
        /// <summary>
        /// This stays null unless it is filled, so check it before iterating.
        /// </summary>
        public Konsultationsdokumente[] konsultationsdokumente { get; set; }
        public ArribaConsultationStateResult()
        {

        }
    }
    public class Konsultationsdokumente
    {
        public string name { get; set; }
        public string modul { get; set; }
        public string dokument { get; set; }
        public Konsultationsdokumente()
        {
        }
    }
}
