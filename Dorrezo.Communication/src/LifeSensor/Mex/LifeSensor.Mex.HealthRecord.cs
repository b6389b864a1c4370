/*
 * Wraps one health record that is reached through the MedicalExchange web service proxy. The
 * constructor points the MxService at the URL and proxy from a MexConfiguration. Get, Find and
 * Save then call that service with the name and password of the PlatformUser in Credential and
 * with the Id of Identifier. Both must be set before those calls, because each call reads them
 * directly. The service reports failure through a non-empty responseDetails string, which is
 * raised as a BackendException and then, like any other error inside the try blocks, rewrapped by
 * CreateException. Only document entries are handled, and Dispose releases the MxService.
 */
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor.Mex.Impl;
using System;
using System.Collections.ObjectModel;
using System.Net;

namespace Dorrezo.Communication.LifeSensor.Mex {
	public class HealthRecord : IHealthRecord, IDisposable {

        /// <summary>
        /// Static, so one logger is shared by every HealthRecord instance.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.LifeSensor.Mex.HealthRecord");
        /// <summary>
        /// Must hold a PlatformUser, because Get, Find and SaveDocument cast it without checking.
        /// Any other credential type fails with an InvalidCastException, which CreateException
        /// turns into a MiddlewareException.
        /// </summary>
        private ICredential _Credential;
        /// <summary>
        /// Its Id is sent to the service as the record to read from or write to.
        /// </summary>
        private IHealthRecordIdentifier _Identifier;
        private string _FamName;
        private string _GivName;
        /// <summary>
        /// Starts as an empty Patient, so it is non-null until a caller assigns null. No service
        /// call in this class reads or fills it.
        /// </summary>
        private Dorrezo.Communication.Data.Patient _Patient = new Dorrezo.Communication.Data.Patient();
        //Enthaelt die URL zum MedicalExchange-Plugin
        private MxService _MxService;


        public Dorrezo.Communication.Data.Patient Patient
        { 
            get { return this._Patient; }
            set { this._Patient = value; }
        }
        public String FamName
        {
            get { return this._FamName; }
            set { this._FamName = value; }
        }
        public String GivName
        {
            get { return this._GivName; }
            set { this._GivName = value; }
        }
        public ICredential Credential
        {
            get { return _Credential; }
            set { _Credential = value; }
        }
        public IHealthRecordIdentifier Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        /// <summary>
        /// A configuration that is not a MexConfiguration, including null, leaves Url and Proxy
        /// untouched by this constructor. The MxService is created in every case and is owned by
        /// this record until Dispose.
        /// </summary>
        internal HealthRecord(IConfiguration configuration)
        {
            _MxService = new MxService();

            MexConfiguration mxConfiguration = configuration as MexConfiguration;
            if (mxConfiguration != null)
            {
                log.Debug("Setting WebService-URL to " + mxConfiguration.WebServiceUrl);
                _MxService.Url = mxConfiguration.WebServiceUrl;
                // A null Proxy keeps whatever proxy the MxService already has instead of
                // overwriting it.
                if (mxConfiguration.Proxy != null)
                {
                    _MxService.Proxy = mxConfiguration.Proxy;
                }
            }
        }

        /// <summary>
        /// Downloads the content of one document entry. It returns null when entry is null or its
        /// EntryType is not Document, and it wraps every failure, including a service message,
        /// through CreateException.
        /// </summary>
        public IHealthRecordEntry Get(IHealthRecordEntryIdentifier entry)
        {
            try
            {
                // Dereferences both Credential and Identifier, so a missing one throws here,
                // inside the try, and reaches the caller as a wrapped exception.
                log.Debug("Credential: "+ this._Credential.ToString() + " Identifier:" + this._Identifier.Id);
                if (entry != null)
                {
                    if (entry.EntryType == HealthRecordEntryType.Document)
                    {

                        PlatformUser pu = (PlatformUser)this._Credential;

                        string responseDetails = null;
                        byte[] data;
                        // The service fills data and responseDetails through out parameters, and
                        // responseDetails is checked before data is used.
                        _MxService.GetFileFromLifeSensorRecord(entry.EntryId, pu.Name,
                            pu.Password, null, _Identifier.Id, out data, out responseDetails);
                        
                        //im Fehlerfall kommt aus dem Service ein String zurueck,
                        //in dem Meldungen zu finden sind
                        if (!String.IsNullOrEmpty(responseDetails))
                            throw new BackendException(responseDetails);

                        // The result is always a new Document; only EntryId comes from the request
                        // unless the request also carries metadata.
                        Document r = new Document();
                        r.EntryId = entry.EntryId;

                        //Attribute gegebenenfalls ergaenzen, falls sie bereits
                        //im Entry vorhanden waren
                        Dorrezo.Communication.Data.DocumentInfo e = entry as Dorrezo.Communication.Data.DocumentInfo;
                        // When the caller passes a DocumentInfo, for example one returned by Find,
                        // its metadata is copied so the result holds both the metadata and the
                        // binary content.
                        if (e != null)
                        {
                            r.CreationDate = e.CreationDate;
                            r.Description = e.Description;
                            r.FileName = e.FileName;
                            r.Note = e.Note;
                            r.Type = e.Type;
                            r.TypeOther = e.TypeOther;
                            r.TypeVersion = e.TypeVersion;
                            r.VersionId = e.VersionId;
                        }
                        r.SetBinaryData(data);
                        return r;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is passed to CreateException, including the BackendException
                // raised from responseDetails, so the service text ends up as the inner exception.
                throw CreateException(SR.MxWebService_WebServiceFailure_Message, ex);
            }

            return null;
        }

        /// <summary>
        /// Lists document metadata for the record. Any is treated like Document, because documents
        /// are the only type handled, and every other type returns null. The results carry no
        /// binary content; passing one of them to Get fetches the data.
        /// </summary>
        public Collection<IHealthRecordEntry> Find(HealthRecordEntryType type)
        {
            try
            {
                if (type == HealthRecordEntryType.Any || type == HealthRecordEntryType.Document)
                {
                    //PHRManager liefert keine [Document]Infos zurueck. Deswegen entweder im LifeSensor-Plugin hinzufuegen, hier erfragen
                    //oder hier aus den EnDFiles ermitteln
                    PlatformUser pu = (PlatformUser)this._Credential;
                    Impl.DocumentInfo[] infos;
                    string responseDetails = null;

                    _MxService.GetHealthRecordDocumentInfosFromLifeSensor(pu.Name,
                        pu.Password, null, _Identifier.Id, out infos, out responseDetails);

                    //im Fehlerfall kommt aus dem Service ein String zurueck, in dem Meldungen zu finden sind
                    if (!String.IsNullOrEmpty(responseDetails))
                        throw new BackendException(responseDetails);

                    Collection<IHealthRecordEntry> results = new Collection<IHealthRecordEntry>();
                    // An empty array from the service yields an empty collection, not null.
                    foreach (Impl.DocumentInfo info in infos)
                    {
                        Dorrezo.Communication.Data.DocumentInfo r = new Dorrezo.Communication.Data.DocumentInfo();
                        r.CreationDate = info.CreationDate;
                        r.Description = info.Description;
                        r.EntryId = info.EntryId;
                        r.FileName = info.FileName;
                        r.Note = info.Note;
                        r.Type = info.Type;
                        r.TypeVersion = info.TypeVersion;
                        r.VersionId = info.VersionId;
                        results.Add(r);
                    }
                    return results;
                }
            }
            catch (Exception ex)
            {
                throw CreateException(SR.MxWebService_WebServiceFailure_Message, ex);
            }
            return null;
        }

        /// <summary>
        /// Picks the wrapper by the type of the inner exception. A WebException becomes a
        /// BackendException that formats msg, the web message and the status name; for example,
        /// status Timeout contributes the text "Timeout". An InvalidOperationException or any
        /// subclass of it becomes a BackendException with msg and its message. Anything else
        /// becomes a MiddlewareException. The inner exception is kept as InnerException in all
        /// three cases.
        /// </summary>
        private static Exception CreateException(string msg, Exception inner_exception)
        {
            if (inner_exception is WebException)
            {
                WebException we = inner_exception as WebException;
                return new BackendException(string.Format(SR.MxWebService_Exception_WebException, msg, we.Message, we.Status.ToString()), we);
            }
            else if (inner_exception is InvalidOperationException)
            {
                InvalidOperationException ioe = inner_exception as InvalidOperationException;
                return new BackendException(string.Format(SR.MxWebService_Exception_InvalidOperationException, msg, ioe.Message), ioe);
            }
            else
            {
                return new MiddlewareException(string.Format(SR.MxWebService_Exception_GenericException, msg, inner_exception.Message), inner_exception);
            }
        }



        public Collection<IHealthRecordEntry> Find(HealthRecordEntryType type, IQuery query)
        {
            return null;
        }
       
        /// <summary>
        /// Uploads a document entry; other entry types are accepted and do nothing. A null entry
        /// raises an ArgumentNullException, which is caught by the surrounding try and reaches the
        /// caller wrapped in a MiddlewareException.
        /// </summary>
        public void Save(IHealthRecordEntry entry)
        {

            try
            {
                log.Debug("Credential: " + this._Credential.ToString() + " Identifier:" + this._Identifier.Id);
                if (entry == null)
                {
                    throw new ArgumentNullException("entry");
                }
                if (entry.EntryType == HealthRecordEntryType.Document)
                {
                    // The cast requires the object to be a Document class. An entry that only
                    // reports Document as its EntryType fails with an InvalidCastException, which
                    // is then wrapped.
                    SaveDocument((Document)entry);
                }
            }
            catch (Exception ex)
            {
                throw CreateException(SR.MxWebService_WebServiceFailure_Message, ex);
            }

        }

        public void Delete(IHealthRecordEntry entry) {
			if (entry == null) {
				throw new ArgumentNullException("entry");
			}
		}
    
    
        /// <summary>
        /// Uploads the content together with its metadata and writes the id assigned by the service
        /// back into the caller's Document. It has no try of its own and relies on Save to wrap
        /// failures.
        /// </summary>
        private void SaveDocument(Document document)
        {
            log.Debug("Saving Document with document="+document.EntryId);
            PlatformUser pu = (PlatformUser)this._Credential;
            String entryId;
            string responseDetails = null;

            _MxService.UpLoadFileToLifeSensorRecord(pu.Name, pu.Password, null, document.GetBinaryData(), document.Type,
                document.Description, document.CreationDate, document.FileName, document.Note, _Identifier.Id, 
                out entryId, out responseDetails);

            //im Fehlerfall kommt aus dem Service ein String zurueck, in dem Meldungen zu finden sind
            if (!String.IsNullOrEmpty(responseDetails))
                throw new BackendException(responseDetails);

            // Reached only when responseDetails is empty, so a failed upload leaves the document's
            // EntryId unchanged.
            document.EntryId = entryId;
        }

		public void Close() {
		}

        public void Authorize(MedicalProfessional professional, Dorrezo.Communication.Data.Authorization auth)
        {
        }

        /// <summary>
        /// Releases the MxService only on the disposing path. This class declares no finalizer, so
        /// the false path is not reached from here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
			if (disposing) {
                if (_MxService != null)
                {
                    _MxService.Dispose();
                }
			}
		}

		public void Dispose() {
			Dispose(true);
			// Finalization is suppressed once the MxService has been disposed.
			GC.SuppressFinalize(this);
		}


        public EmergencyDataSet ReadEmergencyDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void WriteEmergencyDataSet(EmergencyDataSet eds)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.ObjectModel.Collection<GrantedAuthorization> GetGrantedAuthorizations()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool RevokeAuthorization(GrantedAuthorization auth)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        EmergencyDataSet IHealthRecord.ReadEmergencyDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IHealthRecord.WriteEmergencyDataSet(EmergencyDataSet eds)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        System.Collections.ObjectModel.Collection<GrantedAuthorization> IHealthRecord.GetGrantedAuthorizations()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IHealthRecord.RevokeAuthorization(GrantedAuthorization auth)
        {
            throw new Exception("The method or operation is not implemented.");
        }



        Dorrezo.Communication.Data.Patient IHealthRecord.Patient
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        IHealthRecordIdentifier IHealthRecord.Identifier
        {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
            set {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        IHealthRecordEntry IHealthRecord.Get(IHealthRecordEntryIdentifier entry)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        Collection<IHealthRecordEntry> IHealthRecord.Find(HealthRecordEntryType type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        Collection<IHealthRecordEntry> IHealthRecord.Find(HealthRecordEntryType type, IQuery query)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IHealthRecord.Save(IHealthRecordEntry entry)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IHealthRecord.Delete(IHealthRecordEntry entry)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IHealthRecord.Close()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IHealthRecord.Authorize(MedicalProfessional professional, Dorrezo.Communication.Data.Authorization auth)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool DeleteEmergencyDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
