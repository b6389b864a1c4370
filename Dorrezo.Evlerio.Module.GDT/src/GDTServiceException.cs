/*
 * Defines the exception type used for GDT service failures; it carries only a message string.
 */
using System;

namespace Dorrezo.Evlerio.Module.GDT
{
    public class GDTServiceException : ApplicationException
    {
        public GDTServiceException(string message)
            : base(message)
        {
            // empty initialisation
        }
    }
}
