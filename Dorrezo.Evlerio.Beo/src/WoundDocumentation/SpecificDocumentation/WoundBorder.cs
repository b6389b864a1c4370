/*
 * Records five yes/no findings on the wound border as a serializable value, all false by default.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[Serializable]
	public class WoundBorder
	{
		#region Members

		private bool _Nekrose;
		private bool _TaschenBildung;
		private bool _Mazeration;
		private bool _GranulationsGewebe;
		private bool _Ischaemisch;

		#endregion  Members

		#region Constructor

		/// <summary>
		/// WoundSpecificDocumentation uses this constructor for its default instance, which leaves
		/// all flags false.
		/// </summary>
		public WoundBorder()
		{
		}

		/// <summary>
		/// Parameter order differs from field order: callers pass granulationsGewebe, mazeration,
		/// taschenBildung, nekrose, then ischaemisch. Swapping two booleans compiles without error.
		/// </summary>
		public WoundBorder(bool granulationsGewebe,
			bool mazeration, bool taschenBildung,
			bool nekrose, bool ischaemisch)
		{
			_GranulationsGewebe = granulationsGewebe;
			_Mazeration = mazeration;
			_TaschenBildung = taschenBildung;
			_Nekrose = nekrose;
			_Ischaemisch = ischaemisch;
		}

		#endregion Constructor

		#region Properties

		public bool GranulationsGewebe
		{
			get { return _GranulationsGewebe; }
			set { _GranulationsGewebe = value; }
		}

		public bool Mazeration
		{
			get { return _Mazeration; }
			set { _Mazeration = value; }
		}

		public bool TaschenBildung
		{
			get { return _TaschenBildung; }
			set { _TaschenBildung = value; }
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

		#endregion Properties
	}
}
