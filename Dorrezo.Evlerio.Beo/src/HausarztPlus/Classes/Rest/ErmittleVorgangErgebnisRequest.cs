using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Reading a process result needs the secret returned by VorgangStartenResult together with the
    /// process id.
    /// </summary>
    public class ErmittleVorgangErgebnisRequest : AbstractRequest
    {
        public ErmittleVorgangErgebnisRequest()
        {
        }

        /// <summary>
        /// Eindeutiger Identifikator des DMP-Vertragspartners/ HzV-BP-Vertragspartners 
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// Vorgangsidentifikator 
        /// </summary>
        public string vorgangsidentifikator { get; set; }

        /// <summary> 
        /// Secret 
        /// </summary>
        public string secret { get; set; }
    }
}
