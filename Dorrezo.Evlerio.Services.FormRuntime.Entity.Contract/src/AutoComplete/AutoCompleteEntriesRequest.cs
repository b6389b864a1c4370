/*
 * XML-serializable request with root RequestForLoadAutoCompleteEntries; it names the entries to
 * load by a unique name and a ValidFrom date.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForLoadAutoCompleteEntries")]
    public class AutoCompleteEntriesRequest
    {
        public DateTime ValidFrom;
        public string UniqueName;

    }
}
