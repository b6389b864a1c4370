/*
 * Serializable data carrier that pairs one element identifier with that element's list of custom
 * autocomplete entries.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete
{
    using System;
    using System.Collections.Generic;

    [System.SerializableAttribute()]
    public class AutoCompleteEntriesDto
    {
        public string ElementId;

        public List<string> CustomEntries;

    }
}
