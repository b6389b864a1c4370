/*
 * Builds the field trees for one accounting run of this quarter's format. Each result is a
 * PackageData whose SubPackageData children, and their children in turn, form nested field groups.
 * There are header and trailer records (ADT0/ADT9, CON0/CON9), per-practice records (BESA, RVSA)
 * and one record per Schein of types 0101 to 0104. Every Schein parser first runs
 * ParseCommonPackages, which appends patient, card and Schein, service, diagnosis and
 * permanent-diagnosis fields in that order. The parser then sets Type and adds its own fields. The
 * only shared state is the AccountingConfig and CostCenter handed to the base constructor, read
 * through CurrentAccountingConfig and CurrentCostCenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Parsermethode für 2/2021.
	/// </summary>
	internal class ParserMethod22021 : AbstractParserMethod
	{
		#region Private Constants

		/// <summary>
		/// Fixed quarter string handed to ParseBSNRs0201 when the BESA record is built, independent
		/// of the quarters of the Scheine.
		/// </summary>
		private const string _quarterString = "22021";
		private const string _EgkFlag = "1";
		/// <summary>
		/// Serves two purposes: it is the default two-character value for the Ktab fields 4157,
		/// 4158 and 3123, and it is the numeric format string that pads an enum value to two
		/// digits, so 4 becomes "04".
		/// </summary>
		private const string _EgkKV = "00";

		#endregion Private Constants

		#region Constructor

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="config">Abrechnungsparameter</param>
		/// <param name="costCenter">CostCenter</param>
		public ParserMethod22021(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{
		}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// The ADT9 trailer carries no fields of its own; only its Type is set.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			return new PackageData
			{
				Type = PackageDataType.ADT9
			};
		}

		/// <summary>
		/// Copies the prepared header values from adt0Info into an ADT0 record in a fixed field
		/// order. The fields 0125, 0111, 0131 and 0132 are written only when non-empty, and
		/// 9250/9251 go through NewOptionalPackage; all other fields are written unconditionally.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData config = new PackageData
			{
				Type = PackageDataType.ADT0
			};

			NewPackage(config, FieldKey.F0100UniqueMessageId, adt0Info.KbvNumber);
			// The destination is derived from the practice numbers by the base helper, not taken
			// from adt0Info.
			NewPackage(config, FieldKey.F9102DestinationKvEdifactStdNrOrIk, GetEmpfaenger9102FromBSNR(true));
			NewPackage(config, FieldKey.F9212SoftwareBestFeststellungNr, adt0Info.FK9212);
			NewPackage(config, FieldKey.F0102SenderId, adt0Info.Fk0102);
			NewPackage(config, FieldKey.F0121SenderNameOrg, adt0Info.Fk0121);
			NewPackage(config, FieldKey.F0122SenderNameStaff, adt0Info.Fk0122);
			NewPackage(config, FieldKey.F0123SenderStreet, adt0Info.Fk0123);
			NewPackage(config, FieldKey.F0124SenderLocation, adt0Info.Fk0124);
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(config, FieldKey.F0125SenderCountry, adt0Info.Fk0125);
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(config, FieldKey.F0111SenderPhoneNr, adt0Info.Fk0111);
			}
			NewPackage(config, FieldKey.F0126SenderPostalCode, adt0Info.Fk0126);
			NewPackage(config, FieldKey.F0127SenderStaffILNR, adt0Info.Fk0127);
			NewPackage(config, FieldKey.F0128QkvNumber, adt0Info.Fk0128);
			NewPackage(config, FieldKey.F0129QkvStaffNr, adt0Info.Fk0129);
			NewPackage(config, FieldKey.F0130AccountingYearByQuarter, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(config, FieldKey.F0131AccountingPeriod, adt0Info.Fk0131);
			}
			NewPackage(config, FieldKey.F0103Receiver, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(config, FieldKey.F0132QkvName, adt0Info.Fk0132);
			}
			// The creation date is the server's current day in yyyyMMdd with invariant culture, so
			// the output does not depend on the thread culture.
			NewPackage(config, FieldKey.F0469CreationDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// Field 0476 receives the quarter of the current accounting configuration as text, not
			// a value from adt0Info.
			NewPackage(config, FieldKey.F0476SwVersionOfWPS, CurrentAccountingConfig.Quartal.ToString());

			NewOptionalPackage(config, FieldKey.F9250ConfidentialityLevel, adt0Info.FK9250);
			NewOptionalPackage(config, FieldKey.F9251BillabilityOfTheFormularSet, adt0Info.FK9251);
			return config;
		}

		/// <summary>
		/// Builds the CON0 container header from today's date, the target charset sign and the
		/// caller's summary of the contained packages, in that order.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData response = new PackageData
			{
				Type = PackageDataType.CON0
			};

			NewPackage(response, FieldKey.F0466CreationDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(response, FieldKey.F0468DestCharset, destEncodingSign);
			NewPackage(response, FieldKey.F0473TransmittedData, containedPackages);
			return response;
		}

		internal override PackageData ParseCon9()
		{
			return new PackageData
			{
				Type = PackageDataType.CON9
			};
		}

		/// <summary>
		/// Returns null instead of a PRAX package.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}

		/// <summary>
		/// Parsen des BESA-Satzes.
		/// </summary>
		/// <returns>Das geparste PackageData</returns>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData result = new PackageData
			{
				Type = PackageDataType.BESA
			};

			ParseBSNRs0201(result, scheine, new Quarter(_quarterString));
			ParseBSNRs0213(result, scheine);
			return result;
		}

		/// <summary>
		/// Builds the RVSA record with one 0020 group per practice number found in the Scheine.
		/// Returns null when GetBSNRLaNr finds no practice number. Throws
		/// InsufficientPrivilegesException as soon as one practice number has no reachable cost
		/// center, so the record is then not produced.
		/// </summary>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			Dictionary<string, Dictionary<string, long>> bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData result = null;
			if (bsnrLaNr.Count > 0)
			{
				// A single DbContext serves both certificate queries below and is disposed when
				// the block ends.
				using (Dorrezo.Common.Data.DbContext cont = new Dorrezo.Common.Data.DbContext())
				{
					long[] temp = new long[1];
					// The first query's GOP values become the list of chargeable positions;
					// duplicates are skipped so each GOP appears once.
					List<RVCertificate> lstCertificates = new RoundRobinData(cont).GetRVCertificates(0, "", temp, DateTime.MinValue);
					List<string> chargeablePositions = new List<string>();
					foreach (RVCertificate rvc in lstCertificates)
					{
						if (!chargeablePositions.Contains(rvc.GOP))
							chargeablePositions.Add(rvc.GOP);
					}
					// rvPos becomes true if any service on any Schein has a FK5001 among those
					// positions. The three breaks stop the nested loops at the first hit.
					bool rvPos = false;
					foreach (KVKScheinContainer scheinContainer in scheine)
					{
						foreach (List<Leistung> lleistung in scheinContainer.Leistung.Values)
						{
							foreach (Leistung li in lleistung)
							{
								if (chargeablePositions.Contains(li.FK5001))
								{
									rvPos = true;
									break;
								}
							}
							if (rvPos)
								break;
						}
						if (rvPos)
							break;
					}

					result = new PackageData();
					result.Type = PackageDataType.RVSA;

					// Each practice number is resolved to its cost center, because the RoundRobin
					// properties and certificates below are stored per cost center ID.
					foreach (KeyValuePair<string, Dictionary<string, long>> bsnr_la in bsnrLaNr)
					{
						var cc = this.FindCostCenterByBSNR(bsnr_la.Key);
						if (cc != null)
						{
							SubPackageData bsnrPackage = NewPackage(result, FieldKey.F0020BSNR, bsnr_la.Key);
							IPropertyContainer rrProps = PropertyServiceProvider.PropertyService.GetPropertyContainer(
								cc.ID,
								UncPathHelper.BuildDbsUncPath("/RoundRobin/"),
								true);
							bool participation = rrProps.GetBoolean("RV_Participation", false);
							long unitUse = rrProps.GetInt64("RV_UnitUse", 0L);
							// Materials is a '|'-separated flag list indexed by MaterialID minus
							// one. For "1|0|1", materials 1 and 3 are flagged and material 2 is
							// not. An empty setting splits into one empty entry, so no material is
							// flagged.
							string[] materials = rrProps.GetString("RV_Materials", string.Empty).Split('|');

							// 0047 is "1" only if the practice participates and at least one
							// Schein carries a chargeable position; otherwise it is "0" and
							// nothing else is written for this practice.
							if (participation && rvPos)
							{
								SubPackageData certPackage = NewPackage(bsnrPackage, FieldKey.F0047AccountingRVParticipantChiefPhysician, "1");
								long[] temp2 = new long[1];
								List<RVCertificate> lstCertificates2 = new RoundRobinData(cont).GetRVCertificates(cc.ID, "", temp2, DateTime.MinValue);

								// Without practice-specific certificates only the 0047 flag is
								// written.
								if (lstCertificates2 != null && lstCertificates2.Count > 0)
								{
									// With a unit use of 0, field 0048 stays without children.
									// Otherwise each flagged certificate of Typ 2 adds a 0049 unit
									// type with its 0050 producer below the 0048 group.
									if (unitUse == 0)
									{
										NewPackage(certPackage, FieldKey.F0048UnitUseRV, unitUse.ToString());
									}
									else
									{
										SubPackageData unitUsePackage = NewPackage(certPackage, FieldKey.F0048UnitUseRV, unitUse.ToString());
										for (int index = 0; index < lstCertificates2.Count; ++index)
										{
											if (lstCertificates2[index].Typ == 2 && lstCertificates2[index].MaterialID <= materials.Length && materials[lstCertificates2[index].MaterialID - 1] == "1")
											{
												SubPackageData unitTypePackage = NewPackage(unitUsePackage, FieldKey.F0049UnitType, lstCertificates2[index].Unittyp);
												NewPackage(unitTypePackage, FieldKey.F0050DeviceProducer, lstCertificates2[index].Manufacturer);
											}
										}
									}

									// Every certificate gets a 0051 analyte entry with a nested
									// 0052 status. The status is 0 when its material is not
									// flagged, or when the unit use is 0 and the certificate is of
									// Typ 2; otherwise it is the certificate's Typ. For example, a
									// flagged Typ 1 certificate yields "1", and a flagged Typ 2
									// certificate with unit use 0 yields "0".
									for (int count = 0; count < lstCertificates2.Count; ++count)
									{
										long value = 0;
										if (lstCertificates2[count].MaterialID <= materials.Length && materials[(int)lstCertificates2[count].MaterialID - 1] == "1")
										{
											if (unitUse == 0 && lstCertificates2[count].Typ == 2)
											{
												value = 0;
											}
											else
											{
												value = lstCertificates2[count].Typ;
											}
										}
										NewPackage(NewPackage(certPackage, FieldKey.F0051AnalogueNr, lstCertificates2[count].AnalytID), FieldKey.F0052Status, value.ToString());
									}
								}
							}
							else
							{
								NewPackage(bsnrPackage, FieldKey.F0047AccountingRVParticipantChiefPhysician, "0");
							}
						}
						else
						{
							throw new Dorrezo.Evlerio.Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a 0104 record: the common fields first, then the emergency-Schein fields, which
		/// are written only when the Schein is a NotfallSchein.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.F0104;

			NotfallSchein notfall = container.Schein as NotfallSchein;
			// Behandlungsdatum
			if (notfall != null)
			{
				// 4201 is written only when both ends of the period are set; the two yyyyMMdd
				// dates are joined into one 16-character value, start first.
				if (notfall.FK4125Von != null && notfall.FK4125Bis != null)
				{
					NewPackage(scheinData,
						FieldKey.F4201FirstTreatmentDate,
						notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
						+ notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if (notfall != null)
			{
				NewOptionalPackage(scheinData, FieldKey.F4126SpecialCaseIndications, notfall.FK4126);
				// For a NotfallSchein, 4243 is passed to NewPackage unconditionally, unlike 4126,
				// which goes through NewOptionalPackage.
				NewPackage(scheinData, FieldKey.F4243PatientRequestDate, notfall.FK4243);
			}

			return scheinData;
		}

		/// <summary>
		/// Builds a 0103 record. 4211 comes from the Schein's creation date, and 4236 is written
		/// whenever the patient has a delivery date. Everything after the early return needs a
		/// BelegaerztlicheBehandlung.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.F0103;

			BelegaerztlicheBehandlung beleg = container.Schein as BelegaerztlicheBehandlung;

			// Belegärztliche Behandlung: Behandlung am/von/bis mit 5379
			NewPackage(scheinData, FieldKey.F4211TreatmentDate, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			if (beleg != null)
				NewOptionalPackage(scheinData, FieldKey.F4126SpecialCaseIndications, beleg.FK4126);

			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.F4236DeliveryDate, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (beleg == null)
			{
				return scheinData;
			}

			// For the stationary subgroup, the 4205/4207/4208 lists are always written, split at
			// 60 characters by AddTo, and the 4218 group with its 4242 child is written even when
			// 4218 is empty. For other subgroups, the 4218 group needs a non-empty 4218.
			if ((beleg).FK4239 == ScheinUntergruppe.BelegaerztlicheBehandlungStationaer) // BelegarztsNr = Beleger-LANR
			{
				AddTo(scheinData, FieldKey.F4205ReceiverILNR, (List<string>)beleg.FK4205, 60);
				AddTo(scheinData, FieldKey.F4207BelegarztsNr, (List<string>)beleg.FK4207, 60);
				AddTo(scheinData, FieldKey.F4208BelegarztFKRooNr, (List<string>)beleg.FK4208, 60);

				SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4218BTMPrescriptionSheet, beleg.FK4218);
				NewPackage(packageG4, FieldKey.F4242StationaryCaseId, beleg.FK4242);
			}
			else
			{
				if (!string.IsNullOrEmpty(beleg.FK4218))
				{
					SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4218BTMPrescriptionSheet, beleg.FK4218);
					NewPackage(packageG4, FieldKey.F4242StationaryCaseId, beleg.FK4242);
				}
			}

			// Each break period becomes its own 4233 entry of two joined yyyyMMdd dates, start
			// first.
			foreach (FK4233 item in beleg.FK4233)
			{
				NewPackage(scheinData, FieldKey.F4233BreakTreatment, item.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
																	 item.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// 4204 Notfallbehandlung
			if (beleg != null && beleg.FK4204)
			{
				NewPackage(scheinData, FieldKey.F4204EmergencyTreatment, "1");
			}
			return scheinData;
		}

		/// <summary>
		/// Builds a 0102 record. It adds the receiver lists, the BTM sheet data, the transfer kind
		/// and place, the short recommendation, psychotherapy and emergency fields. All fields
		/// after 4236 need the Schein to be an Ueberweisung.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.F0102;

			// Belegärztliche Behandlung: Behandlung am/von/bis mit 5379

			NewPackage(scheinData, FieldKey.F4211TreatmentDate, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			Ueberweisung ueberweisung = container.Schein as Ueberweisung;
			if (ueberweisung != null)
			{
				if (ueberweisung.FK4125Von != null && ueberweisung.FK4125Bis != null)
				{
					NewPackage(scheinData,
						FieldKey.F4201FirstTreatmentDate,
						ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
						+ ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if (ueberweisung != null)
				NewOptionalPackage(scheinData, FieldKey.F4126SpecialCaseIndications, ueberweisung.FK4126);

			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.F4236DeliveryDate, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (ueberweisung == null)
			{
				return scheinData;
			}

			#region Empfaenger

			// For Auftragsleistungen and Verlegung, 4205 is written without a null check, while
			// 4207 and 4208 are skipped when null. Every other subgroup checks all three lists.
			if ((ueberweisung).FK4239 == ScheinUntergruppe.Auftragsleistungen)
			{
				AddTo(scheinData, FieldKey.F4205ReceiverILNR, (List<string>)ueberweisung.FK4205, 60);
				if(ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.F4207BelegarztsNr, (List<string>)ueberweisung.FK4207, 60);
				if(ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.F4208BelegarztFKRooNr, (List<string>)ueberweisung.FK4208, 60);
			}
			else if ((ueberweisung).FK4239 == ScheinUntergruppe.Verlegung)
			{
				AddTo(scheinData, FieldKey.F4205ReceiverILNR, (List<string>)ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.F4207BelegarztsNr, (List<string>)ueberweisung.FK4207, 60);
				if (ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.F4208BelegarztFKRooNr, (List<string>)ueberweisung.FK4208, 60);
			}
			else
			{
				if (ueberweisung.FK4205 != null)
					AddTo(scheinData, FieldKey.F4205ReceiverILNR, (List<string>)ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.F4207BelegarztsNr, (List<string>)ueberweisung.FK4207, 60);
				if (ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.F4208BelegarztFKRooNr, (List<string>)ueberweisung.FK4208, 60);
			}
			#endregion

			#region BTM

			// The 4206 group is chosen when 4226 is set together with 4242 or 4249. Its child is
			// 4242 if present, otherwise 4249. Failing that, a non-empty 4218 produces a 4218
			// group with 4242. If 4218 is also empty, 4219 is written, whatever its value.
			if (!string.IsNullOrWhiteSpace(ueberweisung.FK4226)
				&& (!string.IsNullOrWhiteSpace(ueberweisung.FK4242) || !string.IsNullOrWhiteSpace(ueberweisung.FK4249)))
			{
				SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4206BTMPrescriptionSheetOp, ueberweisung.FK4226);
				if (!string.IsNullOrWhiteSpace(ueberweisung.FK4242))
				{
					NewPackage(packageG4, FieldKey.F4242StationaryCaseId, ueberweisung.FK4242);
				}
				else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4249))
				{
					NewPackage(packageG4,
							   FieldKey.F4249TreatmentCase,
							   ueberweisung.FK4249);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(ueberweisung.FK4218))
				{
					SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4218BTMPrescriptionSheet, ueberweisung.FK4218);
					NewPackage(packageG4, FieldKey.F4242StationaryCaseId, ueberweisung.FK4242);
				}
				else
				{
					NewPackage(scheinData, FieldKey.F4219RegularBTMPrescriptionSheetNr, ueberweisung.FK4219);
				}
			}

			if (!string.IsNullOrEmpty(ueberweisung.FK4220))
			{
				// Psychotherapie P212 Psychotherapiebehanlung
				NewPackage(scheinData, FieldKey.F4220PsychotherapyCase, ueberweisung.FK4220);
			}

			// The transfer kind 4221, the place fields and 4229 apply only to the Verlegung and
			// Ueberleitung subgroups.
			if ((ueberweisung).FK4239 == ScheinUntergruppe.Verlegung || (ueberweisung).FK4239 == ScheinUntergruppe.Ueberleitung)
			{
				// Mapping: no further doctor gives "4", general gives "1", order service gives
				// "2". A further doctor gives "1" for Ueberleitung and "3" for Verlegung. Any
				// other kind writes no 4221.
				switch (ueberweisung.FK4221)
				{
					case UeberweisungsArt.UeberweisungKeinWeitererArzt:
						NewPackage(scheinData, FieldKey.F4221DirectTransfer, "4");
						break;

					case UeberweisungsArt.Allgemein:
						NewPackage(scheinData, FieldKey.F4221DirectTransfer, "1");
						break;

					case UeberweisungsArt.Auftragsleistung:
						NewPackage(scheinData, FieldKey.F4221DirectTransfer, "2");
						break;

					case UeberweisungsArt.UeberweisungWeitererArzt:
						if ((ueberweisung).FK4239 == ScheinUntergruppe.Ueberleitung)
						{
							NewPackage(scheinData, FieldKey.F4221DirectTransfer, "1");
						}
						else
						{
							NewPackage(scheinData, FieldKey.F4221DirectTransfer, "3");
						}

						break;
				}

				#region Ort

				// For Verlegung only, the place group follows the same choice as the BTM block
				// above, using 4225, 4241, 4248 and 4217. When none of these conditions holds,
				// nothing is written.
				if ((ueberweisung).FK4239 == ScheinUntergruppe.Verlegung)
				{
					if (!string.IsNullOrWhiteSpace(ueberweisung.FK4225)
						&& (!string.IsNullOrWhiteSpace(ueberweisung.FK4241) || !string.IsNullOrWhiteSpace(ueberweisung.FK4248)))
					{
						SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4205BTMPrescriptionSheetOp, ueberweisung.FK4225);
						if (!string.IsNullOrWhiteSpace(ueberweisung.FK4241))
						{
							NewPackage(packageG4, FieldKey.F4241StationaryCaseId, ueberweisung.FK4241);
						}
						else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4248))
						{
							NewPackage(packageG4,
									   FieldKey.F4248TreatmentCase,
									   ueberweisung.FK4248);
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(ueberweisung.FK4217))
						{
							SubPackageData packageG4 = NewPackage(scheinData, FieldKey.F4217BTMPrescriptionSheetNoPract, ueberweisung.FK4217);
							NewPackage(packageG4, FieldKey.F4241StationaryCaseId, ueberweisung.FK4241);
						}
					}
				}

				#endregion

				// Kurze Notempfehlung 4229
				if (!string.IsNullOrEmpty(ueberweisung.FK4229))
				{
					NewPackage(scheinData, FieldKey.F4229ShortEmergencyRecommendation, ueberweisung.FK4229);
				}
			}

			#endregion

			#region P15

			// The psychotherapy block is written only when FK4234 is set, and is built from the
			// list of decision dates in FK4235.
			if (ueberweisung.FK4234)
			{
				ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
			}

			#endregion

			// 4204 Notfallbehandlung

			if (ueberweisung != null && ueberweisung.FK4204)
			{
				NewPackage(scheinData, FieldKey.F4204EmergencyTreatment, "1");
			}

			return scheinData;
		}

		/// <summary>
		/// Builds a 0101 record for outpatient treatment. The period, the 4126 indications,
		/// psychotherapy, 4212 and 4204 are added only when the Schein is an AmbulanteBehandlung.
		/// 4211 and 4236 are added for every Schein.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.F0101;

			NewPackage(scheinData, FieldKey.F4211TreatmentDate, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			AmbulanteBehandlung ambBehandlung = container.Schein as AmbulanteBehandlung;

			if (ambBehandlung != null)
			{
				if (ambBehandlung.FK4125Bis != null && ambBehandlung.FK4125Von != null)
				{
					NewPackage(scheinData,
						FieldKey.F4201FirstTreatmentDate,
						ambBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
						+ ambBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if (ambBehandlung != null)
				NewOptionalPackage(scheinData, FieldKey.F4126SpecialCaseIndications, ambBehandlung.FK4126);

			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.F4236DeliveryDate, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// P15 Feststellung Psychotherapiebedürftigkeit
			if (ambBehandlung != null && ambBehandlung.FK4234)
			{
				ParsePsychoTherapy(ambBehandlung.FK4235, scheinData);
			}

			// 4212 Mehrkostenvereinbarung
			if (ambBehandlung != null && ambBehandlung.FK4236)
			{
				// The flag FK4236 on the Schein triggers field 4212. It is not to be confused with
				// the 4236 delivery date, which comes from the patient.
				NewPackage(scheinData, FieldKey.F4212AdditionalCostsAgreement, "1");
			}

			// 4204 Notfallbehandlung

			if (ambBehandlung != null && ambBehandlung.FK4204)
			{
				NewPackage(scheinData, FieldKey.F4204EmergencyTreatment, "1");
			}
			return scheinData;
		}

		/// <summary>
		/// Writes a 4210 group with value "1" and one 4235 decision-date entry per list item. Under
		/// each entry come 4299 if non-blank and 4247 if set, then either the approved services,
		/// when FK4244 has entries, or the newer PT fields. An empty list leaves the 4210 group
		/// without children.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			SubPackageData egP15Package = NewPackage(scheinData, FieldKey.F4210Psycho, "1");
			foreach (FK4235 item in anerkennungsBescheidDatums)
			{
				SubPackageData G051 = NewPackage(egP15Package, FieldKey.F4235DecisionsDate, item.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				if (!string.IsNullOrWhiteSpace(item.FK4299))
				{
					NewPackage(G051, FieldKey.F4299PsychotherapyVerdict, item.FK4299);
				}
				if (item.FK4247 != null)
				{
					NewPackage(G051, FieldKey.F4247StartDate, item.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
				if ((item.FK4244 != null) && (item.FK4244.Count > 0))
				{
					ParseBewilligteLeistung(item, G051);
				}
				else
				{
					ParseNewPTFields(item, G051);
				}
			}
		}

		#endregion Public Methods

		#region Private Methods


		/// <summary>
		/// The call order fixes the field order of every Schein record: patient 3000s, card and
		/// Schein 4000s, services 5000s, diagnoses 6000s, then permanent diagnoses 3670s. When
		/// AKR_Aktiv is set on the cost center, the two diagnosis passes keep only diagnoses marked
		/// IsAbrechnungsrelevant.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			bool AKRAktiv = ((CostCenterBase)this.CurrentCostCenter).AKR_Aktiv;

			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, AKRAktiv);
			Parse3670(container, scheinData, AKRAktiv);
		}

		/// <summary>
		/// Each kept permanent diagnosis becomes a 3673 group with its sureness. Side localization
		/// is added only when it is not None, and text and free text are split into 60-character
		/// pieces by AddTo.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis dia in container.PermanentDiagnoses)
			{
				if (!AKRAktiv || dia.IsAbrechnungsrelevant)
				{
					SubPackageData g36 = NewPackage(scheinData, FieldKey.F3673GVUDiagnose, dia.PermanentDiagnosis.FK3673);
					NewPackage(g36, FieldKey.F3674GVUDiagnosicSecurity, AbstractParserMethod.DiagnosticSurenessToString(dia.FK3674));
					if (dia.FK3675 != SideLocalization.None)
					{
						NewPackage(g36, FieldKey.F3675GVUSideLocalizationMark, SideLocalizationToString(dia.FK3675));
					}
					AddTo(g36, FieldKey.F3676GVUDiagnoseText, dia.FK3676, 60);
					AddTo(g36, FieldKey.F3677GVUDiagnoseFreeText, dia.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Each kept diagnosis becomes a 6001 group. Sureness 6003 is written only for a defined
		/// enum value other than None, so an unknown numeric value is dropped instead of being
		/// converted.
		/// </summary>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (ScheinDiagnosis dia in container.Diagnoses)
			{
				if (!AKRAktiv || dia.IsAbrechnungsrelevant)
				{
					SubPackageData g6 = NewPackage(scheinData, FieldKey.F6001Diagnose, dia.CustomDiagnosis.Diagnosis.FK6001);
					if (dia.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), dia.FK6003))
					{
						NewPackage(g6, FieldKey.F6003DiagnosicSecurity, AbstractParserMethod.DiagnosticSurenessToString(dia.FK6003));
					}
					if (dia.FK6004 != SideLocalization.None)
					{
						NewPackage(g6, FieldKey.F6004SideLocalizationMark, SideLocalizationToString(dia.FK6004));
					}
					AddTo(g6, FieldKey.F6006DiagnoseText, dia.FK6006, 60);
					AddTo(g6, FieldKey.F6008DiagnoseFreeText, dia.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Groups the services by visit: each PatientVisit key yields a 5011 service-date group
		/// holding one 5016 entry per service. Under each 5016 entry come the quantity, fields from
		/// the service's Zusatzangaben, nested groups built from several Zusaetze, KZK pairs, the
		/// practice and doctor numbers, and the ASV team number.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			//Die Leistungen für Leistungstage werden unter einer Gruppe zusammengefasst
			foreach (PatientVisit visit in container.Leistung.Keys)
			{
				SubPackageData g50 = NewPackage(
					scheinData,
					FieldKey.F5011ServiceDate,
					visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				foreach (Leistung l in container.Leistung[visit])
				{
					SubPackageData g500 = NewPackage(g50, FieldKey.F5016GNR, l.FK5001);


					// The quantity is written only from 2 to 999 and padded to three digits, so 7
					// becomes "007". A quantity of 1 and values of 1000 or more produce no 5065.
					if (l.Quantity > 1
						&& l.Quantity < 1000)
					{
						NewPackage(g500, FieldKey.F5065Quantity, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
					}

					// These groups are created without a parent so that their children can be
					// added after the whole Zusatz list has been read. They are attached to g500
					// with AddLast further below. Of g5030, g50112_2 and g50113, only the Value is
					// used later.
					SubPackageData g50103 = null;
					SubPackageData g50119 = null;
					SubPackageData g50108 = null;
					SubPackageData g50108_1 = null;
					SubPackageData g5031 = null;
					SubPackageData g5030 = null;

					List<LeistungsZusatz> kzkValues = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz>();
					List<LeistungsZusatz> kzemValues = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz>();
					SubPackageData g5070 = null;
					SubPackageData g50112_2 = null;
					SubPackageData g50112_1 = null;
					SubPackageData g50113 = null;
					string asvCategory = null;
					string searchedEbmASVMaterial = null;

					// GetAllZusatztexteForZusatz gathers every text for one Zusatz kind. A result
					// that is empty or only whitespace is ignored. The matching cases in the
					// switch below do nothing, because these kinds are handled here.
					string Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.GOPListePruefverfahren, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						g5030 = AbstractParserMethod.NewPackage((SubPackageData)null, FieldKey.F5030VisitCode, Dingensdingens);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.UnbefugteTelematikNutzung, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						AddChunkedDataToPackage(g500, FieldKey.F5028UnauthorizedUseOfTelematics, Dingensdingens, 60);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OuterTelematicUseFrom, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						AddChunkedDataToPackage(g500, FieldKey.F5029ExternalTelematicsUseBefore, Dingensdingens, 60);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.InvastiveTPCMethods, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						AddChunkedDataToPackage(g500, FieldKey.F5063MethodsOfInvasiveTPC, Dingensdingens, 60);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MutterKindAnteil, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						AddChunkedDataToPackage(g500, FieldKey.F5083MotherChildPortion, Dingensdingens, 60);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.NutzungAbrechnungsprofile, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						g50112_2 = AbstractParserMethod.NewPackage((SubPackageData)null, FieldKey.F5076UsageOfAccountingProfiles, Dingensdingens);
					}
					Dingensdingens = this.GetAllZusatztexteForZusatz(Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.SonderkostenNotfallversorgung, l.Zusatzangaben);
					if (!string.IsNullOrEmpty(Dingensdingens) && !string.IsNullOrEmpty(Dingensdingens.Trim()))
					{
						g50113 = AbstractParserMethod.NewPackage((SubPackageData)null, FieldKey.F5080SpecialCostEmergencyCare, Dingensdingens);
					}

					// Each remaining Zusatz either writes a field under g500 directly or stores a
					// value for later grouping. When a kind that fills a group variable occurs
					// twice, the later one replaces the earlier.
					foreach (LeistungsZusatz leistungsZusatz in l.Zusatzangaben)
					{
						switch (leistungsZusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.ZuzahlungspflichtigBis:
								NewPackage(g500, FieldKey.F5059TillToPayments, ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.KostentraegerBesondereVersorgung:
								NewPackage(
									g500,
									FieldKey.F5023UnitNumberSpecialCareInsurance,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.NummerKassenspezifisch:
								// The health-insurance-specific number 5017 is suppressed on
								// emergency Scheine.
								if(container.Schein.ScheinType != ScheinType.Notfall)
								{
									NewPackage(
								g500,
								FieldKey.F5017ItemNumberForCompanys,
								leistungsZusatz.Zusatztext);
								}
								break;
							case GnrZusatzangabe.KlinischeStudie:
								NewPackage(
									g500,
									FieldKey.F5018ClinicalStudies,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.NotfallpraxisGebuehrBisVon:
								NewPackage(
									g500,
									FieldKey.F5058FurFeeFromUntil,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.BesondereVersorgungDatumNotfallpraxisBesuchsgebuehrS262:
								NewPackage(
									g500,
									FieldKey.F5057FurFeeSpecialCareDate,
									ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.BesondereKrankenKostentraegerNummer:
								NewPackage(
									g500,
									FieldKey.F5040AccountingBySpecialInsuranceNumber,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.KategorisierungsgrundS262:
								NewPackage(
									g500,
									FieldKey.F5025CategoryS262,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.NummerDMP:
								NewPackage(
									g500,
									FieldKey.F5040Number,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.VorhaltepauschaleAnrechnung:
								g50119 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5078DeductionOfStockPolicy,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.BesondereVersorgungMitteilungkatAdnantlS462:
								g50108_1 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5043CategoryS462,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.KennzeichenS162:
								g5031 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5031VisitCode,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Kennzeichnung30Tage:
								NewPackage(
									g500,
									FieldKey.F5044Categorisation,
									ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.FacharzttypbezogeneZwischenpauschaleFurBesuchsGebuehrG090:
								kzkValues.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe.NummerProgrammkennzeichenS158:
								NewPackage(
									g500,
									FieldKey.F5075S158ProgrammNumber,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.MitbehandlungAnaesthesistS901:
								NewPackage(
									g500,
									FieldKey.F5045MitBehandlungAn,
									leistungsZusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.RahmenvereinbarungA008:
								NewPackage(
									g500,
									FieldKey.F5034ASV,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.BegruendungZusatzpauschaleMVRinL:
								NewPackage(g500,
										   FieldKey.F5048CorrectionOrAccountingRelevantServicesInQuarter,
										   leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.GrundZusatzpauschaleMVRinL:
								NewPackage(
									g500,
									FieldKey.F5032JustificationForExtraFlatrate,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.BehandlungsgrundfallPraxisZvE:
								g50103 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5062Gnr,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.GegebenenfallsBesondereVersorgungA008_1:
								kzemValues.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe.KostentraegerS932:
								NewPackage(
									g500,
									FieldKey.F5027CostUnit,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.PraxisindividuelleKompositionKennnummerS992:
								g50108 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5042PracticeIndividualCompositionIndividualList,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.GruppenpraefixKombinationsleistung:
								// An empty text for 5070 or 5071 is replaced by the fixed value
								// "999999", so the field is never empty.
								g5070 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5070GroupPrefixCombinationService,
									string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.KombinationsleistungAnrechnungsTyp:
								g50112_1 = NewPackage(
									(SubPackageData)null,
									FieldKey.F5071CombinationServiceAllocativeType,
									string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.HauptkategorieS002:
								asvCategory = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe.UnterkategorieS002:
								searchedEbmASVMaterial = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe.NotwendigeAngabenTelednostikBema:
								NewPackage(
									g500,
									FieldKey.F5047DetailsNecessaryTelediagnosisBema,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AbrechnungKrebsfrueherkennung:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.AbteilungsnummerKrankenhaus:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.DokumentationPtvsPseudonyme:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.ASVKrankenhausHauptdiagnoseGOP294:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.KostentraegerPatientenSAmbGebGOP040:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.BesonderePreiskategorieG280:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.TelematikCode:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.AnteilKomplexpauschale:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.AnteilVermittlungspauschale:
								//Wird im ENO nicht genutzt
								break;
							case GnrZusatzangabe.InvastiveTPCMethods:
								break;
							case GnrZusatzangabe.GOPListePruefverfahren:
								break;
							case GnrZusatzangabe.UnbefugteTelematikNutzung:
								break;
							case GnrZusatzangabe.OuterTelematicUseFrom:
								break;
							case GnrZusatzangabe.MutterKindAnteil:
								break;
							case GnrZusatzangabe.NutzungAbrechnungsprofile:
								break;
							case GnrZusatzangabe.SonderkostenNotfallversorgung:
								break;
						}
					}

					// The 5030 text and the ASV category pair are emitted only inside a 5031
					// group. Without a 5031 Zusatz they are dropped. The category pair also needs
					// an ASV number and both category texts.
					if (g5031 != null)
					{
						if (g5030 != null)
						{
							AddChunkedDataToPackage(g5031, FieldKey.F5030VisitCode, g5030.Value, 60);
						}
						if (!string.IsNullOrEmpty(l.ASVNr) && !string.IsNullOrEmpty(asvCategory) && !string.IsNullOrEmpty(searchedEbmASVMaterial))
						{
							NewPackage(g5031, FieldKey.F5044CategoryOfGOPSList, asvCategory);
							NewPackage(g5031, FieldKey.F5045SubcategoryOfGOPSList, searchedEbmASVMaterial);
						}
						g500.SubPackages.AddLast(g5031);
					}
					// Each parent group is attached only if it exists. An orphaned child (5078
					// without 5062, 5043 without 5042, 5076 without 5070, 5080 without 5071) is
					// not written.
					if (g50103 != null)
					{
						if (g50119 != null)
						{
							g50103.SubPackages.AddLast(g50119);
						}
						g500.SubPackages.AddLast(g50103);
					}
					if (g50108 != null)
					{
						if (g50108_1 != null)
						{
							g50108.SubPackages.AddLast(g50108_1);
						}
						g500.SubPackages.AddLast(g50108);
					}
					if (g5070 != null)
					{
						if (g50112_2 != null)
						{
							AddChunkedDataToPackage(g5070, FieldKey.F5076UsageOfAccountingProfiles, g50112_2.Value, 60);
						}
						g500.SubPackages.AddLast(g5070);
					}
					if (g50112_1 != null)
					{
						if (g50113 != null)
						{
							AddChunkedDataToPackage(g50112_1, FieldKey.F5080SpecialCostEmergencyCare, g50113.Value, 60);
						}
						g500.SubPackages.AddLast(g50112_1);
					}

					// Each KZK entry is paired with the first unused KZEM entry that has the same
					// GroupPosition. The matched KZEM is removed so it cannot serve two entries.
					// For example, KZK at positions 1 and 2 with KZEM at 2 and 1 yields two pairs,
					// while a KZEM without a matching KZK is never written.
					foreach (LeistungsZusatz leistungsZusatz in kzkValues)
					{
						SubPackageData g501_2 = NewPackage(g500, FieldKey.F5060SpecialKZKDoctor, leistungsZusatz.Zusatztext);
						for (int index = 0; index < kzemValues.Count; ++index)
						{
							if (leistungsZusatz.GroupPosition == kzemValues[index].GroupPosition)
							{
								NewPackage(g501_2, FieldKey.F5066KZKdoctor, kzemValues[index].Zusatztext);
								kzemValues.RemoveAt(index);
								break;
							}
						}
					}

					string lanr = GetBSNRForLeistung(l);

					// On the Ambulanz, Poliklinik and EGKAmbulanz Scheine, the hospital IK
					// replaces the BSNR and the hospital pseudo-LANR replaces the LANR whenever
					// they are present. All other Scheine always carry BSNR and LANR.
					if (container.Schein.ScheinType == ScheinType.Ambulanz
							|| container.Schein.ScheinType == ScheinType.Poliklinik
							|| container.Schein.ScheinType == ScheinType.EGKAmbulanz)     // EGK Test
					{

						if (!string.IsNullOrWhiteSpace(l.IKNrASVHospital))
						{
							NewPackage(g500, FieldKey.F5053IKNrKKOrKH, l.IKNrASVHospital);
						}
						else
						{
							NewPackage(g500, FieldKey.F5050BSNR, lanr);
						}

						if (!string.IsNullOrWhiteSpace(l.PseudoLANRHospital))
						{
							NewPackage(g500, FieldKey.F5052PseudonymOrILNRMaternityCounselor, l.PseudoLANRHospital);
						}
						else
						{
							NewPackage(g500, FieldKey.F5051LANR, l.Lanr);
						}

					}
					else
					{
						NewPackage(g500, FieldKey.F5050BSNR, lanr);
						NewPackage(g500, FieldKey.F5051LANR, l.Lanr);
					}

					if (!string.IsNullOrEmpty(l.ASVNr))
					{
						NewPackage(g500, FieldKey.F5054ASVTeamNr, l.ASVNr);

					}

				}
			}
		}

		/// <summary>
		/// Writes the card and Schein fields. The card is treated as an electronic card only when a
		/// read date exists; this setting controls the fixed issue-date fallback and the 4170 card
		/// name.
		/// </summary>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			bool egk_lastReadSeen = false;

			NewPackage(scheinData, FieldKey.F4101QuarterOfTheTreatment, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

			// KVK
			NewPackage(scheinData, FieldKey.F4104KVNumberVinculumOrName, container.KVK.VKNR);
			NewPackage(scheinData, FieldKey.F4106BeneficiaryStatus, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				NewPackage(scheinData, FieldKey.F4110SerialNumberCardReader, container.KVK.ReaderApprovalNumber.Trim());
			}

			// Check EGK
			if (container.KVK.LastRead != null)
			{
				egk_lastReadSeen = true; // wir machen einen EGK-check, wenn ein Lesedatum gesetzt ist, weil alle EGK-Versionen ein Lesedatum haben.
				NewPackage(scheinData, FieldKey.F4111LastEHFReadDate, ((DateTime)container.KVK.LastRead).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// A real ValidFrom date always wins. The fixed date below is used only when no
			// ValidFrom is set, the card has a read date and a CDM version is known.
			if (container.KVK.ValidFrom != null)
			{
				NewPackage(scheinData, FieldKey.F4126DateOfIssue, ((DateTime)container.KVK.ValidFrom).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else if (egk_lastReadSeen && !string.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				string testDate = "20111001"; // Wir nehmen einheitlich das Datum der letzte EGK-Generation
				NewPackage(scheinData, FieldKey.F4126DateOfIssue, testDate);
			}

			if (container.KVK.ValidUntil != null)
			{
				NewPackage(scheinData, FieldKey.F4130EndOfInsuranceCoverage, ((DateTime)container.KVK.ValidUntil).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			string currentIK = container.KVK.IK;
			// A seven-character IK is prefixed with "10" to reach nine characters, so "1234567"
			// becomes "101234567". Other lengths pass through unchanged.
			if (!string.IsNullOrEmpty(currentIK) && currentIK.Length == 7)
			{
				currentIK = "10" + currentIK;
			}

			NewPackage(scheinData, FieldKey.F4131IKNrCompanyOrAdmin, currentIK);
			if (egk_lastReadSeen)
			{
				string cardName = container.KVK.OriginalKVName;
				if (!string.IsNullOrWhiteSpace(cardName))
				{
					// The card name is trimmed and then cut to 45 characters.
					if (cardName.Trim().Length > 45)
					{
						NewPackage(scheinData, FieldKey.F4170NameOnInsuranceCard, cardName.Trim().Substring(0, 45));
					}
					else
					{
						NewPackage(scheinData, FieldKey.F4170NameOnInsuranceCard, cardName.Trim());
					}
				}
			}

			string personClassKtab = _EgkKV;
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Ohne)
			{
				personClassKtab = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
			}
			NewPackage(scheinData, FieldKey.F4157PersonnelClassificationKtab, personClassKtab);

			string dmpCodeKtab = _EgkKV;
			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Kein)
			{
				dmpCodeKtab = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
			}
			NewPackage(scheinData, FieldKey.F4158DMPCodeKtab, dmpCodeKtab);

			NewPackage(scheinData, FieldKey.F4151CostAreaTypeFeeSchedule, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.F4152BillingTypeFeeSchedule, AbrechnungsGebietToString(container.Schein.FK4122));

			if (container.Schein.FK4123 != PersonenKreis.None)
			{
				NewPackage(scheinData, FieldKey.F4153CircleOfPersons, PersonenKreisToString(container.Schein.FK4123));
			}

			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are removed from the BVG number, so "12-345" becomes "12345".
				string bvg = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.F4154BVGCaseNumber, bvg);
			}

			if (container.Schein.FK4202)
			{
				// Formularsatz E
				NewPackage(scheinData, FieldKey.F4207FormularSetE, "1");
			}

			NewPackage(scheinData, FieldKey.F4239SubGroupOfDKR2014Schein, ScheinSubGroupToString(container.Schein.FK4239));

			// 4108 carries the numeric value of the mediation type. Its children are the code 4133
			// and contact date 4135, added only from Q3 2020 on, only for the three listed types,
			// and only when both values are present. The free text is added in 60-character
			// pieces.
			if (container.Schein.VermittlungsArt4103 != null
				&& container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Unbekannt)
			{
				SubPackageData G5800 = NewPackage(scheinData, FieldKey.F4108MediationType, ((int)container.Schein.VermittlungsArt4103).ToString());
				Quarter currentQ = new Quarter(container.Schein.FK4101);
				Quarter limitQ = new Quarter(QuarterIndex.Q3, 2020);
				if (currentQ >= limitQ)
				{
					if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Terminpauschale
						|| container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Offene_ZALVINIA_Sprechstunde
						|| container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Terminpauschale_und_Offene_ZALVINIA_Sprechstunde)
					{
						if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114)
							&& container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
						{
							NewPackage(G5800, FieldKey.F4133ServiceCodeOrLevel, container.Schein.VermittlungsCode4114);
							NewPackage(G5800, FieldKey.F4135CareContactDate, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
						}
					}
				}
				if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
				{
					AddChunkedDataToPackage(G5800, FieldKey.F4146FreeText, container.Schein.InfoVermittlungsArt4105, 60);
				}
			}
		}

		/// <summary>
		/// Writes the patient fields from the card data. Text fields are cut to their maximum
		/// lengths of 20, 45, 46, 9, 40 or 8 characters. The membership ID is validated and can
		/// throw. Set only when the CDM version is written, hasVSDMUpdateData controls the fallback
		/// for the country code 3118.
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;

			string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			string kvkNrBase36RegEx = @"^\d{6,12}$";
			string kvkNrElgaRegEx = @"^[A-Z]\d{9}$";
			bool hasVSDMUpdateData = false;

			NewOptionalPackage(scheinData, FieldKey.F3000PatientIdentifier, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.F3001CaseNumber, scheinId);

			if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
			{
				// If the value is longer than 20 characters, the first 20 characters are taken
				// without trimming; a shorter value is trimmed.
				if (kvk.NameAffix.Length > 20)
				{
					NewPackage(scheinData, FieldKey.F3010PatientNameAffix, kvk.NameAffix.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3010PatientNameAffix, kvk.NameAffix.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				if (kvk.Vorsatzwort.Length > 20)
				{
					NewPackage(scheinData, FieldKey.F3032SurnamePrefix, kvk.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3032SurnamePrefix, kvk.Vorsatzwort);
				}
			}

			// Name and first name are used without a null or empty check, unlike the optional
			// fields around them.
			if (kvk.Name.Length > 45)
			{
				NewPackage(scheinData, FieldKey.F3010PatientName, kvk.Name.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.F3010PatientName, kvk.Name);
			}

			if (kvk.FirstName.Length > 45)
			{
				NewPackage(scheinData, FieldKey.F3030PatientFirstName, kvk.FirstName.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.F3030PatientFirstName, kvk.FirstName);
			}

			NewPackage(scheinData, FieldKey.F3110PatientBirthDate, kvk.DateOfBirthForADT(true));

			if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				if (kvk.Title.Length > 20)
				{
					NewPackage(scheinData, FieldKey.F3040PatientTitle, kvk.Title.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3040PatientTitle, kvk.Title.Trim());
				}
			}

			// patientName ("Name, FirstName", or whichever part exists) appears only in the error
			// messages of the membership checks below.
			string patientName = string.Empty;
			if (!string.IsNullOrEmpty(kvk.Name))
			{
				patientName = kvk.Name;
			}
			if (!string.IsNullOrEmpty(kvk.FirstName))
			{
				if (patientName.Length > 0)
				{
					patientName += ", ";
				}
				patientName += kvk.FirstName;
			}

			if (!string.IsNullOrEmpty(kvk.MembershipID))
			{
				// For a known card type, an ID of one capital letter followed by nine digits, such
				// as "A123456789", goes to 3100 together with the CDM version and VSDM data. An ID
				// of 6 to 12 digits goes to 3560. Any other format throws. For an unknown card
				// type, only the digit form is accepted.
				if (kvk.CardType != KVKCardType.Unknown)
				{
					if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkNrElgaRegEx))
					{
						NewPackage(scheinData, FieldKey.F3100PatientNumber, kvk.MembershipID);

						if (kvk.LastRead != null)
						{ //Ellipse4 E3511 alle Kartenversionen seit JUL-2020 enthalten Lesedatum
							string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
							if (!string.IsNullOrEmpty(cdmVersion))
							{
								NewPackage(scheinData, FieldKey.F3511CDMVersion, cdmVersion);
								hasVSDMUpdateData = true;
							}
						}
						if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)  //Ellipse4 E3514 
						{
							// Only the best VSDM container for the card's quarter is written.
							// Error code and checksum are added only when they are positive or
							// non-blank.
							var latestVSDMUpdateData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
							if (latestVSDMUpdateData != null)
							{
								SubPackageData g35 = NewPackage(scheinData, FieldKey.F3514VSDUpdateKVK, latestVSDMUpdateData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
								NewPackage(g35, FieldKey.F3515VSDStatusErstellungsart, latestVSDMUpdateData.StatusVSDUpdate.ToString());
								if (latestVSDMUpdateData.ErrorCodeVSDUpdate > 0)
								{
									NewPackage(g35, FieldKey.F3516ErrorCodeErstellungsart, latestVSDMUpdateData.ErrorCodeVSDUpdate.ToString());
								}
								if (!string.IsNullOrWhiteSpace(latestVSDMUpdateData.CheckSumVSDUpdate))
								{
									NewPackage(g35, FieldKey.F3517CheckSum, latestVSDMUpdateData.CheckSumVSDUpdate);
								}
							}
						}
					}
					else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkNrBase36RegEx))
					{
						NewPackage(scheinData, FieldKey.F3560GovernmentKVKNumber, kvk.MembershipID);
					}
					else
					{
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
					}
				}
				else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkNrBase36RegEx))
				{
					NewPackage(scheinData, FieldKey.F3560GovernmentKVKNumber, kvk.MembershipID);
				}
				else
				{
					throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
				}
			}

			// PatientenAnschrift
			if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				if (kvk.StreetOhneHN.Length > 46)
				{
					NewPackage(scheinData, FieldKey.F3112PatientStreet, kvk.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3112PatientStreet, kvk.StreetOhneHN.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
				{
					NewPackage(scheinData, FieldKey.F3114PatientPlaceNumber, kvk.Hausnummer.Substring(0, 9));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3114PatientPlaceNumber, kvk.Hausnummer.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
				{
					NewPackage(scheinData, FieldKey.F3120PatientLocalExtension, kvk.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3120PatientLocalExtension, kvk.AnschriftZusatz.Trim());
				}
			}

			// The substitute zip code, as adjusted by VerifyZipCodeAndSubstitution through ref, is
			// used only for the Ktab Versicherter1. In every other case the card's own zip code is
			// written, if set.
			string zipCode = kvk.ZipCodeSubstitute;
			AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

			if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim())
				&& container.Schein.FK4106 == Ktab.Versicherter1)
			{
				NewPackage(scheinData, FieldKey.F3116PatientPostalCode, zipCode.Trim());
			}
			else if (!string.IsNullOrEmpty(kvk.ZipCode))
			{
				NewPackage(scheinData, FieldKey.F3116PatientPostalCode, kvk.ZipCode);
			}

			// Without a WLC on the card, the fixed value "D" is written only when the CDM version
			// was written and no postbox WLC exists.
			if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.F3118PatientWLC, kvk.WLC.Trim());
			}
			else if (hasVSDMUpdateData)
			{
				// Damit ein Conformance-Check durchgeht!
				if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
				{
					NewPackage(scheinData, FieldKey.F3118PatientWLC, "D");
				}
			}

			if (!string.IsNullOrEmpty(kvk.City))
			{
				if (kvk.City.Length > 40)
				{
					NewPackage(scheinData, FieldKey.F3106PatientCity, kvk.City.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3106PatientCity, kvk.City);
				}
			}
			if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, FieldKey.F3124PatientPostboxPostalCode, kvk.PostfachZipCode.Trim());
			}

			if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
				{
					NewPackage(scheinData, FieldKey.F3126PatientPostboxCity, kvk.PostfachCity.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3126PatientPostboxCity, kvk.PostfachCity.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// The postbox text is cleaned by CleanPostfachString before it is cut to 8
				// characters.
				string searchedString = CleanPostfachString(kvk.Postfach);
				if (searchedString.Length > 8)
				{
					NewPackage(scheinData, FieldKey.F3128PatientPostbox, searchedString.Substring(0, 8));
				}
				else
				{
					NewPackage(scheinData, FieldKey.F3128PatientPostbox, searchedString.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.F3130PatientPostboxWLC, kvk.PostfachWLC.Trim());
			}

			// A WOP of at most two characters after trimming is written as it is. Otherwise a card
			// with CDM version 5.2.0 or later gets the default "00", and older or unknown cards
			// get no 3123.
			if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				NewPackage(scheinData, FieldKey.F3123PersonLocationKtab15, container.KVK.WOP.Trim());
			}
			else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.F3123PersonLocationKtab15, _EgkKV);
			}

			// Versichertenart
			switch (kvk.InsurantType)
			{
				case InsurantTypes.Hauptversicherter:
					NewPackage(scheinData, FieldKey.F3115InsuredStatus, "1");
					break;

				case InsurantTypes.Familienversicherter:
					NewPackage(scheinData, FieldKey.F3115InsuredStatus, "3");
					break;

				case InsurantTypes.Rentner:
					NewPackage(scheinData, FieldKey.F3115InsuredStatus, "5");
					break;
			}

			// Geschlechter
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.F3334Gender, "W");
					break;

				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.F3334Gender, "M");
					break;

				case GenderDef.Divers:
					NewPackage(scheinData, FieldKey.F3334Gender, "X");
					break;

				case GenderDef.Inter:
					NewPackage(scheinData, FieldKey.F3334Gender, "D");
					break;

				// Unknown and any gender value not listed fall through to "U", so 3334 is always
				// written.
				case GenderDef.Unknown:
				default:
					NewPackage(scheinData, FieldKey.F3334Gender, "U");
					break;
			}
		}
		#endregion Private Methods
	}
}
