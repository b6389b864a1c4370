/*
 * XML-serializable request with root RequestForMarkRecordPrinted; it names the record to mark as
 * printed and carries key-value operation parameters for the call.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForMarkRecordPrinted")]
    public class MarkRecordPrintedRequest
    {
        public ReferenceRecordDto Identity;

        public Dorrezo.Fxr.Foundation.OperationParameters Parameters;

    }
}
