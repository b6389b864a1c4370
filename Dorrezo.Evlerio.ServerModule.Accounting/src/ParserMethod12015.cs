/*
 * Builds the KVDT accounting records for one cost center as trees of PackageData and
 * SubPackageData entries keyed by FieldKey, with one method per record type. The file header,
 * trailer and connection records are filled from the accounting config, an Adt0Information object
 * and the current day. The patient records Sch1 to Sch4 first run ParseCommonPackages, which adds
 * patient, insurance, service and diagnosis fields in a fixed order, and then add fields for their
 * own Schein subtype. ParseRvsa opens its own DbContext to read round-robin certificates and reads
 * per-BSNR settings from the property service. The cost center and config handed to the
 * constructor stay with the base class, and every method reads them back as CurrentCostCenter and
 * CurrentAccountingConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	internal class ParserMethod12015 : AbstractParserMethod
	{
		private const String _EgkFlag = "1";
		/// <summary>
		/// Written as the Allgemeinekennzeichnung value in Parse3000 when the card carries no
		/// usable WOP but its CDM version compares at or above the literal "5.2.0".
		/// </summary>
		private const String _EgkKV = "00";

		/// <summary>
		/// Keeps no state of its own; the config and cost center go to the base class, where the
		/// parse methods read them back.
		/// </summary>
		public ParserMethod12015(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{ }

		#region Filedata

		#region 102 Datei-Nachricht (Header)

		 /// <summary>
		 /// The header record has no fields, only its type.
		 /// </summary>
		 internal override PackageData ParseAdt9()
		{
			return new PackageData { Type = PackageDataType.Adt9 };

		}

		#endregion

		#region 102 Datei-Nachricht (Schlusssatz)

		/// <summary>
		/// Builds the trailer record from the passed Adt0Information. Fk0125, Fk0111, Fk0131 and
		/// Fk0132 are added only when they are non-empty. All other values are written even when
		/// empty, and what happens to such values is up to NewPackage.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			var package = new PackageData { Type = PackageDataType.Adt0 };

			NewPackage(package, FieldKey.NachrichtenKennung, adt0Info.KbvNumber);
			NewPackage(package, FieldKey.Empfaenger9102FromBSNR, GetEmpfaenger9102FromBSNR(true));
			NewPackage(package, FieldKey.DateinameInArchiv, adt0Info.FK9212);

			NewPackage(package, FieldKey.AbrechnungsQuartal, adt0Info.Fk0102);
			NewPackage(package, FieldKey.Bundesmantelvertragsversion, adt0Info.Fk0121);
			NewPackage(package, FieldKey.Gebuehrenordnungsversion, adt0Info.Fk0122);
			NewPackage(package, FieldKey.Vertragsgemeinschaftsversion, adt0Info.Fk0123);
			NewPackage(package, FieldKey.Vertragsgemeinschaftsversion_BT, adt0Info.Fk0124);

			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(package, FieldKey.Selektivvertragsversion_BT, adt0Info.Fk0125);
			}

			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(package, FieldKey.Stammdatenversion, adt0Info.Fk0111);
			}

			NewPackage(package, FieldKey.Dateiteilung9012Von, adt0Info.Fk0126);
			NewPackage(package, FieldKey.Dateiteilung9012Bis, adt0Info.Fk0127);
			NewPackage(package, FieldKey.Dateiteilung9013Von, adt0Info.Fk0128);
			NewPackage(package, FieldKey.Dateiteilung9013Bis, adt0Info.Fk0129);
			NewPackage(package, FieldKey.Dateiteilung9014Von, adt0Info.Fk0130);

			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(package, FieldKey.Dateiteilung9014Bis, adt0Info.Fk0131);
			}

			NewPackage(package, FieldKey.Zustellintervallnummer, adt0Info.Fk0103);

			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(package, FieldKey.Sollkennzeichen, adt0Info.Fk0132);
			}

			// The creation date is always the server's current day in yyyyMMdd form, eight digits
			// with a zero-padded month and day, formatted with the invariant culture so the local
			// culture cannot change it.
			NewPackage(package, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(package, FieldKey.Anzahl4110Sätze, CurrentAccountingConfig.Quartal.ToString());
			NewOptionalPackage(package, FieldKey.KeyNummerAbrechnungsergebnisvariante, adt0Info.FK9250);

			return package;
		}

		#endregion

		#region 104 Dialogverbindung

		/// <summary>
		/// Opens the connection record: the current day as event date, then the encoding sign and
		/// the list of contained records, passed through unchanged from the caller.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			var package = new PackageData { Type = PackageDataType.Con0 };
			NewPackage(package, FieldKey.EreignisdatumDatenannahme, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(package, FieldKey.ZeichensatzAbrechnungsdatei, destEncodingSign);
			NewPackage(package, FieldKey.ArtDerEnthaltenenNachricht, containedPackages);
			return package;
		}

		internal override PackageData ParseCon9()
		{
			return new PackageData { Type = PackageDataType.Con9 };
		}

		#endregion

		#region 112 Quartals-Abrechnungsdatei

		/// <summary>
		/// Returns null rather than an empty package, so callers must check for null and skip this
		/// record.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			//Der TAG 0111 wird nicht mehr von den Evlerio-Systemen erzeugt
			return null;
		}

		#endregion

		#region 113 Quartals-Abrechnungssatz

		/// <summary>
		/// Passes every Schein to ParseBSNRs0201 with a null third argument, and that call fills
		/// the whole record.
		/// </summary>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			var package = new PackageData { Type = PackageDataType.Besa };
			ParseBSNRs0201(package, scheine, null);
			return package;
		}

		#endregion

		#region 113 RV-Bescheinigungssatz

		/// <summary>
		/// Returns null when no cost center in the Scheine has RV-relevant services, or when no
		/// service on any Schein has a GOP that matches a round-robin certificate. Otherwise it
		/// writes one BSNR entry for each outer key of the BSNR/LANR map, and only the keys of that
		/// map are used here. Each BSNR entry carries the participation flag and, for participants,
		/// the device type and one analyte entry with a spring type for each certificate.
		/// </summary>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			Dictionary<String, Dictionary<String, Int64>> bsnrLanrsWithRvUnitLeistungen = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData rvsa = null;

			// An empty map skips the database work completely, and the method returns null.
			if (bsnrLanrsWithRvUnitLeistungen.Count > 0)
			{
				using (DbContext ctx = new DbContext())
				{
					RoundRobinData rrData = new RoundRobinData(ctx);

					// An empty filter string, a one-element array holding zero and
					// DateTime.MinValue are passed as filter arguments, and the result serves only
					// as the source of GOP codes.
					List<RVCertificate> list = rrData.GetRVCertificates(0, "", new Int64[1], DateTime.MinValue);

					// Collects the distinct GOPs; the Contains test before each Add keeps every
					// code once.
					List<string> roundRobinLeistungen = new List<string>();

					foreach (RVCertificate rv in list)
					{
						if (!roundRobinLeistungen.Contains(rv.GOP))
						{
							roundRobinLeistungen.Add(rv.GOP);
						}
					}

					// The three nested loops stop at the first service whose FK5001 is in the GOP
					// list, because each level checks the flag and breaks.
					bool scheineWithRVLeistungen = false;

					//Überprüfen, ob es mindestens einen Schein mit mindestens einer Rundergry-Leistung gibt
					foreach (KVKScheinContainer schein in scheine)
					{
						foreach (List<Leistung> dateLeistungList in schein.Leistung.Values)
						{
							foreach (Leistung leistung in dateLeistungList)
							{
								if (roundRobinLeistungen.Contains(leistung.FK5001))
								{
									scheineWithRVLeistungen = true;
									break;
								}
							}

							if (scheineWithRVLeistungen)
							{
								break;
							}
						}

						if (scheineWithRVLeistungen)
						{
							break;
						}
					}

					if (scheineWithRVLeistungen)
					{
						//Nur einen RV-Tag für jeden BSNR/LANR-Tupel generieren
						rvsa = new PackageData { Type = PackageDataType.Rvsa };

						// Only the BSNR keys are read here; the inner LANR dictionaries play no
						// part in this record.
						foreach (KeyValuePair<String, Dictionary<String, Int64>> bsnrKvp in bsnrLanrsWithRvUnitLeistungen)
						{
							// A BSNR that cannot be resolved to a cost center aborts the whole
							// record with an exception, so no partial Rvsa package is returned.
							CostCenter bsnrCostCenter = FindCostCenterByBSNR(bsnrKvp.Key);

							if (bsnrCostCenter != null)
							{
								SubPackageData dataBSNR = NewPackage(rvsa, FieldKey.BSNR, bsnrKvp.Key);

								// The three settings come from the RoundRobin folder of that
								// BSNR's cost center. The defaults are not participating, unit use
								// 0 and an empty materials string. Splitting the empty string
								// gives a single empty entry, so no material flag equals "1".
								IPropertyContainer roundRobinProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(bsnrCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
								Boolean participating = roundRobinProperties.GetBoolean("RV_Participation", false);
								Int64 unitUse = roundRobinProperties.GetInt64("RV_UnitUse", 0);
								// RV_Materials holds 1-based flags separated by "|". With "1|0|1",
								// MaterialID 1 and 3 are enabled, because materials[0] and
								// materials[2] are "1", and MaterialID 2 is not.
								String[] materials = roundRobinProperties.GetString("RV_Materials", String.Empty).Split(new Char[] { '|' });

								if (participating)
								{
									SubPackageData dataTeilnahme = NewPackage(dataBSNR, FieldKey.RVTeilnahme, "1");

									Int64[] roundRobinFachrichtungen = new Int64[1];

									// Same filter shape as the global query, but limited to this
									// cost center's ID.
									List<RVCertificate> costCenterCertificates = rrData.GetRVCertificates(bsnrCostCenter.ID, "", roundRobinFachrichtungen, DateTime.MinValue);

									// A participant without certificates gets only the
									// participation flag "1" and no device or analyte entries.
									if (costCenterCertificates != null && costCenterCertificates.Count > 0)
									{
										// Unit use 0 writes the device type "0" with no approval
										// children.
										if (unitUse == 0)
										{
											NewPackage(dataTeilnahme, FieldKey.RVGeraeteArt, unitUse.ToString());
										}
										else
										{
											// With a non-zero unit use, each certificate of Typ 2
											// whose material flag is "1" adds its approval type
											// under the device type, with the manufacturer nested
											// under that.
											SubPackageData dataRVGeraeteArt = NewPackage(dataTeilnahme, FieldKey.RVGeraeteArt, unitUse.ToString());

											for (int i = 0; i < costCenterCertificates.Count; i++)
											{
												if (costCenterCertificates[i].Typ == 2 && costCenterCertificates[i].MaterialID <= materials.Length && materials[(costCenterCertificates[i].MaterialID - 1)] == "1")
												{
													//Herkunft und Hersteller angeben
													SubPackageData dataRVGeraetezulassungsart = NewPackage(dataRVGeraeteArt, FieldKey.RVGeraetezulassungsart, costCenterCertificates[i].Unittyp);
													NewPackage(dataRVGeraetezulassungsart, FieldKey.RVHersteller, costCenterCertificates[i].Manufacturer);
												}
											}
										}

										// Every certificate gets an analyte entry here, whatever
										// its material flag, and the flag only decides the spring
										// type.
										for (int i = 0; i < costCenterCertificates.Count; i++)
										{
											// The spring type stays 0 when the material flag is
											// not "1". It is also 0 for a Typ 2 certificate when
											// unit use is 0. In every other case it takes the
											// certificate's Typ; for example, Typ 1 with an
											// enabled material gives "1".
											Int64 roundrobinTyp = 0;

											if (costCenterCertificates[i].MaterialID <= materials.Length && materials[(costCenterCertificates[i].MaterialID - 1)] == "1")
											{
												if (unitUse == 0 && costCenterCertificates[i].Typ == 2)
												{
													//Bei Richtlinienverfahren den Federtypen 0 angeben
													roundrobinTyp = 0;
												}
												else
												{
													roundrobinTyp = costCenterCertificates[i].Typ;
												}
											}

											SubPackageData dataRVAnalytOrGOP = NewPackage(dataTeilnahme, FieldKey.RVAnalytOrGOP, costCenterCertificates[i].AnalytID);
											NewPackage(dataRVAnalytOrGOP, FieldKey.RVFederungstyp, roundrobinTyp.ToString());
										}
									}
								}
								else
								{
									// Not participating writes only "0" under the BSNR and skips
									// the certificate query.
									NewPackage(dataBSNR, FieldKey.RVTeilnahme, "0");
								}
							}
							else
							{
								throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
							}
						}
					}
				}
			}

			return rvsa;
		}

		#endregion

		#region 103 Satz Patientendaten

		/// <summary>
		/// The emergency Schein (Sch1). Common fields come first, then the case period, then the
		/// cost-bearer mark and the follow-up doctor. A Schein of any other type gets only the
		/// common fields.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			var package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.Sch1;

			var notfallschein = container.Schein as NotfallSchein;

			if (notfallschein != null)
			{
				// The case period is written only when both ends are set: the two yyyyMMdd values
				// are joined into one 16-character field, start first.
				if (notfallschein.FK4125Von.HasValue)
				{
					if (notfallschein.FK4125Bis.HasValue)
					{
						NewPackage(package, FieldKey.Behandlungsfall, notfallschein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
																				notfallschein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (notfallschein != null)
			{
				NewOptionalPackage(package, FieldKey.KostentraegerKennzeichen, notfallschein.FK4126);
				NewPackage(package, FieldKey.WeiterbehandelnderArzt, notfallschein.FK4243);
			}

			return package;
		}

		/// <summary>
		/// The inpatient Schein (Sch2). The treatment day comes from the base Schein's creation
		/// date and the delivery day from the patient, so both appear even when the Schein is not a
		/// BelegaerztlicheBehandlung.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{ //Land=Schein 02
			var package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.Sch2;

			var scheinData = container.Schein as BelegaerztlicheBehandlung;

			NewPackage(package, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			if (scheinData != null)
				NewOptionalPackage(package, FieldKey.KostentraegerKennzeichen, scheinData.FK4126);

			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(package, FieldKey.BaudepartmentTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// Any other Schein type stops here with only the common fields, the treatment day and
			// the optional delivery day.
			if (scheinData == null)
			{
				return package;
			}

			//Wenn UG = Geburt
			if (scheinData.FK4239 == ScheinUntergruppe.Geburt)
			{
				AddTo(package, FieldKey.AbgebendeBSNR, scheinData.FK4205, 60);
				AddTo(package, FieldKey.AbgebendeArztNummer, scheinData.FK4207, 60);
				AddTo(package, FieldKey.AnnehmendeArztNummer, scheinData.FK4208, 60);

				// NewPackage returns the new entry, so the grouping BSNR is nested under the
				// psychotherapy enrolment. In the Geburt subgroup this pair is written even when
				// FK4218 is empty; in the other subgroups it is written only when FK4218 has text.
				NewPackage(NewPackage(package, FieldKey.PsychEinschreibung, scheinData.FK4218), FieldKey.GruppierendeBetriebsstaettenNummerPsych, scheinData.FK4242);
			}
			else if (!String.IsNullOrEmpty(scheinData.FK4218))
			{
				NewPackage(NewPackage(package, FieldKey.PsychEinschreibung, scheinData.FK4218), FieldKey.GruppierendeBetriebsstaettenNummerPsych, scheinData.FK4242);
			}

			// One treatment period per FK4233 entry, each a 16-character pair of start and end
			// date. An empty list writes none.
			foreach (FK4233 fk4233 in scheinData.FK4233)
			{
				NewPackage(package, FieldKey.AerztlicherBehandlungszeitraum, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
																						fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// The outside-treatment flag is written only as "1"; false writes nothing.
			if (scheinData != null && scheinData.FK4204 == true)
			{
				NewPackage(package, FieldKey.BehandlungAusserhalb, "1");
			}

			return package;
		}

		/// <summary>
		/// The referral Schein (Sch3). After the common fields and the dates it adds referral
		/// doctors, psychotherapy or coordination data, and the referral type and hospital for the
		/// Ueberweisung and BVG subgroups.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			//Land=Schein 21,27 oder 28
			var package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.Sch3;

			NewPackage(package, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			var scheinData = container.Schein as Ueberweisung;

			if (scheinData != null)
			{
				if (scheinData.FK4125Von.HasValue)
				{
					if (scheinData.FK4125Bis.HasValue)
					{
						NewPackage(package, FieldKey.Behandlungsfall, scheinData.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
																					scheinData.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (scheinData != null)
				NewOptionalPackage(package, FieldKey.KostentraegerKennzeichen, scheinData.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(package, FieldKey.BaudepartmentTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// Any other Schein type stops here with only the common fields, the treatment day, the
			// case period and the delivery day.
			if (scheinData == null)
			{
				return package;
			}

			//Wenn Schein.UG = REZEPT
			if (scheinData.FK4239 == ScheinUntergruppe.Rezept)
			{
				// In the Rezept and Ueberweisung subgroups the handing-over BSNR is always passed
				// on, while the two doctor numbers are added only when they are not null.
				AddTo(package, FieldKey.AbgebendeBSNR, scheinData.FK4205, 60);

				if (scheinData.FK4207 != null)
				{
					AddTo(package, FieldKey.AbgebendeArztNummer, scheinData.FK4207, 60);
				}

				if (scheinData.FK4208 != null)
				{
					AddTo(package, FieldKey.AnnehmendeArztNummer, scheinData.FK4208, 60);
				}

			}
			else if (scheinData.FK4239 == ScheinUntergruppe.Ueberweisung)
			{
				AddTo(package, FieldKey.AbgebendeBSNR, scheinData.FK4205, 60);

				if (scheinData.FK4207 != null)
				{
					AddTo(package, FieldKey.AbgebendeArztNummer, scheinData.FK4207, 60);
				}

				if (scheinData.FK4208 != null)
				{
					AddTo(package, FieldKey.AnnehmendeArztNummer, scheinData.FK4208, 60);
				}
			}
			else
			{
				// Every other subgroup adds each of the three values only when it is not null.
				if (scheinData.FK4205 != null)
				{
					AddTo(package, FieldKey.AbgebendeBSNR, scheinData.FK4205, 60);
				}

				if (scheinData.FK4207 != null)
				{
					AddTo(package, FieldKey.AbgebendeArztNummer, scheinData.FK4207, 60);
				}

				if (scheinData.FK4208 != null)
				{
					AddTo(package, FieldKey.AnnehmendeArztNummer, scheinData.FK4208, 60);
				}

			}

			// A non-empty psychotherapy enrolment writes the enrolment with its nested grouping
			// BSNR. Otherwise the coordination-office doctor number is written in its place, so
			// exactly one of the two branches runs.
			if (!String.IsNullOrEmpty(scheinData.FK4218))
			{
				//Einschreibung in die Psychotherapie
				NewPackage(NewPackage(package, FieldKey.PsychEinschreibung, scheinData.FK4218), FieldKey.GruppierendeBetriebsstaettenNummerPsych, scheinData.FK4242);
			}
			else
			{
				NewPackage(package, FieldKey.ArztnummerKoordinierungstelle, scheinData.FK4219);
			}

			if (!String.IsNullOrEmpty(scheinData.FK4220))
			{
				NewPackage(package, FieldKey.ArztnummerVermittlungsstelle, scheinData.FK4220);

			}

			// The referral type is written only for the Ueberweisung and BVG subgroups; a
			// UeberweisungsArt without a case below writes nothing.
			if (scheinData.FK4239 == ScheinUntergruppe.Ueberweisung || scheinData.FK4239 == ScheinUntergruppe.BVG)
			{
				switch (scheinData.FK4221)
				{
					case UeberweisungsArt.Vertreterfall:
						NewPackage(package, FieldKey.Ueberweisungsart, "4");
						break;

					case UeberweisungsArt.Konsiliaruntersuchung:
						NewPackage(package, FieldKey.Ueberweisungsart, "1");
						break;

					case UeberweisungsArt.Fallbezogen:
						NewPackage(package, FieldKey.Ueberweisungsart, "2");
						break;

					// Verwerfung maps to "1" in the BVG subgroup and to "3" in the Ueberweisung
					// subgroup, so the same UeberweisungsArt gives different codes.
					case UeberweisungsArt.Verwerfung:
						if (scheinData.FK4239 == ScheinUntergruppe.BVG)
						{
							NewPackage(package, FieldKey.Ueberweisungsart, "1");
						}
						else
						{
							NewPackage(package, FieldKey.Ueberweisungsart, "3");
						}
						break;
				}

				//Anschrift des Krankenhauses
				if (!String.IsNullOrEmpty(scheinData.FK4217))
				{
					// The hospital number is nested under the hospital place and is only written
					// when the place has text.
					NewPackage(NewPackage(package, FieldKey.HospitalOrt, scheinData.FK4217), FieldKey.HospitalNummer, scheinData.FK4241);
				}

				if (!String.IsNullOrEmpty(scheinData.FK4229))
				{
					NewPackage(package, FieldKey.Ausnahmeindikation, scheinData.FK4229);
				}
			}

			// FK4234 switches on the psychotherapy block, which is filled from the approval dates
			// in FK4235.
			if (scheinData.FK4234)
			{
				ParsePsychoTherapy(scheinData.FK4235, package);
			}

			if (scheinData != null && scheinData.FK4204 == true)
			{
				NewPackage(package, FieldKey.BehandlungAusserhalb, "1");
			}

			return package;
		}

		/// <summary>
		/// The outpatient Schein (Sch4). Same layout as the other Scheine: common fields, treatment
		/// day, case period, cost-bearer mark and delivery day, then psychotherapy, dialysis and
		/// outside-treatment flags when set on an AmbulanteBehandlung.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{ //Land=Schein 23
			var package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.Sch4;

			NewPackage(package, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			var scheinData = container.Schein as AmbulanteBehandlung;

			if (scheinData != null)
			{
				// Von and Bis are tested in the opposite order to the other Scheine, but both must
				// be set before the 16-character period is written.
				if (scheinData.FK4125Bis.HasValue)
				{
					if (scheinData.FK4125Von.HasValue)
					{
						NewPackage(package, FieldKey.Behandlungsfall, scheinData.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
																					scheinData.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (scheinData != null)
				NewOptionalPackage(package, FieldKey.KostentraegerKennzeichen, scheinData.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(package, FieldKey.BaudepartmentTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			//Analog zu "0104 Behandlung -> Besondere Therapien -> Psychotherapie"
			if (scheinData != null && scheinData.FK4234)
			{
				ParsePsychoTherapy(scheinData.FK4235, package);
			}

			// The dialysis flag is written only as "1"; false writes nothing.
			if (scheinData != null && scheinData.FK4236)
			{
				NewPackage(package, FieldKey.Dialyse, "1");
			}

			if (scheinData != null && scheinData.FK4204 == true)
			{
				NewPackage(package, FieldKey.BehandlungAusserhalb, "1");
			}

			return package;
		}

		/// <summary>
		/// Writes a psychotherapy flag "1" and nests one approval-date entry under it for each
		/// FK4235 item. An empty list leaves the flag with no children.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			var psych = NewPackage(scheinData, FieldKey.Psych, "1");

			foreach (var anerkennungsBescheidDatum in anerkennungsBescheidDatums)
			{
				var gruppe = NewPackage(psych, FieldKey.AnerkennungsBescheidDatum, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				// The start date is optional and, when present, becomes a child of its approval
				// date.
				if (anerkennungsBescheidDatum.FK4247 != null)
				{
					NewPackage(gruppe, FieldKey.Beginn, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}

				// The approved services go under the same approval-date entry, so each approval
				// keeps its own start date and services together.
				ParseBewilligteLeistung(anerkennungsBescheidDatum, gruppe);
			}
		}
		#endregion

		#region 103 Allgemeine Patientendaten

		/// <summary>
		/// Fixes the order of the shared fields: patient data, insurance and Schein data, services,
		/// diagnoses, then permanent diagnoses. AKR_Aktiv is read once so both diagnosis parsers
		/// filter by the same value.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			var akrAktiv = CurrentCostCenter.AKR_Aktiv;
			Parse3000(container, scheinData);

			Parse4000(container, scheinData);

			Parse5000(container, scheinData);

			Parse6000(container, scheinData, akrAktiv);

			Parse3670(container, scheinData, akrAktiv);
		}

		/// <summary>
		/// With AKR inactive, every permanent diagnosis is exported; with AKR active, only those
		/// marked IsAbrechnungsrelevant are exported.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
		{
			foreach (var diagnosis in container.PermanentDiagnoses)
			{
				if (!akrAktiv || diagnosis.IsAbrechnungsrelevant)
				{
					var diagnose3670 = NewPackage(scheinData, FieldKey.DauerdiagnoseKennung, diagnosis.PermanentDiagnosis.FK3673);
					// The sureness mark is always written for permanent diagnoses, unlike
					// Parse6000, which leaves out an undefined one. The side is written only when
					// it is not Undefiniert.
					NewPackage(diagnose3670, FieldKey.DauerdiagnoseSicherheitKennzeichen, DiagnosticSurenessToString(diagnosis.FK3674));

					//Seitenlokalisation mitgeben
					if (diagnosis.FK3675 != SideLocalization.Undefiniert)
					{
						NewPackage(diagnose3670, FieldKey.DauerdiagnoseSeitenlokalisation, SideLocalizationToString(diagnosis.FK3675));
					}

					AddTo(diagnose3670, FieldKey.DauerdiagnoseText, diagnosis.FK3676, 60);
					AddTo(diagnose3670, FieldKey.DauerdiagnoseSekundaercode, diagnosis.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Same filter rule as Parse3670: every diagnosis when AKR is off, only billing-relevant
		/// ones when it is on.
		/// </summary>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
		{
			foreach (ScheinDiagnosis sdiagnosis in container.Diagnoses)
			{
				if (!akrAktiv || sdiagnosis.IsAbrechnungsrelevant)
				{
					var diagnose6000 = NewPackage(scheinData, FieldKey.Diagnosenkennung, sdiagnosis.CustomDiagnosis.Diagnosis.FK6001);
					// Enum.IsDefined also drops integers cast into DiagnosticSureness that match
					// no member, so neither Undefiniert nor an unknown value reaches
					// DiagnosticSurenessToString.
					if ((sdiagnosis.FK6003 != DiagnosticSureness.Undefiniert) && Enum.IsDefined(typeof(DiagnosticSureness), sdiagnosis.FK6003))
					{
						NewPackage(diagnose6000, FieldKey.DiagnoseSicherheitKennzeichen, DiagnosticSurenessToString(sdiagnosis.FK6003));
					}

					//Seitenlokalisation mitgeben
					if (sdiagnosis.FK6004 != SideLocalization.Undefiniert)
					{
						NewPackage(diagnose6000, FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(sdiagnosis.FK6004));
					}

					AddTo(diagnose6000, FieldKey.DiagnoseText, sdiagnosis.FK6006, 60);
					AddTo(diagnose6000, FieldKey.Sekundaercode, sdiagnosis.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Writes one date entry per visit, and under it one entry per service with its quantity,
		/// additional data, GUV pairs and the performing BSNR, LANR and ASV number.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PatientVisit visit in container.Leistung.Keys)
			{
				var leistungsziffer = NewPackage(scheinData, FieldKey.LeistugungsdatenzeilenDatum, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				foreach (Leistung leistung in container.Leistung[visit])
				{
					var leistungsposition = NewPackage(leistungsziffer, FieldKey.Leistungserbringungszeilen, leistung.FK5001);

					// Only quantities from 2 to 99 are written, padded to two digits: 5 becomes
					// "05". A quantity of 1 writes nothing, and so does 100 or more.
					if (leistung.Quantity > 1 && leistung.Quantity < 100)
					{
						NewPackage(leistungsposition, FieldKey.IkAbmgeLeistungsmengeLeistungsfall, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
					}

					// These hold entries built without a parent while the additional data are
					// read; each is attached to the service, or to another entry, only after the
					// loop.
					SubPackageData bezeichnungszulaessigerLeistungserbringer = null;
					SubPackageData auswertungsNummer = null;
					SubPackageData voruntersucherDatum = null;
					SubPackageData arztdatenZeile = null;
					SubPackageData bezeichnungDesVeranlassers = null;
					List<LeistungsZusatz> guvs = new List<LeistungsZusatz>();
					List<LeistungsZusatz> guvdatensatznummers = new List<LeistungsZusatz>();
					SubPackageData date1WeitereVoruntersuchung = null;
					SubPackageData date2WeitereVoruntersuchung = null;
					SubPackageData weitereVoruntersuchungDate1 = null;
					SubPackageData weitereVoruntersuchung = null;
					SubPackageData arztdatenZeileLSZ = null;

					// Z5011, Z5015, Z5016, Z5009, Z5038, Z5072 and Z5073 are read with
					// GetAllZusatztexteForZusatz before the loop, which is why their cases in the
					// switch below do nothing.
					var bemerkungZurAbrechnungAmbulanteOPS = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5011, leistung.Zusatzangaben);

					// Text that is empty or only whitespace is ignored, here and for the other
					// texts read before the loop.
					if (!string.IsNullOrEmpty(bemerkungZurAbrechnungAmbulanteOPS) && !string.IsNullOrEmpty(bemerkungZurAbrechnungAmbulanteOPS.Trim()))
					{
						bezeichnungszulaessigerLeistungserbringer = NewPackage((SubPackageData)null, FieldKey.Bezeichnungszulaessigerleistungserbringer, bemerkungZurAbrechnungAmbulanteOPS);
					}

					var wegenAllgemeiness = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5015, leistung.Zusatzangaben);

					// Z5015, Z5016, Z5009 and Z5038 go straight onto the service through
					// AddChunkedDataToPackage with the length argument 60.
					if (!string.IsNullOrEmpty(wegenAllgemeiness) && !string.IsNullOrEmpty(wegenAllgemeiness.Trim()))
					{
						AddChunkedDataToPackage(leistungsposition, FieldKey.Wegenallgemeinerstandserhebung, wegenAllgemeiness, 60);
					}

					var wegenSchweregrad = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5016, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(wegenSchweregrad) && !string.IsNullOrEmpty(wegenSchweregrad.Trim()))
					{
						AddChunkedDataToPackage(leistungsposition, FieldKey.Wegenschweregrad, wegenSchweregrad, 60);
					}

					var quartal = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5009, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(quartal) && !string.IsNullOrEmpty(quartal.Trim()))
					{
						AddChunkedDataToPackage(leistungsposition, FieldKey.AbrechnungsquartalGebuehrenordnungsposition, quartal, 60);
					}

					var leistungImZusammenhangMit = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5038, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(leistungImZusammenhangMit) && !string.IsNullOrEmpty(leistungImZusammenhangMit.Trim()))
					{
						AddChunkedDataToPackage(leistungsposition, FieldKey.Leistungimzusammenhangmit, leistungImZusammenhangMit, 60);
					}

					var verordnungsgrund = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5072, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(verordnungsgrund) && !string.IsNullOrEmpty(verordnungsgrund.Trim()))
					{
						// Z5072 and Z5073 are only kept as values for now. Later they are nested
						// under the Z5070 and Z5071 entries, and are dropped when those are
						// missing.
						weitereVoruntersuchung = NewPackage((SubPackageData)null, FieldKey.WeitereVoruntersuchung, verordnungsgrund);
					}

					var verordnungsgrundSchein = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z5073, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(verordnungsgrundSchein) && !string.IsNullOrEmpty(verordnungsgrundSchein.Trim()))
					{
						bezeichnungDesVeranlassers = NewPackage((SubPackageData)null, FieldKey.Bezeichnungdesveranlassers, verordnungsgrundSchein);
					}

					// Each additional item is handled in list order. For the cases that store into
					// a variable, a second item of the same kind replaces the first, so only the
					// last one is kept.
					foreach (LeistungsZusatz dzusatz in leistung.Zusatzangaben)
					{
						switch (dzusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.Z5025:
								NewPackage(leistungsposition, FieldKey.DatumWiederholungstest, ReverseDate(dzusatz.Zusatztext));
								break;

							case GnrZusatzangabe.Z5036:
								NewPackage(leistungsposition, FieldKey.AbrechnungsfaehigeLSZDatum, dzusatz.Zusatztext);
								break;

							// The Z5017 reason is left out when the Schein is of type ZE.
							case GnrZusatzangabe.Z5017:
								//Nur Anzeigen wenn nicht ZE-Schein!
								if (container.Schein.ScheinType != ScheinType.ZE)
								{
									NewPackage(leistungsposition, FieldKey.IKaebegruendungPflegedgnose, dzusatz.Zusatztext);
								}

								break;

							case GnrZusatzangabe.Z5018:
								NewPackage(leistungsposition, FieldKey.IKAbrechnungsbegruendung, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5008:
								NewPackage(leistungsposition, FieldKey.Wegenobjektivertestbefund, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5026:
								NewPackage(leistungsposition, FieldKey.AnforderungVorherDatum, ReverseDate(dzusatz.Zusatztext));
								break;

							case GnrZusatzangabe.Z5019:
								NewPackage(leistungsposition, FieldKey.IKAbrechnungsdiagnose, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5037:
								NewPackage(leistungsposition, FieldKey.KoerperregionSeite, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5023:
								NewPackage(leistungsposition, FieldKey.DatumErbringung, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5021:
								// Z5021 is nested under the Z5020 entry after the loop; without a
								// Z5020 it is not written.
								arztdatenZeile = NewPackage((SubPackageData)null, FieldKey.Arztdatenzeile, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5043:
								arztdatenZeileLSZ = NewPackage((SubPackageData)null, FieldKey.ArztdatenzeileLSZ, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5012:
								auswertungsNummer = NewPackage((SubPackageData)null, FieldKey.AuswertungsNummer, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5034:
								NewPackage(leistungsposition, FieldKey.KeinErgebnisAmDatum, ReverseDate(dzusatz.Zusatztext));
								break;

							// GUV items are only collected here and paired with their record
							// numbers after the loop.
							case GnrZusatzangabe.Z5035:
								guvs.Add(dzusatz);
								break;

							case GnrZusatzangabe.Z5024:
								NewPackage(leistungsposition, FieldKey.NachforderGruenD, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5013:
								// Padded to three digits, so "7" becomes "007". Longer text is not
								// cut.
								NewPackage(leistungsposition, FieldKey.Unterartnr, dzusatz.Zusatztext.PadLeft(3, '0'));
								break;

							case GnrZusatzangabe.Z5006:
								NewPackage(leistungsposition, FieldKey.Bedingung, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5002:
								NewPackage(leistungsposition, FieldKey.Ueberweisungsdatum, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5020:
								voruntersucherDatum = NewPackage((SubPackageData)null, FieldKey.Voruntersuchenderarzt, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5041:
								guvdatensatznummers.Add(dzusatz);
								break;

							case GnrZusatzangabe.Z5040:
								NewPackage(leistungsposition, FieldKey.Nachberechnungsdatum, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5042:
								weitereVoruntersuchungDate1 = NewPackage((SubPackageData)null, FieldKey.WeitereVoruntersuchungDate1, dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5070:
								// An empty Z5070 or Z5071 text writes the fixed value "999999"
								// instead.
								date1WeitereVoruntersuchung = NewPackage((SubPackageData)null, FieldKey.Date1WeitereVoruntersuchung, string.IsNullOrEmpty(dzusatz.Zusatztext) ? "999999" : dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5071:
								date2WeitereVoruntersuchung = NewPackage((SubPackageData)null, FieldKey.Date2WeitereVoruntersuchung, string.IsNullOrEmpty(dzusatz.Zusatztext) ? "999999" : dzusatz.Zusatztext);
								break;

							case GnrZusatzangabe.Z5003:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5004:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5005:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5007:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5009:
								break;

							case GnrZusatzangabe.Z5010:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5011:
								break;

							case GnrZusatzangabe.Z5014:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5015:
								break;

							case GnrZusatzangabe.Z5016:
								break;

							case GnrZusatzangabe.Z5022:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5027:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5028:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5029:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5030:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5031:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5032:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5033:
								//Wird nicht benutzt
								break;

							case GnrZusatzangabe.Z5038:
								break;

							case GnrZusatzangabe.Z5039:
								//Wird nicht benutzt
								break;
						}
						// endswitch
					}
					// Z-Angabenloop

					if (auswertungsNummer != null)
					{
						// AddLast puts each finished group at the end of the service's child list
						// as it stands at this point. Z5011 text goes under Z5012, Z5021 under
						// Z5020, Z5043 under Z5042, Z5072 under Z5070 and Z5073 under Z5071, and a
						// child whose parent item is missing is never written.
						if (bezeichnungszulaessigerLeistungserbringer != null)
						{
							AddChunkedDataToPackage(auswertungsNummer, FieldKey.Bezeichnungszulaessigerleistungserbringer, bezeichnungszulaessigerLeistungserbringer.Value, 60);
						}

						leistungsposition.SubPackages.AddLast(auswertungsNummer);
					}

					if (voruntersucherDatum != null)
					{
						if (arztdatenZeile != null)
						{
							voruntersucherDatum.SubPackages.AddLast(arztdatenZeile);
						}

						leistungsposition.SubPackages.AddLast(voruntersucherDatum);
					}

					if (weitereVoruntersuchungDate1 != null)
					{
						if (arztdatenZeileLSZ != null)
						{
							weitereVoruntersuchungDate1.SubPackages.AddLast(arztdatenZeileLSZ);
						}

						leistungsposition.SubPackages.AddLast(weitereVoruntersuchungDate1);
					}

					if (date1WeitereVoruntersuchung != null)
					{
						if (weitereVoruntersuchung != null)
						{
							AddChunkedDataToPackage(date1WeitereVoruntersuchung, FieldKey.WeitereVoruntersuchung, weitereVoruntersuchung.Value, 60);
						}

						leistungsposition.SubPackages.AddLast(date1WeitereVoruntersuchung);
					}

					if (date2WeitereVoruntersuchung != null)
					{
						if (bezeichnungDesVeranlassers != null)
						{
							AddChunkedDataToPackage(date2WeitereVoruntersuchung, FieldKey.Bezeichnungdesveranlassers, bezeichnungDesVeranlassers.Value, 60);
						}

						leistungsposition.SubPackages.AddLast(date2WeitereVoruntersuchung);
					}

					// Each Z5035 entry takes at most one Z5041 record number with the same
					// GroupPosition. The match is removed so it cannot pair twice. With Z5035 in
					// groups 1 and 2 and a Z5041 only in group 2, only the second GUV entry gets a
					// child, and a Z5041 without a partner is not written.
					foreach (LeistungsZusatz guv in guvs)
					{
						var guvpackage = NewPackage(leistungsposition, FieldKey.Guvsatz, guv.Zusatztext);

						for (int x = 0; x < guvdatensatznummers.Count; x++)
						{
							if (guv.GroupPosition == guvdatensatznummers[x].GroupPosition)
							{
								NewPackage(guvpackage, FieldKey.GuvDatensatznummer, guvdatensatznummers[x].Zusatztext);
								guvdatensatznummers.RemoveAt(x);
								break;
							}
						}
					}

					// The service's own BSNR is used when AdditionalInfos carries one. When
					// AdditionalInfos is null or its Bsnr is empty, the current cost center's BSNR
					// is used, so the field is never left without a candidate value.
					String bsnr = null;

					if (leistung.AdditionalInfos != null)
					{
						if (String.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
						{
							bsnr = CurrentCostCenter.BSNR;
						}
						else
						{
							bsnr = leistung.AdditionalInfos.Bsnr;
						}
					}
					else
					{
						bsnr = CurrentCostCenter.BSNR;
					}

					NewPackage(leistungsposition, FieldKey.Arztnummer5017Feld3, bsnr);
					NewPackage(leistungsposition, FieldKey.Lanr, leistung.Lanr);

					// The ASV number is optional and only written when it has text.
					if (!String.IsNullOrEmpty(leistung.ASVNr))
					{
						NewPackage(leistungsposition, FieldKey.Anr, leistung.ASVNr);
					}
				}
			}
		}

		/// <summary>
		/// Adds the insurance-card and Schein fields: subgroup, VKNR, insurance type, card reader,
		/// read and validity dates, cost bearer, special groups and the fee, billing area and
		/// person-group marks.
		/// </summary>
		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// Set only when the card has a last-read date; it decides the fallback validity start
			// and whether the original KV name is written.
			bool datumVorhanden = false;
			NewPackage(scheinData, FieldKey.Scheinuntergruppe, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.KvkVkNr, container.KVK.VKNR);
			// KtabToString combines the Schein's FK4106 with the card's person group, DMP mark and
			// last-read date to produce the insurance type.
			NewPackage(scheinData, FieldKey.Versicherungsart, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.DmpKennzeichen, container.KVK.LastRead));

			if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				NewPackage(scheinData, FieldKey.Kartenlesegeraete, container.KVK.ReaderApprovalNumber.Trim());
			}

			if (container.KVK.LastRead.HasValue)
			{
				datumVorhanden = true;
				NewPackage(scheinData, FieldKey.Letzteinlesedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (container.KVK.ValidFrom.HasValue)
			{
				NewPackage(scheinData, FieldKey.BeginnKarteninhaber, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else
			{
				// A missing validity start is replaced by the fixed date literal below, but only
				// for a card that was read and carries a CDM version.
				if (datumVorhanden && !String.IsNullOrEmpty(container.KVK.CDMVersion))
				{
					var egkEinfuehrungsDatum = "20111001";
					NewPackage(scheinData, FieldKey.BeginnKarteninhaber, egkEinfuehrungsDatum);
				}
			}

			if (container.KVK.ValidUntil.HasValue)
			{
				NewPackage(scheinData, FieldKey.EndeKarteninhaber, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// A seven-character IK gets "10" in front, so "1234567" becomes "101234567". Any other
			// length, and an empty or null IK, is passed on unchanged.
			var iknumber = container.KVK.IK;
			if (!string.IsNullOrEmpty(iknumber) && iknumber.Length == 7)
			{
				iknumber = "10" + iknumber;
			}
			NewPackage(scheinData, FieldKey.Kostentraeger, iknumber);

			// The original KV name is written only for a card that was read. It is trimmed and cut
			// to 45 characters.
			if (datumVorhanden)
			{
				var originalKVName = container.KVK.OriginalKVName;

				if (!String.IsNullOrWhiteSpace(originalKVName))
				{
					if (originalKVName.Trim().Length > 45)
					{
						NewPackage(scheinData, FieldKey.ZusatzZKostentraeger, originalKVName.Trim().Substring(0, 45));
					}

					else
					{
						NewPackage(scheinData, FieldKey.ZusatzZKostentraeger, originalKVName.Trim());
					}
				}
			}

			// The special person group and the DMP mark are written as the integer value of their
			// enum, and only when they differ from Keine and Keines.
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
			{
				NewPackage(scheinData, FieldKey.PersonengruppeSchluessel, ((int)container.KVK.BesPersonengruppe).ToString());
			}

			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Keines)
			{
				NewPackage(scheinData, FieldKey.DmpCode, ((int)container.KVK.DmpKennzeichen).ToString());
			}

			NewPackage(scheinData, FieldKey.GebuehrenordnungsKennzeichen, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.AbrechnungsgebietKennzeichen, AbrechnungsGebietToString(container.Schein.FK4122));

			if (container.Schein.FK4123 != PersonenKreis.Keiner)
			{
				NewPackage(scheinData, FieldKey.PersonenKreisKennzeichen, PersonenKreisToString(container.Schein.FK4123));
			}

			// Dashes are removed from the pseudo cost-bearer number, so "12-345" becomes "12345".
			if (!String.IsNullOrEmpty(container.Schein.FK4124))
			{
				var pseudoKvk = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.PseudoKostentraegernummer, pseudoKvk);
			}

			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.Wohnortprinzip, "1");
			}

			NewPackage(scheinData, FieldKey.SchcheinuntergruppeKBV, ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Adds the patient's identity, insurance number and address from the card data, plus
		/// gender from the patient record. It throws when the membership number does not fit the
		/// expected pattern. It also sets isEgk, which later decides whether a missing residence is
		/// written as "D".
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			var kvk = container.KVK;
			var scheinNummer = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

			// The first pattern allows 6 to 12 digits only. The second requires one uppercase
			// letter followed by exactly nine digits, as in "A123456789".
			var kvkNummernFormat = @"^\d{6,12}$";
			var kvkNummerNeueKV = @"^[A-Z]\d{9}$";

			// Becomes true only when the CDM-version-based insurance type is written, which
			// happens only in the defined-card-type branch.
			bool isEgk = false;

			NewOptionalPackage(scheinData, FieldKey.Karteikartennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.Scheinnummer, scheinNummer);

			// For the affix, prefix word and title, the length test uses the untrimmed text. A
			// value longer than 20 characters is cut to 20 without trimming, and a shorter one is
			// trimmed; text that is only whitespace is skipped.
			if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
			{
				if (kvk.NameAffix.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				if (kvk.Vorsatzwort.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort);
				}
			}

			// Name and FirstName must not be null here, because their Length is read without a
			// check. Each is cut to 45 characters.
			if (kvk.Name.Length > 45)
			{
				NewPackage(scheinData, FieldKey.Nachname, kvk.Name.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
			}

			if (kvk.FirstName.Length > 45)
			{
				NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
			}

			NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));

			if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				if (kvk.Title.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Titel, kvk.Title.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
				}
			}

			// Joins surname and first name as "Name, FirstName" (for example "A" and "B" give "A,
			// B"), and is used only in the exception messages below.
			var fullPatientName = string.Empty;
			if (!string.IsNullOrEmpty(kvk.Name))
			{
				fullPatientName = kvk.Name;
			}
			if (!string.IsNullOrEmpty(kvk.FirstName))
			{
				if (fullPatientName.Length > 0)
				{
					fullPatientName += ", ";
				}

				fullPatientName += kvk.FirstName;
			}

			// Without a membership ID, only a historical number of 6 to 12 digits is written, and
			// any other historical number is left out without an error.
			if (string.IsNullOrEmpty(kvk.MembershipID))
			{
				if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNummernFormat))
				{
					NewPackage(scheinData, FieldKey.HistorischeVersichertennummer, kvk.HistoricalKVKNumber);
				}
			}
			else
			{
				// With a defined card type the ID must match the letter-plus-nine-digits pattern,
				// or the whole export stops with an exception.
				if (kvk.CardType != KVKCardType.Undefined)
				{
					if (Regex.IsMatch(kvk.MembershipID, kvkNummerNeueKV))
					{
						NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
						// The insurance-type value is the card type's integer minus one, so a card
						// type of 2 gives 1.
						var versichertenArt = (int)kvk.CardType;
						versichertenArt--;

						// A card that was never read gets the insurance type "0" and no CDM-based
						// entry.
						if (kvk.LastRead.HasValue)
						{
							// The CDM-based entry is left out for the Rezept, Ueberweisung and BVG
							// subgroups.
							if (container.Schein.FK4239 != ScheinUntergruppe.Rezept &&
								container.Schein.FK4239 != ScheinUntergruppe.Ueberweisung &&
								container.Schein.FK4239 != ScheinUntergruppe.BVG)
							{
								//Bisheriger Code wird durch einen TAG 3119 ersetzt
								var fix = FixCDMVersion(kvk.CDMVersion, false);
								if (!string.IsNullOrEmpty(fix))
								{
									NewPackage(scheinData, FieldKey.Versichertenart, fix);
									isEgk = true;
								}
							}

							// Without a reader approval number the computed type is written. When
							// the number is present, "0" is written instead.
							if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
							{
								if (container.Schein.FK4239 != ScheinUntergruppe.Rezept &&
								container.Schein.FK4239 != ScheinUntergruppe.Ueberweisung &&
								container.Schein.FK4239 != ScheinUntergruppe.BVG)
								{
									// Outside Rezept, Ueberweisung and BVG the value is kept
									// between 1 and 2: 0 or less becomes 1, and 3 or more becomes
									// 2.
									if (versichertenArt <= 0)
									{
										versichertenArt = 1;
									}
									if (versichertenArt > 2)
									{
										versichertenArt = 2;
									}
									//VersArt = 1 oder 2 (KBV: "Letztes Feld 0104")
									NewPackage(scheinData, FieldKey.Versichertenartv501, versichertenArt.ToString());
								}
								else
								{
									// In the Rezept, Ueberweisung and BVG subgroups the computed
									// value is written without that limit, so 0 or 3 pass through
									// unchanged.
									NewPackage(scheinData, FieldKey.Versichertenartv501, versichertenArt.ToString());
								}
							}
							else
							{
								NewPackage(scheinData, FieldKey.Versichertenartv501, "0");
							}
						}
						else
						{
							NewPackage(scheinData, FieldKey.Versichertenartv501, "0");
						}
					}
					else
					{
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullPatientName));
					}

					// Audit 22
					if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNummernFormat))
					{
						NewPackage(scheinData, FieldKey.HistorischeVersichertennummer, kvk.HistoricalKVKNumber);
					}
				}
				else
				{
					// With an undefined card type the membership ID itself must be 6 to 12 digits
					// and is written as the historical number. Any other format throws.
					if (Regex.IsMatch(kvk.MembershipID, kvkNummernFormat))
					{
						NewPackage(scheinData, FieldKey.HistorischeVersichertennummer, kvk.MembershipID);
					}
					else
					{
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullPatientName));
					}
				}
			}

			// The street and the address addition follow the same rule as the name fields, with
			// limits of 46 and 40 characters. The house number is also non-empty only and cut to
			// 9. Longer text is cut untrimmed, and shorter text is trimmed.
			if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				if (kvk.StreetOhneHN.Length > 46)
				{
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Trim());
				}
			}

			//Ersatzwert für KVK.ZipCode bei PKV und Krankenhäusern
			var zipCode = kvk.ZipCodeSubstitute;
			// VerifyZipCodeAndSubstitution may replace the substitute zip code through the ref
			// parameter, using the card and the Schein.
			AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

			// The substitute is used only when it is not blank and the Schein's FK4106 is Ktab._0.
			// Otherwise the card's own zip code is written when it is non-empty.
			if (!String.IsNullOrWhiteSpace(zipCode) && container.Schein.FK4106 == Ktab._0)
			{
				NewPackage(scheinData, FieldKey.Postleitzahl, zipCode.Trim());
			}
			else if (!String.IsNullOrEmpty(kvk.ZipCode))
			{
				NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
			}

			if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.Wohnort, kvk.WLC.Trim());
			}
			else
			{
				// The "D" residence value can only appear for a card that set isEgk, and only when
				// the post-box place addition is blank as well.
				if (isEgk)
				{
					//Es ist eine Wohnanschrift zwingend anzugeben
					//Alternativ ist die Postfachanschrift anzugeben
					//Wenn alle Anschriften fehlen, dann ist 'D' im TAG 0117 anzugeben
					if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
					{
						NewPackage(scheinData, FieldKey.Wohnort, "D");
					}
				}
			}

			if (!String.IsNullOrEmpty(kvk.City))
			{
				if (kvk.City.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Ort, kvk.City.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Ort, kvk.City);
				}
			}

			if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, FieldKey.Postfachpostleitzahl, kvk.PostfachZipCode.Trim());
			}

			if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Postfachort, kvk.PostfachCity.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Postfachort, kvk.PostfachCity.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// PostfachKennzeichnung muss rausgefiltert werden
				var modPostfachCykvkle = AbstractParserMethod.CleanPostfachString(kvk.Postfach);

				// CleanPostfachString removes the post-box label first. The cleaned text is then
				// cut to 8 characters untrimmed, or trimmed when it is shorter.
				if (modPostfachCykvkle.Length > 8)
				{
					NewPackage(scheinData, FieldKey.Postfach, modPostfachCykvkle.Substring(0, 8));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Postfach, modPostfachCykvkle.Trim());
				}
			}

			if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.PostfachanschriftOrtZusatz, kvk.PostfachWLC.Trim());
			}

			// A WOP of one or two characters after trimming is written as the general mark.
			// Otherwise a card whose CDM version compares at or above "5.2.0" gets _EgkKV.
			if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				NewPackage(scheinData, FieldKey.Allgemeinekennzeichnung, container.KVK.WOP.Trim());
			}
			else if (!String.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.Allgemeinekennzeichnung, _EgkKV);
			}

			// Mitglied, Familienangehoerige and Rentner map to "1", "3" and "5"; any other insured
			// type writes no field.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.Mitglied:
					NewPackage(scheinData, FieldKey.Direktabrechung, "1");
					break;

				case InsurantTypes.Familienangehoerige:
					NewPackage(scheinData, FieldKey.Direktabrechung, "3");
					break;

				case InsurantTypes.Rentner:
					NewPackage(scheinData, FieldKey.Direktabrechung, "5");
					break;
			}

			// Female, male and undefined map to "W", "M" and "U"; any other gender value writes no
			// field.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.Geschlecht, "W");
					break;

				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.Geschlecht, "M");
					break;

				case GenderDef.Undefined:
					NewPackage(scheinData, FieldKey.Geschlecht, "U");
					break;
			}
		}

		#endregion

		#endregion
	}
}
