using System;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// A filter used when performing find/delete operations against the repository.
    /// </summary>
    [Serializable]
    public class CommunicationFindFilter : ICommunicationFindFilter
    {
        /// <summary>
        /// Gets or sets a text string which identifies the communicator whose communications are to be sought.
        /// </summary>
        public string Communicator { get; set; }

        /// <summary>
        /// Gets or sets a text string which identifies the communication operation whose communications are to be sought.
        /// </summary>
        public string Operation { get; set; }

        /// <summary>
        /// Gets or sets the state of the communication. Only if this value has been set will communications with matching state be returned.
        /// </summary>
        public CommunicationState? State { get; set; }

        /// <summary>
        /// Gets or sets a DateTime instance which must be "older as" the sought communications.
        /// </summary>
        public DateTime? NewerAs { get; set; }

        /// <summary>
        /// Gets or sets the communication batch to which communications to be sought for must belong to.
        /// </summary>
        public Guid? BatchId { get; set; }

        /// <summary>
        /// Gets or sets the unique ID for the communication to be sought for.
        /// </summary>
        public Guid? CommunicationGuid { get; set; }
    }
}
