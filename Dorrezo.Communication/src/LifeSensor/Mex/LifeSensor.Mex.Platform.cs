/*
 * Entry point for the MedicalExchange back end. It stores the configuration and creates a new
 * HealthRecordService from it on every read of HealthRecordService. The other service properties
 * call Implementation.Unsupported or throw, and CurrentVersion is fixed at 0.1.0.
 */
using System;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.LifeSensor.Mex.Impl;

namespace Dorrezo.Communication.LifeSensor.Mex 
{
	public class Platform : IPlatform, IDisposable 
    {
            private IConfiguration _Configuration;

		public Platform(IConfiguration configuration) 
        {
            _Configuration = configuration;

		}

		public IHealthRecordService HealthRecordService 
		{
            get
            {
                // A fresh service is built on each access, so a Credential set on one returned
                // instance does not carry over to the next one.
                return new HealthRecordService(_Configuration);
            }
		}

		public IMedicalExchangeService MedicalExchangeService {
			get {
				Implementation.Unsupported();
				return null;
			}
		}

		public IHealthCardService HealthCardService {
			get {
				Implementation.Unsupported();
				return null;
			}
		}

		/// <summary>
		/// Fixed version value reported through CurrentVersion; nothing in this class changes it.
		/// </summary>
		private Version _CurrentVersion = new Version(0, 1, 0);

		public Version CurrentVersion {
			get { return _CurrentVersion; }
		}

		protected virtual void Dispose(bool disposing) {
			if (!disposing) {
                _Configuration = null;
			}
		}

        public void Dispose() 
        {
			Dispose(true);
			GC.SuppressFinalize(this);
        }



        public IRegistrationService RegistrationService
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
    }
}
