/*
 * Takes a CDA document handed over by the CDA exchange service, resolves the patient it belongs to
 * through an external identifier mapping and stores it as a Document in that patient's health
 * record on the LifeSensorSdk platform. Process resolves the user in two steps, fills in metadata
 * from BaseDocumentInfo or the CDA title, and can switch the credential to one mapped from an
 * author, recipient, custodian or legal authenticator id. Embedded observation media are saved
 * first, as separate documents; when PostMediaObjectPath is set they are also written to disk and
 * their references are rewritten before the main document is saved. Subscribers to
 * OnNewLifeSensorDocument receive a CdaLifeSensorForwardEvent for each stored document and for a
 * failed mapping.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Dorrezo.Common.Cda;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Mapping;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Exchange;
using Dorrezo.Communication.LifeSensor;


namespace Dorrezo.Communication.Exchange
{
        public class CdaLifeSensorForwardDestination : ICdaForwardDestination
        {
                static ILog log = LogManager.GetLogger("Dorrezo.Communication.Exchange.CdaLifeSensorForwardDestination");
                
                /// <summary>
                /// Stays null when the one-argument constructor is used, in which case Process
                /// creates the platform without a configuration.
                /// </summary>
                private IConfiguration _Config;
                
                /// <summary>
                /// Used as the health record service credential and as the fallback user name and
                /// password for the MedPro mapping; that fallback casts it to PlatformUser.
                /// </summary>
                private ICredential _Credential;
                
                /// <summary>
                /// Must be set before Process; it is dereferenced for every document, and a null
                /// value ends in the outer catch and a null result.
                /// </summary>
                private ExternalMapping _ExternalMapping;
                
                /// <summary>
                /// When null, Process derives description, note and type from the CDA title;
                /// otherwise Description may contain a {title} placeholder.
                /// </summary>
                private DocumentInfo _BaseDocumentInfo;

                private bool _ExportMediaObjects;
                
                /// <summary>
                /// Root folder for the media copies; media files are written below it in the layout
                /// recordId/entryId/filename.
                /// </summary>
                private string _PostMediaObjectPath;
                
                /// <summary>
                /// URL prefix that mirrors PostMediaObjectPath, used to build the reference written
                /// back into the CDA document.
                /// </summary>
                private string _PostMediaObjectBaseUrl;
                
                /// <summary>
                /// Null skips the credential switch in Process; any other value chooses which set
                /// of CDA participant ids is mapped to a MedPro user name.
                /// </summary>
                private MedProExternalMappingObject? _MedProUseExternalMapping = null;

                /// <summary>
                /// Call this method when using specific credentials
                /// </summary>
                /// <param name="credential"></param>
                public CdaLifeSensorForwardDestination(ICredential credential)
                {
                    _Credential = credential;
                }
                
                /// <summary>
                /// Call this (overloaded) method to use a special configuration
                /// </summary>
                /// <param name="credential"></param>
                /// <param name="config"></param>
                public CdaLifeSensorForwardDestination(ICredential credential, IConfiguration config)
                {
                    _Config = config;
                    _Credential = credential;
                }
                
                /// <summary>
                /// Property allowing for special context mapping
                /// </summary>
                public ExternalMapping ExternalMapping
                {
                        get { return _ExternalMapping; }
                        set { _ExternalMapping = value; }
                }

                ///<summary>
                /// Property allowing setting a special Mapping mode
                /// </summary>
                public MedProExternalMappingObject? MedProUseExternalMapping
                {
                        get { return _MedProUseExternalMapping; }
                        set { _MedProUseExternalMapping = value; }
                }

                /// <summary>
                /// Property allowing for changing behaviour of event construction
                /// </summary>
                public DocumentInfo BaseDocumentInfo
                {
                        get { return _BaseDocumentInfo; }
                        set { _BaseDocumentInfo = value; }
                }
                
                public bool ExportMediaObjects
                {
						get { return _ExportMediaObjects; }
						set { _ExportMediaObjects = value; }
				}
				
                public string PostMediaObjectPath
                {
						get { return _PostMediaObjectPath; }
						set { _PostMediaObjectPath = value; }
				}
				
                public string PostMediaObjectBaseUrl
                {
						get { return _PostMediaObjectBaseUrl; }
						set { _PostMediaObjectBaseUrl = value; }
				}
                
                /// <summary>
                /// Raised once for each stored media object, once for the main document, and once
                /// with a null Document when no user mapping is found.
                /// </summary>
                public event EventHandler OnNewLifeSensorDocument;
                
                /// <summary>
                /// Method being called by the cda exchange service to let us process a provided cda document.
                /// </summary>
                /// <param name="cdaDocument">The object wrapping the cda document to process</param>
                /// <returns>The relevant Document or null (if none could be determined/created)></returns>
                public object Process(SimpleCdaDocument cdaDocument)
                {
                    // These placeholders stay in the events whenever no mapping supplies a name.
                    string medProUserName = "Unknown";
                    string patientUserName = "Unknown";
                    
                    try
                    {
                        // Using the external mapping we try to extract the LifeSensorUserIdentifier
                        // from the CDA Document.
                        List<InstanceIdentifier> instanceIds = cdaDocument.PatientRoleIds;
                        // Both lookups below read extensions from this one mapping of the patient
                        // role ids.
                        PatientMapping patientMapping = _ExternalMapping.Extend(instanceIds);
                        IHealthRecordIdentifier user = null;
                        // The first extension yields a UserMapping; the second extension is only
                        // consulted when this one is null.
                        string userName = patientMapping.GetExtension("2.16.840.1.113883.3.37.3.2.3");
                        // Read Use Patient Id
                        if (userName != null)
                        {
                            user = new UserMapping(userName);
                            log.Debug("Found UserMapping (" + userName + ")");
                            patientUserName = userName;
                        }
                        else
                        {
                            // Try to get PlatformUserMapping
                            userName = patientMapping.GetExtension("2.16.840.1.113883.3.37.3.2.3.1002");
                            if (userName != null)
                            {
                                try
                                {
                                    // Only the part before the first semicolon is kept, so an
                                    // extension of abc;xyz resolves to the user abc.
                                    if (userName != null && userName.IndexOf(';') != - 1)
                                    {
                                        string[] xuserNames = userName.Split(new char[] {';'});
                                        if (xuserNames.Length > 0)
                                        {
                                            log.Debug("Removing data after [;] in extension. Extension was [" + userName + "]");
                                            userName = xuserNames[0];
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // The password is empty here; which credential is used for access
                                // is decided by hrService.Credential further down.
                                user = new PlatformUser(userName, "");
                                log.Debug("Found UserName (" + userName + ")");
                                patientUserName = userName;
                            }
                            else
                            {
                                // To get to this point all fine tuned federation tests failed...
                                log.Error("Could not find any valid mapping to a lifesensor user");
                                // The event is raised with a null Document and an
                                // ArgumentException in InnerException, and a throwing handler is
                                // only logged.
                                try
                                {
                                    if (OnNewLifeSensorDocument != null)
                                    {
                                        ArgumentException ae = new ArgumentException("Could not find any valid mapping to a lifesensor user");
                                        CdaLifeSensorForwardEvent ev = new CdaLifeSensorForwardEvent(cdaDocument, null);
                                        ev.MedPro = "Not-Parsed";
                                        ev.Patient = "Unknown";
                                        ev.InnerException = ae;
                                        OnNewLifeSensorDocument(this, ev);
                                    }
                                }
                                catch (Exception e)
                                {
                                    log.Warn("Exception while trying to create cdals event - no valid mapping", e);
                                }
                                // Nothing is stored when the patient cannot be mapped.
                                return null;
                            }
                        }
                        
                        // The raw CDA bytes are stored first; the content may be replaced later
                        // with a rewritten version if media references change.
                        Document doc = new Document();
                        doc.SetBinaryData(cdaDocument.RawContent);
                        doc.FileName = cdaDocument.Filename;
                        doc.CreationDate = cdaDocument.EffectiveTime;
                        try
                        {
                            // Errors while filling metadata are only logged, so the document is
                            // still saved with whatever fields were set.
                            if (_BaseDocumentInfo == null)
                            {
                                doc.Description = cdaDocument.Title;
                                doc.Note = cdaDocument.Title;
                                doc.Type = "other";
                            }
                            else
                            {
                                // With Description set to Report {title} and a title of Lab, the
                                // description becomes Report Lab.
                                doc.Description = _BaseDocumentInfo.Description;
                                if (doc.Description != null && cdaDocument.Title != null)
                                {
                                    doc.Description = doc.Description.Replace("{title}",cdaDocument.Title);
                                }
                                doc.Note = cdaDocument.Title;
                                if (doc.Note != null && cdaDocument.Title != null)
                                {
                                    doc.Note = doc.Note.Replace("{title}",cdaDocument.Title);
                                }
                                doc.Type = _BaseDocumentInfo.Type;
                                doc.TypeVersion = _BaseDocumentInfo.TypeVersion;
                            }
                        }
                        catch (Exception e)
                        {
                            log.Debug("Error while setting MetaData",e);
                        }
                        
                        IPlatform platform = null;
                        
                        // The optional configuration passed to the constructor decides which
                        // overload of the factory is called.
                        if (_Config == null)
                        {
                            platform = PlatformFactory.CreatePlatform(PlatformType.LifeSensorSdk);
                        }
                        else
                        {
                            platform = PlatformFactory.CreatePlatform(PlatformType.LifeSensorSdk, _Config);
                        }
                        
                        IHealthRecordService hrService = platform.HealthRecordService;
                        // This default credential is used for the health record lookup unless the
                        // MedPro block below replaces it.
                        hrService.Credential = _Credential;
                        
                        #region optional new Looking up  BEGIN
                        
                        try
                        {
                            // Any exception in this block, including a failed PlatformUser cast of
                            // _Credential, is logged as a warning and leaves the default
                            // credential in place.
                            if (MedProUseExternalMapping != null)
                            {
                                log.Debug("BEGIN +++ MedProUseExternalMapping (" + _MedProUseExternalMapping.ToString() + ")");
                                
                                // Attempt to retrieve a username for the CdA author
                                List<InstanceIdentifier> instanceIdentifiers = null;

                                // Only these four values select ids; any other value leaves
                                // instanceIdentifiers null and logs that no appropriate ids were
                                // found.
                                if (_MedProUseExternalMapping == MedProExternalMappingObject.AssignedAuthor)
                                {
                                    log.Debug("Using AuthorIds");
                                    instanceIdentifiers = cdaDocument.AuthorIds;
                                }
                                else if (_MedProUseExternalMapping == MedProExternalMappingObject.InformationRecipient)
                                {
                                    log.Debug("Using RecipientIds");
                                    instanceIdentifiers = cdaDocument.RecipientIds;
                                }
                                else if (_MedProUseExternalMapping == MedProExternalMappingObject.RepresentedCustodianOrganization)
                                {
                                    log.Debug("Using CustodianIds");
                                    instanceIdentifiers = cdaDocument.CustodianIds;
                                }
                                else if (_MedProUseExternalMapping == MedProExternalMappingObject.LegalAuthenticator)
                                {
                                    log.Debug("Using LegalAuthenticator");
                                    instanceIdentifiers = cdaDocument.LegalAuthenticatorIds;
                                }
                                
                                if (instanceIdentifiers != null)
                                {
                                    // Unlike the patient lookup, the ids of the chosen participant
                                    // are mapped and read from a different extension.
                                    PatientMapping pmapping = _ExternalMapping.Extend(instanceIdentifiers);
                                    string innerUserName = pmapping.GetExtension("2.16.840.1.113883.3.37.3.2.3.1003");    // <-- this should be MP User Name
                                    string innerPassword = "";
                                    
                                    // An extension of mpuser;pw yields the user name mpuser and
                                    // the password pw; without a semicolon the whole value is the
                                    // user name and the password stays empty.
                                    if (innerUserName != null && innerUserName.IndexOf(';') != - 1)
                                    {
                                        string[] xuserNames = innerUserName.Split(new char[] {';'});
                                        if (xuserNames.Length > 0) innerUserName = xuserNames[0];
                                        if (xuserNames.Length > 1) innerPassword = xuserNames[1];
                                    }
                                    // Fallback to default user / password
                                    
                                    if (String.IsNullOrEmpty(innerUserName))
                                    {
                                        log.Debug("No Username found via mapping - using default");
                                        innerUserName = ((PlatformUser)_Credential).Name;
                                    }
                                    if (String.IsNullOrEmpty(innerPassword))
                                    {
                                        log.Debug("No Password found via mapping - using default");
                                        innerPassword = ((PlatformUser)_Credential).Password;
                                    }
                                    
                                    // Any name found becomes the credential for the whole health
                                    // record access below, and it is reported as MedPro in every
                                    // event.
                                    if (innerUserName != null)
                                    {
                                        // Use this new identity
                                        hrService.Credential = new PlatformUser(innerUserName, innerPassword);
                                        log.Debug("Found UserName (" + innerUserName + ")");
                                        medProUserName = innerUserName;
                                    }
                                }
                                else
                                {
                                    log.Debug("cdaDocument has no appropriate IDs");
                                }
                                
                                log.Debug("END +++ MedProUseExternalMapping");
                            }
                        }
                        catch (Exception e)
                        {
                            log.Warn("MedProUseExternalMapping raised an error", e);
                        }
                        #endregion
                        
                        // The record is fetched after the credential is final, because the service
                        // uses whichever credential is set at this point.
                        IHealthRecord healthRecord = hrService.Get(user);
                        
                        // Becomes the first folder level for media copies; when the record has no
                        // identifier, the current tick count is used to keep the folders apart.
                        string recordId = "";
                        if (healthRecord != null && healthRecord.Identifier != null) {
                          recordId = healthRecord.Identifier.Id;
                        }
                        else {
                          recordId = DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
                        }

                        // Mega-Hack for MM Sensor
                        if (user is PlatformUser &&
                            (_Credential is PlatformUser) &&
                            ((PlatformUser)_Credential).Name == ((PlatformUser)user).Name)
                        {
                            log.Warn("===> Removing HealthrecordIdentifier (due to JIRA Bug GI-985) <===");
                            healthRecord.Identifier = null;
                        }

                        // enable image forwarding
                        try
                        {
                            bool imageModified = false;
                            // Errors anywhere in the media handling are logged, and the main
                            // document is still saved afterwards.
                            if (cdaDocument.ObservationMedias != null && cdaDocument.ObservationMedias.Count > 0)
                            {
                                log.Debug("ObservationMedias in SimpleCdaDocument Object found");
                                
                                foreach (ObservationMedia obsMed in cdaDocument.ObservationMedias)
                                {
                                    Document doc2 = new Document();
                                    doc2.SetBinaryData(obsMed.GetBinary());
                                    doc2.FileName = obsMed.Filename;
                                    doc2.Note = "Bild: " + doc.Description + " (" + obsMed.Filename + ")";
                                    doc2.Description = "Bild: " + doc.Note + " (" + obsMed.Filename + ")";
                                    doc2.CreationDate = doc.CreationDate;
                                    // Each media object becomes a document of its own in the same
                                    // health record, saved before the main document.
                                    doc2.UseDirectAcccessManager = true;
                                    // The media type is matched case-insensitively on its image
                                    // prefix, so image/PNG counts as a photo and anything else,
                                    // including no type, as other.
                                    if (obsMed.MediaType != null &&  obsMed.MediaType.ToLowerInvariant().StartsWith("image"))
                                    {
                                        doc2.Type = "photo";
                                    }
                                    else
                                    {
                                        doc2.Type = "other";
                                    }
                                    healthRecord.Save(doc2);
                                    
                                    // EntryId is read after Save; it also names the second folder
                                    // level when media copies are written.
                                    log.Debug("Successfully stored document with EntryId " + doc2.EntryId);

                                    try
                                    {
									    CdaLifeSensorForwardEvent ev;
                                        if (OnNewLifeSensorDocument != null)
                                        {
											ev = new CdaLifeSensorForwardEvent(cdaDocument, doc2);
											// The event file name points at the media file next to
											// the CDA file, not at the CDA file itself.
											ev.Filename = Path.GetDirectoryName(cdaDocument.Filename) + Path.DirectorySeparatorChar + obsMed.Filename;
											ev.MedPro = medProUserName;
											ev.Patient = patientUserName;
											OnNewLifeSensorDocument(this, ev);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        log.Warn("Exception while trying to raise cdals event", e);
                                    }

                                    // If a PostMediaObjectPath is set the media object is additionally
                                    // stored on the local file system and the reference is changed
                                    // to the matching url below PostMediaObjectBaseUrl
                                    if (_PostMediaObjectPath != null)
                                    {
                                        try
                                        {
                                            // Set before the write is tried, so the document is
                                            // rebuilt even if this copy fails.
                                            imageModified = true;
                                            string writePath = _PostMediaObjectPath;
                                            string urlPath = _PostMediaObjectBaseUrl;
                                            if (!Directory.Exists(writePath))
                                            {
                                                Directory.CreateDirectory(writePath);
                                            }
                                            
                                            // With the path D:\out, record 42 and entry 7, the
                                            // folder becomes D:\out\42\7 and the URL base/42/7.
                                            writePath += Path.DirectorySeparatorChar + recordId;
                                            urlPath += "/" + recordId;
                                            if (!Directory.Exists(writePath))
                                            {
                                                Directory.CreateDirectory(writePath);
                                            }
                                            
                                            string entryId = doc2.EntryId;
                                            writePath += Path.DirectorySeparatorChar + entryId;
                                            urlPath += "/" + entryId;
                                            if (!Directory.Exists(writePath))
                                            {
                                                Directory.CreateDirectory(writePath);
                                            }
                                            
                                            // Kept as the boundary that the final file path is
                                            // checked against.
                                            string mediaFolder = writePath;
                                            writePath += Path.DirectorySeparatorChar + obsMed.Filename;
                                            urlPath += "/" + obsMed.Filename;
                                            
                                            // If there is no extension we need to add one...
                                            if (String.IsNullOrEmpty(Path.GetExtension(obsMed.Filename)))
                                            {
                                                log.Debug("Filename has no extension: " + obsMed.Filename);
                                                // We use the MediaType to determine the extension to use.
                                                string extension = ".jpg";
                                                // An unknown media type is mapped the same way as a
                                                // missing one, so the file ends in .jpg; image/png
                                                // gives for example scan.png.
                                                if (obsMed.MediaType == null || obsMed.MediaType.ToLowerInvariant().Equals("image/jpeg"))
                                                {
                                                    extension = ".jpg";
                                                }
                                                else if (obsMed.MediaType.ToLowerInvariant().Equals("image/png"))
                                                {
                                                    extension = ".png";
                                                }
                                                else if (obsMed.MediaType.ToLowerInvariant().Equals("image/gif"))
                                                {
                                                    extension = ".gif";
                                                }
                                                else if (obsMed.MediaType.ToLowerInvariant().Equals("image/bmp"))
                                                {
                                                    extension = ".bmp";
                                                }
                                                
                                                writePath += extension;
                                                urlPath += extension;
                                            }
                                            
                                            // A media file name with .. or a rooted path that
                                            // resolves outside the entry folder is rejected before
                                            // anything is written.
                                            if (!IsInsideFolder(mediaFolder, writePath))
                                            {
                                                throw new IOException("Media file name leads outside of the target folder: " + obsMed.Filename);
                                            }
                                            
                                            File.WriteAllBytes(writePath, obsMed.GetBinary());
                                            
                                            // The new reference is picked up when the CDA document
                                            // is recreated after the loop.
                                            obsMed.TargetFilename = urlPath;
                                        }
                                        catch (Exception ex)
                                        {
                                            log.Error("Could not save image to additional path", ex);
                                        }
                                    }
                                }
                                
                                if (imageModified)
                                {
                                    log.Debug("Recreating cda document");
                                    try
                                    {
                                        // Rebuilds the CDA with the changed media references; if
                                        // that fails, the original bytes are stored again instead.
                                        doc.SetBinaryData(cdaDocument.RecreateModifiedDocument());
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error("Could not change reference! Try to use raw version", ex);
                                        doc.SetBinaryData(cdaDocument.RawContent);
                                    }
                                }
                                
                            }
                        }
                        catch (Exception e)
                        {
                            log.Error("Could not upload image!", e);
                        }
                        
                        // Saved last so that it carries the rewritten content when media
                        // references were changed.
                        healthRecord.Save(doc);
                        log.Debug("Successfully stored document with EntryId " + doc.EntryId);
                        
                        // An exception thrown by a handler here falls to the outer catch, so
                        // Process returns null even though the document is already saved.
                        if (OnNewLifeSensorDocument != null)
                        {
                            CdaLifeSensorForwardEvent ev = new CdaLifeSensorForwardEvent(cdaDocument, doc);
                            ev.MedPro = medProUserName;
                            ev.Patient = patientUserName;
                            OnNewLifeSensorDocument(this, ev);
                        }
                        
                        return doc;
                    }
                    catch (Exception e)
                    {
                        // Any failure not handled earlier is only logged at debug level and ends
                        // in the null result below.
                        log.Debug("Exception caught", e);
                    }
                    
                    return null;
                }
                
                /// <summary>
                /// The separator is added so that a sibling like D:\media\ab does not pass as
                /// inside D:\media\a; the comparison ignores case.
                /// </summary>
                private static bool IsInsideFolder(string folder, string path)
                {
                    string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
                }
        }
        
        public class CdaLifeSensorForwardEvent : EventArgs
        {
                /// <summary>
                /// Filename defaults to the CDA file's name and stays null when there is no
                /// document or no file name; callers may overwrite it afterwards.
                /// </summary>
                public CdaLifeSensorForwardEvent(SimpleCdaDocument cdaDocument, Document doc)
                {
                    _SimpleCdaDocument = cdaDocument;
                    _Document = doc;
                    if (_SimpleCdaDocument != null)
                    {
                        if (_SimpleCdaDocument.Filename != null)
                        {
                            _Filename = _SimpleCdaDocument.Filename;
                        }
                    }
                }

                private SimpleCdaDocument _SimpleCdaDocument;
                
                private Document _Document;
                
                private Exception _InnerException;
                
                string _Filename;
                
                public SimpleCdaDocument SimpleCdaDocument
                {
                        get { return _SimpleCdaDocument; }
                        set { _SimpleCdaDocument = value; }
                }
                
                public Document Document
                {
                        get { return _Document; }
                        set { _Document = value; }
                }
                
                public Exception InnerException
                {
                        get { return _InnerException; }
                        set { _InnerException = value; }
                }
                
                /// <summary>
                /// Both default to Unknown, so an event always carries a value even if the raiser
                /// sets nothing.
                /// </summary>
                private string _MedPro = "Unknown";
                private string _Patient = "Unknown";
                
                public string MedPro
                {
                        get { return _MedPro; }
                        set { _MedPro = value; }
                }
                
                public string Patient
                {
                        get { return _Patient; }
                        set { _Patient = value; }
                }
                
                public string Filename
                {
                    get { return _Filename; }
                    set { _Filename = value; }
                }
                
        }

}
