/*
 * Builds the package trees for an accounting file. There are header and trailer records (Adt0,
 * Adt9, Con0, Con9), the Besa and Rvsa records, and one record per treatment case for the case
 * kinds 0101 to 0104. Every case method first calls ParseCommonPackages, which appends
 * insured-person data, card and case data, services per visit, diagnoses and permanent diagnoses
 * in that fixed order, and only then adds its own case-specific fields. A child field is attached
 * either by passing its parent to NewPackage, or by building a detached SubPackageData that is
 * appended to a parent's SubPackages later. Dates are written as yyyyMMdd in the invariant
 * culture, and many texts are cut to a fixed length. Rvsa reads certificates from the database and
 * round-robin settings per cost center; building fails with an exception for an unreachable cost
 * center or a membership number that matches no accepted pattern.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using System.ComponentModel;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	#region ParserMethod42019

	/// <summary>
	/// Method to parse a Adt 0 package
	/// </summary>
	internal class ParserMethod42019 : AbstractParserMethod
	{
		private const string _EgkFlag = "1";
		/// <summary>
		/// Serves two purposes: it is the default two-digit code for the special person group, DMP
		/// and WOP fields, and it is the numeric format string that pads an enum value to at least
		/// two digits, so 4 becomes "04" and 12 stays "12".
		/// </summary>
		private const string _EgkKV = "00";

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="config">AccountingConfig</param>
        /// <param name="costCenter">The cost center whose data needs to be transmitted</param>
		public ParserMethod42019(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
		{ }

		#region AbstractParserMethod

		/// <summary>
		/// Returns an Adt 9 PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseAdt9()
		{
			// The trailer record carries no fields; only its type is set.
			PackageData newPackage = new PackageData();
			newPackage.Type = Enums.PackageDataType.Adt9;
			return newPackage;
		}

		/// <summary>
		/// Returns an Adt 0 PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			// The header fields are appended in the order written here, taking most values
			// unchanged from adt0Info.
			PackageData newPackage = new PackageData();

			newPackage.Type = Enums.PackageDataType.Adt0;

			NewPackage(newPackage, Enums.FieldKey.KVBBSNR, adt0Info.KbvNumber);
			// The receiver value is derived from the BSNR data by GetEmpfaenger9102FromBSNR,
			// called with true.
			NewPackage(newPackage, Enums.FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR(true));
			NewPackage(newPackage, Enums.FieldKey.KodierhinweisAbge, adt0Info.FK9212);

			// Fixed entries.
			NewPackage(newPackage, Enums.FieldKey.AbrDatenAb, adt0Info.Fk0102);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiBez, adt0Info.Fk0121);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiTyp, adt0Info.Fk0122);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiInhalt, adt0Info.Fk0123);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiAbsend, adt0Info.Fk0124);
			//if fk0125 isn't empty, make the package
			if (!String.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(newPackage, Enums.FieldKey.AbrDateiAbsSW, adt0Info.Fk0125);
			}
			//if fk0111 isn't empty, make the package
			if (!String.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(newPackage, Enums.FieldKey.AbrDateiEmpf, adt0Info.Fk0111);
			}

			NewPackage(newPackage, Enums.FieldKey.AbrDateiEmpSpez, adt0Info.Fk0126);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiRelease, adt0Info.Fk0127);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiSNR, adt0Info.Fk0128);
			NewPackage(newPackage, Enums.FieldKey.KNERechKomMod, adt0Info.Fk0129);
			NewPackage(newPackage, Enums.FieldKey.AbrDateiSNRStel, adt0Info.Fk0130);
			// Fk0131 behaves like Fk0125 and Fk0111: a null or empty value leaves the field out
			// entirely instead of writing an empty entry.
			if (!String.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(newPackage, Enums.FieldKey.AbrDateiSNRStelVer, adt0Info.Fk0131);
			}

			// Fk0103 and the fields before it are written unconditionally, whatever their content.
			NewPackage(newPackage, Enums.FieldKey.KodierhinweisZiel, adt0Info.Fk0103);
			if (!String.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(newPackage, Enums.FieldKey.ABAnlage, adt0Info.Fk0132);
			}
			// The FK9212 key receives today's date from the server clock, independent of
			// adt0Info.FK9212, which was written earlier under KodierhinweisAbge.
			NewPackage(newPackage, Enums.FieldKey.FK9212, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// The accounting quarter comes from the shared AccountingConfig rather than from
			// adt0Info.
			NewPackage(newPackage, Enums.FieldKey.Abrechnungsquartal, CurrentAccountingConfig.Quartal.ToString());
            // FK9250 and FK9251 go through NewOptionalPackage, unlike the plain NewPackage calls
            // above.
            NewOptionalPackage(newPackage, Enums.FieldKey.PruefzentrumHerstellerDesVerteilverfahrens, adt0Info.FK9250);

            NewOptionalPackage(newPackage, Enums.FieldKey.PruefzentrumDatenarteVersion, adt0Info.FK9251);

			return newPackage;
		}

		/// <summary>
		/// Returns an Con 0 PackageData
		/// </summary>
		/// <param name="destEncodingSign"></param>
		/// <param name="containedPackages"></param>
		/// <returns></returns>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData newPackage = new PackageData();

			newPackage.Type = Enums.PackageDataType.Con0;

			// The container header is stamped with today's date in yyyyMMdd form.
			NewPackage(newPackage, Enums.FieldKey.AbrDatenDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(newPackage, Enums.FieldKey.DestEncSign, destEncodingSign);

			// containedPackages is written exactly as the caller assembled it; this method neither
			// checks nor counts it.
			NewPackage(newPackage, Enums.FieldKey.ContainedPacks, containedPackages);

			return newPackage;
		}

		/// <summary>
		/// Returns an Con 9 PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseCon9()
		{
			// The container trailer, like Adt9, holds only its type.
			PackageData newPackage = new PackageData();
			newPackage.Type = Enums.PackageDataType.Con9;
			return newPackage;
		}

		/// <summary>
		/// Returns an Prax PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParsePrax()
		{
			// Returns null, so this parser produces no Prax record.
			return null;
		}

		/// <summary>
		/// Returns a Besa PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData newPackage = new PackageData();

			newPackage.Type = Enums.PackageDataType.Besa;

			// All Besa fields come from ParseBSNRs0201, which receives the scheine and null as its
			// third argument.
			ParseBSNRs0201(newPackage, scheine, null);

			return newPackage;
		}

		/// <summary>
		/// Returns a Rvsa PackageData
		/// </summary>
		/// <returns>null if there is not data to transmit</returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Maps each BSNR found for the cost center and scheine to an inner dictionary; an
			// empty map means no Rvsa record at all.
			Dictionary<string, Dictionary<string, long>> bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData newPackage = null;

			if (bsnrLaNrs.Count > 0)
			{
				// The context is disposed when the block ends, including when the access exception
				// below is thrown.
				using (DbContext context = new DbContext())
				{
					//determine if there was an RV Schein and collect basic info
					RoundRobinData rvdao = new RoundRobinData(context);
					long LA_Nr = 0;
					// Loads certificates with centre id 0 and an empty filter only to learn which
					// GOP numbers count as round-robin services; LA_Nr is not used afterwards.
					List<RVCertificate> certs = rvdao.GetRVCertificates(0, "", out LA_Nr, DateTime.MinValue);
					List<string> GOPs = new List<string>();
					// Keeps each GOP once, so the later Contains checks run over a list without
					// duplicates.
					foreach (RVCertificate cert in certs)
					{
						if (!GOPs.Contains(cert.GOP))
						{
							GOPs.Add(cert.GOP);
						}
					}

					bool containsRVSchein = false;
					// Stops at the first service in any schein whose FK5001 is one of those GOPs.
					// The three breaks end the loops over services, lists and scheine in turn, so
					// the flag is computed once for all BSNRs together.
					foreach (KVKScheinContainer scheinContainer in scheine)
					{
						foreach (List<Leistung> list in scheinContainer.Leistung.Values)
						{
							foreach (Leistung le in list)
							{
								if (GOPs.Contains(le.FK5001))
								{
									containsRVSchein = true;
									break;
								}
							}

							if (containsRVSchein)
							{
								break;
							}
						}

						if (containsRVSchein)
						{
							break;
						}
					}

					//begin outputting the RVSA container
					newPackage = new PackageData();
					newPackage.Type = Enums.PackageDataType.Rvsa;
					foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLaNr in bsnrLaNrs)
					{
						// A BSNR with no matching cost center ends the method with the exception
						// below, and the package built so far is discarded.
						CostCenter center = FindCostCenterByBSNR(bsnrLaNr.Key);

						if (center != null)
						{
							SubPackageData bsnrPack = NewPackage(newPackage, Enums.FieldKey.BSNR, bsnrLaNr.Key);
							// Reads the round-robin settings of this cost center. The defaults
							// apply when a key is missing: not participating, unit use 0 and no
							// materials.
							IPropertyContainer rrProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(center.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
							bool patticipating = rrProperties.GetBoolean("RV_Participation", false);
							long unitUse = rrProperties.GetInt64("RV_UnitUse", 0);
							// The materials string is a list separated by '|' and indexed by
							// MaterialID starting at 1. For example, "1|0|1" enables materials 1
							// and 3.
							string[] materialCentral = rrProperties.GetString("RV_Materials", String.Empty).Split(new char[] { '|' });

							// Participation is reported as "1" only when the center takes part and
							// at least one scheine service matched a round-robin GOP; every other
							// case writes "0".
							if (patticipating & containsRVSchein)
							{
								SubPackageData participatedPackage = NewPackage(bsnrPack, Enums.FieldKey.Teilgenommen, "1");

								LA_Nr = 0;
								// Only this center's own certificates feed the output below; LA_Nr
								// is reset before the call because it is an out argument.
								List<RVCertificate> localcerts = rvdao.GetRVCertificates(center.ID, "", out LA_Nr, DateTime.MinValue);
								if (localcerts != null && localcerts.Count > 0)
								{
									// With unit use 0 the on-site field is written as "0" and gets
									// no device children. Any other value is written as is and
									// gets one Geraet child per matching certificate.
									if (unitUse == 0)
									{
										//output ARZ attribute for local
										NewPackage(participatedPackage, Enums.FieldKey.VorOrtHerstell, unitUse.ToString());
									}
									else
									{
										//assume copy of central for local
										SubPackageData unitUsePackage = NewPackage(participatedPackage, Enums.FieldKey.VorOrtHerstell, unitUse.ToString());

										//find and output ARZ and ARZGeraet Analyts from cert subTable
										for (int i = 0; i < localcerts.Count; i++)
										{
											// A device is listed only for type-2 certificates
											// whose material is enabled, i.e. the list has at
											// least MaterialID entries and that entry equals "1".
											if (localcerts[i].Typ == 2 && localcerts[i].MaterialID <= materialCentral.Length && materialCentral[localcerts[i].MaterialID - 1] == "1")
											{
												NewPackage(NewPackage(unitUsePackage, Enums.FieldKey.Geraet,
															localcerts[i].Unittyp),
															Enums.FieldKey.GeraetAnalytID,
															localcerts[i].Manufacturer);
											}
										}
									}

									//output LA Analyts from cert subTable
									for (int i = 0; i < localcerts.Count; i++)
									{
										// Each local certificate yields one usage entry. The value
										// is 0 when its material is not enabled, and also 0 for
										// type 2 with unit use 0; otherwise it is the certificate
										// type. Example: material enabled, Typ 1, unit use 0 gives
										// "1".
										long materialused = 0;

										if (localcerts[i].MaterialID <= materialCentral.Length && materialCentral[localcerts[i].MaterialID - 1] == "1")
										{
											if (unitUse == 0 && localcerts[i].Typ == 2)
											{
												materialused = 0;
											}
											else
											{
												materialused = localcerts[i].Typ;
											}
										}

										// The analyte id is the parent value and the computed
										// usage is its nested child.
										NewPackage(NewPackage(participatedPackage, Enums.FieldKey.Anwendungszweck,
													localcerts[i].AnalytID),
													Enums.FieldKey.AZNutzung,
													materialused.ToString());
									}
								}
							}
							else
							{
								NewPackage(bsnrPack, Enums.FieldKey.Teilgenommen, "0");
							}
						}
						else
						{
							// The whole Rvsa build stops here; the message tells the user to
							// change the user or its access rights.
							throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
						}
					}
				}
			}

			// Null when no BSNR was found, otherwise the record with one BSNR entry per map key.
			return newPackage;
		}

		/// <summary>
		/// Returns a Norm PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			// The common fields are added before the type is set, so they precede the
			// emergency-specific fields.
			PackageData newPackage = new PackageData();
			ParseCommonPackages(container, newPackage);

			newPackage.Type = Enums.PackageDataType.EmergencyService;

			// The cast yields null for any other schein class, and the emergency fields are then
			// skipped.
			NotfallSchein emergencyService = container.Schein as NotfallSchein;
			if (emergencyService != null)
			{
				// The treatment period is written only when both ends are known. It is the start
				// and end in yyyyMMdd form joined into one 16-character value.
				if (emergencyService.FK4125Von.HasValue)
				{
					if (emergencyService.FK4125Bis.HasValue)
					{
						NewPackage(newPackage, Enums.FieldKey.Behandlungsdatum, emergencyService.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + emergencyService.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
		
			if (emergencyService != null)
			{
				// The doctor number is optional, while FK4243 goes through NewPackage in every
				// case where the schein is an emergency schein.
				NewOptionalPackage(newPackage, Enums.FieldKey.ArztNummer, emergencyService.FK4126);
				NewPackage(newPackage, Enums.FieldKey.ArztnummerarztIDatum, emergencyService.FK4243);
			}

			return newPackage;
		}

		/// <summary>
		/// Returns a PrakKl PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			#region Check

			// The assertion only runs in debug builds; a null container would fail at
			// ParseCommonPackages in release builds.
			Debug.Assert(container != null);

			#endregion

			PackageData newPackage = new PackageData();
			ParseCommonPackages(container, newPackage);

			newPackage.Type = Enums.PackageDataType.GeneralPractititionersSchein;

			// gp is null when the schein is of another class. The creation date and delivery date
			// are still written, but the method returns before the subgroup-specific fields.
			BelegaerztlicheBehandlung gp = container.Schein as BelegaerztlicheBehandlung;
			NewPackage(newPackage, Enums.FieldKey.arztIDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			if (gp != null)
				NewOptionalPackage(newPackage, Enums.FieldKey.ArztNummer, gp.FK4126);

			// The delivery date comes from the patient, not the schein, and is written only when
			// set.
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(newPackage, Enums.FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (gp == null)
			{
				return newPackage;
			}

			// For the co-treatment subgroup, the three lists are added with 60 passed to AddTo,
			// and the time interval with its nested overrun value is written even when FK4218 is
			// empty.
			if (gp.FK4239 == ScheinUntergruppe.Belegaerztliche_Mitbehandlung)
			{
				List<string> kachelnNrs = gp.FK4205;
				AddTo(newPackage, Enums.FieldKey.KachelKennnr, kachelnNrs, 60);

				List<string> reinigungstage = gp.FK4207;
				AddTo(newPackage, Enums.FieldKey.TageAmbFehlend, reinigungstage, 60);

				List<string> vertreterstage = gp.FK4208;
				AddTo(newPackage, Enums.FieldKey.TageAmbFehlend2, vertreterstage, 60);

				NewPackage(NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfZeitintervall, gp.FK4218), Enums.FieldKey.SprechstundenBedarfUeberschreitung, gp.FK4242);
			}
			else if (!String.IsNullOrEmpty(gp.FK4218))
			{
				NewPackage(NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfZeitintervall, gp.FK4218), Enums.FieldKey.SprechstundenBedarfUeberschreitung, gp.FK4242);
			}

			// Each FK4233 range becomes its own entry: start and end in yyyyMMdd joined into one
			// 16-character value.
			foreach (FK4233 date in gp.FK4233)
			{
				NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfZeitraum, date.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + date.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// FK4204 being true marks the referral indicator with the fixed value "1".
			if (gp != null && gp.FK4204)
			{
				NewPackage(newPackage, Enums.FieldKey.IndikatorUeberweisungsschein, "1");
			}

			return newPackage;
		}

		/// <summary>
		/// Returns a Ueb PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			#region Check

			// The assertion only guards debug builds; release builds rely on the caller passing a
			// container.
			Debug.Assert(container != null);

			#endregion

			PackageData newPackage = new PackageData();
			ParseCommonPackages(container, newPackage);

			newPackage.Type = Enums.PackageDataType.Ueberweisung;

			// The creation date is written before the type check, so it appears even when the
			// schein is not an Ueberweisung.
			NewPackage(newPackage, Enums.FieldKey.arztIDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// The treatment period needs both FK4125 ends, joined in yyyyMMdd form.
			Ueberweisung ueberweisung = container.Schein as Ueberweisung;
			if (ueberweisung != null)
			{
				if (ueberweisung.FK4125Von.HasValue)
				{
					if (ueberweisung.FK4125Bis.HasValue)
					{
						NewPackage(newPackage, Enums.FieldKey.Behandlungsdatum, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (ueberweisung != null)
				NewOptionalPackage(newPackage, Enums.FieldKey.ArztNummer, ueberweisung.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(newPackage, Enums.FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// Without an Ueberweisung, the record ends after the common fields, the creation date
			// and the delivery date.
			if (ueberweisung == null)
			{
				return newPackage;
			}

			// Subgroups G and J add FK4205 without a null check and null-check only FK4207 and
			// FK4208; every other subgroup null-checks all three lists.
			if (ueberweisung.FK4239 == ScheinUntergruppe.G)
			{
				List<string> kachelnNrs = ueberweisung.FK4205;
				AddTo(newPackage, Enums.FieldKey.KachelKennnr, kachelnNrs, 60);

				List<string> reinigungstage = ueberweisung.FK4207;
				if (reinigungstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend, reinigungstage, 60);
				}

				List<string> vertreterstage = ueberweisung.FK4208;
				if (vertreterstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend2, vertreterstage, 60);
				}
			}
			else if (ueberweisung.FK4239 == ScheinUntergruppe.J)
			{
				List<string> kachelnNrs = ueberweisung.FK4205;
				AddTo(newPackage, Enums.FieldKey.KachelKennnr, kachelnNrs, 60);

				List<string> reinigungstage = ueberweisung.FK4207;
				if (reinigungstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend, reinigungstage, 60);
				}

				List<string> vertreterstage = ueberweisung.FK4208;
				if (vertreterstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend2, vertreterstage, 60);
				}
			}
			else
			{
				List<string> kachelnNrs = ueberweisung.FK4205;
				if (kachelnNrs != null)
				{
					AddTo(newPackage, Enums.FieldKey.KachelKennnr, kachelnNrs, 60);
				}

				List<string> reinigungstage = ueberweisung.FK4207;
				if (reinigungstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend, reinigungstage, 60);
				}

				List<string> vertreterstage = ueberweisung.FK4208;
				if (vertreterstage != null)
				{
					AddTo(newPackage, Enums.FieldKey.TageAmbFehlend2, vertreterstage, 60);
				}
			}

			// The finding block needs FK4226 plus FK4242 or FK4249. Only one child is written:
			// FK4242 when present, otherwise FK4249.
			if (!String.IsNullOrWhiteSpace(ueberweisung.FK4226) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4242) || !String.IsNullOrWhiteSpace(ueberweisung.FK4249)))
			{
				SubPackageData einheitlicherBefundVorgefMehrfachUeberweisungPackage = NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfBesonderheitenEinheitlicherBefundOderVorgefMehrfachUeberweisung, ueberweisung.FK4226);

				if (!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
				{
					NewPackage(einheitlicherBefundVorgefMehrfachUeberweisungPackage, Enums.FieldKey.SprechstundenBedarfUeberschreitung, ueberweisung.FK4242);
				}
				else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
				{
					NewPackage(einheitlicherBefundVorgefMehrfachUeberweisungPackage, Enums.FieldKey.FK4249EinheitlichenBefundovUeberschreitung, ueberweisung.FK4249);
				}
			}
			else if (!String.IsNullOrEmpty(ueberweisung.FK4218))
			{
				// Without the finding block, FK4218 produces the interval with FK4242 nested under
				// it.
				NewPackage(NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfZeitintervall, ueberweisung.FK4218), Enums.FieldKey.SprechstundenBedarfUeberschreitung, ueberweisung.FK4242);
			}
			else
			{
				// Without either block, FK4219 is written on its own.
				NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfTageAmbFehlend, ueberweisung.FK4219);
			}

			// FK4220 is independent of the branches above and only needs content.
			if (!String.IsNullOrEmpty(ueberweisung.FK4220))
			{
				NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfTageAmbFehlend2, ueberweisung.FK4220);
			}

			// The purpose code and the three-week block apply only to subgroups J and H.
			if (ueberweisung.FK4239 == ScheinUntergruppe.J ||
				ueberweisung.FK4239 == ScheinUntergruppe.H)
			{
				// Maps the referral kind to the purpose code: consultation "4", acute case "1",
				// Befrunatungsfall "2"; co-treatment is "1" in subgroup H and "3" in subgroup J.
				// Other kinds write no code.
				switch (ueberweisung.FK4221)
				{
					case UeberweisungsArt.Konsiliaruntersuchung:
						NewPackage(newPackage, Enums.FieldKey.UeberweisungszweckBesondererZweck, "4");
						break;
					case UeberweisungsArt.Akutfall:
						NewPackage(newPackage, Enums.FieldKey.UeberweisungszweckBesondererZweck, "1");
						break;
					case UeberweisungsArt.Befrunatungsfall:
						NewPackage(newPackage, Enums.FieldKey.UeberweisungszweckBesondererZweck, "2");
						break;
					case UeberweisungsArt.Mitbehandlung:
						if (ueberweisung.FK4239 == ScheinUntergruppe.H)
						{
							NewPackage(newPackage, Enums.FieldKey.UeberweisungszweckBesondererZweck, "1");
						}
						else
						{
							NewPackage(newPackage, Enums.FieldKey.UeberweisungszweckBesondererZweck, "3");
						}
						break;
				}

				// The three-week block exists only for subgroup J and follows the same pattern as
				// the finding block above: FK4241 is preferred over FK4248.
				if (ueberweisung.FK4239 == ScheinUntergruppe.J)
				{
					if (!String.IsNullOrWhiteSpace(ueberweisung.FK4225) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
					{
						SubPackageData sprechstundenbedarfUeberweisung3Wochen = NewPackage(newPackage, Enums.FieldKey.SprechstundenbedarfUeberweisung3Wochen, ueberweisung.FK4225);

						if (!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
						{
							NewPackage(sprechstundenbedarfUeberweisung3Wochen, Enums.FieldKey.SprechstundenBedarfUeberweisung3WochenAnzahl, ueberweisung.FK4241);
						}
						else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
						{
							NewPackage(sprechstundenbedarfUeberweisung3Wochen, Enums.FieldKey.FK4248Ueberschreitung, ueberweisung.FK4248);
						}
					}
					else if (!String.IsNullOrEmpty(ueberweisung.FK4217))
					{
						// The FK4217 fallback nests FK4241 under it even when FK4241 is empty.
						NewPackage(NewPackage(newPackage, Enums.FieldKey.SprechstundenBedarfUeberweisung3WochenTageAmbFehlend, ueberweisung.FK4217), Enums.FieldKey.SprechstundenBedarfUeberweisung3WochenAnzahl, ueberweisung.FK4241);
					}
				}

				// FK4229 is written for subgroups J and H whenever it has content.
				if (!String.IsNullOrEmpty(ueberweisung.FK4229))
				{
					NewPackage(newPackage, Enums.FieldKey.UeberweisungBzgBesonderheiten, ueberweisung.FK4229);
				}
			}

			// The psychotherapy block is added after all referral fields, using the approval dates
			// in FK4235.
			if (ueberweisung.FK4234)
			{
				ParsePsychoTherapy(ueberweisung.FK4235, newPackage);
			}

			if (ueberweisung != null && ueberweisung.FK4204)
			{
				NewPackage(newPackage, Enums.FieldKey.IndikatorUeberweisungsschein, "1");
			}

			return newPackage;
		}

		/// <summary>
		/// Returns a PrakKl PackageData
		/// </summary>
		/// <returns></returns>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			// The common fields are added before the type is set, so they come first in the
			// record.
			PackageData newPackage = new PackageData();

			ParseCommonPackages(container, newPackage);

			newPackage.Type = Enums.PackageDataType.OutPatient;

			// The creation date of the schein is written for every outpatient record, whatever its
			// class.
			NewPackage(newPackage, Enums.FieldKey.arztIDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
			if (ambulanteBehandlung != null)
			{
				// The period is written only when FK4125Von and FK4125Bis both have values, as
				// start followed by end in yyyyMMdd.
				if (ambulanteBehandlung.FK4125Bis.HasValue)
				{
					if (ambulanteBehandlung.FK4125Von.HasValue)
					{
						NewPackage(newPackage, Enums.FieldKey.Behandlungsdatum, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (ambulanteBehandlung != null)
				NewOptionalPackage(newPackage, Enums.FieldKey.ArztNummer, ambulanteBehandlung.FK4126);
			
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(newPackage, Enums.FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}						
		
			// The three flags FK4234, FK4236 and FK4204 each add their block or "1" marker
			// independently, in this order.
			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
			{
				ParsePsychoTherapy(ambulanteBehandlung.FK4235, newPackage);
			}

			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
			{
				NewPackage(newPackage, Enums.FieldKey.ArztBericht, "1");
			}

			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4204)
			{
				NewPackage(newPackage, Enums.FieldKey.IndikatorUeberweisungsschein, "1");
			}

			return newPackage;
		}

        /// <summary>
        /// Writes a psychotherapy marker "1" and nests one entry per approval date under it; an
        /// empty list leaves just the marker.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherpaiePackage = NewPackage(scheinData, Enums.FieldKey.Psychotherapie, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // The approval date is the parent for that entry's doctor number, approval
                // duration and approved services.
                SubPackageData anerkennungsBescheidDatumPackage = NewPackage(psychotherpaiePackage, Enums.FieldKey.PsychotherapieanerkennungsBescheidDatum,
                        anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // Whitespace-only doctor numbers are skipped.
                if (!String.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(anerkennungsBescheidDatumPackage, Enums.FieldKey.ArztNummerBez, anerkennungsBescheidDatum.FK4299);
                }
                // The approval duration is an optional date written in yyyyMMdd form.
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(anerkennungsBescheidDatumPackage, Enums.FieldKey.PTDauerDerGenehmigung, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // A null FK4244 list is treated like an empty one and leads to ParseNewPTFields.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    // We have a case One to Many relation , one billable item group has Many billable items, thus it's BewilligteLeistung
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungsBescheidDatumPackage);
                }
                else
                {
                    //There is only one billable item group without any billbale item, thus no BewilligteLeistung
                    ParseNewPTFields(anerkennungsBescheidDatum, anerkennungsBescheidDatumPackage);
                }
            }
        }

		/// <summary>
		/// Shared by all four case parsers. The call order fixes the field order: patient, card and
		/// case data, services, diagnoses, then permanent diagnoses.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
		     // With AKR active, the diagnosis parsers only write diagnoses flagged as relevant for
		     // billing; when inactive, they write all of them.
		     bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;

			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, AKRAktiv);
			Parse3670(container, scheinData, AKRAktiv);
		}

		/// <summary>
		/// Writes one entry per permanent diagnosis, with nested certainty, side, free text and
		/// text.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
			{
			    if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
			    {
			        SubPackageData diagnosen2 = NewPackage(scheinData, Enums.FieldKey.StelletVersichertenHistorie, diagnosis.PermanentDiagnosis.FK3673);
			        // Certainty is always written for a permanent diagnosis, unlike FK6003 in
			        // Parse6000, which is checked first.
			        NewPackage(diagnosen2, Enums.FieldKey.DiagnoseGesichertOderVerdacht, DiagnosticSurenessToString(diagnosis.FK3674));
			        // The side is left out when it is Nicht_definiert.
			        if (diagnosis.FK3675 != SideLocalization.Nicht_definiert)
			        {
			            NewPackage(diagnosen2, Enums.FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(diagnosis.FK3675));
			        }
			        // Both text lists are added with 60 passed to AddTo.
			        AddTo(diagnosen2, Enums.FieldKey.DiagnoseFreitext, diagnosis.FK3676, 60);
			        AddTo(diagnosen2, Enums.FieldKey.DiagnoseText, diagnosis.FK3677, 60);
			    }
			}
		}

		/// <summary>
		/// Writes one ICD entry per case diagnosis, using the code of its custom diagnosis as the
		/// parent value.
		/// </summary>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (ScheinDiagnosis diagnosis in ((KVKScheinContainer)container).Diagnoses)
			{
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData diagnosen1 = NewPackage(scheinData, Enums.FieldKey.ICDSchluessel, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

                    // Certainty is written only when it is not Nicht_definiert and is a named
                    // member of the enum, so a cast number outside the enum is left out.
                    if (diagnosis.FK6003 != DiagnosticSureness.Nicht_definiert && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
                    {
                        NewPackage(diagnosen1, Enums.FieldKey.ICDFunktionspflegschlzl, DiagnosticSurenessToString(diagnosis.FK6003));
                    }

                    if (diagnosis.FK6004 != SideLocalization.Nicht_definiert)
                    {
                        NewPackage(diagnosen1, Enums.FieldKey.ICDSeite, SideLocalizationToString(diagnosis.FK6004));
                    }

                    // Long free text and diagnosis text are added with 60 passed to AddTo.
                    AddTo(diagnosen1, Enums.FieldKey.ICDFreitextlang, diagnosis.FK6006, 60);
                    AddTo(diagnosen1, Enums.FieldKey.ICDText, diagnosis.FK6008, 60);
                }
			}
		}

		/// <summary>
		/// Writes every service of the case, grouped by visit date, with all its additional details
		/// nested under the GOP entry.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			// Each visit key gets a date entry, even when its service list is empty.
			foreach (PatientVisit patientVisit in ((KVKScheinContainer)container).Leistung.Keys)
			{
				SubPackageData behandlungsdatum = NewPackage(scheinData, Enums.FieldKey.Veranlasst, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				foreach (Leistung leistung in ((KVKScheinContainer)container).Leistung[patientVisit])
				{
					SubPackageData GOPSchluesselPackage = NewPackage(behandlungsdatum, Enums.FieldKey.GOPSchluessel, leistung.FK5001);

					// The count is written only for 2 to 999 and padded to three digits; 5 becomes
					// "005". A count of 1, or 1000 and more, writes nothing.
					if (leistung.Quantity > 1 && leistung.Quantity < 1000)
					{
						NewPackage(GOPSchluesselPackage, Enums.FieldKey.LeistungAnzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
					}

					// These entries are created detached and attached to the GOP after the loop
					// over additional details, so their children can be added first and they
					// always land in this order at the end.
					SubPackageData lgIIIPackage = null;
					SubPackageData lgIIIStundenPackage = null;
					SubPackageData entnahmePackage = null;
					SubPackageData entnahmeGnrPackage = null;
					SubPackageData kostenVeranlassung = null;
					SubPackageData zusatzinformationA = null;
					List<LeistungsZusatz> durchfuehrendeGnrs = new List<LeistungsZusatz>();
					List<LeistungsZusatz> durchfuehrendeGnrZusaetze = new List<LeistungsZusatz>();
					SubPackageData veranlassungsdatum = null;
					SubPackageData veranlassungsgrund = null;
					SubPackageData apothekenpflichtigePackage = null;
					SubPackageData apothekenpflichtigGrund = null;
					string sachkunde = null;
					string qualifikation = null;

					//Zusatzangaben
					string zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Nummerische_Komplikation, leistung.Zusatzangaben);
					// A value of only whitespace counts as empty throughout these checks.
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						// The cast picks the parentless overload; this text is only emitted later
						// if a cost entry exists, and is dropped otherwise.
						zusatzinformationA = NewPackage((SubPackageData)null, Enums.FieldKey.ZusatzinformationA, zusatzangabenValue);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Minuten, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						// Minutes, evaluation, indication and purchase texts are written straight
						// under the GOP through AddChunkedDataToPackage with size 60.
						AddChunkedDataToPackage(GOPSchluesselPackage, Enums.FieldKey.Zeiteinheit, zusatzangabenValue, 60);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Evaluation, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						AddChunkedDataToPackage(GOPSchluesselPackage, Enums.FieldKey.Befundbericht, zusatzangabenValue, 60);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Indikation, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						AddChunkedDataToPackage(GOPSchluesselPackage, Enums.FieldKey.Ueberlassung, zusatzangabenValue, 60);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Kostenpauschale_Veranlassung_zum_Kauf, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						AddChunkedDataToPackage(GOPSchluesselPackage, Enums.FieldKey.KostenBegruendung, zusatzangabenValue, 60);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Kostenpauschale_Veranlassung_begruendung, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						// The reason and explanation texts are held detached and only emitted
						// under their matching cost entries below.
						veranlassungsgrund = NewPackage((SubPackageData)null, Enums.FieldKey.VeranlassungGrund, zusatzangabenValue);
					}

					zusatzangabenValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Kostenpauschale_Veranlassung_Erlaeuterung, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabenValue) && !String.IsNullOrEmpty(zusatzangabenValue.Trim()))
					{
						apothekenpflichtigGrund = NewPackage((SubPackageData)null, Enums.FieldKey.ApothekenpflichtigeVeranlassungGrund, zusatzangabenValue);
					}

					// Handles each additional detail one by one. Kinds with an empty case, and
					// kinds with no case, add nothing here because they are handled above or not
					// written at all.
					foreach (LeistungsZusatz zusatzangabe in leistung.Zusatzangaben)
					{
						switch (zusatzangabe.Zusatzangabe)
						{
							case GnrZusatzangabe.Gueltigkeit__Spez__Genehmigung_bis_TT_MM_JJJJ:
								// Validity, first-issue and follow-up dates pass through
								// ReverseDate before output.
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.SpezGenehmigung, ReverseDate(zusatzangabe.Zusatztext));
								break;

							case GnrZusatzangabe.Report:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Kurzbefund, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Frei:
								// Free comments are left out for private outpatient scheine.
								if (container.Schein.ScheinType != ScheinType.PKVAmbulatBehandlung)
								{
									NewPackage(GOPSchluesselPackage, Enums.FieldKey.Kommentarfrei, zusatzangabe.Zusatztext);
								}
								break;

							case GnrZusatzangabe.Reserved_19:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Sstzbst, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Ergaenzung:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Apothekenpflichtig, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Faelligkeit_Erstausstellung_TT_MM_JJJJ:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Erstausstellung, ReverseDate(zusatzangabe.Zusatztext));
								break;

							case GnrZusatzangabe.Zusatzinformation:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Operateur, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Art_der_Reproduktion:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.ArtReproduktion, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Einheitlicher_Befundbericht:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Einheitlicherbefundbericht, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Stunden:
								// Single-value detached entries are overwritten when the kind
								// occurs more than once, so only the last occurrence is kept.
								lgIIIStundenPackage = NewPackage((SubPackageData)null, Enums.FieldKey.LGIII_StundenZeitraum, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.GNR:
								entnahmeGnrPackage = NewPackage((SubPackageData)null, Enums.FieldKey.EntnahmeAbnahmestelleGnrGop, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung:
								kostenVeranlassung = NewPackage((SubPackageData)null, Enums.FieldKey.KostenVeranlassung, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Faelligkeit_Folgeausstellung_TT_MM_JJJJ:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Folgeausstellung, ReverseDate(zusatzangabe.Zusatztext));
								break;

							case GnrZusatzangabe.Durchfuehrender_GNR:
								// Performing GNRs and their additions are collected first and
								// paired by group position after the switch.
								durchfuehrendeGnrs.Add(zusatzangabe);
								break;

							case GnrZusatzangabe.Begruendung:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Begruendung, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Messzahl:
								// The measure count is padded to three digits, so "7" becomes
								// "007".
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.ArtReproduktionAnzahl, zusatzangabe.Zusatztext.PadLeft(3, '0'));
								break;

							case GnrZusatzangabe.Regelleistungsvolumen:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.ZusatzinformationZusatz, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Gewinnungsort_Abnahmestelle:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.EntnahmeAbnahmestelleText, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Technischer_Konsiliarpartner:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.Abnahmestellensicherheitstechnischkontrolle, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Mehrfachuntersuchung:
								// LGIII gets its hours entry as a child only after the loop, once
								// both are known.
								lgIIIPackage = NewPackage((SubPackageData)null, Enums.FieldKey.LGIII, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_GNR:
								durchfuehrendeGnrZusaetze.Add(zusatzangabe);
								break;

							case GnrZusatzangabe.Lfd_Nr_RbA_BeHa:
								NewPackage(GOPSchluesselPackage, Enums.FieldKey.LfdNrRbABeHa, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Untersuchtes_Organ_1:
								entnahmePackage = NewPackage((SubPackageData)null, Enums.FieldKey.EntnahmeAbnahmestelle, zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_Hoechstbetrag:
								// Without text, both the deadline and the pharmacy entries use
								// "999999".
								veranlassungsdatum = NewPackage((SubPackageData)null, Enums.FieldKey.Veranlassungsdatum, String.IsNullOrEmpty(zusatzangabe.Zusatztext) ? "999999" : zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_GebrauchtAlt:
								apothekenpflichtigePackage = NewPackage((SubPackageData)null, Enums.FieldKey.ApothekenpflichtigeVeranlassung, String.IsNullOrEmpty(zusatzangabe.Zusatztext) ? "999999" : zusatzangabe.Zusatztext);
								break;

							case GnrZusatzangabe.Sachkunde:
								// Sachkunde and Qualifikation are kept for the collective
								// declaration under the cost entry.
								sachkunde = zusatzangabe.Zusatztext;
								break;

							case GnrZusatzangabe.Qualifikation:
								qualifikation = zusatzangabe.Zusatztext;
								break;

							case GnrZusatzangabe.ZusatzinformationA:
								break;

							case GnrZusatzangabe.ZusatzinformationB:
								break;

							case GnrZusatzangabe.Massnahme:
								break;

							case GnrZusatzangabe.Indikation:
								break;

							case GnrZusatzangabe.Anzahl:
								break;

							case GnrZusatzangabe.Nummerische_Komplikation:
								break;

							case GnrZusatzangabe.Technische_Faktoren:
								break;

							case GnrZusatzangabe.Minuten:
								break;

							case GnrZusatzangabe.Evaluation:
								break;

							case GnrZusatzangabe.Ttigkeitsschlssel:
								break;

							case GnrZusatzangabe.Reserved_17:
								break;

							case GnrZusatzangabe.Unentgeltliche_Mitbehandlung:
								break;

							case GnrZusatzangabe.Pauschale:
								break;

							case GnrZusatzangabe.Vorhaltepauschale_auf_Anforderung:
								break;

							case GnrZusatzangabe.Ueberlassung_des_Wundmaterials:
								break;

							case GnrZusatzangabe.Peinlichst_sauber:
								break;

							case GnrZusatzangabe.Fachuebergreifende_konsiliarische_mitbehandlung:
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_zum_Kauf:
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_zum_Verleih:
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_begruendung:
								break;

							case GnrZusatzangabe.Kostenpauschale_Veranlassung_Erlaeuterung:
								break;
						}
					}

					// The cost entry collects its additional text and possibly the collective
					// declaration before it is attached to the GOP.
					if (kostenVeranlassung != null)
					{
						if (zusatzinformationA != null)
						{
							AddChunkedDataToPackage(kostenVeranlassung, Enums.FieldKey.ZusatzinformationA, zusatzinformationA.Value, 60);
						}

						//Sammelerklärung
						if (!String.IsNullOrEmpty(leistung.ASVNr) && !String.IsNullOrEmpty(sachkunde) && !String.IsNullOrEmpty(qualifikation))
						{
							bool isASVNr = false;
							int tmpGopSchluesselValue = 0;
							// A GOP number from 88500 to 88699 counts as an ASV service and
							// suppresses the declaration. A non-numeric FK5001 counts as not ASV,
							// so "88510" skips it and "01234" keeps it.
							if (!String.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out tmpGopSchluesselValue) && tmpGopSchluesselValue >= 88500 && tmpGopSchluesselValue <= 88699)
							{
								isASVNr = true;
							}

							// The declaration needs an ASV number, Sachkunde and Qualifikation all
							// present.
							if (!isASVNr)
							{
								NewPackage(kostenVeranlassung, Enums.FieldKey.Sachkunde, sachkunde); // Sender Sachkunde
								NewPackage(kostenVeranlassung, Enums.FieldKey.Qualifikation, qualifikation); // Sender Qualifikation
							}
						}

						GOPSchluesselPackage.SubPackages.AddLast(kostenVeranlassung);
					}

					// An hours entry without an LGIII entry is never attached and is lost.
					if (lgIIIPackage != null)
					{
						if (lgIIIStundenPackage != null)
						{
							lgIIIPackage.SubPackages.AddLast(lgIIIStundenPackage);
						}

						GOPSchluesselPackage.SubPackages.AddLast(lgIIIPackage);
					}

					// The specimen GNR is attached only under an existing specimen entry.
					if (entnahmePackage != null)
					{
						if (entnahmeGnrPackage != null)
						{
							entnahmePackage.SubPackages.AddLast(entnahmeGnrPackage);
						}

						GOPSchluesselPackage.SubPackages.AddLast(entnahmePackage);
					}

					// The reason text is chunked under the deadline entry; without a deadline
					// entry it is dropped.
					if (veranlassungsdatum != null)
					{
						if (veranlassungsgrund != null)
						{
							AddChunkedDataToPackage(veranlassungsdatum, Enums.FieldKey.VeranlassungGrund, veranlassungsgrund.Value, 60);
						}

						GOPSchluesselPackage.SubPackages.AddLast(veranlassungsdatum);
					}

					if (apothekenpflichtigePackage != null)
					{
						if (apothekenpflichtigGrund != null)
						{
							AddChunkedDataToPackage(apothekenpflichtigePackage, Enums.FieldKey.ApothekenpflichtigeVeranlassungGrund, apothekenpflichtigGrund.Value, 60);
						}

						GOPSchluesselPackage.SubPackages.AddLast(apothekenpflichtigePackage);
					}

					// Each performing GNR gets at most one addition with the same group position.
					// The first match is taken and removed, so duplicates pair one to one.
					foreach (LeistungsZusatz durchfuehrendeGnr in durchfuehrendeGnrs)
					{
						SubPackageData durchfuehrendeGnrPackage = NewPackage(GOPSchluesselPackage, Enums.FieldKey.DurchfuehrenderGnr, durchfuehrendeGnr.Zusatztext);
						for (int i = 0; i < durchfuehrendeGnrZusaetze.Count; i++)
						{
							if (durchfuehrendeGnr.GroupPosition == durchfuehrendeGnrZusaetze[i].GroupPosition)
							{
								NewPackage(durchfuehrendeGnrPackage, Enums.FieldKey.DurchfuehrenderGnrZusatz, durchfuehrendeGnrZusaetze[i].Zusatztext);
								// Removing the match and breaking at once keeps the loop index
								// valid, and a later GNR cannot take the same addition.
								durchfuehrendeGnrZusaetze.RemoveAt(i);
								break;
							}
						}
					}

					// The BSNR of each service comes from GetBSNRForLeistung and is written after
					// all additional details.
					string bsnr = GetBSNRForLeistung(leistung);
					NewPackage(GOPSchluesselPackage, Enums.FieldKey.LeistungBSNR, bsnr);

					// Exactly one doctor field is written: the hospital pseudo number for
					// ambulatory, referral and attending-physician scheine when it has content,
					// otherwise the service's LANR.
					if ((container.Schein.ScheinType == ScheinType.AmbulanteBehandlung ||
						container.Schein.ScheinType == ScheinType.Ueberweisung ||
						container.Schein.ScheinType == ScheinType.BelegaerztlicheBehandlung) &&
						!String.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
					{
						NewPackage(GOPSchluesselPackage, Enums.FieldKey.PseudoLANRKrankenhaus, leistung.PseudoLANRHospital);
					}
					else
					{
						NewPackage(GOPSchluesselPackage, Enums.FieldKey.durchfuehrendeArzt, leistung.Lanr);
					}

					// The ASV number is written last and only when present.
					if (!String.IsNullOrEmpty(leistung.ASVNr))
					{
						NewPackage(GOPSchluesselPackage, Enums.FieldKey.ASVNr, leistung.ASVNr);
					}
				}
			}
		}

		/// <summary>
		/// Writes the case and card fields; later steps depend on whether the card was read.
		/// </summary>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// Set when the card has a read date; it gates the valid-from fallback and the insurer
			// name.
			bool KVK_hasLastReadDate = false;

			NewPackage(scheinData, Enums.FieldKey.AbrKrankenkasseAbzurechnendesQuartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, Enums.FieldKey.VersNrVollstaendige, container.KVK.VKNR);
			// The island marker is derived from FK4106, the special person group and the card read
			// date by KtabToString.
			NewPackage(scheinData, Enums.FieldKey.KennzeichnungInselkennzeichen, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

			// The reader approval number is trimmed and left out when blank.
			if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				NewPackage(scheinData, Enums.FieldKey.GlobalStelletid, container.KVK.ReaderApprovalNumber.Trim());
			}

			if (((KVKScheinContainer)container).KVK.LastRead.HasValue)
			{
				KVK_hasLastReadDate = true;
				NewPackage(scheinData, Enums.FieldKey.GlobalStelledatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (((KVKScheinContainer)container).KVK.ValidFrom.HasValue)
			{
				NewPackage(scheinData, Enums.FieldKey.Versichertenart, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else if (KVK_hasLastReadDate && !String.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				// A card that was read and has a CDM version but no valid-from date gets this
				// fixed value; without either, the field is left out.
				string tempValidFrom = "20111001";
				NewPackage(scheinData, Enums.FieldKey.Versichertenart, tempValidFrom);
			}

			if (((KVKScheinContainer)container).KVK.ValidUntil.HasValue)
			{
				NewPackage(scheinData, Enums.FieldKey.DatumDesNaechstenLesevorgangs, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// A seven-character IK gets the prefix "10", so "1234567" becomes "101234567"; other
			// lengths pass unchanged.
			string tempIK = container.KVK.IK;
			if (!String.IsNullOrEmpty(tempIK) && tempIK.Length == 7)
			{
				tempIK = "10" + tempIK;
			}

			NewPackage(scheinData, Enums.FieldKey.KvIK, tempIK);

			// The insurer name is written only for read cards, trimmed, and cut to its first 45
			// characters.
			if (KVK_hasLastReadDate)
			{
				string tempKVName = container.KVK.OriginalKVName;
				if (!String.IsNullOrWhiteSpace(tempKVName))
				{
					if (tempKVName.Trim().Length > 45)
					{
						NewPackage(scheinData, Enums.FieldKey.KVName, tempKVName.Trim().Substring(0, 45));
					}
					else
					{
						NewPackage(scheinData, Enums.FieldKey.KVName, tempKVName.Trim());
					}
				}
			}

			// Keine yields "00"; any other group is its enum number padded to two digits.
			string BesPersonengruppe = _EgkKV;
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
			{
				BesPersonengruppe = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
			}

			NewPackage(scheinData, Enums.FieldKey.AngabenInselkennzeichen, BesPersonengruppe);

			// The DMP marker follows the same rule: Kein yields "00", any other value its padded
			// number.
			string DmpKennzeichen = _EgkKV;
			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Kein)
			{
				DmpKennzeichen = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
			}

			NewPackage(scheinData, Enums.FieldKey.DmpKennzeichen, DmpKennzeichen);

			NewPackage(scheinData, Enums.FieldKey.GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, Enums.FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
			// The person group is left out when it is Nicht_Definiert.
			if (container.Schein.FK4123 != PersonenKreis.Nicht_Definiert)
			{
				NewPackage(scheinData, Enums.FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
			}

			// Every '-' is removed from the treatment day text before output.
			if (!String.IsNullOrEmpty(container.Schein.FK4124))
			{
				string behandlungstag = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, Enums.FieldKey.Behandlungstag, behandlungstag);
			}

			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, Enums.FieldKey.IndikatorGnr, "1");
			}

			// The subgroup is written for every schein, through ScheinSubGroupToString.
			NewPackage(scheinData, Enums.FieldKey.ScheinUnterGruppe, ScheinSubGroupToString(container.Schein.FK4239));

			// The referral kind is written as its enum number unless missing or Keine_Angabe; its
			// info text is chunked under it with size 60.
			if (container.Schein.VermittlungsArt4103.HasValue)
			{
				if (container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Keine_Angabe)
				{
					SubPackageData vermittlungsartPackage = NewPackage(scheinData, Enums.FieldKey.VermittlungsArt, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

					if (!String.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
					{
						AddChunkedDataToPackage(vermittlungsartPackage, Enums.FieldKey.VermittlungsArt4105, container.Schein.InfoVermittlungsArt4105, 60);
					}
				}
			}


		}

		/// <summary>
		/// Writes the insured person's identity, membership, address, insurant type and gender for
		/// one case.
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = ((KVKScheinContainer)container).KVK;
			// The schein id becomes the invoice number.
			string schKey = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

			// The old membership form is 6 to 12 digits only.
			string memberShipPattern = @"^\d{6,12}$";
			// The card form is one capital letter followed by nine digits, such as "A123456789".
			string eGKPattern = @"^[A-Z]\d{9}$";
			// Set only when a card-form number has a read date and a CDM version, and used later
			// for the country default.
			bool eGKCardType = false;

			NewOptionalPackage(scheinData, Enums.FieldKey.PatientNr, ((KVKScheinContainer)container).Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

			NewOptionalPackage(scheinData, Enums.FieldKey.RechnungsNr, schKey);

			// Values over 20 characters are cut to their first 20; shorter ones are trimmed. Blank
			// values are skipped.
			if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
			{
				if (kvk.NameAffix.Length > 20)
				{
					NewPackage(scheinData, Enums.FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Namenszusatz, kvk.NameAffix.Trim());
				}
			}
			// Same limit of 20, but shorter values are written without trimming.
			if (!String.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				if (kvk.Vorsatzwort.Length > 20)
				{
					NewPackage(scheinData, Enums.FieldKey.Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Vorsatzwort, kvk.Vorsatzwort);
				}
			}
			// Surname and first name are cut to 45 characters and written even when empty.
			if (kvk.Name.Length > 45)
			{
				NewPackage(scheinData, Enums.FieldKey.NachnameVersicherter, kvk.Name.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, Enums.FieldKey.NachnameVersicherter, kvk.Name);
			}
			if (kvk.FirstName.Length > 45)
			{
				NewPackage(scheinData, Enums.FieldKey.VornameVersicherter, kvk.FirstName.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, Enums.FieldKey.VornameVersicherter, kvk.FirstName);
			}

			// The birth date text comes from DateOfBirthForADT with true.
			NewPackage(scheinData, Enums.FieldKey.GeburtsdatumLang, kvk.DateOfBirthForADT(true));
			if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				if (kvk.Title.Length > 20)
				{
					NewPackage(scheinData, Enums.FieldKey.AkadGrad, kvk.Title.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.AkadGrad, kvk.Title.Trim());
				}
			}
			// This combined "Name, FirstName" text is only used in the membership error messages.
			string patientName = String.Empty;
			if (!String.IsNullOrEmpty(kvk.Name))
			{
				patientName = kvk.Name;
			}
			if (!String.IsNullOrEmpty(kvk.FirstName))
			{
				if (patientName.Length > 0)
				{
					patientName += ", ";
				}
				patientName += kvk.FirstName;
			}

			if (!String.IsNullOrEmpty(kvk.MembershipID))
			{
				// Statutory cards accept both number forms; PKV cards accept only the old digit
				// form.
				if (kvk.CardType != KVKCardType.PKV)
				{
					if (Regex.IsMatch(kvk.MembershipID, eGKPattern) == true)
					{
						NewPackage(scheinData, Enums.FieldKey.VersichertennummerKrankenkasse, kvk.MembershipID);

						// The card version is written only when the card has a read date and
						// FixCDMVersion returns a value.
						if (((KVKScheinContainer)container).KVK.LastRead.HasValue)
						{
							string CDMVersion = FixCDMVersion(kvk.CDMVersion, false);
							if (!String.IsNullOrEmpty(CDMVersion))
							{
								NewPackage(scheinData, Enums.FieldKey.eGKVersion, CDMVersion);
								eGKCardType = true;
							}
						}

						if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
						{
							// Picks one update entry from the card's list for its quarter; when
							// none is suitable, no update block is written.
							eGKVSDMData vsd = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, false);
							if (vsd != null)
							{
								// The timestamp has 14 digits (yyyyMMddHHmmss), and the status is
								// nested under it.
								SubPackageData VSDMUpdatePackage = NewPackage(scheinData, Enums.FieldKey.VSDTimestampVSDUpdate, vsd.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
								NewPackage(VSDMUpdatePackage, Enums.FieldKey.VSDStatusVSDUpdate, vsd.StatusVSDUpdate.ToString());
								// Error code 0 or less is left out; the checksum is left out when
								// blank.
								if (vsd.ErrorCodeVSDUpdate > 0)
								{
									NewPackage(VSDMUpdatePackage, Enums.FieldKey.VSDErrorCodeVSDUpdate, vsd.ErrorCodeVSDUpdate.ToString());
								}
								if (!String.IsNullOrWhiteSpace(vsd.CheckSumVSDUpdate))
								{
									NewPackage(VSDMUpdatePackage, Enums.FieldKey.VSDChecksumVSDTarif, vsd.CheckSumVSDUpdate);
								}
							}
						}
					}
					else if (Regex.IsMatch(kvk.MembershipID, memberShipPattern) == true)
					{
						// A number of 6 to 12 digits is written in the old-number field instead of
						// the card-number field.
						NewPackage(scheinData, Enums.FieldKey.VersichertennummerKrankenkasseAlteVersichertennummer, kvk.MembershipID);
					}
					else
					{
						// A number matching neither form stops the build, naming the number and
						// the patient.
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
					}
				}
				else
				{
					if (Regex.IsMatch(kvk.MembershipID, memberShipPattern) == true)
					{
						NewPackage(scheinData, Enums.FieldKey.VersichertennummerKrankenkasseAlteVersichertennummer, kvk.MembershipID);
					}
					else
					{
						// A PKV number that is not 6 to 12 digits stops the build the same way.
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
					}
				}
			}     

             
			// Street is limited to 46 characters, house number to 9 and address addition to 40;
			// shorter values are trimmed.
			if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				if (kvk.StreetOhneHN.Length > 46)
				{
					NewPackage(scheinData, Enums.FieldKey.Anschriftenfeld, kvk.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Anschriftenfeld, kvk.StreetOhneHN.Trim());
				}
			}
			if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
				{
					NewPackage(scheinData, Enums.FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Hausnummer, kvk.Hausnummer.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
				{
					NewPackage(scheinData, Enums.FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Trim());
				}
			}

			string zipCodeValue = kvk.ZipCodeSubstitute;
			// The check may replace zipCodeValue, since it is passed by reference.
			AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeValue);
			// The checked value is used only when it has content and FK4106 is Keine_Angabe;
			// otherwise the card zip code is written when present.
			if (!String.IsNullOrEmpty(zipCodeValue) && !String.IsNullOrEmpty(zipCodeValue.Trim()) &&
				container.Schein.FK4106 == Ktab.Keine_Angabe)
			{
				NewPackage(scheinData, Enums.FieldKey.Postleitzahlwohnort, zipCodeValue.Trim());
			}
			else
			{
				if (!String.IsNullOrEmpty(kvk.ZipCode))
				{
					NewPackage(scheinData, Enums.FieldKey.Postleitzahlwohnort, kvk.ZipCode);
				}
			}



			// The country code from the card wins; without it, a read card-form number with no
			// post-box country defaults to "D".
			if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				NewPackage(scheinData, Enums.FieldKey.WohnortlandCode, kvk.WLC.Trim());
			}
			else
			{
				if (eGKCardType)
				{
					if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
					{
						NewPackage(scheinData, Enums.FieldKey.WohnortlandCode, "D");
					}
				}
			}

			// The city is cut to 40 characters and written untrimmed.
			if (!String.IsNullOrEmpty(kvk.City))
			{
				if (kvk.City.Length > 40)
				{
					NewPackage(scheinData, Enums.FieldKey.Wohnort, kvk.City.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Wohnort, kvk.City);
				}
			}

			// The post-box zip is trimmed; the post-box city is cut to 40 characters.
			if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, Enums.FieldKey.PostleitzahlPostfachOrtspostfach, kvk.PostfachZipCode.Trim());
			}

			if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
				{
					NewPackage(scheinData, Enums.FieldKey.OrtspostfachOrtsteilPostfach, kvk.PostfachCity.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.OrtspostfachOrtsteilPostfach, kvk.PostfachCity.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// The post box is cleaned by CleanPostfachString and limited to 8 characters.
				string tempPostFach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
				if (tempPostFach.Length > 8)
				{
					NewPackage(scheinData, Enums.FieldKey.Postfach, tempPostFach.Substring(0, 8));
				}
				else
				{
					NewPackage(scheinData, Enums.FieldKey.Postfach, tempPostFach.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, Enums.FieldKey.PostfachWlc, kvk.PostfachWLC.Trim());
			}

			// A WOP of up to two characters after trimming is written. Otherwise CDM version 5.2.0
			// or later gives "00", and older or missing versions give no field.
			if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				NewPackage(scheinData, Enums.FieldKey.Wop, container.KVK.WOP.Trim());
			}
			else if (!String.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, Enums.FieldKey.Wop, _EgkKV);
			}

			// Insurant types map to "1", "3" and "5"; any other type writes no field.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.Versicherter:
					NewPackage(scheinData, Enums.FieldKey.VersichertenART, "1");
					break;
				case InsurantTypes.Mitglied:
					NewPackage(scheinData, Enums.FieldKey.VersichertenART, "3");
					break;
				case InsurantTypes.Familienversicherter:
					NewPackage(scheinData, Enums.FieldKey.VersichertenART, "5");
					break;
			}

			// Gender maps to W, M, X and D.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, Enums.FieldKey.Patientengeschlecht, "W");
					break;
				case GenderDef.Male:
					NewPackage(scheinData, Enums.FieldKey.Patientengeschlecht, "M");
					break;
				case GenderDef.Diverse:
					NewPackage(scheinData, Enums.FieldKey.Patientengeschlecht, "X");
					break;
				case GenderDef.NoInformation:
					NewPackage(scheinData, Enums.FieldKey.Patientengeschlecht, "D");
					break;
				// Any other gender value is written as "U".
				default:
					NewPackage(scheinData, Enums.FieldKey.Patientengeschlecht, "U");
					break;
			}
		}
		#endregion
	}
	#endregion
}
