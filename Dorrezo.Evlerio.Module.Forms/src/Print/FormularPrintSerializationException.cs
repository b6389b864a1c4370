using System;

namespace Dorrezo.Evlerio.Module.Forms.Print
{
    /// <summary>
    /// The form data could not be serialized for printing.
    /// </summary>
    public class FormularPrintSerializationException : FormularPrintException
    {
        public FormularPrintSerializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
