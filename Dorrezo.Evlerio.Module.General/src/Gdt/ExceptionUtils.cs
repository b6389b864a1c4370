/*
 * Builds and throws GdtProcessingException objects that store a GdtException code as an Int32
 * under the Data key "ID". Every overload ends in one of the two that construct the exception.
 * When no message is given, the text is looked up in the SR resources by the enum member's name.
 */
using System;
using System.Text;

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    public class ExceptionUtils
    {
        public static void ThrowException(GdtException aExceptionId)
        {
            ThrowException(aExceptionId, (Exception)null);
        }

        public static void ThrowException(GdtException aExceptionId, String aMessage)
        {
            // Wrap original exception in GdtProcessingException

            GdtProcessingException exception = new GdtProcessingException(aMessage, null);
            exception.Data.Add("ID", (Int32)aExceptionId);
            throw exception;
        }

        public static void ThrowException(GdtException aExceptionId, String aMessage, Exception aInnerException)
        {
            // Wrap original exception in GdtProcessingException

            GdtProcessingException exception = new GdtProcessingException(aMessage, aInnerException);
            exception.Data.Add("ID", (Int32)aExceptionId);
            throw exception;
        }

        public static void ThrowException(GdtException aExceptionId, Exception aInnerException)
        {
            String message = GetMessageString(aExceptionId);            
            ThrowException(aExceptionId, message, aInnerException);
        }

        public static String GetMessageString(GdtException aExceptionId) 
        {
            // The resource key is the enum member's name as text, and ResourceManager.GetString
            // returns null when no resource has that name.
            return SR.ResourceManager.GetString(aExceptionId.ToString());
        }
    }
}
