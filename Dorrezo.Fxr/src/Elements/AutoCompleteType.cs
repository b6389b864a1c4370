using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Elements
{
	public sealed class AutoCompleteType
	{

		private List<string> _CustomItems;

		private readonly Dictionary<string, object> _CustomItemsHash;

		private readonly List<string> _RemovedEntries;

		public bool IsAutoComplete
		{
			get;
			set;
		}

		public List<string> SteadyItems
		{
			get;
			set;
		}

		public int TimeToLive
		{
			get;
			set;
		}

		public List<string> GetRemovedEntries()
		{
			return _RemovedEntries;
		}

		public AutoCompleteType()
		{
			SteadyItems = new List<string>();
			_RemovedEntries = new List<string>();

			_CustomItems = new List<string>();
			_CustomItemsHash = new Dictionary<string, object>();
		}

		/// <summary>
		/// Defines custom entries. Occuring double entries will be removed
		/// </summary>
		/// <param name="entries">Reference to custom entries</param>
		public void AddCustomEntries(List<string> entries)
		{
			// Replaces any earlier custom entries; null leaves the list empty.
			_CustomItemsHash.Clear();
			_CustomItems.Clear();

			if (entries != null)
			{
				// The deduplicated copy is stored, so later edits to the caller's list have no
				// effect.
				_CustomItems = RemoveDoubleEntries(entries);
				RefreshCustomItemsHash();
			}
		}

		/// <summary>
		/// Entry gets added if text doesn't already exist
		/// </summary>
		/// <param name="entry">string that shall be added as a new custom item</param>
		public void SaveEntry(string entry)
		{
			// Exact matches are checked against both lists, and the upper-case hash blocks case
			// variants of custom items, e.g. "abc" after "ABC".
			if (string.IsNullOrEmpty(entry) || SteadyItems.Contains(entry) || _CustomItems.Contains(entry) || _CustomItemsHash.ContainsKey(entry.ToUpper()))
				return;

			_CustomItems.Add(entry);

			RefreshCustomItemsHash();
		}

		/// <summary>
		/// Entry gets removed from list
		/// </summary>
		/// <param name="entry">String that holds an instance of an AutoCompleteEntry</param>
		public void RemoveEntry(string entry)
		{
			if (string.IsNullOrEmpty(entry))
				return;

			// Recorded even when the entry was not a custom item.
			_RemovedEntries.Add(entry);

			_CustomItems.Remove(entry);

			RefreshCustomItemsHash();
		}

		/// <summary>
		/// Custom entries and entries already hardcoded will be joint together with no double appearance
		/// of the entries
		/// </summary>
		/// <returns>Sorted and joint collection of AutoComplete entries</returns>
		public string[] GetAutoCompleteCollection()
		{
			var totalList = new List<string>();

			if (SteadyItems.Count > 0)
			{
				SteadyItems.ForEach(totalList.Add);
			}

			if (_CustomItems.Count > 0)
			{
				_CustomItems.ForEach(totalList.Add);
			}

			// Steady and custom items are already disjoint except for entries saved into
			// SteadyItems after dedup, which would appear twice.
			totalList.Sort();

			return totalList.ToArray();
		}

		List<string> RemoveDoubleEntries(List<string> entries)
		{
			if (entries == null)
				return entries;

			if (SteadyItems == null)
			{
				SteadyItems = new List<string>();
			}

			var noDoubleEntries = new List<string>();

			// Comparison is case-sensitive here, unlike SaveEntry, so "a" and "A" both survive.
			entries.ForEach(delegate(string entry)
			                	{
			                		if (!noDoubleEntries.Contains(entry) && !SteadyItems.Contains(entry))
			                		{
			                			noDoubleEntries.Add(entry);
			                		}
			                	});

			return noDoubleEntries;
		}

		void RefreshCustomItemsHash()
		{
			_CustomItemsHash.Clear();

			_CustomItems.ForEach(delegate(string item)
			                        	{
			                        		// Keys are upper-cased, so items differing only in
			                        		// case share one key.
			                        		if (!_CustomItemsHash.ContainsKey(item.ToUpper()))
			                        		{
			                        			_CustomItemsHash.Add(item.ToUpper(), null);
			                        		}
			                        	});
		}

		/// <summary>
		/// Only custom items can be removed; steady items never match. A null text throws
		/// NullReferenceException.
		/// </summary>
		public bool AllowRemoving(string text)
		{
			return _CustomItemsHash.ContainsKey(text.ToUpper());
		}
	}
}
