using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>How many documentations of one kind (services, diagnoses …) an accounting carried.</summary>
    [Serializable]
    public class AccountingDocumentationCount
    {
        public int Count { get; set; }
        public AccountingDocumentationType DocumentationType { get; set; }
    }
}
