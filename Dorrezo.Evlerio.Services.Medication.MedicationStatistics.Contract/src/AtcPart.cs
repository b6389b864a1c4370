/*
 * Models one node of a tree of coded entries. Each AtcPart holds a code, a description, its
 * prescription parts and a child AtcPartCollection, and AtcPartCollection.GetByAtc walks these
 * children by code prefix.
 */
using System;
using System.Diagnostics;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Code} {this.Description}")]
	public class AtcPart
	{
		private string _Code;

		private string _Description;

		private PrescriptionPartCollection _PrescriptionParts;

		private AtcPartCollection _Items;

		public string Code
		{
			get{
				return _Code;
			}
set{
				_Code = value;
			}
}

		public string Description
		{
			get{
				return _Description;
			}
set{
				_Description = value;
			}
}

		/// <summary>
		/// Created on first read, so callers can add to it without a null check; assigning null
		/// only makes the next get build a fresh empty collection.
		/// </summary>
		public PrescriptionPartCollection PrescriptionParts
		{
			get
			{
				if (_PrescriptionParts == null)
				{
					_PrescriptionParts = new PrescriptionPartCollection();
				}
				return _PrescriptionParts;
			}
			set{
				_PrescriptionParts = value;
			}
}

		public AtcPartCollection Items
		{
			get{
				if (_Items == null)
				{
					_Items = new AtcPartCollection();
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public AtcPart()
		{
		}
}
}
