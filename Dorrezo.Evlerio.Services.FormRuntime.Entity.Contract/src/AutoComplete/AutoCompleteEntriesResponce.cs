/*
 * XML-serializable response with root ResponseForAllAutoCompleteEntries; it extends
 * ServiceResponse with an array holding one entry set per autocomplete element.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForAllAutoCompleteEntries")]
    public class AutoCompleteEntriesResponce : ServiceResponse
    {
        public AutoCompleteEntriesDto[] AutoCompleteEntries;

    }
}
