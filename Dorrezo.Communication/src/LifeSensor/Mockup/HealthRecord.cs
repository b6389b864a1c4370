/*
 * Stores health record documents on the local file system rather than calling a remote service.
 * Each record gets a folder named after its identifier, under the configured root if there is one.
 * Document bytes go to "<EntryId>.bin", child documents go into a "<parent EntryId>.dir"
 * subfolder, and metadata.xml holds the top-level documents with their child trees. Get, Find,
 * Save and Delete reload metadata.xml before they read or change it, replacing the cached metadata
 * each time. Deleting only records the id, and loading prunes recorded ids from the tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;


namespace Dorrezo.Communication.LifeSensor.Mockup
{
	/// <summary>
	/// Instances of this class represent a&nbsp;healthrecord from the mockup service.
	/// </summary>
	/// <remarks>To&nbsp;obtain an&nbsp;instance of an&nbsp;<see cref="HealthRecord"/> please use the <see cref="HealthRecordService.Get()"/> method.</remarks>
	/// <example>
	/// <code language="cs">
	/// // Constructor is not public. Use HealthRecordService.Get() to obtain an instance of your Healthrecord.
	/// </code>
	/// </example>
	public class HealthRecord : IHealthRecord, IDisposable
	{
		private static Dorrezo.Common.Diagnostics.ILog log = Dorrezo.Common.Diagnostics.LogManager.GetLogger("Dorrezo.Communication.LifeSensor.Mockup.HealthRecord");

		#region private
		private ICredential _Credential;
		private IHealthRecordIdentifier _Identifier;
		private string _FamName;
		private string _GivName;

		/// <summary>
		/// patient info
		/// </summary>
		private Dorrezo.Communication.Data.Patient _Patient = new Dorrezo.Communication.Data.Patient();

		/// <summary>
		/// Stays null when the configuration is not a MockupConfiguration; LocalPath then falls
		/// back to a path relative to the current directory.
		/// </summary>
		private string _RootPath;
		/// <summary>
		/// Cached copy of metadata.xml, replaced by every LoadMetadata call and written back by
		/// UpdateMetadata.
		/// </summary>
		private DocumentMetadata _MetaData = new DocumentMetadata();
		#endregion

		/// <summary/>
		/// <remarks>
		/// The <b>FamName</b> property specifies the family name of the healthrecord.
		/// It is optional.
		/// </remarks>
		/// <seealso cref="GivName"/>
		public string FamName
		{
			get
			{
				return this._FamName;
			}
			set
			{
				this._FamName = value;
			}
		}

		/// <summary/>
		/// <remarks>
		/// The <b>GivName</b> property specifies the given name of the healthrecord.
		/// It is optional.
		/// </remarks>
		/// <seealso cref="FamName"/>
		public string GivName
		{
			get
			{
				return this._GivName;
			}
			set
			{
				this._GivName = value;
			}
		}

		/// <summary/>
		public Dorrezo.Communication.Data.Patient Patient
		{
			get
			{
				return this._Patient;
			}
			set
			{
				this._Patient = value;
			}
		}

		/// <summary/>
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

		/// <summary/>
        public IHealthRecordIdentifier Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				this._Identifier = value;
			}
		}

		
		#region constructor
		/// <summary>
		/// Only a MockupConfiguration supplies a root path; any other configuration leaves
		/// _RootPath null.
		/// </summary>
		internal HealthRecord(IConfiguration configuration)
		{
			MockupConfiguration config = configuration as MockupConfiguration;
			if (config != null)
			{
				_RootPath = config.RootPath;
			}
		}
		#endregion

		#region healthrecord Entries

		/// <summary/>
		public IHealthRecordEntry Get(IHealthRecordEntryIdentifier entry)
		{
			try
			{
				// Credential and Identifier must both be set before this runs; otherwise the
				// NullReferenceException is wrapped by CreateException into a MiddlewareException.
				log.Debug("Credential: " + _Credential.ToString() + " Identifier:" + _Identifier.Id);

				if(entry != null)
				{
					if (entry.EntryType == Dorrezo.Communication.Data.HealthRecordEntryType.Document)
					{
						LoadMetadata();

						// Filled by RecurseFindDocument with the ".dir" folder names of the
						// match's ancestors, which gives the subfolder that holds its .bin file.
						Collection<string> path = new Collection<string>();
						Dorrezo.Communication.Data.DocumentInfo data = null;
						// Top-level trees are searched in order, and the first match wins.
						foreach (Dorrezo.Communication.Data.DocumentInfo di in _MetaData.Documents)
						{
							data = RecurseFindDocument(di, entry.EntryId, path);
							if(data != null)
							{
								break;
							}
						}
						if (data == null)
						{
							return null;
						}
						Dorrezo.Communication.Data.Document d = new Dorrezo.Communication.Data.Document();
						d.CreationDate = data.CreationDate;
						d.Description = data.Description;
						d.EntryId = data.EntryId;
						d.FileName = data.FileName;
						d.Note = data.Note;
						d.Type = data.Type;
						d.TypeOther = data.TypeOther;
						d.TypeOtherSystem = data.TypeOtherSystem;
						d.TypeVersion = data.TypeVersion;
						d.UseDirectAcccessManager = data.UseDirectAcccessManager;
						d.VersionId = data.VersionId;
						d.MimeType = data.MimeType;
						d.IDExtension = data.IDExtension;
						d.IDRoot = data.IDRoot;
						d.Language = data.Language;
						d.Encoding = data.Encoding;
                        // Cleared so that saving this unchanged document again neither rewrites
                        // its bytes nor bumps its version unless the caller sets the flag.
                        d.ForceUpdate = false;
						foreach (Dorrezo.Communication.Data.DocumentInfo ddi in data.Children)
						{
							d.Children.Add(ddi);
						}

						// For example, if B is found under top-level document A, path is
						// ["A.dir"], p is "A.dir\" and the file read is LocalPath\A.dir\B.bin.
						string p = "";
						foreach (string x in path)
						{
							p = p + x + "\\";
						}

						string filePath = LocalPath + "\\" + p + data.EntryId + ".bin";

						// The whole file is read into memory; a missing file raises an
						// IOException, which becomes a BackendException.
						d.SetBinaryData(File.ReadAllBytes(filePath));

						return d;
					}
				}

				// Reached for a null entry or for any entry type other than Document.
				return null;
			}
			catch (Exception ex)
			{
				throw CreateException( SR.MxWebService_WebServiceFailure_Message, ex );
			}
		}

		/// <summary>
		/// Depth-first search. The node's "&lt;EntryId&gt;.dir" is pushed before its children are
		/// visited and removed again if none of them matches, so on success path holds exactly the
		/// folder chain down to the match's parent.
		/// </summary>
		private Dorrezo.Communication.Data.DocumentInfo RecurseFindDocument(Dorrezo.Communication.Data.DocumentInfo startNode, string id, Collection<string> path)
		{
			if(id.Equals(startNode.EntryId))
			{
				return startNode;
			}
			else
			{
				string dirName = startNode.EntryId + ".dir";
				path.Add(dirName);
				foreach (Dorrezo.Communication.Data.DocumentInfo di in startNode.Children)
				{
					 Dorrezo.Communication.Data.DocumentInfo n = RecurseFindDocument(di, id, path);
					 if(n != null)
					 {
						 return n;
					 }
				}
				path.Remove(dirName);

			}

			return null;
		}

		/// <summary/>
		public Collection<IHealthRecordEntry> Find(Dorrezo.Communication.Data.HealthRecordEntryType type)
		{
			try
			{
				// Unknown is treated like Document. Only top-level documents are returned, and
				// their children stay nested inside them.
				if (type == Dorrezo.Communication.Data.HealthRecordEntryType.Document || type == Dorrezo.Communication.Data.HealthRecordEntryType.Unknown)
				{
					Collection<IHealthRecordEntry> hitlist = new Collection<IHealthRecordEntry>();
					
					LoadMetadata();

					foreach (Dorrezo.Communication.Data.Document d in _MetaData.Documents)
					{
						hitlist.Add(d);
					}

					return hitlist;
				}
				

				// Other types get an empty collection, not null.
				return new Collection<IHealthRecordEntry>();
			}
			catch (Exception ex)
			{
				throw CreateException( SR.MxWebService_WebServiceFailure_Message, ex );
			}
		}

		/// <summary>
		/// Maps failures by type: IOException and InvalidOperationException (which XmlSerializer
		/// raises for bad XML) become BackendException, and anything else becomes
		/// MiddlewareException. Each message combines msg with the inner exception's message
		/// through a resource format string.
		/// </summary>
		private static Exception CreateException(string msg, Exception inner_exception)
		{
			if (inner_exception is IOException)
			{
				IOException io_ex = inner_exception as IOException;
				return new BackendException(
					string.Format( 
						Dorrezo.Communication.LifeSensor.SR.MockupService_Exception_IOException,
						msg, io_ex.Message
					),
					io_ex
				);
			}
			else if (inner_exception is InvalidOperationException)
			{
				InvalidOperationException iv_ex = inner_exception as InvalidOperationException;
				return new BackendException(
					string.Format( 
						Dorrezo.Communication.LifeSensor.SR.MockupService_Exception_InvalidOperationException,
						msg, iv_ex.Message
					),
					iv_ex
				);
			}
			else
			{
				return new MiddlewareException(
					string.Format(
						Dorrezo.Communication.LifeSensor.SR.MockupService_Exception_GenericException,
						msg,
						inner_exception.Message
					),
					inner_exception
				);
			}
		}

		/// <summary>
		/// Find healthrecord entries of given type which match the given request.
		/// </summary>
		/// <param name="type">type of healthrecord entries to look for</param>
		/// <param name="query">supports date, physician, specialty</param>
		public Collection<IHealthRecordEntry> Find(Dorrezo.Communication.Data.HealthRecordEntryType type, IQuery query)
		{
			// The query is ignored, so the result matches Find(type).
			return Find(type);
		}

		/// <summary/>
		public void Save(IHealthRecordEntry entry)
		{
			try
			{
				log.Debug("Credential: " + _Credential.ToString()
					+ " Identifier:" + this._Identifier.Id);

				// Because this check sits inside the try, a null entry surfaces as a
				// MiddlewareException that wraps the ArgumentNullException.
				if (entry == null)
					throw new ArgumentNullException("entry");
				
				

				if (entry.EntryType == Dorrezo.Communication.Data.HealthRecordEntryType.Document)
				{
					// Only the root is created here; SaveDocument creates the record folder
					// itself.
					if (RootPath != null)
					{
						Directory.CreateDirectory(RootPath);
					}
					// Entries of other types are ignored. A Document-typed entry that is not a
					// Document instance fails this cast and becomes a MiddlewareException.
					SaveDocument((Dorrezo.Communication.Data.Document)entry, false, LocalPath);
				}
						
			}
			catch (Exception ex)
			{
				throw CreateException( SR.MxWebService_WebServiceFailure_Message, ex );
			}
		}

		/// <summary/>
		public void Delete(IHealthRecordEntry entry)
		{
			// No files are removed and this call is not wrapped by CreateException. The id stays
			// in DeletedDocuments, so a document saved later under the same EntryId is pruned on
			// every load.
			if (entry != null)
			{
				LoadMetadata();
				_MetaData.DeletedDocuments.Add(entry.EntryId);
				UpdateMetadata();
			}
		}

		/// <summary>
		/// Writes the document's bytes when needed, saves children recursively into its .dir
		/// folder, and adds only top-level documents to metadata.xml.
		/// </summary>
		private void SaveDocument(Dorrezo.Communication.Data.Document document, bool isChild, string path)
		{
			log.Debug("Saving Document with document=" + document.EntryId);

			// A non-null credential of any type other than PlatformUser makes this cast throw.
			PlatformUser user = (PlatformUser)_Credential;
			string errorMsg = null;

			if (path != null)
			{
				//create the directory if it does not exist.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}

				// Ids are derived as "IDRoot_IDExtension", for example "R_7". A GUID is used only
				// when either part is missing, and only that case forces the bytes to be written.
				if (string.IsNullOrEmpty(document.EntryId))
				{
					if (!string.IsNullOrEmpty(document.IDRoot) && !string.IsNullOrEmpty(document.IDExtension))
					{
						document.EntryId = document.IDRoot + "_" + document.IDExtension;
					}
					else
					{
						document.EntryId = Guid.NewGuid().ToString();
                        document.ForceUpdate = true;

					}
				}

				if(document.ForceUpdate)
				{
					try
					{
						// A version of "3" becomes "4"; a null or non-numeric version falls into
						// the catch and becomes "1".
						document.VersionId = (int.Parse(document.VersionId) + 1).ToString();
					}
					catch
					{
						document.VersionId = "1";
					}

					string filePath = path + "\\" + document.EntryId + ".bin";

					File.WriteAllBytes(filePath, document.GetBinaryData());
					log.Debug("Wrote data to file " + filePath);

                    document.ForceUpdate = false;
					
				}

				// For example, "scan.pdf" gives ".pdf", which is looked up by ResolveMimeType.
				if (string.IsNullOrEmpty(document.MimeType) && !string.IsNullOrEmpty(document.FileName))
				{
					string extension = Path.GetExtension(document.FileName);
					document.MimeType = ResolveMimeType(extension);
				}

				// This is the same "<EntryId>.dir" layout that RecurseFindDocument rebuilds when
				// reading.
				string dirPath = path + "\\" + document.EntryId + ".dir";
				foreach (Dorrezo.Communication.Data.Document d in document.Children)
				{
					SaveDocument(d, true, dirPath);
				}

				// Children reach metadata.xml only through the Children list of their top-level
				// parent.
				if (!isChild)
				{
					LoadMetadata();
					_MetaData.Add(document);
					UpdateMetadata();
				}
			}

			if (!string.IsNullOrEmpty(errorMsg))
			{
				throw new BackendException(errorMsg);
			}
		}


		/// <summary>
		/// Overwrites metadata.xml with the cache, DeletedDocuments included; callers load first so
		/// the rewrite starts from the current file.
		/// </summary>
		private void UpdateMetadata()
		{
			string metaDataPath = LocalPath + "\\metadata.xml";
			XmlSerializer ser = new XmlSerializer(typeof(DocumentMetadata));
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(metaDataPath);
			ser.Serialize(writer, _MetaData);
			writer.Flush();
			writer.Close();
		}

		/// <summary>
		/// Any failure, such as a corrupt metadata.xml, leaves the cache empty, and the next
		/// UpdateMetadata then overwrites the file with that empty state.
		/// </summary>
		private void LoadMetadata()
		{
			try
			{
				string metaDataPath = LocalPath + "\\metadata.xml";
			
				if(!Directory.Exists(LocalPath))
				{
					Directory.CreateDirectory(LocalPath);
				}
				if (File.Exists(metaDataPath))
				{
					XmlSerializer ser = new XmlSerializer(typeof(DocumentMetadata));
					using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(metaDataPath))
					{
						_MetaData = (DocumentMetadata)ser.Deserialize(reader);
					}

					// After a removal, i-- makes the loop revisit the slot the next item shifted
					// into. For example, removing b from [a,b,c] at i=1 gives i=0, then 1, which
					// checks c.
					for (int i = 0; i < _MetaData.Documents.Count; i++)
					{
						Dorrezo.Communication.Data.Document d = _MetaData.Documents[i];
						if (_MetaData.DeletedDocuments.Contains(d.EntryId))
						{
							_MetaData.Documents.Remove(d);
							i--;
						}
						else
						{
							RecurseDeleteDocuments(d);
						}
					}
				}
				else
				{
					_MetaData = new DocumentMetadata();
				}
			}
			catch 
			{
				//LM-3612 protect loadMetadata against messed up metadata file
				_MetaData = new DocumentMetadata();
			}
		}

		/// <summary>
		/// Prunes deleted ids at every nesting level, using the same index step-back after each
		/// removal.
		/// </summary>
		private void RecurseDeleteDocuments(Dorrezo.Communication.Data.DocumentInfo root)
		{
			for (int i = 0; i < root.Children.Count; i++)
			{
				Dorrezo.Communication.Data.DocumentInfo d = root.Children[i];
				if (_MetaData.DeletedDocuments.Contains(d.EntryId))
				{
					root.Children.Remove(d);
					i--;
				}
				else
				{
					RecurseDeleteDocuments(d);
				}
			}
		}

		#endregion

		#region private stuff

		private string RootPath
		{
			get
			{
				return this._RootPath;
			}
		}

		/// <summary>
		/// For example, root "C:\data" and id "42" give "C:\data\42". Without a root the id alone
		/// is used. Identifier must be set.
		/// </summary>
		private string LocalPath
		{
			get
			{
				if (this._RootPath != null)
				{
					return this._RootPath + "\\" + this._Identifier.Id;
				}
				else
				{
					return this._Identifier.Id;
				}
			}
		}

		/// <summary>
		/// Reads the "Content Type" value under HKEY_CLASSES_ROOT\&lt;extension&gt;. A missing key,
		/// an empty value or any error falls back to application/octet-stream.
		/// </summary>
		private string ResolveMimeType(string extension)
		{
			try
			{
				using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension))
				{
					if (key != null)
					{
						string contentType = (string)key.GetValue("Content Type");
						if (!string.IsNullOrEmpty(contentType))
						{
							return contentType;
						}
					}
				}
			}
			catch { }

			return "application/octet-stream";
		}
		#endregion


		#region sync

		/// <summary/>
		public void Close()
		{
		}

		/// <summary/>
		public void Authorize(Dorrezo.Communication.Data.MedicalProfessional professional, Dorrezo.Communication.Data.Authorization auth)
		{
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary/>
		public void Dispose()
		{
			// Dispose(bool) releases nothing, so this only suppresses finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion


		/// <summary/>
		public Dorrezo.Communication.Data.EmergencyDataSet ReadEmergencyDataSet()
		{
			// These emergency data and authorization members throw for every call.
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary/>
		public void WriteEmergencyDataSet(Dorrezo.Communication.Data.EmergencyDataSet eds)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary/>
		public Collection<Dorrezo.Communication.Data.GrantedAuthorization> GetGrantedAuthorizations()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary/>
		public bool RevokeAuthorization(Dorrezo.Communication.Data.GrantedAuthorization auth)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary/>
		public bool DeleteEmergencyDataSet()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
