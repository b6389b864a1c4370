using System;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    /// <summary>
    /// Building the pages of a form failed.
    /// </summary>
    public class FormularInitializationException : Exception
    {
        public FormularInitializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
