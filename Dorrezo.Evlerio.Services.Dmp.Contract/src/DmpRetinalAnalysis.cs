using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The ophthalmological retina examination: performed, or initiated. Null means not
    /// answered.
    /// </summary>
    public class DmpRetinalAnalysis
    {
        public bool? Performed { get; set; }

        public bool? Initiated { get; set; }

        /// <summary>
        /// True where the examination was answered as not performed.
        /// </summary>
        public bool WasNotPerformed
        {
            get { return Performed == false; }
        }
    }
}
