/*
 * Wraps one patient health record on the CyriVik platform. It logs in for a record manager,
 * converts entries between the Data types and the platform types through ObjectMapping, and sends
 * some operations as XML commands through a DirectAccessManager. Credential and Identifier must be
 * set before the first access to the HealthRecordManager property, which calls Connect and picks
 * the login type from their runtime types. Entry reads, searches and saves go through the manager.
 * User mappings, links, version 6 document uploads and document deletes go through
 * DirectAccessManager. Platform failures are rethrown through SdkExceptionFactory using the
 * connection's Platform.LastError.
 */
using System;
using System.Globalization;
using System.Security;
using System.Xml;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Sdk;
using CyriVik;
using EmergencyDataSet = Dorrezo.Communication.Data.EmergencyDataSet;
using Document = Dorrezo.Communication.Data.Document;
using DocumentInfo = Dorrezo.Communication.Data.DocumentInfo;
using Diagnosis = Dorrezo.Communication.Data.Diagnosis;
using Medication = Dorrezo.Communication.Data.Medication;
using Link = Dorrezo.Communication.Data.Link;
using Authorization = Dorrezo.Communication.Data.Authorization;
using GrantedAuthorization = Dorrezo.Communication.Data.GrantedAuthorization;
using Platform = CyriVik.Platform;

namespace Dorrezo.Communication.LifeSensor.Phr6
{
	/// <summary>
	/// Denna klass representerar en hälsojournal.
	/// </summary> 
	public class HealthRecord : IHealthRecord
	{
		/// <summary>
		/// Shared connection that supplies the Platform used for login, the Configuration whose
		/// LifeSensorVersion selects the document save path, the LastError used to build every
		/// wrapped exception, and the Id logged in Authorize.
		/// </summary>
		internal DorrezoPlatformConnection _PlatformConnection;

        //Dessa länka till "medlemsägaren" av denna hälsojournal
        private IHealthRecordManager _HealthRecordManager;
        /// <summary>
        /// Owner user taken from the manager in Connect; Authorize reads this field on the
        /// professional's record to find the user to grant access to.
        /// </summary>
        private IUser _HealthRecordOwner;
        /// <summary>
        /// Set to the managed thread id of whichever thread ran Connect, in both login branches.
        /// </summary>
        private int _HealthRecordManagerThread;
        /// <summary>
        /// Filled from the owner's Person only in the user/password login branch of Connect.
        /// </summary>
        private string _FamName;
        private string _GivName;

        public string FamName
        {
            get { return _FamName; }
            set { this._FamName = value; }
        }
        public string GivName
        {
            get { return _GivName; }
            set { this._GivName = value; }
        }

        /// <summary>
        /// Starts as an empty Patient, so it is non-null until a caller assigns null.
        /// </summary>
        private Data.Patient _Patient = new Data.Patient();
        public Data.Patient Patient
        {
            get { return _Patient; }
            set { this._Patient = value; }
        }

        /// <summary>
        /// The runtime type of this value (PlatformUser, HpcUser or EhcUser) chooses the login type
        /// in Connect.
        /// </summary>
        private ICredential _Credential;
        public ICredential Credential
        {
            get { return _Credential; }
            set { _Credential = value; }
        }
        
		/// <summary>
		/// When this is a UserMapping, its Root and Id are passed to login; CreateUserMapping
		/// writes its Id into the request XML.
		/// </summary>
		private IHealthRecordIdentifier _Identifier;
        public IHealthRecordIdentifier Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }
	
		/// <summary>
		/// Only stores the connection; no login happens until HealthRecordManager is first read or
		/// Connect is called.
		/// </summary>
		internal HealthRecord(DorrezoPlatformConnection conn)
		{
			this._PlatformConnection = conn;
		}

        /// <summary>
        /// Reads the configured version on every access; Save passes it into the diagnosis mapping
        /// only.
        /// </summary>
        internal int PhrVersion
        {
            get { return _PlatformConnection.Configuration.LifeSensorVersion; }
        }
        
		/// <summary>
		/// Lazy login: while the field is null each read calls Connect, so a credential/identifier
		/// pair that no Connect branch accepts makes every read retry and still return null.
		/// </summary>
		internal IHealthRecordManager HealthRecordManager
		{
			get
			{
                //Login om vi inte redan är inloggade....
                if (this._HealthRecordManager == null)
                {
                    Connect();
                }

				return _HealthRecordManager;
			}
		}

        internal IUser HealthRecordOwner
        {
            get { return _HealthRecordOwner; }
            set { this._HealthRecordOwner = value; }
        }

        /// <summary>
        /// Chooses a login from the credential and identifier types. PlatformUser with UserMapping
        /// uses name/password plus root/id. HpcUser with UserMapping uses HPC with root/id. HpcUser
        /// with EhcUser uses HPC_eHC. An EhcUser credential uses eHC. Any other combination,
        /// including a PlatformUser without a UserMapping, leaves the manager unset.
        /// </summary>
        internal void Connect()
        {
            if (Credential is PlatformUser)
            {
                PlatformUser platformUser = (PlatformUser) Credential;

                if (Identifier is UserMapping)
                {
                    UserMapping userMapping = (UserMapping) Identifier;
                    
                    CyriVik.Platform platform = _PlatformConnection.Platform;

                    try
                    {
                        // Passes the user's Name and Password together with the mapping's Root and
                        // Id, in that order, as the four string arguments.
                        _HealthRecordManager = platform.GetHealthRecordManager(dorrezoLoginType.dorrezoLoginType_User_Pwd, platformUser.Name,
                                                          platformUser.Password,
                                                          userMapping.Root,
                                                          userMapping.Id);

                        _HealthRecordManagerThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                        // Copies the owner's fields onto this object through ObjectMapping before
                        // keeping the owner reference and the person's names.
                        if (_HealthRecordManager.HealthRecordOwner != null)
                        {
                            ObjectMapping.MapObject(_HealthRecordManager.HealthRecordOwner, this);
                            _HealthRecordOwner = _HealthRecordManager.HealthRecordOwner;
                            FamName = _HealthRecordOwner.Person.FamName;
                            GivName = _HealthRecordOwner.Person.GivName;
                        }
                        FamName = _HealthRecordOwner.Person.FamName;
                        GivName = _HealthRecordOwner.Person.GivName;
                    }
                    catch (Exception sdk)
                    {
                        // Everything inside the try is wrapped, including failures while mapping
                        // the owner, using the platform's last recorded error.
                        throw SdkExceptionFactory.CreateException(platform.LastError, sdk);
                    }
                }
            }
            else
            {
                Platform platform = _PlatformConnection.Platform;
                try
                {
                    // The HpcUser checks come before the EhcUser credential check, so an HpcUser
                    // credential never falls into the plain eHC login.
                    if ((Credential is Dorrezo.Communication.Data.HpcUser) && (Identifier is UserMapping))
                    {
                        UserMapping userMapping = (UserMapping) Identifier;
                        _HealthRecordManager = platform.GetHealthRecordManager(dorrezoLoginType.dorrezoLoginType_HPC,
                            string.Empty, 
                            string.Empty, 
                            userMapping.Root, 
                            userMapping.Id);

                    }
                    else if ((Credential is Dorrezo.Communication.Data.HpcUser) && (Identifier is Dorrezo.Communication.Data.EhcUser))
                    {
                        // All four string arguments are empty here, and no user mapping is passed
                        // to this login type.
                        _HealthRecordManager = platform.GetHealthRecordManager(dorrezoLoginType.dorrezoLoginType_HPC_eHC,
                            string.Empty, 
                            string.Empty,
                            string.Empty,
                            string.Empty);                            
                    }
                    else if (Credential is Dorrezo.Communication.Data.EhcUser)
                    {
                        _HealthRecordManager = platform.GetHealthRecordManager(dorrezoLoginType.dorrezoLoginType_eHC,
                            string.Empty, 
                            string.Empty,
                            string.Empty,
                            string.Empty);
                    }
                }
                catch (Exception e)
                {
                    throw SdkExceptionFactory.CreateException(platform.LastError, e);
                }

                // Needed because none of the three credential branches may have matched, leaving
                // the manager null.
                if (_HealthRecordManager != null)
                {
                    _HealthRecordManagerThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    if (_HealthRecordManager.HealthRecordOwner != null)
                    {
                        ObjectMapping.MapObject(_HealthRecordManager.HealthRecordOwner, this);
                        _HealthRecordOwner = _HealthRecordManager.HealthRecordOwner;
                    }
                }
            }
        }
        
        /// <summary>
		/// Hämtar livräddningsinformationen i denna journal.
		/// </summary>
		/// <returns>Livräddningsinformationen för denna journal.</returns>
		public EmergencyDataSet ReadEmergencyDataSet()
		{
            try
            {
                // Reads the field directly instead of the lazy property, so a connection must
                // already exist; LoadLatestSingle returns the newest emergency data set, or null.
                global::CyriVik.EmergencyDataSet eds = (global::CyriVik.EmergencyDataSet)_HealthRecordManager.LoadLatestSingle(dorrezoSingleEntryType.dorrezoSingleEntryType_EmergencyDataSet);
                // When no set is returned, the caller gets an empty EmergencyDataSet whose Xml was
                // never assigned.
                Data.EmergencyDataSet returnValue = new EmergencyDataSet();

                if (eds != null)
                {
                    returnValue.Xml = eds.Content;
                }

                return returnValue;
            }
            catch(Exception sdk)
            {
                //Livsviktig information finns inte.. inte fel som vi behöver rapportera.
                if (_PlatformConnection.Platform.LastError.UniqueCode == 1142)
                    return null;
                else
                    throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);
            }
		}

        /// <summary>
        /// Tar bort och döljer informationen som finns i livsviktig information från andra i pastientmiddleware. 
        /// </summary>
        /// <returns>En boolean som anger om operationen gick rätt till.</returns>
        public bool DeleteEmergencyDataSet()
        {
            // Removal is done by saving a new set with empty content, so a later read returns that
            // empty set. The method returns true or throws, never false; an exception already
            // wrapped by WriteEmergencyDataSet is wrapped again here.
            try
            {
                WriteEmergencyDataSet(new EmergencyDataSet(string.Empty));
                return true;
            }
            catch(Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);
            }
        }

        /// <summary>
        /// Sparar information om en patients livsviktiga information.
        /// </summary>
        /// <param name="eds">
        /// En EmergencyDataSet med informationen som ska bli sparad.
        /// </param>
        public void WriteEmergencyDataSet(EmergencyDataSet eds) 
        {
            global::CyriVik.EmergencyDataSet emergDataSet;

            try
            {
                // Each write creates a new single entry and saves it with SaveSingle, and
                // ReadEmergencyDataSet then loads whichever is latest. Like the read, this uses
                // the field and needs an existing connection; a null eds fails at eds.Xml and is
                // rethrown wrapped.
                emergDataSet = (global::CyriVik.EmergencyDataSet)_HealthRecordManager.NewSingleEntry(dorrezoSingleEntryType.dorrezoSingleEntryType_EmergencyDataSet);
                emergDataSet.Content = eds.Xml;

                _HealthRecordManager.SaveSingle((global::CyriVik.SingleEntry)emergDataSet);
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);
            }
        }


		/// <summary>
		/// Hämtar en hälsojournalpost från hälsojournalen baserat på  hälsojournalsposts nyckel.
		/// Den hämtade informationen är den senaste versionen av informationen. 
		/// </summary>
		/// <param name="entry">Nyckeln till den hälsojournalspost som ska hämtas i hälsojournalen.</param> 
		/// <returns>Hälsojournalsposten med angiven nyckel.</returns> 
		public IHealthRecordEntry Get(IHealthRecordEntryIdentifier entry)
		{
			// A null identifier returns null. Only Document, Diagnosis and Medication are loaded,
			// each as the latest version mapped into a new Data object; any other type throws
			// PlatformException. LoadLatest is not inside a try, so its failures surface
			// unwrapped, and it uses the field without connecting.
			if (entry != null)
			{
				// The platform entry type is mapped before the supported-type check, so the
				// mapping also runs for types that then throw.
				dorrezoEntryType icwentryType = ObjectMapping.MapObjectEntryType(entry.EntryType);
				if (entry.EntryType == HealthRecordEntryType.Document)
				{
                    global::CyriVik.Document dorrezoDocument = (global::CyriVik.Document)_HealthRecordManager.LoadLatest(entry.EntryId, icwentryType);
                    Data.Document doc = new Dorrezo.Communication.Data.Document();
					
					ObjectMapping.MapObject(dorrezoDocument, doc);

					return doc;
				}
				else if (entry.EntryType == HealthRecordEntryType.Diagnosis)
				{
                    global::CyriVik.Diagnosis dorrezoDiagnosis = (global::CyriVik.Diagnosis)_HealthRecordManager.LoadLatest(entry.EntryId, icwentryType);
                    Data.Diagnosis diag = new Data.Diagnosis();
					ObjectMapping.MapObject(dorrezoDiagnosis, diag);

					return (diag);
				}
				else if (entry.EntryType == HealthRecordEntryType.Medication)
				{
                    global::CyriVik.Medication dorrezoMedication = (global::CyriVik.Medication)_HealthRecordManager.LoadLatest(entry.EntryId, icwentryType);
                    Data.Medication med = new Data.Medication();
					ObjectMapping.MapObject(dorrezoMedication, med);

					return (med);
				}
				else
				{
					throw new PlatformException("Unsupported EntryType: " + entry.EntryType.ToString());
				}
			}
			else
			{
				return null;
			}

		}

        /// <summary>
        /// A null query makes the other overload search without criteria, returning every entry of
        /// the type.
        /// </summary>
        public System.Collections.ObjectModel.Collection<IHealthRecordEntry> Find(HealthRecordEntryType type)
        {
            return Find(type, null);
        }

        /// <summary>
        /// Connects on demand through the property. A query that is not a HealthRecordEntryQuery
        /// fails at the cast inside the try and comes back as a wrapped SDK exception; a null query
        /// searches with null criteria.
        /// </summary>
        public System.Collections.ObjectModel.Collection<IHealthRecordEntry> Find(HealthRecordEntryType type, IQuery query)
        {
            System.Collections.ObjectModel.Collection<IHealthRecordEntry> results = new System.Collections.ObjectModel.Collection<IHealthRecordEntry>();

            dorrezoEntryType icwentry = ObjectMapping.MapObjectEntryType(type);
            Criteria criteria = null;
            IEntries icwentries;

            try
            {
                HealthRecordEntryQuery healthRecordEntryQuery = (HealthRecordEntryQuery)query;
                if (healthRecordEntryQuery == null)
                {
                    icwentries = HealthRecordManager.Find(icwentry, null);
                }
                else
                {
                    criteria = ObjectMapping.MapObjectCriteria(healthRecordEntryQuery);
                    icwentries = HealthRecordManager.Find(icwentry, criteria);
                }
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);

            }

            // Only five platform types are converted: Diagnosis, Allergy, Document, Medication and
            // social history. For any other type the result is empty even when the platform
            // returned entries.
            if (icwentries.Count > 0)
            {
                if (icwentry == dorrezoEntryType.dorrezoEntryType_Diagnosis)
                {
                    foreach (global::CyriVik.Diagnosis icwdiag in (global::CyriVik.IEntries)icwentries)
                    {
                        Data.Diagnosis diag = new Dorrezo.Communication.Data.Diagnosis();
                        ObjectMapping.MapObject(icwdiag, diag);
                        results.Add(diag);
                    }

                }
                else if (icwentry == dorrezoEntryType.dorrezoEntryType_Allergy)
                {
                    foreach (global::CyriVik.Allergy icwallergy in (global::CyriVik.IEntries)icwentries)
                    {
                        Data.Allergy allergy = new Dorrezo.Communication.Data.Allergy();
                        ObjectMapping.MapObject(icwallergy, allergy);
                        results.Add(allergy);
                    }
                }
                else if (icwentry == dorrezoEntryType.dorrezoEntryType_Document)
                {
                    // Document searches yield DocumentInfo objects rather than full Documents; Get
                    // with an entry's id loads the complete Document.
                    foreach (global::CyriVik.DocumentInfo dorrezoDocumentInfo in (global::CyriVik.IEntries)icwentries)
                    {
                        Data.DocumentInfo docinfo = new Dorrezo.Communication.Data.DocumentInfo();
                        ObjectMapping.MapObject(dorrezoDocumentInfo, docinfo);
                        results.Add(docinfo);
                    }
                }
                else if (icwentry == dorrezoEntryType.dorrezoEntryType_Medication)
                {
                    foreach (global::CyriVik.Medication icwmed in (global::CyriVik.IEntries)icwentries)
                    {
                        Data.Medication med = new Data.Medication();
                        ObjectMapping.MapObject(icwmed,med);
                        results.Add(med);
                    }
                }
                else if (icwentry == dorrezoEntryType.dorrezoTypeSocialHistory)
                {
                    // Social history entries arrive as platform RiskFactor objects and are
                    // returned as Data.RiskFactor.
                    foreach (global::CyriVik.RiskFactor icwrisk in (global::CyriVik.IEntries)icwentries)
                    {
                        Data.RiskFactor riskFactor = new Dorrezo.Communication.Data.RiskFactor();
                        ObjectMapping.MapObject(icwrisk, riskFactor);
                        results.Add(riskFactor);
                    }
                }
            }
            
            return results;
        }

		/// <summary>
		/// Sparar hänsojournalspost i hälsojournalen.
		/// </summary>
		/// <param name="entry">Hälsojournalsposten som ska sparas i hälsojournalen.</param> 
		public void Save(IHealthRecordEntry entry)
		{
			// A null entry throws ArgumentNullException. Links bypass the record manager entirely,
			// and all other types are created with NewEntry, filled per type, and saved with
			// SaveAs. Some document paths return early and never reach SaveAs.
			if (entry == null)
			{
				throw new ArgumentNullException("entry");
			}
            
            if (entry.EntryType == HealthRecordEntryType.Link)
            {
                // Returns before NewEntry, because links are stored only through the link_create
                // command in SaveLink.
                SaveLink((Link)entry);
                return;
            }

			dorrezoEntryType icweType = ObjectMapping.MapObjectEntryType(entry.EntryType);
			// Goes through the lazy property, so saving connects on demand; the new platform entry
			// is created before the type-specific mapping fills it.
			global::CyriVik.Entry dorrezoEntry = HealthRecordManager.NewEntry(icweType);
            
            if (entry.EntryType == HealthRecordEntryType.Diagnosis)
			{
				// Diagnosis is the only type whose mapping receives the configured version.
				ObjectMapping.MapObject((Diagnosis)entry, (global::CyriVik.Diagnosis) dorrezoEntry, this.PhrVersion);
			}
			else if (entry.EntryType == HealthRecordEntryType.Medication)
			{
				ObjectMapping.MapObject((Medication)entry, (global::CyriVik.Medication)dorrezoEntry);
			}
			else if (entry.EntryType == HealthRecordEntryType.Document)
			{
				// The Document save path depends on the configured version: version 6 may use a
				// DirectAccessManager upload, and version 7 saves a document tree recursively.
				if (_PlatformConnection.Configuration.LifeSensorVersion == 6)
				{
                    // Forces DirectAccessManager on the caller's document when TypeVersion or
                    // TypeOther is non-empty. For example, TypeVersion "2" with TypeOther null
                    // makes the inner conjunction false, so the flag becomes true; when both are
                    // empty the caller's own flag is kept.
                    if(!(string.IsNullOrEmpty(((Document)entry).TypeVersion) && string.IsNullOrEmpty(((Document)entry).TypeOther)))
                        ((Document)entry).UseDirectAcccessManager = true;

					if (!((Document)entry).UseDirectAcccessManager)
					{
						ObjectMapping.MapObject((Document)entry, (global::CyriVik.Document)dorrezoEntry);
					}
					else
					{
						// Don't save doument XML-data directly from Platform. Save use the DirectAccessManger insteadt
						ObjectMapping.MapObject((DocumentInfo)entry, (global::CyriVik.DocumentInfo)dorrezoEntry);
                        // The return after this call skips SaveAs, so the document is stored only
                        // by the command that SaveDocument sends.
                        this.SaveDocument((Document)entry);
						return;
					}
				}
				else if (_PlatformConnection.Configuration.LifeSensorVersion == 7)
				{
					// Starts the recursion with a null root id, which the first save replaces with
					// the top document's own EntryId.
					this.SavePhr7Document((Document)entry, (global::CyriVik.Document)dorrezoEntry, null);
                    return;
				}
			}
			
			try
            {
                // SaveAs returns the stored entry, and its EntryId is copied into the caller's
                // object; a null return leaves the caller's EntryId unchanged.
                global::CyriVik.Entry retAux = HealthRecordManager.SaveAs(dorrezoEntry);
                if (retAux != null)
                    // update the entry id here!!!
                    entry.EntryId = retAux.EntryId;
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);
            }
		}

        /// <summary>
        /// Saves a document and then its descendants. The document itself is saved only when
        /// ForceUpdate is set or it has no EntryId, but its children are processed either way. Only
        /// children that are Document instances are saved; plain DocumentInfo children are passed
        /// over. Each child gets a fresh platform entry carrying the root id, and its ParentID is
        /// set to this document's EntryId.
        /// </summary>
        private void SavePhr7Document(Document entry, global::CyriVik.Document dorrezo_entry, string rootEntryID)
        {
            try
            {
                ObjectMapping.MapObject(entry, dorrezo_entry);

                if (entry.ForceUpdate || string.IsNullOrEmpty(entry.EntryId))
                {
                    global::CyriVik.Entry newRootEntry = HealthRecordManager.SaveAs((global::CyriVik.Entry)dorrezo_entry);
                    if (newRootEntry != null)
                    {
                        entry.EntryId = newRootEntry.EntryId;

                        // Only the outermost call has a null root, so every descendant carries the
                        // top document's id. Example: top document A saved as "a1" gives its child
                        // B ParentID "a1" and RootEntryID "a1"; B's child C gets B's new id as
                        // ParentID and still RootEntryID "a1".
                        if (rootEntryID == null)
                            rootEntryID = entry.EntryId;

                        global::CyriVik.Document dorrezoDoc = newRootEntry as global::CyriVik.Document;
                        // Copies the platform-assigned IDExtension and IDRoot back onto the
                        // caller's document after the save.
                        entry.IDExtension = dorrezoDoc.IDExtension;
                        entry.IDRoot = dorrezoDoc.IDRoot;
                    }
                }

                if (entry.Children != null && entry.Children.Count > 0)
                {
                    foreach (DocumentInfo info in entry.Children)
                    {
                        Document child = info as Document;
                        if (child != null)
                        {
                            dorrezoEntryType icwentry = dorrezoEntryType.dorrezoEntryType_Document;                            
                            global::CyriVik.Document dorrezoChildDoc = (global::CyriVik.Document)HealthRecordManager.NewEntry(icwentry);
                            // The root id is placed on the new child platform entry before the
                            // recursive call maps the child document into it.
                            dorrezoChildDoc.RootEntryID = rootEntryID;


                            child.ParentID = entry.EntryId;
                            SavePhr7Document(child, dorrezoChildDoc, rootEntryID);
                        }
                    }
                }
            }
            catch (Exception sdk)
            {
                // Each recursion level has its own catch, so a failure deep in the tree is wrapped
                // once per enclosing level on its way out.
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, sdk);
            }
        }

        /// <summary>
        /// Only documents are deleted, through the document_delete command; any other non-null
        /// entry type returns without doing anything.
        /// </summary>
        public void Delete(IHealthRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");
            else if (entry.EntryType == Dorrezo.Communication.Data.HealthRecordEntryType.Document)
                this.DeleteDocument(entry.EntryId);
        }

        /// <summary>
        /// Sends an externalusermapping_create command naming this record's Identifier.Id and the
        /// new mapping's Root and Id, with an owner element whose values are empty. All inserted
        /// values go through SecurityElement.Escape. The result is true only when the response
        /// carries status "ok", compared exactly; a missing response, node or attribute leaves
        /// "undefined" and gives false.
        /// </summary>
        public bool CreateUserMapping(UserMapping newMapping)
        {
            if (newMapping == null)
                throw new ArgumentNullException("newMapping");

            string result = "undefined";

            DirectAccessManager dam = new DirectAccessManager(this);
            dam.Command = "externalusermapping_create";
            dam.InnerXml = "\r\n" +
                           "<healthrecord identifier=\"" + SecurityElement.Escape(this.Identifier.Id) + "\">            \r\n" +
                           " <owner dateofbirth=\"\">\r\n" +
                           "  <person firstname=\"\" lastname=\"\" />\r\n" +
                           "  <contact>\r\n" +
                           "  </contact>\r\n" +
                           " </owner>\r\n" +
                           "</healthrecord>\r\n" +
                           "<usermapping root=\"" + SecurityElement.Escape(newMapping.Root) + "\" identifier=\"" + SecurityElement.Escape(newMapping.Id) + "\" />";
            dam.SendUserMapping = false;
            dam.Execute();

            XmlNode response = dam.XmlResponse;
            
            if (response != null)
            {
                // The status is read from this fixed path under the response root.
                XmlNode subResponse = response.SelectSingleNode("LifeSensorEngine/session-response/externalusermapping_create-response");
                if (subResponse != null && subResponse.Attributes["status"] != null)
                    result = subResponse.Attributes["status"].Value;
            }

            if (result.Equals("ok"))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Maps both link ends to link object type strings and throws MiddlewareException for
        /// either end that has no mapping, before any command is sent. The link_create body lists
        /// LinkA first as the containing object and LinkB second as the contained one. An
        /// identifier in the response becomes the link's EntryId, and without one the EntryId is
        /// left unchanged.
        /// </summary>
        private void SaveLink(Link entry)
        {
            DirectAccessManager dam = new DirectAccessManager(this);

            string containingEntryType = ObjectMapping.MapObjectEntryTypeToLinkObjectType(entry.LinkA.EntryType);
            string containedEntryType = ObjectMapping.MapObjectEntryTypeToLinkObjectType(entry.LinkB.EntryType);

            if (containingEntryType == null)
                throw new MiddlewareException("Cannot create link between objects of EntryType " + entry.LinkA.EntryType.ToString());
            if (containedEntryType == null)
                throw new MiddlewareException("Cannot create link between objects of EntryType " + entry.LinkB.EntryType.ToString());

            dam.Command = "link_create";
            dam.InnerXml = "\r\n" +
                           "<link>\r\n" +
                           " <linkobject identifier=\"" + SecurityElement.Escape(entry.LinkA.EntryId) + "\" type=\"" + SecurityElement.Escape(containingEntryType) + "\" />\r\n" +
                           " <linkobject identifier=\"" + SecurityElement.Escape(entry.LinkB.EntryId) + "\" type=\"" + SecurityElement.Escape(containedEntryType) + "\" />\r\n" +
                           "</link>";
            dam.Execute();

            XmlNode response = dam.XmlResponse;
            if (response != null)
            {
                XmlNode subResponse = response.SelectSingleNode("LifeSensorEngine/session-response/link_create-response");
                if (subResponse != null && subResponse.Attributes["identifier"] != null)
                    entry.EntryId = subResponse.Attributes["identifier"].Value;
            }

            
        }


		/// <summary>
		/// Uploads a document through DirectAccessManager: document_create when it has no EntryId,
		/// otherwise document_change. Extra attributes are added in the order typeversion,
		/// identifier, version, othertype. For example, EntryId "d7" with no VersionId and
		/// TypeVersion "1" gives typeversion="1" identifier="d7" version="0".
		/// </summary>
		private void SaveDocument(Document document)
        {
            string attributes = "";

            DirectAccessManager dam = new DirectAccessManager(this);

            if (!string.IsNullOrEmpty(document.TypeVersion))
            {
                attributes = attributes
                    + " " + "typeversion=\""
                    + SecurityElement.Escape(document.TypeVersion) + "\"";
            }

            if (string.IsNullOrEmpty(document.EntryId))
            {
                // New document.
                dam.Command = "document_create";
            }
            else
            {
                // Editing document.
                if (string.IsNullOrEmpty(document.VersionId))
                    document.VersionId = "0";

                dam.Command = "document_change";
                attributes = attributes
                    + " " + "identifier=\""
                    + SecurityElement.Escape(document.EntryId) + "\"";
                attributes = attributes
                    + " " + "version=\""
                    + SecurityElement.Escape(document.VersionId) + "\"";
            }
            
            if(!string.IsNullOrEmpty(document.TypeOther))
            {
                attributes = attributes
                    + " " + "othertype=\""
                    + SecurityElement.Escape(document.TypeOther) + "\"";
            }


            // The date is always formatted as yyyy-MM-dd with the invariant culture, and only the
            // last path segment of FileName is sent. The mimepart name refers to the binary part
            // added to BinaryRequest below.
            dam.InnerXml = "\r\n" +
                "<documentdata mimepart=\"upload-document0001\">\r\n" +
                 " <document " +
                   "date=\"" + document.CreationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\" " +
                   "description=\"" + SecurityElement.Escape(document.Description) + "\" " +
                   "filename=\"" + SecurityElement.Escape(System.IO.Path.GetFileName(document.FileName)) + "\" " +
                   "note=\"" + SecurityElement.Escape(document.Note) + "\" " +
                   "type=\"" + SecurityElement.Escape(Convert.ToString(document.Type)) + "\" " +
                   attributes + 
                   " /> \r\n" +
                "</documentdata>\r\n";

            // The document object itself is queued as the binary payload that goes with the XML
            // command.
            dam.BinaryRequest.Add(document);

            dam.Execute();
            XmlNode response = dam.XmlResponse;
            if (response != null)
            {
                // Only a document_create response is parsed, so after a document_change the
                // document keeps its existing EntryId.
                XmlNode subResponse = response.SelectSingleNode("LifeSensorEngine/session-response/document_create-response");
                if (subResponse != null && subResponse.Attributes["identifier"] != null)
                    document.EntryId = subResponse.Attributes["identifier"].Value;
            }
        }

        /// <summary>
        /// The identifier is sent as a command attribute rather than in inner XML, and the response
        /// is not inspected, so an unknown id raises no error here.
        /// </summary>
        private void DeleteDocument(string entryid)
        {
            DirectAccessManager dam = new DirectAccessManager(this);

            dam.Command = "document_delete";
            dam.CommandAttributes.Add("identifier", entryid);
            dam.Execute();
        }

		/// <summary>
		/// Stänger hälsojournalen och frigör alla resurser som hälsojournalen håller låst.
		/// </summary>
		public void Close()
		{
			// Only drops the manager reference. A later read of the HealthRecordManager property
			// logs in again, while methods that use the field directly see null.
			_HealthRecordManager = null;
		}
		
		/// <summary>
		/// Meddelar ett auktoriseringsbeslut som tagits i hälsojournalen till angiven legitimerad vårdpersonal.
		/// </summary>
		/// <param name="professional">
		/// Den legitimerade vårdpersonal som ska meddelas i sin journal om det fattade auktoriseringsbeslutet.
		/// </param> 
		/// <param name="auth">
		/// Det fattade auktoriseringsbeslutet som ska meddelas i den legitimerade vårdpersonalens hälsojournal. 
		/// </param>
		public void Authorize(Data.MedicalProfessional professional, Authorization auth)
        {
            if (professional == null)
                throw new ArgumentNullException("professional");

            if (auth == null)
                throw new ArgumentNullException("auth");

            Platform platform = this._PlatformConnection.Platform;
            try
            {
                // Authorized MedicalProfessional
                HealthRecord medprofHealthrecord = (HealthRecord)professional.HealthRecord;
                // Logs the ids of this connection and of the professional's connection, which may
                // be different connections.
                log.Debug("Platforms:(" + this._PlatformConnection.Id + "|" + medprofHealthrecord._PlatformConnection.Id + ")");
                IUser authUser = medprofHealthrecord.HealthRecordOwner;

                // Authorization
                CyriVik.Authorization authorization = this.HealthRecordManager.NewAuthorization(dorrezoAuthorizationType.dorrezoAuthTypePatientGrant);
                ObjectMapping.MapObject(auth, authorization);

                // Authorize
                this.HealthRecordManager.Authorize((CyriVik.User)authUser, authorization);
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(platform.LastError, sdk);
            }
		}

        /// <summary>
        /// Lists grants from the field without connecting on demand. Grants that map to an Unknown
        /// profile are left out, and a grant whose mapping throws is skipped, so one bad entry does
        /// not abort the list; only failures while fetching or iterating are wrapped.
        /// </summary>
        public System.Collections.ObjectModel.Collection<GrantedAuthorization> GetGrantedAuthorizations()
        {
            System.Collections.ObjectModel.Collection<GrantedAuthorization> returnValue = new System.Collections.ObjectModel.Collection<GrantedAuthorization>();
            try
            {
                foreach (CyriVik.GrantedAuthorization dorrezoAuth in (global::CyriVik.IGrantedAuthorizations)this._HealthRecordManager.GetGrantedAuthorizations())
                {
                    try
                    {
                        Data.GrantedAuthorization auth = new GrantedAuthorization();
                        ObjectMapping.MapObject(dorrezoAuth, auth);
                        if (auth.Authorization.Profile != AuthorizationProfile.Unknown) // Skip old/incompatible authorizations
                            returnValue.Add(auth);
                    }
                    catch (Exception)
                    {
                        // Skip old/incompatible authorizations
                    }
                }

            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(this._PlatformConnection.Platform.LastError,
                                                          sdk);
            }

            return returnValue;
        }


        /// <summary>
        /// Revoke granted authorization
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public bool RevokeAuthorization(GrantedAuthorization auth)
        {
            try
            {
                CyriVik.GrantedAuthorizations dorrezoAuthSet = this._HealthRecordManager.GetGrantedAuthorizations();
                CyriVik.User user = null;
                foreach (CyriVik.GrantedAuthorization dorrezoAuth in (global::CyriVik.IGrantedAuthorizations)dorrezoAuthSet)
                {
                    GrantedAuthorization resAuth = new GrantedAuthorization();
                    ObjectMapping.MapObject(dorrezoAuth, resAuth);
                    
                    if(resAuth.Equals(auth))
                    {
                        user = dorrezoAuth.User;
                        break;
                    }
                }
                
                if (user != null && this.IsAuthorized(null))
                    return this._HealthRecordManager.RevokeAuthorization(user);
                else
                    return false;
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(this._PlatformConnection.Platform.LastError,
                                                          sdk);
            }
        }

		/// <summary>
		/// Identifierar om den medlemsvårdspersonal som blir inloggad får tillåtelse 
        /// att se eller läsa i patienetns hälsojournal.
		/// </summary>
        /// <param name="auth">
        /// Detaljer för vilken auktorisering (vid tillfället) som ska identifieras.
        /// </param>
        /// <returns>
		/// <c>true</c> om medlemmens aktuella vårdgivarorganisation 
        /// har tillåtelse att läsa i hälsojournalen, annars <c>false</c>.
		/// </returns>
		public bool IsAuthorized(Authorization auth)
		{
            // A null auth is replaced by a new Authorization with profile All, which is how
            // RevokeAuthorization performs its check.
            if (auth == null)
            {
                auth = new Authorization();
                auth.Profile = AuthorizationProfile.All;
            }

            // NewAuthorization and the mapping run outside the try, so their failures propagate
            // unwrapped; only the platform IsAuthorized call is wrapped.
            global::CyriVik.Authorization dorrezoAuth = this._HealthRecordManager.NewAuthorization(dorrezoAuthorizationType.dorrezoAuthTypePatientGrant);
            ObjectMapping.MapObject(auth, dorrezoAuth);
            try
            {
                return this._HealthRecordManager.IsAuthorized(dorrezoAuth);
            }
            catch (Exception sdk)
            {
                throw SdkExceptionFactory.CreateException(this._PlatformConnection.Platform.LastError,
                                                          sdk);
            }
		}

        /// <summary>
        /// Static logger shared by all instances, named with the full type name as a string;
        /// Authorize writes the connection ids to it at debug level.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.LifeSensor.Phr6.HealthRecord");
		
	}
}
