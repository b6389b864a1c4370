#region  Using directives
using System;
using System.Collections.ObjectModel;
#endregion

namespace Dorrezo.Communication.LifeSensor.Mockup
{
	#region class HealthRecordService
	/// <summary>
	/// Instances of the class <b>HealthRecordService</b> represent a&nbsp;connection to a&nbsp;LifeSensor HealthRecord platform.
	/// </summary>
	/// <remarks>
	/// <para>Please use <see cref="Factory.CreateHealthRecordService"/> to create instances of this class.</para>
	/// </remarks>
	/// <example>
	/// <code language="cs">
	/// // This code creates a LifeSensor Mockup plattform service, switches to a given
	/// // patient record on that platform and retrieves the health record overview.
	/// LifeSensor.HealthRecordService service = Factory.CreateHealthRecordService();
	/// service.Credential = new LifeSensor.PlatformUser("tester", "platform");
	/// LifeSensor.HealthRecord record = service.Get(new LifeSensor.HealthRecordMap("pid=P-283"));
	/// LifeSensor.HealthRecord.Overview overview = record.Overview();
	/// 
	/// // ...
	/// </code>
	/// </example>
	public class HealthRecordService : IHealthRecordService, IPlatformService
	{
		#region private data members
		private IConfiguration _Configuration;
		private ICredential _Credential;
		#endregion

		internal HealthRecordService(IConfiguration configuration)
		{
			_Configuration = configuration;
		}

		/// <summary/>
		/// <remarks>
		/// The <b>Credential</b> property specifies the credential of the medical professional logging into the LifeSensor mockup platform.
		/// It is mandatory for operation.
		/// </remarks>
		/// <seealso cref="PlatformUser"/>
		/// <seealso cref="BasicUser"/>
		/// <seealso cref="TransportUser"/>
		public ICredential Credential
		{
			get
			{
				return this._Credential;
			}
			set
			{
				this._Credential = value;
			}
		}

		#region HealthRecord Get()

		/// <summary/>
		public IHealthRecord Get()
		{
			// A PlatformUser credential is itself passed as the identifier; any other credential
			// maps to the fixed id "current".
			if (this.Credential is PlatformUser)
			{
				return Get((PlatformUser)this.Credential);
			}
			else
			{
				return Get(new UserMapping("current"));
			}
		}

		/// <summary/>
		public IHealthRecord Get(IHealthRecordIdentifier identifier)
		{
			// Rejected here because an empty Id would make LocalPath point at RootPath itself.
			if (identifier == null || string.IsNullOrEmpty(identifier.Id))
			{
				throw new LifeSensorException("No healthrecord id supplied");
			}

			// Each call returns a new instance that reads its state from disk, so separate
			// instances for the same id share the same files.
			HealthRecord hr = new HealthRecord(_Configuration);
			hr.Identifier = identifier;
			hr.Credential = this._Credential;

			return hr;
		}
		#endregion

		/// <summary/>
		public string[] GetAccountData()
		{
			Implementation.Unsupported();
			return null;
		}

		/// <summary/>
		public IConfiguration Configurator
		{
			get
			{
				Implementation.Unsupported();
				return null;
			}
		}

		/// <summary/>
		public IHealthRecordContract Create(IHealthRecordRegistration reg)
		{
			Implementation.Unsupported();
			return null;
		}

		/// <summary/>
		public Collection<IHealthRecord> Find()
		{
			 // Always returns one fixed sample patient with the all-zero id. The query is ignored,
			 // and so is any Credential set on this service.
			 IHealthRecord record = new HealthRecord( _Configuration );
			 record.Identifier = new UserMapping("00000000-0000-0000-0000-000000000000");
				
			 record.Patient.Firstname = "Mockup";
			 record.Patient.Surname = "User";
			 record.Patient.IDRoot = "USERID";
			 record.Patient.IDExtension = record.Identifier.Id;
			 record.Patient.Address.City = "Mockup-Stadt";
			 record.Patient.Address.Street = "Mockup-Str.";
			 record.Patient.Address.HouseNumber = "13";
			 record.Patient.Address.PostalCode = "12345";
			 record.Patient.Birthdate = new Common.PartialDate(new DateTime(1970, 12, 23));
			 ((HealthRecord)record).Credential = new PlatformUser("mockup", "mockup");

			 return new Collection<IHealthRecord>() { record };
		}

		/// <summary/>
		public Collection<IHealthRecord> Find(IHealthRecordQuery query)
		{
			return Find();
		}

		/// <summary/>
		public Dorrezo.Communication.Data.MedicalProfessional MedicalProfessional
		{
			get
			{
				return new Dorrezo.Communication.Data.MedicalProfessional();
			}
		}

		/// <summary/>
		public Dorrezo.Communication.Data.MedicalProfessional GetMedicalProfessional(IHealthRecordIdentifier identifier)
		{
			return new Dorrezo.Communication.Data.MedicalProfessional();
		}

		/// <summary/>
		public bool CheckCredentials()
		{
			return true;
		}
	}
	#endregion

}
