/*
 * Records which wound care measures were taken as serializable flags, plus free text for other
 * measures.
 */
using System;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[Serializable]
	public class WoundCare
	{
		#region Members

		private bool _SkinProtection;
		private bool _NekroseAbtragung;
		private bool _Tamponade;
		private bool _Smear;
		private bool _Misc;
		private string _MiscText;

		#endregion Members

		#region Constructor

		/// <summary>
		/// WoundSpecificDocumentation uses this constructor for its default instance, with every
		/// flag false and MiscText null.
		/// </summary>
		public WoundCare()
		{
		}

		/// <summary>
		/// The nekrose parameter sets NekroseAbtragung.
		/// </summary>
		public WoundCare(bool skinProtection, bool nekrose, bool tamponade,
			bool smear, bool misc, string miscText)
		{
			_SkinProtection = skinProtection;
			_NekroseAbtragung = nekrose;
			_Tamponade = tamponade;
			_Smear = smear;
			_Misc = misc;
			_MiscText = miscText;
		}

		#endregion Constructor

		#region Properties

		public bool SkinProtection
		{
			get { return _SkinProtection; }
			set { _SkinProtection = value; }
		}

		public bool NekroseAbtragung
		{
			get { return _NekroseAbtragung; }
			set { _NekroseAbtragung = value; }
		}

		public bool Tamponade
		{
			get { return _Tamponade; }
			set { _Tamponade = value; }
		}

		public bool Smear
		{
			get { return _Smear; }
			set { _Smear = value; }
		}

		public bool Misc
		{
			get { return _Misc; }
			set { _Misc = value; }
		}

		/// <summary>
		/// MiscText is stored independently of Misc, and nothing here clears or requires it when
		/// the flag changes.
		/// </summary>
		public string MiscText
		{
			get { return _MiscText; }
			set { _MiscText = value; }
		}

		#endregion Properties
	}
}
