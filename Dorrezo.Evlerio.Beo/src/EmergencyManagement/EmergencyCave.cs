/*
 * Keeps exactly five text entries, each with a Sort position and a timestamp, in a list that the
 * constructor fills and no later code resizes. SetAt and Clear write by position. Entries returns
 * the list sorted by Sort. SerializableEntries is what XmlSerializer reads and writes, because
 * Entries carries XmlIgnore. Both setters copy each incoming entry into the slot given by its Sort
 * and skip entries whose Sort is out of range.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
	[Serializable]
	public class EmergencyCave
	{
		[Serializable]
		public class EmergencyCaveEntry
		{
			private int _Sort;
			private string _Content;
			private DateTime _Date;
			
			public int Sort
			{
				get { return _Sort; }
				set { _Sort = value; }
			}
			
			public string Content
			{
				get { return _Content; }
				set { _Content = value; }
			}
			
			public DateTime Date
			{
				get { return _Date; }
				set { _Date = value; }
			}
		}
			
		private List<EmergencyCaveEntry> _Entries;
		
		[System.Xml.Serialization.XmlIgnore()]
		public List<EmergencyCaveEntry> Entries
		{
			get 
			{
				// Sorts the stored list in place on each read and returns that same list rather
				// than a copy.
				_Entries.Sort(delegate(EmergencyCaveEntry e1, EmergencyCaveEntry e2)
				              {
				              	return Comparer<int>.Default.Compare(e1.Sort, e2.Sort);
				              });
				return _Entries;
			}
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				foreach (EmergencyCaveEntry item in value)
				{
					if (item.Sort < 0 || item.Sort > 4)
					{
						continue;
					}
					// Slots that no incoming entry names keep their old entry; an entry with Sort
					// 2 replaces only slot 2.
					_Entries[item.Sort] = item;
				}
			}
		}
		
		public EmergencyCaveEntry[] SerializableEntries
		{
			get 
			{
				return _Entries.ToArray();
			}
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				foreach (EmergencyCaveEntry item in value)
				{
					if (item.Sort < 0 || item.Sort > _Entries.Count - 1)
					{
						continue;
					}
					_Entries[item.Sort] = item;
				}
			}
		}

		
		public EmergencyCave()
		{
			// Fills slots 0 to 4 so that each entry's Sort equals its index, which both setters
			// rely on when they write by Sort.
			_Entries = new List<EmergencyCaveEntry>(5);
			for (int i = 0; i < 5; i++)
			{
				EmergencyCaveEntry entry = new EmergencyCaveEntry();
				entry.Content = String.Empty;
				entry.Sort = i;
				entry.Date = DateTime.Now;
				_Entries.Add(entry);
			}
		}
		
		public void SetAt(int position, string content)
		{
			if (position < 0 || position > 4)
			{
				throw new ArgumentOutOfRangeException("position");
			}

			_Entries[position].Content = content;
			// Each write also restamps Date, so Clear leaves all five dates at the time of the
			// call.
			_Entries[position].Date = DateTime.Now;
		}

		public void Clear()
		{
			for (int i = 0; i < 5; i ++)
				SetAt(i, String.Empty);
		}
	}
}
