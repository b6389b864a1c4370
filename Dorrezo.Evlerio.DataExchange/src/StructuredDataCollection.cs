using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Xml.Serialization;

	[DebuggerDisplay("StructuredDataCollection -> Name: {Name}, OriginalFieldKey: {OriginalFieldKey}, Value: {Value}, Count: {Count}")]
	public class StructuredDataCollection
	{
		private string _Value;
		private string _Name;
		private StructuredDataCollection _Parent;
		private int _LineNumber;

		/// <summary>
		/// Child nodes keep their insertion order; they can only be reached through the indexer,
		/// the enumerator, the lookups below or the Childs collection.
		/// </summary>
		private List<StructuredDataCollection> _Childs = new List<StructuredDataCollection>();

		/// <summary>
		/// Was/is this field a custom field
		/// </summary>
		private bool _WasCustomField = false;
		private string _OriginalFieldKey = null;

		/// <summary>
		/// The parent link is only stored here; the child is not added to the parent's list.
		/// </summary>
		public StructuredDataCollection(string name, string value, StructuredDataCollection parent, int lineNumber, bool wasCustom)
		{
			_Name = name;
			_Value = value;
			_Parent = parent;
			_LineNumber = lineNumber;
			_WasCustomField = wasCustom;
		}

		public StructuredDataCollection()
		{
		}

		[XmlIgnore]
		public int Count
		{
			get { return _Childs.Count; }
		}

		[XmlIgnore()]
		public StructuredDataCollection this[int pos]
		{
			get
			{
				return _Childs[pos];
			}
		}

		/// <summary>
		/// used for custom fields: before replacing the field key st refers to the original field key
		/// item kind of hacked cause item was introduces short before release; should be rebuild (also in exporter) for official mapping
		/// </summary>
		public string OriginalFieldKey
		{
			get { return _OriginalFieldKey; }
			set { _OriginalFieldKey = value; }
		}

		/// <summary>
		/// Sets/Gets whether this was a custom field in nature
		/// This will be changed from the MappingService once the 
		/// custom field was set in the formularvalue (and not only
		/// in the TFE) after the first read round!
		/// </summary>
		public bool WasCustomField
		{
			get { return _WasCustomField; }
			set { _WasCustomField = value; }
		}
		
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

		[XmlIgnore]
		public ICollection<StructuredDataCollection> Childs
		{
			get
			{
				return _Childs;
			}
		}

		/// <summary>
		/// Serialized form of the children: the getter returns a copy, and the setter replaces all
		/// children, where null leaves the list empty.
		/// </summary>
		public StructuredDataCollection[] ChildArray
		{
			get
			{
				StructuredDataCollection[] childrenCopy = new StructuredDataCollection[_Childs.Count];
				_Childs.CopyTo(childrenCopy);
				return childrenCopy;
			}
			set
			{
				_Childs.Clear();
				if (value != null)
				{
					// Parent is not set on children that are restored here.
					_Childs.AddRange(value);
				}
			}
		}

		[XmlIgnore]
		public StructuredDataCollection Parent
		{
			get { return _Parent; }
			set { _Parent = value; }
		}

		public int LineNumber
		{
			get { return _LineNumber; }
			set { _LineNumber = value; }
		}


		/// <summary>
		/// This is uh... index noted for performance... thus it should not be used in UI (WPF...)!
		/// Removes the first node having the given name and returns it
		/// In: patient.patdata.plz
		/// On a patient-node, will return the patient-node
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public StructuredDataCollection RemoveNode(string p)
		{
			for (int i = 0; i < _Childs.Count; i++)
			{
				// Names are compared ignoring case, and children with a null name never match.
				if (_Childs[i].Name != null && _Childs[i].Name.Equals(p, StringComparison.InvariantCultureIgnoreCase))
				{
					StructuredDataCollection removedNode = _Childs[i];
					// The decrement has no effect, because the method returns right after removing
					// one match.
					_Childs.RemoveAt(i--);
					return removedNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns all childs having the given name
		/// </summary>
		/// <param name="childName"></param>
		/// <returns></returns> 
		public ICollection<StructuredDataCollection> SearchChilds(string childName)
		{
			LinkedList<StructuredDataCollection> list = new LinkedList<StructuredDataCollection>();
			// A null name returns an empty list, not null.
			if (childName == null)
			{
				return list;
			}

			foreach (StructuredDataCollection child in _Childs)
			{
				// Calling Equals on childName lets a child with a null name simply fail to match.
				if (childName.Equals(child.Name, StringComparison.InvariantCultureIgnoreCase))
				{
					list.AddLast(child);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the first child having the given name.
		/// </summary>
		/// <param name="childName"></param>
		/// <returns></returns>
		public StructuredDataCollection GetFirstChild(string childName)
		{
			if (childName != null)
			{
				foreach (StructuredDataCollection child in _Childs)
				{
					if (childName.Equals(child.Name, StringComparison.InvariantCultureIgnoreCase))
					{
						return child;
					}
				}
			}
			return null;
		}


		public void AddChild(StructuredDataCollection child)
		{
			// A null child is silently ignored.
			if (child != null)
			{
				_Childs.Add(child);
			}
		}

		/// <summary>
		/// Adds the child; the predecessor is not used
		/// </summary>
		/// <param name="pred"></param>
		/// <param name="child"></param>
		public void AddChild(StructuredDataCollection pred, StructuredDataCollection child)
		{
			// pred is ignored, so the child is always appended at the end.
			AddChild(child);
		}


		/// <summary>
		/// Public GetEnumerator lets foreach walk the direct children without the class
		/// implementing IEnumerable.
		/// </summary>
		public IEnumerator<StructuredDataCollection> GetEnumerator()
		{
			return _Childs.GetEnumerator();
		}
	}
}
