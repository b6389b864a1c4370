/*
 * Holds five independent yes/no findings on wound infection as a serializable value. The
 * parameterless constructor leaves every flag false, and the other constructor sets all five at
 * once in parameter order.
 */
using System;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[Serializable]
	public class InfectionDegree
	{
		#region Members

		private bool _Clean;
		private bool _FibrinFilm;
		private bool _RedWarmSwollen;
		private bool _Sanies;
		private bool _GreenFilm;

		#endregion Members

		#region Constructor

		/// <summary>
		/// A public parameterless constructor is what serializers and WoundSpecificDocumentation
		/// use to create the default, all-false instance.
		/// </summary>
		public InfectionDegree()
		{
		}

		public InfectionDegree(bool clean, bool fibrinFilm, bool redWarmSwollen,
			bool sanies, bool greenFilm)
		{
			_Clean = clean;
			_FibrinFilm = fibrinFilm;
			_RedWarmSwollen = redWarmSwollen;
			_Sanies = sanies;
			_GreenFilm = greenFilm;
		}

		#endregion Constructor

		#region Properties

		public bool Clean
		{
			get { return _Clean; }
			set { _Clean = value; }
		}

		public bool FibrinFilm
		{
			get { return _FibrinFilm; }
			set { _FibrinFilm = value; }
		}

		public bool RedWarmSwollen
		{
			get { return _RedWarmSwollen; }
			set { _RedWarmSwollen = value; }
		}

		public bool Sanies
		{
			get { return _Sanies; }
			set { _Sanies = value; }
		}

		public bool GreenFilm
		{
			get { return _GreenFilm; }
			set { _GreenFilm = value; }
		}

		#endregion Properties
	}
}
