using System;

namespace Dorrezo.Communication.LifeSensor.Mockup
{
	/// <summary>
	/// This class provides an entry point to all other mockup-specific implementations.
	/// </summary>
	/// <remarks>
	/// <para>
	/// <see cref="Platform"/> instances are not created directly by clients of the Mockup implementation
	/// but by the <see cref="Factory"/> class. Clients must provide configuration detail via a
	/// <see cref="Configuration"/> attribute. The configuration detail provided here is passed on
	/// to all services created by this platform implementation.
	/// </para>
	/// </remarks>
	public class Platform : IPlatform, IDisposable
	{
		#region data members
		IConfiguration _Configuration;
		#endregion

		System.Version _CurrentVersion = new System.Version("0.1.0");

		/// <summary>
		/// Creates a new platform instance with supplied configuration.
		/// </summary>
		public Platform(IConfiguration configuration)
		{
			_Configuration = configuration;
		}

		/// <summary/>
		public IHealthRecordService HealthRecordService
		{
			// Each access builds a new service sharing this configuration, so a Credential set on
			// one instance does not carry over to the next.
			get
			{
				return new HealthRecordService(_Configuration);
			}
		}

		/// <summary/>
		public IMedicalExchangeService MedicalExchangeService
		{
			get
			{
				Implementation.Unsupported();
				return null;
			}
		}

		/// <summary/>
		public IHealthCardService HealthCardService
		{
			get
			{
				Implementation.Unsupported();
				return null;
			}
		}

		/// <summary/>
		public System.Version CurrentVersion
		{
			get
			{
				return this._CurrentVersion;
			}
		}

		#region IDisposable Members

		/// <summary/>
		protected virtual void Dispose(bool disposing)
		{
			// The configuration reference is released only on the disposing path.
			if (disposing)
			{
				_Configuration = null;
			}
		}

		/// <summary/>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion

		public IRegistrationService RegistrationService
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}
	}
}
