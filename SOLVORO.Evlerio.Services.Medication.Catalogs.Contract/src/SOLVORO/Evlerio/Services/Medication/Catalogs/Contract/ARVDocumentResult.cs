using System;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// The content of an ARV document.
    /// </summary>
    [Serializable]
    public class ARVDocumentResult : BaseResult
    {
        public byte[] Data { get; set; }
    }
}
