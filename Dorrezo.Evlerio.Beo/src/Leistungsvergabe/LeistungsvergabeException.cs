using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// What the fee code assignment throws when a code cannot be assigned (missing catalogue, care
    /// provider or Schein, an unparsable entry) or the user cancelled it (message "CANCEL"). The
    /// message is shown to the user as it stands.
    /// </summary>
    [Serializable]
    public class LeistungsvergabeException : Exception
    {
        public LeistungsvergabeException()
        {
        }

        public LeistungsvergabeException(string message)
            : base(message)
        {
        }

        public LeistungsvergabeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected LeistungsvergabeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
