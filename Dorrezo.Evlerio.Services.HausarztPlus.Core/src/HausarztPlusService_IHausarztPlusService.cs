/*
 * Persists and loads patient writings, text chains, text chain entries and OBVINOR certificates
 * and documents, and talks to a remote REST service for certificates and patient participation
 * checks. Each data method opens its own DbContext for one call and hands the work to the text or
 * OBVINOR data-access classes. Saving a patient writing also keeps a matching patient record entry
 * in step: it detects whether another client changed or deleted the stored writing, saves a
 * separate copy in that case, creates or refreshes the record entry and attaches generated PDFs.
 * OBVINOR documents of a sending type get a record entry when first saved and lose it when saved
 * as deleted. The certificate and participation methods build requests from the cost center and
 * care provider, read the remote status and messages into result objects, and store issued
 * certificates through CertificateToDB.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Text;
using System.Web.Services.Protocols;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.Analyses;
using System.Security.Cryptography.X509Certificates;
using Dorrezo.Evlerio.Dal.OBVINOR;
using Dorrezo.Evlerio.Dal.Text;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using UserProxy = Dorrezo.Evlerio.Security.User;
using Text = Dorrezo.Evlerio.Beo.Text;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
	#region webservice
	public partial class HausarztPlusService : IHausarztPlusService, IDisposable
	{
		#region Patientenschreiben

		/// <summary>
		/// Patientenschreiben in DB-Speichern
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingToDB(Dorrezo.Evlerio.Beo.Text.PatientWriting v)
		{
			// One context serves the whole save, and both data-access objects are built on it, so
			// the writing and its record entry go through the same DbContext.
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess daPh = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbc);
				// An id of 0 marks a new writing; only new writings, and conflict copies made
				// below, start out needing a new record entry.
				bool createPhrEntry = v.PatientWritingId == 0;
				if (!createPhrEntry)
				{
					bool otherUpdated = false;
					bool otherDelete = false;
					// The stored version is reloaded to detect changes by another client; if it is
					// not found, the conflict checks are skipped and the writing is saved as sent.
					PatientWriting pwGet = dao.PatientWritingFromDB(v.PatientWritingId);
					if (pwGet != null)
					{
						// A client copy without an Updated value while the stored one has one
						// means the stored writing was saved again after this copy was loaded.
						otherUpdated = v.Updated == null && pwGet.Updated != null;
						otherDelete = pwGet.Deleted;
						// Starts as the client's own timestamp, is overwritten with the stored
						// timestamp when one exists, and is finally reported back as
						// ChangedAtByOther.
						DateTime dtClientUpdated = v.Updated == null ? DateTime.MinValue : v.Updated.Value;
						//Darf nicht skippen, wenn von anderer Seite (anderer Client) gelöscht wurde (Deleted: ja/nein)
						if (!otherUpdated)
						{
							DateTime dtClientUpdatedCompare = DateTime.MinValue;
							if (v.Updated != null)
							{
								// Both timestamps are cut to whole seconds before comparing, so a
								// stored 10:15:30.400 against a sent 10:15:30.100 does not count
								// as a change.
								dtClientUpdatedCompare = new DateTime(v.Updated.Value.Year, v.Updated.Value.Month, v.Updated.Value.Day, v.Updated.Value.Hour, v.Updated.Value.Minute, v.Updated.Value.Second);
							}
							if (pwGet.Updated != null)
							{
								dtClientUpdated = new DateTime(pwGet.Updated.Value.Year, pwGet.Updated.Value.Month, pwGet.Updated.Value.Day, pwGet.Updated.Value.Hour, pwGet.Updated.Value.Minute, pwGet.Updated.Value.Second);
							}
							// Example: stored 10:16:00 and sent 10:15:30 give a later stored time,
							// so otherUpdated becomes true and the incoming writing is saved as a
							// copy.
							otherUpdated = dtClientUpdated > dtClientUpdatedCompare;
						}
						if (otherUpdated || otherDelete)
						{
							// With id 0 the writing is handled like a new one, so the stored
							// writing is left as it is and the client's text is kept as a separate
							// writing.
							v.PatientWritingId = 0;
							v.Created = DateTime.Now;
							v.Updated = null;
							// Deleted takes precedence over Changed when the stored writing was
							// both changed and deleted.
							if (otherDelete)
							{
								v.Error = Beo.Text.ErrorTypes.Deleted;
							}
							else
							{
								v.Error = Beo.Text.ErrorTypes.Changed;
							}
							v.ChangedAtByOther = dtClientUpdated;

							// RagbDataReferences id's leeren 
							foreach (DataReference dataReferenceTemp in v.GetReferences(DataReferenceType.RagbDataReference))
							{
								// The copied writing's RagbDataReference entries are marked new
								// with id 0 so they are treated as new together with the copy.
								dataReferenceTemp.Id = 0;
								dataReferenceTemp.IsNew = true;
							}

							// The copy needs its own record entry, so it takes the creation path
							// below.
							createPhrEntry = true;
						}
					}
				}

				// Only writings saved over their existing row get a fresh Updated stamp; new
				// writings and conflict copies keep Updated null.
				if (!createPhrEntry)
				{
					v.Updated = DateTime.Now;
				}

				// vDb is the writing as returned by the data layer; a new record entry is built
				// from its fields, not from v.
				PatientWriting vDb = dao.PatientWritingToDB(v);

				PatientRecordEntry ehrEntry = null;
				// An existing writing without a record entry gets a new one.
				if (!createPhrEntry)
				{
					// The lookup is keyed by writing id together with SystemEntryType, so an entry
					// stored under another entry type is not found here.
					ehrEntry = daPh.GetPatientRecordEntryByIdEntryDetail(v.PatientWritingId, v.SystemEntryType);
					createPhrEntry = ehrEntry == null;
				}
				//Wenn neu, schreibe einen Eintrag in die EHR-Akten
				if (createPhrEntry)
				{
					// den entsprechenden Eintrag bestimmen über den sy
					try
					{
						// A failure here is passed on to the caller, so no null entry reaches the
						// SaveEntry call and PDF attachment further down.
						Dorrezo.Evlerio.Beo.Phr.EntryType et = new Dorrezo.Evlerio.Dal.Phr.EntryTypeDataAccess(dbc).GetEntryTypeBySystemEntryType(vDb.SystemEntryType);

						// The entry is dated now, owned by the current user from World.Instance,
						// uses the default color marker, an undefined export status and FormRunner
						// accounting; patient, cost center and care provider come from the saved
						// writing.
						ehrEntry = new Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry(
						vDb.PatientId,
						et,
						vDb,
						DateTime.Now,
						DateTime.Now,
						World.Instance.CurrentUser.ID,
						Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry.ColorMarkerDefault,
						string.Empty,
						false,
						Dorrezo.Evlerio.Beo.Phr.PrgExportStatus.Undefined,
						vDb.CostCenterId,
						vDb.CareProviderId,
						AccountingMode.FormRunner);

						// SaveEntry returns a collection of ids and the first becomes IdEntry,
						// before PDFs are added and the entry is saved once more at the end.
						ehrEntry.IdEntry = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbc).SaveEntry(ehrEntry)[0];

					}
					catch (Exception ex)
					{
						string msg = ex.Message;
						// A bare throw rethrows the same exception with its original stack trace;
						// msg only holds the message while the exception passes through.
						throw;
					}

				}
				else
				{
					// For an existing writing the entry is looked up by writing id and entry type
					// and was already found above, so it exists here.
					ehrEntry = daPh.GetPatientRecordEntryByIdEntryDetail(v.PatientWritingId, v.SystemEntryType);
					// The entry's existing files are loaded and each is flagged IsDeleted; newly
					// generated PDFs are then added next to them before the single final
					// SaveEntry.
					ehrEntry.EntryFiles = daPh.GetEntryFilesByEntry(ehrEntry.IdEntry);
					// Full and short detail texts both receive the same record string built from
					// the incoming writing.
					ehrEntry.DetailText = v.ToPatientRecordString();
					ehrEntry.DetailTextShort = v.ToPatientRecordString();
					foreach (Dorrezo.Evlerio.Beo.Phr.EntryFile efile in ehrEntry.EntryFiles.Values)
					{
						efile.IsDeleted = true;
					}
				}

				if (v.HasPDFs)
				{
					// Keys for added files count down from -1, so each PDF gets its own key in
					// EntryFiles; three PDFs get -1, -2 and -3.
					long tempFileId = -1;
					// PDFs zum EHR Eintrag hinzufügen
					foreach (PDFData pdfData in v.PDFs)
					{
						try
						{
							// Each PDF is rendered from the writing's cost center, text type,
							// template and data together with the per-PDF content.
							byte[] pdf = PatientWritingCreatePDF(v.CostCenterId, v.TextType, v.TemplateFile, pdfData.PDF, v.Data);
							// Example: name "Brief" with fax number "12345" becomes
							// "Brief_FNR_12345.pdf"; without a fax number it is "Brief.pdf".
							string pdfName = pdfData.Name + (!string.IsNullOrEmpty(pdfData.FaxNr) ? "_FNR_" + pdfData.FaxNr : string.Empty) + ".pdf";
							ehrEntry.EntryFiles.Add(tempFileId, new Beo.Phr.EntryFile(pdfName, string.Empty, pdf, pdfName, false));
							// The key is only decremented after a successful add; a PDF that fails
							// to render or add is skipped and the loop continues with the next
							// one.
							tempFileId--;
						}
						catch
						{
						}
					}
				}
				// Save Entry
				if (daPh != null)
				{
					// daPh is assigned at the start and never cleared, so this single save writes
					// text changes, flagged old files and new PDFs together.
					daPh.SaveEntry(ehrEntry);
				}

				// The caller receives the data layer's saved writing, vDb, not the input object v.
				return vDb;
			}
		}

		/// <summary>
		/// Patientenschreiben aus DB-Holen
		/// </summary>
		/// <param name="patientWritingId"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingFromDB(long patientWritingId)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.PatientWritingFromDB(patientWritingId);
			}
		}

		/// <summary>
		/// Patientenschreiben in DB-Löschen
		/// </summary>
		/// <param name="patientWritingId"></param>
		public void PatientWritingDelete(long patientWritingId)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				// Only the writing itself is removed; PatientWritingAndPhrDelete also removes its
				// record entry.
				dao.PatientWritingDelete(patientWritingId);
			}
		}

		/// <summary>
		/// Löschen von Patientenschreiben und dem PHR-Eintrag
		/// </summary>
		/// <param name="patientWritingId"></param>
		public void PatientWritingAndPhrDelete(long patientWritingId, SystemEntryType set)
		{
			using (DbContext dbc = new DbContext())
			{
				Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess daPh = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbc);
				// The entry is found by writing id and the given entry type; when none exists only
				// the writing is deleted.
				PatientRecordEntry ehrEntry = daPh.GetPatientRecordEntryByIdEntryDetail(patientWritingId, set);
				if (ehrEntry != null)
				{
					daPh.DeleteEntry(ehrEntry.IdEntry);
				}
				// PatientWritingDelete opens its own DbContext, separate from dbc used for the
				// entry deletion above.
				PatientWritingDelete(patientWritingId);
			}
		}

		/// <summary>
		/// Formulare eines Anwenders holen
		/// </summary>
		/// <param name="careProviderId"></param>
		/// <returns></returns>
		public TemplateFile[] GetCareProviderTemplateFiles(TextType textType, long costCenterId, long careProviderId)
		{
			List<TemplateFile> ret = new List<TemplateFile>();
			// Templates are read from this fixed folder on the machine running the service; if the
			// folder does not exist, an empty array is returned.
			string formPath = @"c:\rg-form\";

			string fileBegin = string.Empty;
			// Only Bescheinigung and Arztbrief have a file prefix; for any other text type the
			// prefix stays empty and the result is an empty array.
			if (textType == Beo.Text.TextType.Bescheinigung)
			{
				fileBegin = "BEFO-";
			}
			else if (textType == Beo.Text.TextType.Arztbrief)
			{
				fileBegin = "ABFO-";
			}

			if (fileBegin.Length > 0)
			{
				if (costCenterId == 0)
				{
					careProviderId = 0;
				}

				// Example: Arztbrief with cost center 42 gives prefix "ABFO-42" and pattern
				// "ABFO-42*.pdf"; cost center 0 gives "ABFO-" and matches every Arztbrief
				// template.
				fileBegin += costCenterId > 0 ? costCenterId.ToString() : string.Empty;

				if (System.IO.Directory.Exists(formPath))
				{
					System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(formPath);
					foreach (System.IO.FileInfo currentFile in di.GetFiles(fileBegin + "*.pdf"))
					{
						//namen holen
						string name = currentFile.Name.Replace(currentFile.Extension, string.Empty);
						if (name.StartsWith(fileBegin, StringComparison.OrdinalIgnoreCase))
						{
							name = name.Substring(fileBegin.Length);
						}
						// A cost center number followed by further digits belongs to another cost center.
						if (costCenterId > 0 && name.Length > 0 && name[0] != '-')
						{
							continue;
						}
						// "-Befund" becomes "Befund"; only the display name is trimmed, FileName
						// and FullName keep the real file.
						name = name.TrimStart('-').TrimEnd('-');

						ret.Add(new TemplateFile()
						{
							FileName = currentFile.Name,
							FullName = currentFile.FullName,
							Name = name
						});
					}
				}
			}
			return ret.ToArray();
		}

		#endregion // Patientenschreiben

		#region Textkette

		/// <summary>
		/// Textkette in DB-Speichern
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.TextChain TextChainToDB(Dorrezo.Evlerio.Beo.Text.TextChain v)
		{
			// This and the following text chain and entry methods open a DbContext, forward the
			// call to a DataAccessText built on it, and dispose the context when the using block
			// ends.
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.TextChainToDB(v);
			}
		}

		/// <summary>
		/// Textkette aus DB-Holen
		/// </summary>
		/// <param name="textChainId"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.TextChain TextChainFromDB(long textChainId, bool withEntries)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.TextChainFromDB(textChainId, withEntries);
			}
		}

		/// <summary>
		/// Textkette in DB-Löschen
		/// </summary>
		/// <param name="textChainId"></param>
		public void TextChainDelete(long textChainId)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				dao.TextChainDelete(textChainId);
			}
		}

		/// <summary>
		/// Liste von Textketten holen
		/// </summary>
		/// <param name="tcr"></param>
		/// <returns></returns>
		public TextChain[] GetTextChainList(TextChainRequest tcr)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				// ToArray turns the data layer's result sequence into the array this method
				// returns.
				return dao.GetTextChainList(tcr).ToArray();
			}
		}

		#endregion // Textkette

		#region TextChainEntry

		/// <summary>
		/// TextkettenEintrag in DB-Speichern
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.TextChainEntry TextChainEntryToDB(Dorrezo.Evlerio.Beo.Text.TextChainEntry v)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.TextChainEntryToDB(v);
			}
		}

		/// <summary>
		/// TextkettenEintrag aus DB-Holen
		/// </summary>
		/// <param name="textChainEntryId"></param>
		/// <returns></returns>
		public Dorrezo.Evlerio.Beo.Text.TextChainEntry TextChainEntryFromDB(long textChainEntryId)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.TextChainEntryFromDB(textChainEntryId);
			}
		}

		/// <summary>
		/// TextkettenEintrag in DB-Löschen
		/// </summary>
		/// <param name="textChainEntryId"></param>
		public void TextChainEntryDelete(long textChainEntryId)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				dao.TextChainEntryDelete(textChainEntryId);
			}
		}

		/// <summary>
		/// Liste von TextkettenEinträgen holen
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		public TextChainEntry[] GetTextChainEntryList(TextChainEntryRequest r)
		{
			using (DbContext dbc = new DbContext())
			{
				DataAccessText dao = new DataAccessText(dbc);
				return dao.GetTextChainEntryList(r).ToArray();
			}
		}
		#endregion // TextChainEntry

		#region OBVINOR
		public OBVINORCertificate CertificateToDB(OBVINORCertificate v)
		{
			using (DbContext dbc = new DbContext())
			{
				// The certificate creation methods below treat a null result from this save as a
				// failed save.
				return new DataAccessOBVINOR(dbc).OBVINORCertificateToDB(v);
			}
		}

		public OBVINORCertificate[] CertificateFromDB(long id, long partyId)
		{
			using (DbContext dbc = new DbContext())
			{
				// Returns every certificate the data layer finds for the id and party as an array.
				return new DataAccessOBVINOR(dbc).OBVINORCertificateFromDB(id, partyId).ToArray();
			}
		}

		public OBVINORDocument DocumentToDB(OBVINORDocument v)
		{
			using (DbContext dbc = new DbContext())
			{
				// für Dokumente, die versendet werden sollen (das Dokument ist neu und der Typ ist Versand), wird ein PHR-Eintrag angelegt
				// um dieses Eintrag kann sich der User kümmern (löschen/bearbeiten)... das Dokument braucht der User direkt nicht mehr.
				// wird das Dokument (das versendet werden soll) nachträglich gelöscht, löschen wir hier auch den PHR-Eintrag
				bool col = v.ID <= 0 && (v.DataType != OBVINORDataType.eEAB && v.DataType != OBVINORDataType.Undefined);
				// Both flags are computed from the incoming values before v is replaced by the
				// saved object; since one needs ID ≤ 0 and the other ID > 0, at most one of them
				// is true.
				bool isDeleted = v.ID > 0 && v.Deleted != null;

				// das Dokument in die DB schreiben
				v = new DataAccessOBVINOR(dbc).OBVINORDocumentToDB(v);

				// in die DB schreiben (erst danach haben wir die notwendigen IDs..)
				Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess daPh = null;

				if (col || isDeleted)
				{
					// The record-entry data access is only created when an entry has to be added
					// or removed.
					daPh = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbc);
				}

				// PHR-Eintrag muss angelegt werden
				if (col && daPh != null)
				{
					Dorrezo.Evlerio.Beo.Phr.EntryType et = new Dorrezo.Evlerio.Dal.Phr.EntryTypeDataAccess(dbc).GetEntryTypeBySystemEntryType(v.SystemEntryType);

					// The entry is built from the saved document, dated now, owned by the current
					// user and booked with TravelMedicalService accounting.
					Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry ehrEntry = new Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry(
						v.PatientId,
						et,
						v,
						DateTime.Now,
						DateTime.Now,
						World.Instance.CurrentUser.ID,
						Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry.ColorMarkerDefault,
						string.Empty,
						false,
						Dorrezo.Evlerio.Beo.Phr.PrgExportStatus.Undefined,
						v.CostCenterId,
						v.CareProviderId,
						AccountingMode.TravelMedicalService);

					if (ehrEntry != null)
					{
						// The first id returned by SaveEntry becomes the entry's IdEntry.
						ehrEntry.IdEntry = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbc).SaveEntry(ehrEntry)[0];
					}
				}
				else if (isDeleted && daPh != null)
				{
					//löschen des PHR-Eintrags, falls vorhanden
					Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry ehrEntry = daPh.GetPatientRecordEntryByIdEntryDetail(v.ID, v.SystemEntryType);
					if (ehrEntry != null)
					{
						daPh.DeleteEntry(ehrEntry.IdEntry);
					}
				}

				return v;
			}
		}

		public OBVINORDocument[] DocumentFromDB(DailyListRequest req)
		{
			using (DbContext dbc = new DbContext())
			{
				return new DataAccessOBVINOR(dbc).OBVINORDocumentFromDB(req).ToArray();
			}
		}

		public OBVINORImportedDocument[] ImportedDocumentFromDB(DailyListRequest req)
		{
			using (DbContext dbc = new DbContext())
			{
				return new DataAccessOBVINOR(dbc).OBVINORImportedDocumentFromDB(req).ToArray();
			}
		}

		public OBVINORImportedDocument ImportedDocumentToDB(OBVINORImportedDocument v)
		{
			using (DbContext dbc = new DbContext())
			{
				// das Dokument in die DB schreiben
				v = new DataAccessOBVINOR(dbc).OBVINORImportedDocumentToDB(v);

				return v;
			}
		}

		/// <summary>
		/// Builds a care provider certificate request, sends it to the REST service and returns a
		/// result object; if cost center or care provider is not found, an empty certificate with
		/// no messages is returned.
		/// </summary>
		public OBVINORCertificate CreateCareProviderOBVINORCertificate(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord)
		{
			OBVINORCertificate cert = new OBVINORCertificate();

			CostCenter cc = CostCenter.FindByID(ccId);
			Dorrezo.Evlerio.Security.CareProvider cp = Dorrezo.Evlerio.Security.CareProvider.FindByID(cpId);

			if (cc != null && cp != null)
			{
				ArztZertifikatRequest arztZertifikatRequest = new ArztZertifikatRequest();
				arztZertifikatRequest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
				arztZertifikatRequest.absenderBsnr = cc.BSNR;
				arztZertifikatRequest.kennwort = passWord;
				// The LANR is taken from the first care provider number, so the care provider
				// needs at least one.
				arztZertifikatRequest.lanr = cp.CareProviderNumbers.Items[0];
				arztZertifikatRequest.testuebermittlung = false;
				// Without an old certificate the doctor is identified by the given code; with one,
				// by that certificate and its password.
				if (oldCertificate == null)
				{
					arztZertifikatRequest.arztIdentifikation.arztIdentifikationscode = code;
				}
				else
				{
					arztZertifikatRequest.arztIdentifikation.arztIdentifikationZertifikat = new ArztIdentifikationZertifikatType();
					// The old certificate bytes become text through Encoding.Default, the
					// platform's default code page, while an issued certificate is stored below as
					// ASCII bytes.
					arztZertifikatRequest.arztIdentifikation.arztIdentifikationZertifikat.zertifikatArzt = Encoding.Default.GetString(oldCertificate);
					arztZertifikatRequest.arztIdentifikation.arztIdentifikationZertifikat.kennwort = oldPassWord;
				}
				ArztZertifikatResult arztZertifikatResult = null;
				try
				{
					// A transport failure is recorded as a message, and the result remains null so
					// the generic error path below adds its message to cert.
					arztZertifikatResult = ErzeugeZertifikatArztRest(GetHPMHttpAddress(HPMConfigurationName.ClientCertificateRestUri), cp.VPID, arztZertifikatRequest);
				}
				catch (Exception exc)
				{
					cert.AddMsg(exc.Message);
				}
				if (arztZertifikatResult != null)
				{
					// Success needs both the transfer status "OK" and the OK flag; otherwise any
					// messages are added as "text (code)".
					if (arztZertifikatResult.uebermittlungsStatus == "OK" && arztZertifikatResult.OK)
					{
						cert.Certificate = Encoding.ASCII.GetBytes(arztZertifikatResult.zertifikatArzt);
						cert.PartyId = cp.ID;
						cert.Info.Creator = arztZertifikatResult.zertifikatArztInfo.zertifikatAussteller;
						cert.Info.BSNR = arztZertifikatResult.zertifikatArztInfo.bsnr;
						cert.Info.LANR = arztZertifikatResult.zertifikatArztInfo.lanr;
						cert.Info.From = arztZertifikatResult.zertifikatArztInfo.zertifikatGueltigVon;
						cert.Info.Until = arztZertifikatResult.zertifikatArztInfo.zertifikatGueltigBis;
						cert.Info.Owner = arztZertifikatResult.zertifikatArztInfo.zertifikatsinhaber;
						cert.Info.SerialNo = arztZertifikatResult.zertifikatArztInfo.seriennummer;

						// The saved certificate replaces cert; a null save result is turned into a
						// fresh certificate that carries only a save error message.
						cert = CertificateToDB(cert);

						if (cert != null)
						{
							cert.Ok = true;
						}
						else
						{
							cert = new OBVINORCertificate();
							cert.AddMsg("Beim Speichern des Zertifikats ist ein Fehler aufgetreten");
						}
					}
					else if (arztZertifikatResult.meldungen != null)
					{
						foreach (Meldung meldung in arztZertifikatResult.meldungen)
						{
							cert.AddMsg(meldung.nachricht + " (" + meldung.code + ")");
						}
					}
				}
				else
				{
					// This branch also runs after a caught exception, so cert then holds both the
					// exception message and this generic message.
					cert.AddMsg("Beim Erzeugen des Zertifikats ist ein Fehler aufgetreten");
				}
			}
			return cert;
		}

		/// <summary>
		/// Zertifikat für die Betriebsstätte erzeugen
		/// </summary>
		/// <param name="ccId"></param>
		/// <param name="cpId"></param>
		/// <param name="cpCertificate"></param>
		/// <param name="cpPassword"></param>
		/// <returns></returns>
		public OBVINORCertificate CreateCostCenterOBVINORCertificate(long ccId, long cpId, byte[] cpCertificate, string cpPassword)
		{
			OBVINORCertificate cert = new OBVINORCertificate();

			CostCenter cc = CostCenter.FindByID(ccId);
			Dorrezo.Evlerio.Security.CareProvider cp = Dorrezo.Evlerio.Security.CareProvider.FindByID(cpId);

			if (cc != null && cp != null)
			{
				// Aufbau Request
				BetriebsstaetteZertifikatRequest betriebsstaetteZertifikatRequest = new BetriebsstaetteZertifikatRequest();
				betriebsstaetteZertifikatRequest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
				betriebsstaetteZertifikatRequest.absenderBsnr = cc.BSNR;
				// As in the care provider variant, the first care provider number is used, so at
				// least one must exist.
				betriebsstaetteZertifikatRequest.lanr = cp.CareProviderNumbers.Items[0];
				betriebsstaetteZertifikatRequest.testuebermittlung = false;

				// Aufbau ArztIdZert
				betriebsstaetteZertifikatRequest.arztIdentifikationZertifikat = new ArztIdentifikationZertifikatType();
				betriebsstaetteZertifikatRequest.arztIdentifikationZertifikat.zertifikatArzt = Encoding.Default.GetString(cpCertificate);
				betriebsstaetteZertifikatRequest.arztIdentifikationZertifikat.kennwort = cpPassword;

				BetriebsstaetteZertifikatResult betriebsstaetteZertifikatResult = null;
				try
				{
					betriebsstaetteZertifikatResult = ErzeugeZertifikatBetriebsstaetteRest(GetHPMHttpAddress(HPMConfigurationName.ClientCertificateRestUri), cp.VPID, betriebsstaetteZertifikatRequest);
				}
				catch (Exception exc)
				{
					cert.AddMsg(exc.Message);
				}
				if (betriebsstaetteZertifikatResult != null)
				{
					// Unlike the care provider variant, only the transfer status is checked here.
					if (betriebsstaetteZertifikatResult.uebermittlungsStatus == "OK")
					{
						cert.Certificate = Encoding.ASCII.GetBytes(betriebsstaetteZertifikatResult.zertifikatBetriebsstaette);
						// The certificate belongs to the cost center, so its id, not the care
						// provider's, becomes the party id, and no LANR is copied into the info.
						cert.PartyId = cc.ID;
						cert.Info.Creator = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.zertifikatAussteller;
						cert.Info.BSNR = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.bsnr;
						cert.Info.From = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.zertifikatGueltigVon;
						cert.Info.Until = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.zertifikatGueltigBis;
						cert.Info.Owner = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.zertifikatsinhaber;
						cert.Info.SerialNo = betriebsstaetteZertifikatResult.zertifikatBetriebsstaetteInfo.seriennummer;

						cert = CertificateToDB(cert);

						if (cert != null)
						{
							cert.Ok = true;
						}
						else
						{
							cert = new OBVINORCertificate();
							cert.AddMsg("Beim Speichern des Zertifikats ist ein Fehler aufgetreten");
						}
					}
					else if (betriebsstaetteZertifikatResult.meldungen != null)
					{
						foreach (Meldung meldung in betriebsstaetteZertifikatResult.meldungen)
						{
							cert.AddMsg(meldung.nachricht + " (" + meldung.code + ")");
						}
					}
				}
				else
				{
					cert.AddMsg("Beim Erzeugen des Zertifikats ist ein Fehler aufgetreten");
				}
			}
			return cert;
		}

		/// <summary>
		/// Teilnahme des Versicherten prüfen
		/// </summary>
		/// <param name="ccId"></param>
		/// <param name="cpId"></param>
		/// <param name="patId"></param>
		/// <param name="patientInsuranceNumber"></param>
		/// <param name="identifyingName"></param>
		/// <returns></returns>
		public OBVINORCheckPatient CheckOBVINORPatientParticipation(long ccId, long cpId, long patId, string patientInsuranceNumber, string identifyingName)
		{
			// cp holds the result and vpid holds the care provider found by cpId.
			OBVINORCheckPatient cp = new OBVINORCheckPatient();

			CostCenter cc = CostCenter.FindByID(ccId);
			Dorrezo.Evlerio.Security.CareProvider vpid = Dorrezo.Evlerio.Security.CareProvider.FindByID(cpId);

			if (cc != null && vpid != null)
			{
				// Request
				VersichertenTeilnahmeRequest versichertenTeilnahmeRequest = new VersichertenTeilnahmeRequest();
				versichertenTeilnahmeRequest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
				versichertenTeilnahmeRequest.absenderBsnr = cc.BSNR;
				versichertenTeilnahmeRequest.lanr = vpid.CareProviderNumbers.Items[0];
				versichertenTeilnahmeRequest.testuebermittlung = false;

				versichertenTeilnahmeRequest.versichertennummer = patientInsuranceNumber;
				versichertenTeilnahmeRequest.vertragsIdentifikator = identifyingName;

				// The VPID used for the call is chosen per cost center and contract identifier; an
				// empty value ends with the generic error message and no remote call.
				string vpidToUse = vpid.GetVPIDorOtherOneInCC(cc.ID, identifyingName);

				if (!string.IsNullOrEmpty(vpidToUse))
				{
					// This call sits outside any try block, so exceptions from the remote request
					// pass on to the caller, unlike in the certificate methods.
					VersichertenTeilnahmeResult versichertenTeilnahmeResult = PruefeVersichertenTeilnahmeRest(GetHPMHttpAddress(HPMConfigurationName.HPMRestUri), vpidToUse, versichertenTeilnahmeRequest);
					if (versichertenTeilnahmeResult != null)
					{
						if (versichertenTeilnahmeResult.uebermittlungsStatus == "OK")
						{
							cp.PatientId = patId;
							// On status "OK" the result carries the patient id, the participation
							// flag and the transfer id, and Ok is set.
							cp.IsInOBVINOR = versichertenTeilnahmeResult.istVersichertenteilnahmeVernetzung;
							cp.TransferId = versichertenTeilnahmeResult.transferId;
							cp.Ok = true;
						}
						else if (versichertenTeilnahmeResult.meldungen != null)
						{
							// Messages of a failed check are copied into the result through
							// AddMessages.
							AddMessages(cp, versichertenTeilnahmeResult.meldungen);
						}
					}
					else
					{
						cp = new OBVINORCheckPatient();
						cp.AddMsg("Beim Abfragen des Teilnehmerstatus ist ein Fehler aufgetreten");
					}
				}
				else
				{
					cp = new OBVINORCheckPatient();
					cp.AddMsg("Beim Abfragen des Teilnehmerstatus ist ein Fehler aufgetreten");
				}
			}
			return cp;
		}

		/// <summary>
		/// Teilnahme des Patienten speichern
		/// </summary>
		/// <param name="patientId"></param>
		/// <param name="isOBVINOR"></param>
		/// <param name="checkDate"></param>
		public void SetOBVINORParticipation(long patientId, bool isOBVINOR, DateTime? checkDate)
		{
			using (DbContext dbc = new DbContext())
			{
				try
				{
					DataAccessOBVINOR dao = new DataAccessOBVINOR(dbc);
					dao.SetOBVINORParticipation(patientId, isOBVINOR, checkDate);
				}
				catch (Exception ex)
				{
					// Any failure from the data layer is returned as a SoapException whose
					// qualified name is the exception's type name, so SOAP clients see both
					// message and type.
					throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
				}
			}
		}

		#endregion // OBVINOR
	}
	#endregion // Webservice
}
