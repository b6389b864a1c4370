using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// How far a service was accounted in a selective contract: its state, the kind of accounting
    /// and the way it was dispatched.
    /// </summary>
    [Serializable]
    public class LeistungAdditionalData
    {
        public long LeistungId { get; set; }
        public AccountingState AccountingState { get; set; }
        public AccountingType AccountingType { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.DispatchType DispatchType { get; set; }
    }
}
