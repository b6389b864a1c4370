using System;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// A reason a care provider's contract participation was cancelled; the lists show
    /// <see cref="Reason"/>, the data layer stores <see cref="CauseOfCancellationId"/>.
    /// </summary>
    [Serializable]
    public class CauseOfCancellation
    {
        public long CauseOfCancellationId { get; set; }
        public string Reason { get; set; }
    }

    /// <summary>The ids of the cancellation causes that 100's cancellation form preselects a reason for.</summary>
    public enum CauseOfCancellationType
    {
        KuendigungDurchArzt = 1,
        KuendigungDurchBeirat = 2,
        RueckgabeKassenzulassung = 3,
        Ruhestand = 4,
        Verstorben = 5
    }
}
