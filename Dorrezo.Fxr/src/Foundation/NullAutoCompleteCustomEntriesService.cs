/*
 * Implements the auto-complete custom entries service as a no-op: it keeps no entries and ignores
 * removal requests, holding only the form key.
 */
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Foundation
{
    public sealed class NullAutoCompleteCustomEntriesService : IAutoCompleteCustomEntriesService
    {
        public FormResolutionKey FormKey { get; set; }

        public void RemoveEntries(Dictionary<string, List<string>> removingEntiries)
        {
        }

        public Dictionary<string, AutoCompleteEntries> GetEntries()
        {
            // A new empty dictionary is built on each call, so callers can change it without
            // affecting later calls.
            return new Dictionary<string, AutoCompleteEntries>();
        }
    }
}
