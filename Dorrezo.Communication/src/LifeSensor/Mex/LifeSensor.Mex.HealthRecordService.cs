/*
 * Hands out HealthRecord objects for the MedicalExchange back end. It keeps the configuration
 * given at construction and the Credential set afterwards, and Get builds a new HealthRecord from
 * that configuration, copying in the identifier and the current credential. Credential should be
 * set before Get is called, because each record copies the value when it is created and later
 * changes here do not reach it. The listing, creation and account members call
 * Implementation.Unsupported or return null.
 */
using System;
using System.Xml.Serialization;
using Dorrezo.Common;
using System.Collections.ObjectModel;

namespace Dorrezo.Communication.LifeSensor.Mex {
	public class HealthRecordService : IHealthRecordService, IPlatformService  {


        private IConfiguration _Configuration;

		internal HealthRecordService(IConfiguration configuration) {
           _Configuration = configuration;
		}

        private ICredential _Credential;
        public ICredential Credential
        {
            get { return _Credential; }
            set { _Credential = value; }
        }


        /// <summary>
        /// A PlatformUser credential is passed as the identifier itself, so the record reads its Id
        /// from the user object. Any other credential, including null, falls back to a UserMapping
        /// built from "current".
        /// </summary>
        public IHealthRecord Get()
        {          
            if(Credential is PlatformUser)
            {
                return Get((PlatformUser)Credential); 
            }        
           return Get(new UserMapping("current"));
        }


        /// <summary>
        /// Each call creates a separate HealthRecord with its own MxService, which the caller must
        /// dispose.
        /// </summary>
        public IHealthRecord Get(IHealthRecordIdentifier identifier)
        {
            HealthRecord r = new HealthRecord(_Configuration);
            r.Identifier = identifier;
            r.Credential = _Credential;
            return r;
        }

        public IConfiguration Configurator {
            get {
                Implementation.Unsupported();
                return null;
            }
        }

        public IHealthRecordContract Create(IHealthRecordRegistration reg) {
            Implementation.Unsupported();
            return null;
        }

        public Collection<IHealthRecord> Find() {
            Implementation.Unsupported();
            return null;
        }

        public Collection<IHealthRecord> Find(IHealthRecordQuery query) {
            Implementation.Unsupported();
            return null;
        }

        public Dorrezo.Communication.Data.MedicalProfessional MedicalProfessional
        {
            get { return null; }
        }
        
        public String[] GetAccountData() {
			Implementation.Unsupported();
			return null;
		}


        public Dorrezo.Communication.Data.MedicalProfessional GetMedicalProfessional(IHealthRecordIdentifier identifier)
        {
            return null;
        }


        public bool CheckCredentials()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }



  
}
