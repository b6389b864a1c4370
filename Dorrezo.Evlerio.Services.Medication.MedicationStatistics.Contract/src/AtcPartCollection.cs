/*
 * Holds one level of AtcPart nodes and finds a node anywhere below that level by code, descending
 * through the Items of each match level by level.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class AtcPartCollection
	{
		private AtcPart[] _Items;

		public AtcPart[] Items
		{
			get{
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public AtcPartCollection()
		{
		}

		public void BintTo(IAtcPartsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}

		/// <summary>
		/// Example: a level holds "A" and "B", and the code is "A1". "A" equals the first letter of
		/// the code, but its length 1 differs from 2, so the search repeats in A's Items, where
		/// "A1" matches in full and is returned. A level with no match gives null.
		/// </summary>
		public AtcPart GetByAtc(string code)
		{
			if (code == null)
			{
				throw new ArgumentNullException("code");
			}
			if (_Items == null)
			{
				return null;
			}
			if (_Items.Length <= 0)
			{
				return null;
			}
			List<AtcPart> atcParts = new List<AtcPart>(_Items);
			if (atcParts.Count <= 0)
			{
				return null;
			}
			// The first entry's code length stands for the whole level, so a code shorter than
			// that entry returns null here.
			if (atcParts[0].Code.Length > code.Length)
			{
				return null;
			}
			AtcPart atcPart = atcParts.Find((AtcPart p) =>
			{
				if (p == null)
				{
					return false;
				}
				return p.Code.Equals(code.Substring(0, (p.Code.Length > code.Length ? code.Length : p.Code.Length)));
			});
			if (atcPart == null)
			{
				return null;
			}
			if (atcPart.Code.Length.Equals(code.Length))
			{
				return atcPart;
			}
			return atcPart.Items.GetByAtc(code);
		}
	}
}
