using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Die Klasse OKV2UKV gibt Auskunft zu allen regionalspezifischen Einschränkungen, welche einem IK zugrunde liegen. 
    /// Enthalten sind: 
    /// <list type="bullet">
    /// <item><description>OKV, in dessen KV-Region der Mandant sitzt.</description></item>
    /// <item><description>List&lt;KVRegion&gt; alle KV-Region, in der der Mandant ebenfalls sitzt.</description></item>
    /// </list>
    /// </summary>
    [Serializable()]
    public class OKV2UKV
    {
        /// <summary>
        /// Die Eigenschaft OKV gibt Auskunft über die OKV-Region des IK
        /// </summary>
        public long OKV { get; set; }

        /// <summary>
        ///  Die Eigenschaft nUKV enthält alle regionalspezifischen Einschränkungen, welche einem IK zugrunde liegen
        /// </summary>
        public List<long> UKVs { get; set; }


        /// <summary>
        /// Initialisiert eine neue Instanz der OKV2UKV-Klasse
        /// </summary>
        public OKV2UKV()
        {
            // Starts empty, so UKVs is never null after construction.
            this.UKVs = new List<long>();
        }
   }
}
