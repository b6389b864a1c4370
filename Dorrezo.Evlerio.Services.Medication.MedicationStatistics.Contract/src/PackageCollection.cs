/*
 * Holds an array of packages that reads as empty rather than null, together with a Settings
 * object, and hands itself to a package control through BindTo.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Items.Length} Packages")]
	public class PackageCollection
	{
		private Package[] _Items;

		private Settings _Settings;

		public Package[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new Package[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public Settings Settings
		{
			get{
				return _Settings;
			}
			set{
				_Settings = value;
			}
}

		public PackageCollection()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException on a null control; otherwise the control's Load receives
		/// this collection, settings included.
		/// </summary>
		public void BindTo(IPackagesControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}
