/*
 * Gives access to health records on the LifeSensor platform through the SDK connection held in a
 * DorrezoPlatformConnection. Most operations first log in through GetUserManager, which picks the
 * login type from the kind of Credential, so Credential must be set beforehand. Get resolves an
 * identifier and returns a connected HealthRecord, Find wraps SDK users as HealthRecord objects,
 * Create maps a registration onto SDK objects and creates a record, and GetIdentifier and
 * GetCurrentToken send the healthrecord_getuid command and read its XML reply. Configured
 * LifeSensorVersion values below 7 and from 7 upward take different paths. SDK failures are
 * rethrown through SdkExceptionFactory together with the platform's LastError.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using CyriVik;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Sdk;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Communication.LifeSensor.Phr6 {
    public class HealthRecordService : IHealthRecordService, IPlatformService {

        /// <summary>
        /// Read on every login by GetUserManager. Records created here receive a copy of the
        /// reference at creation time.
        /// </summary>
        private ICredential credential;
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.LifeSensor.Phr6.HealthRecordService");

        internal HealthRecordService(DorrezoPlatformConnection conn)
        {
            _PlatformConnection = conn;
        }

        /// <summary>
        /// Shortcut to the configured version; Create uses it to decide whether academic titles are
        /// coded.
        /// </summary>
        internal int PhrVersion
        {
            get { return _PlatformConnection.Configuration.LifeSensorVersion; }
        }

        /// <summary>
        /// Shared by every HealthRecord this service creates, so they all use the same SDK platform
        /// and configuration.
        /// </summary>
        internal DorrezoPlatformConnection _PlatformConnection;

        public ICredential Credential
        {
            get { return credential; }
            set { credential = value; }
        }


		/// <summary>
		/// Performs a login and returns true only when a UserManager comes back. Any exception
		/// gives false, and so does a credential type that GetUserManager does not recognise,
		/// because that case returns null.
		/// </summary>
		public bool CheckCredentials() {

			try {
				return GetUserManager(_PlatformConnection.Platform) != null;
			} catch (Exception) {
			}
			return false;
		}


		/// <summary>
		/// Returns the logged-in user's ID and then "given family" as one string; for example,
		/// given name G and family name F give "G F". A login failure is thrown by GetUserManager
		/// before the try. A failure while reading the user, including a null UserManager, returns
		/// a single empty string.
		/// </summary>
		public string[] GetAccountData()
		{
		
			UserManager um = GetUserManager(_PlatformConnection.Platform);
			
			List<String> list = new List<String>();
			try	{
				list.Add(um.CurrentUser.ID);
				list.Add(um.CurrentUser.Person.GivName + " " + um.CurrentUser.Person.FamName);
				return list.ToArray();
			}
			catch {
			}
			return new string[] {""};
		}

        /// <summary>
        /// Retrieves the currently logged in HealthRecord
        /// </summary>
        public IHealthRecord Get()
        {
            // Below version 7 the record is always addressed as the "current" mapping, whatever
            // the credential is.
            if (_PlatformConnection.Configuration.LifeSensorVersion < 7)
            {
                //not in PHR 7 ! in PHR6 there needs to be a IHealthRecordIdentifier in Get(identifier)
                IHealthRecordIdentifier id = new UserMapping("current");
                return this.Get(id);
            }
            else
            {
                if (Credential is PlatformUser)
                {
                    // From version 7, a PlatformUser is addressed by its name under the root
                    // "USERNAME".
                    IHealthRecordIdentifier id = new UserMapping(((PlatformUser)Credential).Name, "USERNAME");
                    return this.Get(id);

                }
                if (Credential is Dorrezo.Communication.Data.EhcUser)
                {
                    // An EhcUser is addressed by a new EhcIdentifier with no values set here.
                    IHealthRecordIdentifier id = new Data.EhcIdentifier();
                    return this.Get(id);
                }
                //HPC... lets try logging on before the health record indentifier is known
                try {
                    // For any other credential, such as HpcUser, the login is tried first. The
                    // record is then returned without an identifier and without the Connect call
                    // that Get(identifier) makes.
                    GetUserManager(_PlatformConnection.Platform);
                    HealthRecord healthRecord = new HealthRecord(this._PlatformConnection);
                    healthRecord.Credential  = this.Credential;

                    return healthRecord;
                 
                }
                catch (Exception ex) {
                    throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, ex);
                }


              
            } 
        }


        /// <summary>
        /// Statt CurrentGUID ein Get mit IHealthRecordIdentifier
        /// </summary>
        public IHealthRecord Get(IHealthRecordIdentifier identifier) {

            // Builds and connects a record for the given identifier. Credential is copied from
            // this service and must allow a login when Connect runs.
            if (identifier == null) {
                throw new ArgumentNullException("identifier");
            }
            
            // A PlatformUser identifier is translated through healthrecord_getuid into a
            // UserMapping of the returned id. When no id comes back, the PlatformUser itself stays
            // the identifier.
            if (identifier is PlatformUser) {
                string userId = GetIdentifier(((PlatformUser)identifier).Name);
                if (userId != null)
                    identifier = new UserMapping(userId);
            }

            HealthRecord r = new HealthRecord(_PlatformConnection);
            r.Credential = this.Credential;
            r.Identifier = identifier;
            r.Connect();

            return r;


        }

        public IConfiguration Configurator {
            get {
                Implementation.Unsupported();
                return null;
            }
        }

        /// <summary>
        /// Registers a new health record and returns its contract. Only a HealthRecordRegistration
        /// is handled; any other implementation gets null. The registration's Patient is changed in
        /// place: a birthdate of 1 January 1970 is shifted, and for version 6 or lower the academic
        /// titles are replaced with codes.
        /// </summary>
        public IHealthRecordContract Create(IHealthRecordRegistration reg)
        {
            if (reg == null)
            {
                throw new ArgumentNullException("reg");
            }

            IHealthRecordContract contract = null;
            CyriVik.Platform p = _PlatformConnection.Platform;
            // The login runs outside the try, so its failure arrives already wrapped by
            // GetUserManager.
            UserManager um = this.GetUserManager(p);

            IUserManager mgrService = um as IUserManager;

            try
            {
                HealthRecordRegistration r = reg as HealthRecordRegistration;
                if (r != null)
                {

                    //das Geburtsdatum darf nicht leer oder das Defaultdatum (wird als 1.1.1970 erzeugt) sein
                    if (r.Patient.Birthdate.DateTime.Day == 1)
                        if (r.Patient.Birthdate.DateTime.Month == 1)
                            if (r.Patient.Birthdate.DateTime.Year == 1970)
                            {
                                r.Patient.Birthdate.DateTime = r.Patient.Birthdate.DateTime.AddDays(1);
                            }

                    // Only runs for version 6 or lower and only when at least one title exists.
                    if (r.Patient.TitleAcademic != null && r.Patient.TitleAcademic.Count > 0 && PhrVersion <= 6)
                    {
                        //automaptische Codierung von Titeln
                        Collection<string> list = new Collection<string>();
                        foreach (String titleAkademic in r.Patient.TitleAcademic)
                        {
                            // Titles are compared case-insensitively and must match exactly. "Dr.
                            // Dr." and "dr.dr." map to the same code, while an unmatched title
                            // such as "Dr" without a dot, or an empty one, is dropped.
                            if (string.IsNullOrEmpty(titleAkademic)) continue;
                            if (titleAkademic.Equals("dr.", StringComparison.InvariantCultureIgnoreCase)) { list.Add("0008"); continue; }
                            if (titleAkademic.Equals("dr.dr.", StringComparison.InvariantCultureIgnoreCase)) { list.Add("0009"); continue; }  
                            if (titleAkademic.Equals("dr. dr.", StringComparison.InvariantCultureIgnoreCase)) { list.Add("0009"); continue; }  
                            if (titleAkademic.Equals("prof dr.", StringComparison.InvariantCultureIgnoreCase)) { list.Add("0012"); continue; }  
                        }
                        // The coded list replaces the original titles, so a title list with no
                        // matches ends up empty.
                        r.Patient.TitleAcademic.Clear();
                        foreach (String codedTitle in list)
                        {
                            r.Patient.TitleAcademic.Add(codedTitle);
                        }
                    }

                    // The SDK patient is mapped only after the birthdate and title adjustments, so
                    // those changes reach the new record.
                    CyriVik.Patient sdkPatient = mgrService.NewPatient();
                    ObjectMapping.MapObject(r.Patient, sdkPatient);
                    CyriVik.Authorization sdkAuthorization = null;
                    if (reg.Authorization != null) {
                        // Fetches the current user's record through Get to create an XML-type
                        // authorization. If that record or its manager is null, the registration
                        // proceeds with no authorization.
                        HealthRecord tmpHealthrecord = (HealthRecord)this.Get();
                        if(tmpHealthrecord != null && tmpHealthrecord.HealthRecordManager != null)
                        {
                            sdkAuthorization = tmpHealthrecord.HealthRecordManager.NewAuthorization(dorrezoAuthorizationType.authTypeXml);
                            ObjectMapping.MapObject(r.Authorization, sdkAuthorization);
                        }
                        
                    }
                    CyriVik.User initialUser = null;
                    if (reg.MedicalProfessional!=null) {
                        // The initial user is the owner of the professional's record. It stays
                        // null when no professional is given or that record has no manager.
                        HealthRecord tmpProfessional = (HealthRecord)reg.MedicalProfessional.HealthRecord;
                        if (tmpProfessional != null && tmpProfessional.HealthRecordManager != null)
                        {   
                            initialUser = tmpProfessional.HealthRecordManager.HealthRecordOwner;

                        }

                       
                       
                    }
                    if (reg.HealthRecordIdentifier != null)
                    {
                        // Only a UserMapping identifier sets the person's root and extension;
                        // other identifier types are ignored.
                        UserMapping regId = reg.HealthRecordIdentifier as UserMapping;
                        if (regId != null)
                        {

                            CyriVik.Person person = sdkPatient.Person;
                            person.IDRoot = regId.Root;
                            person.IDExtension = regId.Id;

                        }
                    }
                    // Registration values such as delivery channel, format and country are
                    // converted to their SDK forms by ObjectMapping before the call.
                    CyriVik.HealthRecordContract healthRecordContract = mgrService.CreateHealthRecord(r.SponsorId, ObjectMapping.MapObject(r.SendContractVia), ObjectMapping.MapObject(r.SendContractAs), sdkPatient, initialUser, sdkAuthorization, ObjectMapping.MapObject(r.Country));
                    contract = new HealthRecordContract();
                    ObjectMapping.MapObject(healthRecordContract, (HealthRecordContract)contract);
                    return contract;
                }
            }
            catch (Exception ex)
            {
                // Any failure after login, including a null mgrService or a failed cast, is
                // rethrown with the platform's LastError.
                throw SdkExceptionFactory.CreateException(p.LastError, ex);
            }

            return contract;
        }

        public Collection<IHealthRecord> Find()
        {
            // With no query, all users accessible to the logged-in account are returned.
            return this.Find(null);
        }

        /// <summary>
        /// Wraps each SDK user matching the query as a HealthRecord sharing this connection and
        /// credential. These records are not connected and have their owner set to that user.
        /// </summary>
        public Collection<IHealthRecord> Find(IHealthRecordQuery query)
        {
            Collection<IHealthRecord> rv = new Collection<IHealthRecord>();
            CyriVik.Platform p = _PlatformConnection.Platform;
            UserManager um = this.GetUserManager(p);
            
            try
            {
                Users users = null;
                if (query == null)
                {
                    users = um.FindAccessibleUsers(null);
                }
                else
                {
                    Criteria criteria = ObjectMapping.MapObjectCriteria(query);
                    // The Professional flag chooses between searching accessible users and
                    // searching professionals with the same criteria.
                    if (!query.Professional)
                        users = um.FindAccessibleUsers(criteria);
                    else if (query.Professional)
                        users = um.FindProfessionals(criteria);
                }
                foreach (CyriVik.User usr in users)
                {
                   //BETA: health record owner is irrelevant. So simply return everything,
                   //      whether or not this is a PHR for a user other than the logged in one
                   HealthRecord hr = new HealthRecord(_PlatformConnection);
                   ObjectMapping.MapObject(usr, hr);
                   hr.Credential = this.Credential;
                   hr.HealthRecordOwner = usr;
                   rv.Add(hr);
                }
            }
            catch (Exception ex)
            {
                throw SdkExceptionFactory.CreateException(p.LastError, ex);
            }

            return rv;
        }


        /// <summary>
        /// Reads the token attribute of the session-response element from the healthrecord_getuid
        /// reply for the credential's user name. Credential must be a PlatformUser, because of the
        /// cast. Returns null when there is no reply, the element is missing or the attribute is
        /// missing, and the last two cases are logged as warnings.
        /// </summary>
        public string GetCurrentToken() {
            string result = null;
            PlatformUser platformUser = (PlatformUser)Credential;
            XmlDocument xmlDoc = this.ExecuteGetIdentifier(platformUser.Name);
            if (xmlDoc != null) {
                XmlNode node = xmlDoc.SelectSingleNode("LifeSensorEngine/session-response");
                if (node != null) {
                    if (node.Attributes["token"] != null) {
                        result = node.Attributes["token"].Value;
                    } else {
                        log.Warn("healthrecord_getuid did not return expected xml structure");
                    }
                } else {
                    log.Warn("LifeSensor-System does not support healthrecord_getuid");

                   
                }
            }
            return result; 
        }


        /// <summary>
        /// LifeSensor bietet die Moeglichkeit an,
        /// aus einem manuell eingegebenen Login-Namen
        /// eine ID zu generieren.
        /// </summary>
        public string GetIdentifier(string username) {
            string result = null;
            XmlDocument xmlDoc = this.ExecuteGetIdentifier(username);
            if (xmlDoc != null) 
            {
                XmlNode node = xmlDoc.SelectSingleNode("LifeSensorEngine/session-response/healthrecord_getuid-response");
                if (node != null) 
                {
                    if (node.Attributes["identifier"] != null) 
                    {
                        result = node.Attributes["identifier"].Value;
                    } 
                    else 
                    {
                         log.Warn("healthrecord_getuid did not return expected xml structure");
                    }
                } 
                else 
                {
                    log.Warn("LifeSensor-System does not support healthrecord_getuid");
                }
            }
            return result;
        }


        /// <summary>
        /// Sends the healthrecord_getuid command with the user name through a DirectAccessManager
        /// bound to this service. It returns that manager's XmlResponse, which the callers treat as
        /// possibly null.
        /// </summary>
        private XmlDocument ExecuteGetIdentifier(string username) 
        {

            DirectAccessManager dam = new DirectAccessManager(this);
            dam.Command = "healthrecord_getuid";
            dam.CommandAttributes.Add("username", username);
            dam.Execute();

            return dam.XmlResponse;
		}

        /// <summary>
        /// For version 6 or lower, this wraps the record from Get. For version 7 it builds one from
        /// the current SDK user without connecting it. Any other version returns null.
        /// </summary>
        public MedicalProfessional MedicalProfessional
        {
            get 
            {
                if (_PlatformConnection.Configuration.LifeSensorVersion <= 6)
                {
                    IHealthRecord hr = Get();
                    if (hr != null)
                    {
                        return new MedicalProfessional()
                        {
                            HealthRecord = hr,
                            Person = hr.Patient,
                        };
                    }
                }


                //PHR7
                else if (_PlatformConnection.Configuration.LifeSensorVersion == 7)
                {
                    UserManager um = this.GetUserManager(_PlatformConnection.Platform);
                    MedicalProfessional healthRecordOwner = new MedicalProfessional();
                    healthRecordOwner.HealthRecord = new HealthRecord(_PlatformConnection);
                    CyriVik.User tmpUser = um.CurrentUser;
                    // Fields of the SDK user are mapped onto the new record, and its Patient then
                    // serves as the professional's Person.
                    ObjectMapping.MapObject(tmpUser, healthRecordOwner.HealthRecord);
                  
                    healthRecordOwner.Person = healthRecordOwner.HealthRecord.Patient;
                    ((HealthRecord)healthRecordOwner.HealthRecord).HealthRecordOwner = tmpUser;
                    return healthRecordOwner;
                }
                return null;
            }
        }

        /// <summary>
        /// Currently, LifeSensor provides no possibility of retrieving a professional by ID. 
        /// As a workaround, we're performing a query for the professional and picking him off the resulting list.
        /// </summary>
        public MedicalProfessional GetMedicalProfessional(IHealthRecordIdentifier id)
        {
            HealthRecordQuery query = new Data.HealthRecordQuery();
            query.Identifier = id;
            query.Professional = true;

            Collection<IHealthRecord> hrList = Find(query);
            if (hrList != null)
            {
                IHealthRecord hr = null;
                foreach (IHealthRecord person in hrList)
                {
                    if (person.Identifier.Id.Equals(id.Id))
                    {
                        hr = person;
                        break;
                    }
                }

                //fill the information to Data.MedicalProfessional
                if (hr != null)
                {
                    return new MedicalProfessional()
                    {
                        HealthRecord = hr,
                        Person = hr.Patient,
                    };
                }
                return null;

            }
            return null;
        }

        /// <summary>
        /// Logs in with the credential's kind: user name and password for a PlatformUser, and empty
        /// strings for an EhcUser or HpcUser. Any other credential, including null, returns null
        /// without logging in. SDK exceptions are rethrown with the platform's LastError.
        /// </summary>
        private UserManager GetUserManager(CyriVik.Platform p) {
            UserManager um = null;
            try {
                if (this.credential is PlatformUser) {
                    PlatformUser pu = (PlatformUser)this.credential;
                    um = p.GetUserManager(dorrezoLoginType.dorrezoLoginType_User_Pwd, pu.Name, pu.Password);
                } else if (this.credential is Data.EhcUser) {
                    um = p.GetUserManager(dorrezoLoginType.dorrezoLoginType_eHC, "", "");
                } else if (this.credential is Data.HpcUser) {
                    um = p.GetUserManager(dorrezoLoginType.dorrezoLoginType_HPC, "", "");
                }
            } catch (Exception ex) {
                throw SdkExceptionFactory.CreateException(p.LastError, ex);
            }
            return um;
        }
    }
}
