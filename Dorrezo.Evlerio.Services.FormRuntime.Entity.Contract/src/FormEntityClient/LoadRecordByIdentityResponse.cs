/*
 * Load response that returns the record's form data context, its template as a string and a record
 * reference in FullRecord, on top of the inherited ServiceResponse members.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForLoadRecordByIdentity")]
    public class LoadRecordByIdentityResponse : ServiceResponse
    {
        public Dorrezo.Fxr.Foundation.DataContext Data;

        public string Template;

        public ReferenceRecordDto FullRecord;

    }
}
