using System;

namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Class to define an aid item for prescription or not.
    /// </summary>
    public class AidItem
    {
        /// <summary>
        /// Gets or sets the name. 
        /// </summary>
        /// <value>Name of the aid item.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the ID. 
        /// </summary>
        /// <value>Aid ID (e.G. Hmv pznr).</value>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the requested formular instance ID. 
        /// </summary>
        /// <value>The requested formular instance ID.</value>
        public string RequestedFormularInstanceID { get; set; }

        /// <summary>
        /// Gets or sets the amount. 
        /// </summary>
        /// <value>Amount of aid item.</value>
        public int Amount { get; set; }

        /// <summary>
        /// Gets or sets the requested formular type.
        /// </summary>
        /// <value>The requested formular type.</value>
        public PrescriptionFormularType RequestedFormularType { get; set; }
    }
}
