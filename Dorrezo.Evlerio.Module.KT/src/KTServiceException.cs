using System;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// Raised by the client-side KT service when it cannot serve a call, e.g. before the legacy
    /// KT service it hands on to is initialized.
    /// </summary>
    [Serializable]
    public class KTServiceException : Exception
    {
        public KTServiceException(string message)
            : base(message)
        {
        }
    }
}
