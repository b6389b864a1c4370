/*
 * Maps analysis requests and responses to and from the REST result types of the clinical-picture
 * evaluation. ConvertToKrankheitsBildPatient builds the outgoing per-patient request.
 * ConvertToClinicalPictureResponse turns the evaluation result into a response that carries the
 * request's context plus either matched patients (on success) or service messages (on failure).
 * The two ConvertToMessage overloads turn a message from the legacy contract type or from the REST
 * type into the same analysis Message.
 */
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Properties;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Converter
{
	public static class AnalysesDataConverter
	{
		/// <summary>
		/// Diagnoses is copied into a new array by ToArray, so later changes to the patient's list
		/// do not reach the request.
		/// </summary>
		public static PatientenKrankheitsbildAuswertungRequest ConvertToKrankheitsBildPatient(ClinicalPicturePatient cpp)
		{
			PatientenKrankheitsbildAuswertungRequest res =
			new PatientenKrankheitsbildAuswertungRequest()
			{
				patientenId = cpp.PatientId,
				diagnosen = cpp.Diagnoses.ToArray()
			};
			return res;
		}
		/// <summary>
		/// The result always echoes Context, Contract, CostCenterId, Quarter and Year from req. A
		/// null kar yields only those fields. A kar that is OK but whose contract lookup returns
		/// null yields no patients and no messages.
		/// </summary>
		public static ClinicalPictureResponse ConvertToClinicalPictureResponse(KrankheitsbildAuswertungResult kar, ClinicalPicturePatientRequest req)
		{
			ClinicalPictureResponse result = new ClinicalPictureResponse();
			result.Context = req.Context;
			result.Contract = req.Contract;
			result.CostCenterId = req.CostCenterId;
			result.Quarter = req.Quarter;
			result.Year = req.Year;
			if (kar is object && kar.OK)
			{
				// The contract lookup and every clinical-picture lookup below are made for the
				// start date of the requested quarter.
				var quarter_sdate = new Quarter((QuarterIndex)result.Quarter, result.Year).GetStartDate();
				Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract ic = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(result.CostCenterId, result.Contract, quarter_sdate);

				if (ic is object)
				{
					foreach (var karp in kar.patienten)
					{
						// Result patients are matched to request patients by id, ignoring case.
						// Find returns the first match or null. A result patient without a match,
						// or without any clinical-picture code, is skipped.
						ClinicalPicturePatient cpp = req.ClinicalPicturePatients.Find(new System.Predicate<ClinicalPicturePatient>(p => p.PatientId.Equals(karp.patientenId, StringComparison.InvariantCultureIgnoreCase)));
						if (cpp is object && karp.krankheitsbilder is object && karp.krankheitsbilder.Length > 0)
						{
							Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPicturePatientResponse resp = new Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPicturePatientResponse();
							resp.PatientId = karp.patientenId;
							resp.PatientName = cpp.PatientName;
							resp.Diagnoses.AddRange(cpp.Diagnoses.ToArray());
							if (karp.krankheitsbilder is object)
							{
								resp.ClinicalPictureCodes.AddRange(karp.krankheitsbilder);
								foreach (string kb_code in karp.krankheitsbilder)
								{
									// A code with no picture in the contract's catalog adds no
									// description. ClinicalPictures can therefore hold fewer
									// entries than ClinicalPictureCodes and is not index-aligned
									// with it.
									Dorrezo.Evlerio.Security.Wrapper.ClinicalPicture c = ic.ClinicalPictures.FindPictureBy(kb_code, quarter_sdate);
									if (c is object)
									{
										resp.ClinicalPictures.Add(c.Description);
									}
								}
							}
							resp.SpecialCypherCount = cpp.SpecialCypherCount;
							result.Patients.Add(resp);
						}
					}
				}
			}
			else if (kar is object && kar.meldungen is object)
			{
				foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung m in kar.meldungen)
				{
					Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message mes = AnalysesDataConverter.ConvertToMessage(m);
					result.Messages.Add(mes);
				}
			}
			return result;
		}
		/// <summary>
		/// Each enum field is assigned inside its own try block. If one read throws, only that
		/// field gets its NoInfo or Undefined fallback, and the rest are still copied.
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
				// References are copied in order. A failing type read gives that reference NoInfo
				// but keeps its Id.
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
		/// <summary>
		/// Enum values arrive as text and go through Enum.TryParse, which here is case-sensitive
		/// and also accepts numeric strings. When parsing fails, the property keeps the value the
		/// new Message started with. The NoInfo or Undefined fallback is set only if an exception
		/// is thrown.
		/// </summary>
		public static Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message ConvertToMessage(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung m)
		{
			Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message mes = new Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message();

			mes.Code = m.code;
			mes.Information = m.nachricht;

			try
			{
				if (Enum.TryParse(m.kategorie, out Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageCategory o1))
				{
					mes.Category = o1;
				}
			}
			catch
			{
				mes.Category = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageCategory.NoInfo;
			}
			try
			{
				if (Enum.TryParse(m.uebermittlungsStatus, out Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.TransferState state))
				{
					mes.TransferState = state;
				}
			}
			catch
			{
				mes.TransferState = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.TransferState.NoInfo;
			}
			try
			{
				if (Enum.TryParse(m.art, out Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageType type))
				{
					mes.Type = type;
				}
			}
			catch
			{
				mes.Type = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.MessageType.Undefined;
			}
			if (m.referenzen is object)
			{
				foreach (var ref_item in m.referenzen)
				{
					Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Reference r = new Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Reference();
					r.ID = ref_item.id;
					try
					{
						// The same rule applies per reference: an unparsable referenzTyp leaves
						// referenceTyp at the new Reference's initial value.
						if (Enum.TryParse(ref_item.referenzTyp, out Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ReferenceType refer))
						{
							r.referenceTyp = refer;
						}
					}
					catch
					{
						r.referenceTyp = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ReferenceType.NoInfo;
					}
					mes.References.Add(r);
				}
			}
			return mes;
		}
	}
}
