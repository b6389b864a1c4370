using System;

namespace Dorrezo.Communication
{
	/// <summary>
	/// A user known to the platform by name and password. The name also identifies the user's own
	/// health record.
	/// </summary>
	[Serializable]
	public class PlatformUser : ICredential, IHealthRecordIdentifier
	{
		private string _Name;
		private string _Password;

		public PlatformUser()
		{
		}

		public PlatformUser(string name, string password)
		{
			_Name = name;
			_Password = password;
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}

		/// <summary>
		/// The record of a platform user is named by the user name.
		/// </summary>
		public string Id
		{
			get { return _Name; }
		}

		/// <summary>
		/// Written to the logs, so the password stays out.
		/// </summary>
		public override string ToString()
		{
			return "PlatformUser " + _Name;
		}
	}
}
