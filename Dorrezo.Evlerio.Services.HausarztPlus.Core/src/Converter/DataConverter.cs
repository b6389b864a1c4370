/*
 * Builds PatientParticipantResponse objects from two kinds of participant-directory results,
 * always copying the request's identifying fields first. From a list of provided directories, it
 * adds one ProvidedParticipantInfo per directory of the requested contract, together with a
 * version number stored for the care provider in the property service. From a single directory, it
 * parses the XML participant list into PatientParticipant entries with participation state, dates,
 * names and insurance data. A result that is not OK contributes only its messages, converted
 * through AnalysesDataConverter.
 */
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Properties;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security.Wrapper;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Converter
{
	public static class DataConverter
	{
		public static PatientParticipantResponse ConvertToPatientParticipantResponse(BereitgestellteTeilnehmerVerzeichnisseResult res, PatientParticipantRequest req)
		{
			PatientParticipantResponse result = new PatientParticipantResponse();
			result.CareProviderId = req.CareProviderId;
			result.Context = req.Context;
			result.Contract = req.Contract;
			result.CostCenterId = req.CostCenterId;
			result.LANR = req.LANR;
			result.VPID = req.VPID;
			result.Quarter = req.Quarter;
			result.Year = req.Year;
			result.ICode = req.ICode;

			if (res.OK)
			{
				foreach (Teilnehmerverzeichnis tv in res.teilnehmerverzeichnisse)
				{
					// An empty or null req.Contract keeps every directory. Otherwise only
					// directories whose identifier equals it, ignoring case, are kept.
					if (string.IsNullOrEmpty(req.Contract) || req.Contract.Equals(tv.vertragsIdentifikator, StringComparison.InvariantCultureIgnoreCase))
					{
						// Version holen...
						string uncKeyPart = tv.vertragsIdentifikator + tv.jahr.ToString() + tv.quartal.ToString() + "/";
						// The key joins identifier, year and quarter without separators and ends
						// with a slash, so identifier X, year 2021 and quarter 3 give X20213/
						// under /CareProvider/PTV/. CPVersion stays 0 when no container comes back
						// or it holds no Version.
						int lCPVersion = 0;
						IPropertyContainer pCP = PropertyServiceProvider.PropertyService.GetPropertyContainer(req.CareProviderId, UncPathHelper.BuildDbsUncPath("/CareProvider/PTV/" + uncKeyPart), true);
						if (pCP is object)
						{
							lCPVersion = pCP.GetInt32("Version", 0);
						}

						ProvidedParticipantInfo ppi = new ProvidedParticipantInfo();
						// Document id, name, quarter, year and version come from the directory;
						// iCode, LANr and VPID come from the request.
						ppi.DokumentIdentifikator = tv.dokumentIdentifikator;
						ppi.iCode = req.ICode;
						ppi.IdentifyingName = tv.vertragsIdentifikator;
						ppi.LANr = req.LANR;
						ppi.VPID = req.VPID;
						ppi.Quarter = tv.quartal;
						ppi.Version = tv.version;
						ppi.Year = tv.jahr;
						ppi.CPVersion = lCPVersion;
						result.ParticipantInfo.Add(ppi);
					}
				}
			}
			else if (res.meldungen is object)
			{
				foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung m in res.meldungen)
				{
					Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message mes = AnalysesDataConverter.ConvertToMessage(m);
					result.Messages.Add(mes);
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike the other overload, this one copies the raw XML into PTV, resets SpecialCases to
		/// an empty string and passes FullImport through, whether or not the call succeeded.
		/// </summary>
		public static PatientParticipantResponse ConvertToPatientParticipantResponse(TeilnehmerVerzeichnisResult res, PatientParticipantRequest req)
		{
			PatientParticipantResponse result = new PatientParticipantResponse();
			result.CareProviderId = req.CareProviderId;
			result.Context = req.Context;
			result.Contract = req.Contract;
			result.CostCenterId = req.CostCenterId;
			result.ICode = req.ICode;
			result.LANR = req.LANR;
			result.VPID = req.VPID;
			result.Quarter = req.Quarter;
			result.Year = req.Year;
			result.PTV = res.PatientParticipationList;
			result.SpecialCases = string.Empty;
			result.FullImport = req.FullImport;

			if (res.OK)
			{
				string prid = res.PatientParticipationList;
				XmlDocument doc = new XmlDocument();
				// With XmlResolver set to null, external resources the XML refers to, such as a
				// DTD, are not fetched while loading. LoadXml throws on text that is not
				// well-formed, and that exception leaves this method.
				doc.XmlResolver = null;
				doc.LoadXml(prid);
				// Wenn PTV debuggen AN, dann PTV-Daten in Datei speichern
				if (PropertyServiceProvider.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true).GetBoolean("PTVDebug", false))
				{
					// The dump happens only when the PTVDebug flag of the system debug container
					// is set and the folder exists. The file name combines ICode, CostCenterId,
					// CareProviderId, Contract, VPID and a timestamp to the second. Write errors
					// are swallowed so the import continues.
					DirectoryInfo tDir = new DirectoryInfo("c:\\ElvoDorDebug");
					if (tDir is object && tDir.Exists)
					{
						string tFileName = "PTV_IC" + req.ICode + "_CC" + req.CostCenterId.ToString() + "_CP" + req.CareProviderId.ToString() + "_CO" + req.Contract + "_VP" + req.VPID + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
						try
						{
							doc.Save("c:\\ElvoDorDebug\\" + tFileName);
						}
						catch (Exception)
						{
							// Fehler nicht beachten
						}
					}
				}
				// participantNode is reused for each sub-element of a participant in turn, which
				// is why every block tests it for null before reading.
				XmlElement effectiveTimeNode = null;
				XmlElement participantNode = null;
				// der zeitliche Geltungsbereich wird zuerst gefiltert
				effectiveTimeNode = XMLHelper.GetElement(doc.DocumentElement, "effectiveTime");
				if (effectiveTimeNode is object)
				{
					if (XMLHelper.ExistsElement(effectiveTimeNode, "low"))
					{
						// From and Until are set only when the matching low or high element
						// exists; otherwise they keep their initial values.
						result.From = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(effectiveTimeNode, "low"), "value");
					}
					if (XMLHelper.ExistsElement(effectiveTimeNode, "high"))
					{
						result.Until = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(effectiveTimeNode, "high"), "value");
					}
				}
				XmlElement componentNode = XMLHelper.GetElement(doc.DocumentElement, "component");
				if (componentNode is object)
				{
					var actNode = XMLHelper.GetElement(componentNode, "act");
					participantNode = null;
					if (actNode is object)
					{
						var listParticipants = XMLHelper.GetElementsOf(actNode, "participant");
						if (listParticipants is object && listParticipants.Count > 0)
						{
							// Participants get negative ids counting down by ten in document
							// order, so the first three get -10, -20 and -30.
							var countPatients = -10;
							foreach (var participant in listParticipants)
							{
								var patient = new PatientParticipant();
								patient.Contract = result.Contract;
								// Status der Teilnahmeerklärung ermitteln
								participantNode = XMLHelper.GetElement(participant, "statusCode");
								// The state must be read before the time element, because the
								// state decides which field receives the low date.
								if (participantNode is object)
								{
									patient.State = patient.ParseParticipationState(XMLHelper.GetAttribute(participantNode, "code"));
								}
								// Ende Zeitrum der Teilnahmeerklärung
								participantNode = XMLHelper.GetElement(participant, "time");
								if (participantNode is object)
								{
									if (XMLHelper.ExistsElement(participantNode, "low"))
									{
										// Active and Terminated both store the low date in
										// ParticipationFrom; Rejected, Requested and Cancelled
										// each use their own field. Any other state drops the low
										// date. The high date always goes to ParticipationUntil.
										if (patient.State == ParticipationState.Active)
										{
											patient.ParticipationFrom = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "low"), "value");
										}
										else if (patient.State == ParticipationState.Terminated)
										{
											patient.ParticipationFrom = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "low"), "value");
										}
										else if (patient.State == ParticipationState.Rejected)
										{
											patient.ParticipationRejected = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "low"), "value");
										}
										else if (patient.State == ParticipationState.Requested)
										{
											patient.ParticipationRequested = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "low"), "value");
										}
										else if (patient.State == ParticipationState.Cancelled)
										{
											patient.ParticipationCancelled = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "low"), "value");
										}
									}
									if (XMLHelper.ExistsElement(participantNode, "high"))
									{
										patient.ParticipationUntil = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(participantNode, "high"), "value");
									}
								}
								// Ende Grund der Teilnahmeerklärung
								participantNode = XMLHelper.GetElement(participant, "reasonCode");
								if (participantNode is object)
								{
									if (XMLHelper.ExistsElement(participantNode, "originalText"))
									{
										// Only the text of reasonCode/originalText is kept as
										// Reason.
										patient.Reason = XMLHelper.GetElement(participantNode, "originalText").InnerText;
									}
								}
								// verbundene Entität auslesen
								participantNode = XMLHelper.GetElement(participant, "associatedEntity");
								if (participantNode is object)
								{
									if (XMLHelper.ExistsElement(participantNode, "id"))
									{
										// MemberShipId and Ik both come from the extension
										// attribute of an id child: the first under
										// associatedEntity, the second under its
										// scopingOrganization.
										patient.MemberShipId = XMLHelper.GetAttributeValueOf(participantNode, "id", "extension");
									}
									// verbundenen Patienten auslesen
									var associatedPatientNode = XMLHelper.GetElement(participantNode, "associatedPatient");
									if (associatedPatientNode is object)
									{
										var patientNameNode = XMLHelper.GetElement(associatedPatientNode, "name");
										if (patientNameNode is object)
										{
											if (XMLHelper.ExistsElement(patientNameNode, "family"))
											{
												patient.Name = XMLHelper.GetElement(patientNameNode, "family").InnerText;
											}
											if (XMLHelper.ExistsElement(patientNameNode, "given"))
											{
												patient.FirstName = XMLHelper.GetElement(patientNameNode, "given").InnerText;
											}
										}
										// ParseGender is called even without an
										// administrativeGenderCode element and receives whatever
										// XMLHelper returns for the missing attribute.
										patient.Gender = patient.ParseGender(XMLHelper.GetAttributeValueOf(associatedPatientNode, "administrativeGenderCode", "code"));
										if (XMLHelper.ExistsElement(associatedPatientNode, "birthTime"))
										{
											DateTime bd = XMLHelper.GetAttributeDateTime(XMLHelper.GetElement(associatedPatientNode, "birthTime"), "value");
											// A birth time equal to DateTime.MinValue leaves
											// BirthDate unset. Otherwise it is stored as ddMMyyyy
											// digits with no separators.
											if (bd > DateTime.MinValue)
											{
												patient.BirthDate = bd.ToString("ddMMyyyy");
											}
										}
									}
									var entityNode = XMLHelper.GetElement(participantNode, "scopingOrganization");
									if (entityNode is object && XMLHelper.ExistsElement(entityNode, "id"))
									{
										patient.Ik = XMLHelper.GetAttributeValueOf(entityNode, "id", "extension");
									}
								}
								patient.PatientId = countPatients;
								result.Patients.PatientList.Add(patient);
								countPatients -= 10;
							}
						}
					}
				}
			}
			else if (res.meldungen is object)
			{
				// Failure messages use the REST overload in AnalysesDataConverter, exactly as in
				// the other overload.
				foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung m in res.meldungen)
				{
					Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message mes = AnalysesDataConverter.ConvertToMessage(m);
					result.Messages.Add(mes);
				}
			}
			return result;
		}
		/// <summary>
		/// Maps a legacy message the same way as the overload with this parameter type in
		/// AnalysesDataConverter, including the per-field and per-reference fallbacks.
		/// </summary>
		public static Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message ConvertToMessage(Dorrezo.Evlerio.Services.Legacy.Contract.HPM.Meldung m)
		{
			Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message mes = new Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message();

			mes.Code = m.Code;
			mes.Information = m.Nachricht;

			try
			{
				mes.Category = m.Kategorie;
			}
			catch
			{
				mes.Category = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageCategory.NoInfo;
			}
			try
			{
				mes.TransferState = m.UebermittlungsStatus;
			}
			catch
			{
				mes.TransferState = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.TransferState.NoInfo;
			}
			try
			{
				mes.Type = m.Art;
			}
			catch
			{
				mes.Type = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageType.Undefined;
			}
			if (m.Referenzen is object)
			{
				foreach (Dorrezo.Evlerio.Services.Legacy.Contract.HPM.Referenz r in m.Referenzen)
				{
					Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Reference re = new Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Reference();
					re.ID = r.Id;
					try
					{
						re.referenceTyp = r.ReferenzTyp;
					}
					catch
					{
						re.referenceTyp = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ReferenceType.NoInfo;
					}
					mes.References.Add(re);
				}
			}
			return mes;
		}
	}
}
