/*
 * A serializable template describing one EHR system: its id and group id, name, login and
 * application URLs, major and minor version, two further URL fields, custom and debug-only flags,
 * and a 64-bit Features value. It holds no logic: every property reads or writes its backing field
 * unchecked, so null strings and any numbers pass through unchanged. Because the class is marked
 * Serializable, binary serialization stores the private fields, so renaming them changes the
 * stored form.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Communication
{
	/// <summary>
	/// EhrSystem is the template without personalization.
	/// </summary>
    [Serializable]
	public class EhrSystem
	{
		/// <summary>
		/// Leaves every field at its default: numbers 0, strings null, flags false.
		/// </summary>
		public EhrSystem()
		{
		}

		private int _SystemID;
		public int SystemID 
		{
			get { return _SystemID; }
			set { _SystemID = value; }
		}
		private int _SystemGroupID;
		public int SystemGroupID 
		{
			get { return _SystemGroupID; }
			set { _SystemGroupID = value; }
		}
		private string _Name;
		public string Name 
		{
			get { return _Name; }
			set { _Name = value; }
		}
		private string _SystemLoginURL;
		public string SystemLoginURL 
		{
			get { return _SystemLoginURL; }
			set { _SystemLoginURL = value; }
		}
		private string _SystemAppURL;
		public string SystemAppURL 
		{
			get { return _SystemAppURL; }
			set { _SystemAppURL = value; }
		}
		private int _MajorVersion;
		public int MajorVersion 
		{
			get { return _MajorVersion; }
			set { _MajorVersion = value; }
		}
		private int _MinorVersion;
		public int MinorVersion 
		{
			get { return _MinorVersion; }
			set { _MinorVersion = value; }
		}
		private string _SystemURLUsername;
		public string SystemURLUsername 
		{
			get { return _SystemURLUsername; }
			set { _SystemURLUsername = value; }
		}
		private string _SystemURLHba;
		public string SystemURLHba 
		{
			get { return _SystemURLHba; }
			set { _SystemURLHba = value; }
		}
		private bool _Custom;
		public bool Custom 
		{
			get { return _Custom; }
			set { _Custom = value; }
		}
        private bool _DebugOnly;
        public bool DebugOnly
        {
            get { return _DebugOnly; }
            set { _DebugOnly = value; }
        }
        /// <summary>
        /// Kept as a raw 64-bit integer; nothing in this class reads or interprets its bits.
        /// </summary>
        private Int64 _Features;
        public Int64 Features
        {
            get { return _Features; }
            set { _Features = value; }
        }
	}
}
