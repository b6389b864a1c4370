using System;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// The HypertoniaDocumentation could not be deleted from the database.
    /// </summary>
    [Serializable]
    public class HypertoniaDeletionException : System.Exception
    {
        public HypertoniaDeletionException(System.String message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// The data access of the HypertoniaDocumentation could not be set up.
    /// </summary>
    [Serializable]
    public class HypertoniaDalInitException : System.Exception
    {
        public HypertoniaDalInitException(System.String message, Exception inner) : base(message, inner) { }
    }
}
