using System;

namespace Dorrezo.Communication
{
	/// <summary>
	/// LifeSensorSdk, DorrezoSdk and LifeSensorPhr6 all have the value 0. They cannot be told apart
	/// at run time, and ToString or serialisation gives only one of the three names.
	/// </summary>
	public enum PlatformType
	{
		LifeSensorSdk = 0,

		DorrezoSdk = 0,

		LifeSensorPhr6 = 0,

		LifeSensorPhr7 = 1,

		D2D = 2,

		LifeSensorMex = 3,

		Mockup = 4,
	}

	/// <summary>
	/// Disposable, so dispose the platform to release all four services.
	/// </summary>
	public interface IPlatform : IDisposable
	{
		IHealthRecordService HealthRecordService { get; }
		IMedicalExchangeService MedicalExchangeService { get; }
		IHealthCardService HealthCardService { get; }
		IRegistrationService RegistrationService { get; }

		Version CurrentVersion { get; }
	}
}
