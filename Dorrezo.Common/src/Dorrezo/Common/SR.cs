using System.Globalization;
using System.Resources;

namespace Dorrezo.Common
{
    /// <summary>
    /// The strings of Dorrezo.Common (SR.resx).
    /// </summary>
    internal static class SR
    {
        private static ResourceManager _ResourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_ResourceManager == null)
                {
                    _ResourceManager = new ResourceManager("Dorrezo.Common.SR", typeof(SR).Assembly);
                }
                return _ResourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ArrayCannotBeEmpty
        {
            get { return ResourceManager.GetString("ArrayCannotBeEmpty", Culture); }
        }

        internal static string ConnectionIsNullException
        {
            get { return ResourceManager.GetString("ConnectionIsNullException", Culture); }
        }

        internal static string ConnectionNotOpenException
        {
            get { return ResourceManager.GetString("ConnectionNotOpenException", Culture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", Culture); }
        }

        internal static string ErrorNotEnoughDiskSpace
        {
            get { return ResourceManager.GetString("ErrorNotEnoughDiskSpace", Culture); }
        }

        internal static string ExcTypeDoesNotImplementIModule
        {
            get { return ResourceManager.GetString("ExcTypeDoesNotImplementIModule", Culture); }
        }

        internal static string ExceptionWhileAccessingIsolatedStorage
        {
            get { return ResourceManager.GetString("ExceptionWhileAccessingIsolatedStorage", Culture); }
        }

        internal static string ExceptionWhileLoadingCacheFromStorage
        {
            get { return ResourceManager.GetString("ExceptionWhileLoadingCacheFromStorage", Culture); }
        }

        internal static string ExceptionWhileStoringCacheInStorage
        {
            get { return ResourceManager.GetString("ExceptionWhileStoringCacheInStorage", Culture); }
        }

        internal static string Guard_FileExists
        {
            get { return ResourceManager.GetString("Guard_FileExists", Culture); }
        }

        internal static string Guard_InvalidTypeValue
        {
            get { return ResourceManager.GetString("Guard_InvalidTypeValue", Culture); }
        }

        internal static string InvalidEnumValue
        {
            get { return ResourceManager.GetString("InvalidEnumValue", Culture); }
        }

        internal static string LANRValidationInvalidChecksum
        {
            get { return ResourceManager.GetString("LANRValidationInvalidChecksum", Culture); }
        }

        internal static string LANRValidationInvalidFGCode
        {
            get { return ResourceManager.GetString("LANRValidationInvalidFGCode", Culture); }
        }

        internal static string LANRValidationInvalidLength
        {
            get { return ResourceManager.GetString("LANRValidationInvalidLength", Culture); }
        }

        internal static string LANRValidationValueIsDummyValue
        {
            get { return ResourceManager.GetString("LANRValidationValueIsDummyValue", Culture); }
        }

        internal static string LANRValidationValueIsEmptyOrNotNumeric
        {
            get { return ResourceManager.GetString("LANRValidationValueIsEmptyOrNotNumeric", Culture); }
        }

        internal static string PartialDate_InconsistentPartialDate
        {
            get { return ResourceManager.GetString("PartialDate_InconsistentPartialDate", Culture); }
        }

        internal static string PolicyDoesntSupportType
        {
            get { return ResourceManager.GetString("PolicyDoesntSupportType", Culture); }
        }

        internal static string PolicyForIdentifierAlreadyExists
        {
            get { return ResourceManager.GetString("PolicyForIdentifierAlreadyExists", Culture); }
        }

        internal static string PolicyForIdentifierWasntFound
        {
            get { return ResourceManager.GetString("PolicyForIdentifierWasntFound", Culture); }
        }

        internal static string StringCannotBeEmpty
        {
            get { return ResourceManager.GetString("StringCannotBeEmpty", Culture); }
        }

        internal static string TransactionNotOpenException
        {
            get { return ResourceManager.GetString("TransactionNotOpenException", Culture); }
        }

        internal static string TransactionOpenException
        {
            get { return ResourceManager.GetString("TransactionOpenException", Culture); }
        }

        internal static string TransactionRequiredException
        {
            get { return ResourceManager.GetString("TransactionRequiredException", Culture); }
        }

        internal static string TypesNotAssignable
        {
            get { return ResourceManager.GetString("TypesNotAssignable", Culture); }
        }

        internal static string ValidationResultSet_Error
        {
            get { return ResourceManager.GetString("ValidationResultSet_Error", Culture); }
        }

        internal static string ValidationResultSet_Information
        {
            get { return ResourceManager.GetString("ValidationResultSet_Information", Culture); }
        }

        internal static string ValidationResultSet_Warning
        {
            get { return ResourceManager.GetString("ValidationResultSet_Warning", Culture); }
        }
    }
}
