using System;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
    /// <summary>
    /// A document of a digital participation declaration as the patient participation keeps it:
    /// the process document the service sent, with the contract's template values laid over it
    /// (see ErmittleVorgangStatusResult.GetDETEDocuments).
    /// </summary>
    [Serializable]
    public class DETEDocument : Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Dokumente
    {
    }
}
