/*
 * Groups four string constants under one class, so each key value is written in only one place.
 */
namespace Dorrezo.Fxr.Foundation
{
    public class OperationParameterConstants
    {
        public const string MarkedAsPrinted = "MarkedPrinted";
        public const string FormDisplayName = "FormDisplayName";
        public const string CreationDate = "CreationDate";
        public const string SaveAfterPrint = "SaveAfterPrint";
    }
}
