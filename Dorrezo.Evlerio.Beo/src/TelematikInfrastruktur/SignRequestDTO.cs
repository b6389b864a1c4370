namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System.Collections.Generic;

    /// <summary>
    /// DataTransferObject, das für einen Signaturauftrag genutzt wird
    /// </summary>
    public class SignRequestDTO
    {
        /// <summary>
        /// Gets or sets the jobnumber.
        /// </summary>
        public string Jobnumber { get; set; }

        /// <summary>
        /// Gets or sets the card handle hba or SMCB.
        /// </summary>
        public string CardHandleHBAorSMCB { get; set; }

        /// <summary>
        /// Gets or sets the documents to be signed list.
        /// </summary>
        public List<DocumentToBeSigned> DocumentsToBeSignedList { get; set; }

        /// <summary>
        /// Gets or sets the user pseudonym.
        /// </summary>
        public string UserPseudonym { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [card handle is HBA].
        /// </summary>
        public bool CardHandleIsHBA { get; set; }

        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        public ConnectorContext Context { get; set; }
    }
}
