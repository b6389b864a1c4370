using System;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// A diagnosis that is already stored (for the patient, or in the schein) was to be stored again.
    /// </summary>
    [Serializable]
    public class DuplicateException : Exception
    {
        public DuplicateException(string message) : base(message) { }
    }
}
