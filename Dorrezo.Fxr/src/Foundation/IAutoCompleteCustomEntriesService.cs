/*
 * Reads and removes string-keyed auto-complete entries for the form selected by the settable
 * FormKey.
 */
using System.Collections.Generic;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Foundation
{
	public interface IAutoCompleteCustomEntriesService
	{
		Dictionary<string, AutoCompleteEntries> GetEntries();
		void RemoveEntries(Dictionary<string, List<string>> removingEntiries);
		FormResolutionKey FormKey { get; set; }
	}
}
