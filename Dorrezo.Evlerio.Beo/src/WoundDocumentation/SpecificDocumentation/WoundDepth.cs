/*
 * Records which tissue layers the wound reaches as five serializable flags, all false after the
 * parameterless constructor.
 */
using System;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[Serializable]
	public class WoundDepth
	{
		#region Members

		private bool _Epidermis;
		private bool _Subcutis;
		private bool _Faszie;
		private bool _Muscle;
		private bool _Bones;

		#endregion Members

		#region Constructor

		public WoundDepth()
		{
		}

		/// <summary>
		/// Arguments map in declaration order from epidermis down to bones. The flags are
		/// independent, so nothing here enforces that a deeper layer implies the shallower ones.
		/// </summary>
		public WoundDepth(bool epidermis, bool subcutis, bool faszie, bool muscle, bool bones)
		{
			_Epidermis = epidermis;
			_Subcutis = subcutis;
			_Faszie = faszie;
			_Muscle = muscle;
			_Bones = bones;
		}

		#endregion Constructor

		#region Properties

		public bool Epidermis
		{
			get { return _Epidermis; }
			set { _Epidermis = value; }
		}

		public bool Subcutis
		{
			get { return _Subcutis; }
			set { _Subcutis = value; }
		}

		public bool Faszie
		{
			get { return _Faszie; }
			set { _Faszie = value; }
		}

		public bool Muscle
		{
			get { return _Muscle; }
			set { _Muscle = value; }
		}

		public bool Bones
		{
			get { return _Bones; }
			set { _Bones = value; }
		}

		#endregion Properties
	}
}
