/*
 * Records five yes/no findings on the skin around the wound as a serializable value, all false
 * after the parameterless constructor.
 */
namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[System.Serializable]
	public class WoundSurroundings
	{
		#region Members

		private bool _Nekrose;
		private bool _Mazeration;
		private bool _Ischaemisch;
		private bool _HealthyTissue;
		private bool _Hematoma;

		#endregion Members

		#region Constructor

		public WoundSurroundings()
		{
		}

		/// <summary>
		/// Arguments go in the order healthyTissue, hematoma, nekrose, ischaemisch, mazeration,
		/// which differs from the field declaration order. The flags are independent, so healthy
		/// tissue and necrosis may both be set.
		/// </summary>
		public WoundSurroundings(bool healthyTissue, bool hematoma, bool nekrose, bool ischaemisch, bool mazeration)
		{
			_HealthyTissue = healthyTissue;
			_Hematoma = hematoma;
			_Nekrose = nekrose;
			_Ischaemisch = ischaemisch;
			_Mazeration = mazeration;
		}

		#endregion Constructor

		#region Properties

		public bool HealthyTissue
		{
			get { return _HealthyTissue; }
			set { _HealthyTissue = value; }
		}

		public bool Hematoma
		{
			get { return _Hematoma; }
			set { _Hematoma = value; }
		}
		public bool Nekrose
		{
			get { return _Nekrose; }
			set { _Nekrose = value; }
		}
		public bool Ischaemisch
		{
			get { return _Ischaemisch; }
			set { _Ischaemisch = value; }
		}
		public bool Mazeration
		{
			get { return _Mazeration; }
			set { _Mazeration = value; }
		}

		#endregion Properties
	}
}
