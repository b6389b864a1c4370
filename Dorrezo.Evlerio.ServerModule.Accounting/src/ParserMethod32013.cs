/*
 * Turns one accounting run's practice, card, schein, diagnosis and service data into PackageData
 * trees for an xDT-style accounting export. Each Parse method builds one record, sets its Type and
 * adds field-keyed entries through the base helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage. Entries can be nested by passing an entry as the parent of the next.
 * The schein parsers Parse0101 to Parse0104 all start with ParseCommonPackages, which writes the
 * card, schein, service and diagnosis sections, and then add the fields of their own schein type.
 * The methods read CurrentCostCenter and CurrentAccountingConfig, and ParseRvsa also reads
 * round-robin certificates from the database and per-cost-center properties.
 */
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Record builder that overrides the base parser's hooks; the constructor only forwards config
	/// and cost center to the base.
	/// </summary>
	internal class ParserMethod32013 : AbstractParserMethod
	{
		/// <summary>
		/// Value written for set boolean indicators: the confirmation flag, the expert-review flag
		/// and the practice-fee flag.
		/// </summary>
		private const string _EgkFlag = "1";

		private const string _EgkKV = "00";

		public ParserMethod32013(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
		{
		}

		/// <summary>
		/// The quarter-closing record carries its type and no fields.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			var result = new PackageData
			{
				Type = PackageDataType.Quartalstreuer
			};
			return result;
		}

		/// <summary>
		/// Builds the sender record from the prepared Adt0Information plus the receiver BSNR from
		/// GetEmpfaenger9102FromBSNR.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Absender;
			NewPackage(packageData, FieldKey.NummerDatenaustausch, adt0Info.KbvNumber);
			NewPackage(packageData, FieldKey.BsnrEmpfaenger, GetEmpfaenger9102FromBSNR());
			NewPackage(packageData, FieldKey.Testdatenkennzeichen, adt0Info.FK9212);
			NewPackage(packageData, FieldKey.SatzKennung, adt0Info.Fk0102);
			NewPackage(packageData, FieldKey.PraxisEinschlNKKode, adt0Info.Fk0121);
			NewPackage(packageData, FieldKey.Arztname, adt0Info.Fk0122);
			NewPackage(packageData, FieldKey.Arztort, adt0Info.Fk0123);
			NewPackage(packageData, FieldKey.Strasse, adt0Info.Fk0124);
			// Telephone, Kassenarzt number, second prefix and second designation are added only
			// when non-empty; the other sender fields go to NewPackage unconditionally, whatever
			// their content.
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(packageData, FieldKey.Telefon, adt0Info.Fk0125);
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(packageData, FieldKey.KassenarztNummer, adt0Info.Fk0111);
			}
			NewPackage(packageData, FieldKey.Vorsatzzeichen, adt0Info.Fk0126);
			NewPackage(packageData, FieldKey.Name, adt0Info.Fk0127);
			NewPackage(packageData, FieldKey.Vorname, adt0Info.Fk0128);
			NewPackage(packageData, FieldKey.GeburtstagArzt, adt0Info.Fk0129);
			NewPackage(packageData, FieldKey.AbrWeitereNamen, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(packageData, FieldKey.Vorsatzzeichen2, adt0Info.Fk0131);
			}
			NewPackage(packageData, FieldKey.BezeichnungArzt, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(packageData, FieldKey.Bezeichnung2, adt0Info.Fk0132);
			}
			// Day, month and four-digit year with no separators, formatted with the invariant
			// culture so the server's culture does not change the output.
			NewPackage(packageData, FieldKey.QuartalsabrRechner, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			// The quarter comes from the accounting config and uses the default ToString of its
			// type.
			NewPackage(packageData, FieldKey.Jahresquartal, CurrentAccountingConfig.Quartal.ToString());

			NewOptionalPackage(packageData, FieldKey.LizenzkennungArzt, adt0Info.FK9250);
			return packageData;
		}

		/// <summary>
		/// Control record: today's date plus the destination encoding sign and the contained-record
		/// list, both taken from the caller unchanged.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Steuersatz;
			NewPackage(packageData, FieldKey.Erstellungsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(packageData, FieldKey.IDZielverschluesselung, destEncodingSign);
			NewPackage(packageData, FieldKey.ListeIDEnthalteneSaetze, containedPackages);
			return packageData;
		}

		/// <summary>
		/// The end record, like the quarter-closing record, holds only its type.
		/// </summary>
		internal override PackageData ParseCon9()
		{
			var result = new PackageData
			{
				Type = PackageDataType.Enddatei
			};
			return result;
		}

		/// <summary>
		/// Emits no practice record, so a caller must expect null here.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}

		/// <summary>
		/// The record body comes from ParseBSNRs0201, which gets the scheine and null as its third
		/// argument.
		/// </summary>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Besaetzung;
			ParseBSNRs0201(packageData, scheine, null);
			return packageData;
		}

		/// <summary>
		/// Returns null when no BSNR/LANR pair comes from the scheine or when no service of any
		/// schein has a GOP found among the round-robin certificates; otherwise it returns one
		/// record with an entry per BSNR.
		/// </summary>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Outer keys are BSNRs; the inner maps are not read here.
			Dictionary<string, Dictionary<string, long>> bsnrLanrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData packageData = null;
			if (bsnrLanrs.Count > 0)
			{
				using (DbContext dbContext = new DbContext())
				{
					// This first query uses id 0, an empty filter and DateTime.MinValue; its
					// result is used only to gather the distinct GOP values.
					long[] totalCount = new long[1];
					List<RVCertificate> certificates = new RoundRobinData(dbContext).GetRVCertificates(0L, "", totalCount, DateTime.MinValue);
					List<string> rvGops = new List<string>();
					foreach (RVCertificate certificate in certificates)
					{
						if (!rvGops.Contains(certificate.GOP))
						{
							rvGops.Add(certificate.GOP);
						}
					}
					// The search stops at the first service whose FK5001 is one of those GOPs;
					// each loop level checks the flag again to leave the outer loops.
					bool hasRvLeistung = false;
					foreach (KVKScheinContainer container in scheine)
					{
						foreach (List<Leistung> leistungen in container.Leistung.Values)
						{
							foreach (Leistung leistung in leistungen)
							{
								if (rvGops.Contains(leistung.FK5001))
								{
									hasRvLeistung = true;
									break;
								}
							}
							if (hasRvLeistung)
							{
								break;
							}
						}
						if (hasRvLeistung)
						{
							break;
						}
					}
					if (hasRvLeistung)
					{
						packageData = new PackageData();
						packageData.Type = PackageDataType.Ringversuch;
						foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLanr in bsnrLanrs)
						{
							// A BSNR without a cost center found by FindCostCenterByBSNR aborts
							// the whole record with an InsufficientPrivilegesException instead of
							// skipping that BSNR.
							CostCenter costCenter = FindCostCenterByBSNR(bsnrLanr.Key);
							if ((object)costCenter != null)
							{
								SubPackageData bsnrPackage = NewPackage(packageData, FieldKey.BetriebsstaettenNummer, bsnrLanr.Key);
								// Settings are read from the cost center's "/RoundRobin/" property
								// container, defaulting to no participation, unit use 0 and no
								// materials.
								IPropertyContainer properties = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
								bool participation = properties.GetBoolean("RV_Participation", false);
								long unitUse = properties.GetInt64("RV_UnitUse", 0L);
								// The materials setting is a pipe-separated list read by position:
								// "1|0|1" selects material ids 1 and 3. An empty setting splits to
								// a single empty item, so no material is selected.
								string[] materials = properties.GetString("RV_Materials", string.Empty).Split('|');
								if (participation)
								{
									// Participation writes "1", and nested details follow only
									// when this cost center has at least one certificate of its
									// own.
									SubPackageData participationPackage = NewPackage(bsnrPackage, FieldKey.RingversuchTeilnahme, "1");
									long[] costCenterCount = new long[1];
									List<RVCertificate> costCenterCertificates = new RoundRobinData(dbContext).GetRVCertificates(costCenter.ID, "", costCenterCount, DateTime.MinValue);
									if (costCenterCertificates != null && costCenterCertificates.Count > 0)
									{
										// Unit use 0 is written without any device entries under
										// it.
										if (unitUse == 0L)
										{
											NewPackage(participationPackage, FieldKey.RingversuchEinheitenNutzung, unitUse.ToString());
										}
										else
										{
											SubPackageData unitUsePackage = NewPackage(participationPackage, FieldKey.RingversuchEinheitenNutzung, unitUse.ToString());
											for (int i = 0; i < costCenterCertificates.Count; i++)
											{
												// Only certificates of Typ 2 whose material is
												// selected add a device type, with its manufacturer
												// nested below, under the unit-use entry.
												if (costCenterCertificates[i].Typ == 2L && IsMaterialSelected(materials, costCenterCertificates[i].MaterialID))
												{
													NewPackage(NewPackage(unitUsePackage, FieldKey.RingversuchGeraeteTyp, costCenterCertificates[i].Unittyp), FieldKey.RingversuchHersteller, costCenterCertificates[i].Manufacturer);
												}
											}
										}
										// Every certificate of the cost center writes an analyte
										// entry, selected material or not. The type is 0 when the
										// material is unselected or when unit use is 0 and Typ is
										// 2; otherwise it is the certificate's Typ. So a selected
										// Typ 2 gives "0" at unit use 0 and "2" at unit use 3.
										for (int i = 0; i < costCenterCertificates.Count; i++)
										{
											long certificateType = 0L;
											if (IsMaterialSelected(materials, costCenterCertificates[i].MaterialID))
											{
												if (unitUse == 0L && costCenterCertificates[i].Typ == 2L)
												{
													certificateType = 0L;
												}
												else
												{
													certificateType = costCenterCertificates[i].Typ;
												}
											}
											NewPackage(NewPackage(participationPackage, FieldKey.RingversuchAnalytId, costCenterCertificates[i].AnalytID), FieldKey.RingversuchZertifikatTyp, certificateType.ToString());
										}
									}
								}
								else
								{
									// Non-participation writes only the "0" flag and reads no
									// certificates.
									NewPackage(bsnrPackage, FieldKey.RingversuchTeilnahme, "0");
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
			return packageData;
		}

		#region Scheine

		#region Notfall (0104)

		/// <summary>
		/// Emergency schein: the common sections, then the treatment period, accident day and
		/// FK4243 when the schein is a NotfallSchein; any other schein type gets only the common
		/// sections.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData packageData = new PackageData();
			ParseCommonPackages(container, packageData);
			packageData.Type = PackageDataType.Zusatz;
			NotfallSchein notfallSchein = (container.Schein as NotfallSchein);
			if (notfallSchein != null)
			{
				// The period is written only when both bounds exist; the two eight-digit dates are
				// joined into one 16-character value.
				if (notfallSchein.FK4125Von.HasValue && notfallSchein.FK4125Bis.HasValue)
				{
					NewPackage(packageData, FieldKey.Behandlungsterilum, string.Concat(notfallSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture), notfallSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
				}
			}
			if (notfallSchein != null)
			{
				NewOptionalPackage(packageData, FieldKey.Unfalltag, notfallSchein.FK4126);
				NewPackage(packageData, FieldKey.UnfallNotfall, notfallSchein.FK4243);
			}
			return packageData;
		}

		#endregion Notfall (0104)

		#region Belegärztliche Behandlung (0103)

		/// <summary>
		/// Inpatient-physician schein: creation date, accident day, delivery day, then
		/// subgroup-dependent fields, ranges and the confirmation flag.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData result = new PackageData();
			ParseCommonPackages(container, result);
			result.Type = PackageDataType.Belegarzt;
			BelegaerztlicheBehandlung belegaerztlicheBehandlung = (container.Schein as BelegaerztlicheBehandlung);
			NewPackage(result, FieldKey.ErstellungsdatumSchein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			if (belegaerztlicheBehandlung != null)
				NewOptionalPackage(result, FieldKey.Unfalltag, belegaerztlicheBehandlung.FK4126);
			// The delivery day comes from the patient, not the schein, and is written even when
			// the schein is not a BelegaerztlicheBehandlung.
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			// Without the specific schein type, only the common sections and dates above are
			// returned.
			if (belegaerztlicheBehandlung == null)
			{
				return result;
			}
			// In the hospital-care subgroup the three AddTo fields and the age-class/sum pair are
			// written even when empty; other subgroups write the pair only when FK4218 has
			// content.
			if (belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.BelegaerztlicheBehandlungImKrankenhauspflegebereich)
			{
				AddTo(result, FieldKey.VDatumVonHuerde, belegaerztlicheBehandlung.FK4205, 60);
				AddTo(result, FieldKey.VDatumVonStaerke, belegaerztlicheBehandlung.FK4207, 60);
				AddTo(result, FieldKey.VDatumVonLippenkiefergaumenraum, belegaerztlicheBehandlung.FK4208, 60);
				// The sum is nested under the age class it belongs to.
				NewPackage(NewPackage(result, FieldKey.Altersklasse, belegaerztlicheBehandlung.FK4218), FieldKey.Abrechnungssumme, belegaerztlicheBehandlung.FK4242);
			}
			// AKR mono relevant:  only AbrSummen if there is really something in it.
			else if (!string.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
			{
				NewPackage(NewPackage(result, FieldKey.Altersklasse, belegaerztlicheBehandlung.FK4218), FieldKey.Abrechnungssumme, belegaerztlicheBehandlung.FK4242);
			}
			foreach (FK4233 fK4233 in belegaerztlicheBehandlung.FK4233)
			{
				// Each FK4233 range gives one entry of two eight-digit dates joined together.
				NewPackage(result, FieldKey.Geltungsbereich, fK4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fK4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			if (belegaerztlicheBehandlung != null && belegaerztlicheBehandlung.FK4204)
			{
				NewPackage(result, FieldKey.Bestaetigungsflag, _EgkFlag);
			}
			return result;
		}

		#endregion Belegärztliche Behandlung (0103)

		#region Überweisung (0102)

		/// <summary>
		/// Referral schein: creation date, treatment period, accident and delivery day, then fields
		/// chosen by the subgroup FK4239.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData result = new PackageData();
			ParseCommonPackages(container, result);
			result.Type = PackageDataType.Ueberweisung;
			NewPackage(result, FieldKey.ErstellungsdatumSchein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			Ueberweisung ueberweisung = (container.Schein as Ueberweisung);
			if (ueberweisung != null)
			{
				if (ueberweisung.FK4125Von.HasValue && ueberweisung.FK4125Bis.HasValue)
				{
					NewPackage(result, FieldKey.Behandlungsterilum, string.Concat(ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture), ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
				}
			}
			if (ueberweisung != null)
				NewOptionalPackage(result, FieldKey.Unfalltag, ueberweisung.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			if (ueberweisung == null)
			{
				return result;
			}
			// Both hospital-care subgroups always pass FK4205 to AddTo and add FK4207 and FK4208
			// only when set; every other subgroup adds each of the three only when set.
			if (ueberweisung.FK4239 == ScheinUntergruppe.RueberweisungImKrankenhauspflegebereich)
			{
				AddTo(result, FieldKey.VDatumVonHuerde, ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
				{
					AddTo(result, FieldKey.VDatumVonStaerke, ueberweisung.FK4207, 60);
				}
				if (ueberweisung.FK4208 != null)
				{
					AddTo(result, FieldKey.VDatumVonLippenkiefergaumenraum, ueberweisung.FK4208, 60);
				}
			}
			else if (ueberweisung.FK4239 == ScheinUntergruppe.BestellungImKrankenhauspflegebereich)
			{
				AddTo(result, FieldKey.VDatumVonHuerde, ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
				{
					AddTo(result, FieldKey.VDatumVonStaerke, ueberweisung.FK4207, 60);
				}
				if (ueberweisung.FK4208 != null)
				{
					AddTo(result, FieldKey.VDatumVonLippenkiefergaumenraum, ueberweisung.FK4208, 60);
				}
			}
			else
			{
				if (ueberweisung.FK4205 != null)
				{
					AddTo(result, FieldKey.VDatumVonHuerde, ueberweisung.FK4205, 60);
				}

				if (ueberweisung.FK4207 != null)
				{
					AddTo(result, FieldKey.VDatumVonStaerke, ueberweisung.FK4207, 60);
				}

				if (ueberweisung.FK4208 != null)
				{
					AddTo(result, FieldKey.VDatumVonLippenkiefergaumenraum, ueberweisung.FK4208, 60);
				}
			}
			// AKR mono relevant:  only AbrSummen if there is really something in it.
			if (!string.IsNullOrEmpty(ueberweisung.FK4218))
			{
				// The age-class/sum pair and the referral-from-other-doctors field exclude each
				// other: an empty FK4218 writes FK4219 instead.
				NewPackage(NewPackage(result, FieldKey.Altersklasse, ueberweisung.FK4218), FieldKey.Abrechnungssumme, ueberweisung.FK4242);
			}
			else
			{
				NewPackage(result, FieldKey.UeberweisungVonAnderenAerzten, ueberweisung.FK4219);
			}
			// Points for minor services are written only when non-empty.
			if (!string.IsNullOrEmpty(ueberweisung.FK4220))
			{
				NewPackage(result, FieldKey.PunkteGeringfuegigeErbr, ueberweisung.FK4220);
			}
			// Referral type, day marker and flat-rate number apply only to the ordering and
			// return-from-operation subgroups.
			if (ueberweisung.FK4239 == ScheinUntergruppe.BestellungImKrankenhauspflegebereich ||
					ueberweisung.FK4239 == ScheinUntergruppe.RueckkehrVonOperationenKrankenhaus)
			{
				// Values of FK4221 not listed here write no referral-type entry.
				switch (ueberweisung.FK4221)
				{
					case UeberweisungsArt.RueckKonsiliarueberweisung:
						NewPackage(result, FieldKey.UeberweisungsArt, "4");
						break;

					case UeberweisungsArt.BestellungFachgebietsfremdUeberweisung:
						NewPackage(result, FieldKey.UeberweisungsArt, "1");
						break;

					case UeberweisungsArt.AnforderungVonOPBericht:
						NewPackage(result, FieldKey.UeberweisungsArt, "2");
						break;

					// The same referral kind maps to "1" after a return from operation and to "3"
					// for an order.
					case UeberweisungsArt.BestellungChefarztbehandlung:
						if (ueberweisung.FK4239 == ScheinUntergruppe.RueckkehrVonOperationenKrankenhaus)
						{
							NewPackage(result, FieldKey.UeberweisungsArt, "1");
						}
						else
						{
							NewPackage(result, FieldKey.UeberweisungsArt, "3");
						}
						break;
				}
				// The time-based billing value is written only together with its day marker,
				// nested below it.
				if (!string.IsNullOrEmpty(ueberweisung.FK4217))
				{
					NewPackage(NewPackage(result, FieldKey.Tageskennzeichenberechnung, ueberweisung.FK4217), FieldKey.Zeitbasierteabrechnung, ueberweisung.FK4241);
				}
				if (!string.IsNullOrEmpty(ueberweisung.FK4229))
				{
					NewPackage(result, FieldKey.GnrDesPauschalvertrages, ueberweisung.FK4229);
				}
			}
			// Psychotherapy details are written only when FK4234 is set.
			if (ueberweisung.FK4234)
			{
				ParsePsychoTherapy(ueberweisung.FK4235, result);
			}
			if (ueberweisung != null && ueberweisung.FK4204)
			{
				NewPackage(result, FieldKey.Bestaetigungsflag, _EgkFlag);
			}
			return result;
		}

		#endregion Überweisung (0102)

		#region Ambulante Behandlung (0101)

		/// <summary>
		/// Outpatient schein: the same dates as the referral, plus the psychotherapy, expert-review
		/// and confirmation entries when their flags are set.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			var result = new PackageData();
			ParseCommonPackages(container, result);
			// This method gives the record the Verordnung type.
			result.Type = PackageDataType.Verordnung;
			NewPackage(result, FieldKey.ErstellungsdatumSchein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
			if (ambulanteBehandlung != null)
			{
				if (ambulanteBehandlung.FK4125Bis.HasValue && ambulanteBehandlung.FK4125Von.HasValue)
				{
					NewPackage(result, FieldKey.Behandlungsterilum, string.Concat(ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture), ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
				}
			}
			if (ambulanteBehandlung != null)
				NewOptionalPackage(result, FieldKey.Unfalltag, ambulanteBehandlung.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			// Each flag is checked together with the cast, because a schein of another type gets
			// none of these entries.
			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
			{
				ParsePsychoTherapy(ambulanteBehandlung.FK4235, result);
			}
			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
			{
				NewPackage(result, FieldKey.Gutachterverfahren, _EgkFlag);
			}
			if (ambulanteBehandlung != null && ambulanteBehandlung.FK4204)
			{
				NewPackage(result, FieldKey.Bestaetigungsflag, _EgkFlag);
			}
			return result;
		}

		#endregion Ambulante Behandlung (0101)

		#endregion Scheine

		#region Hilfsmethoden

		/// <summary>
		/// Material ids are 1-based positions in the split setting, and only an exact "1" counts.
		/// With {"1","0"}, id 1 is true, id 2 is false, and ids 0 and 3 are false because they fall
		/// outside the array.
		/// </summary>
		private static bool IsMaterialSelected(string[] materials, long materialId)
		{
			long index = materialId - 1L;
			return index >= 0L && index < materials.Length && materials[index] == "1";
		}

		/// <summary>
		/// Writes a psychotherapy marker "1", then per approval one date entry with an optional
		/// approval date and, from ParseBewilligteLeistung, the approved services nested below it.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			SubPackageData subPackageData = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
			foreach (FK4235 current in anerkennungsBescheidDatums)
			{
				SubPackageData parent = NewPackage(subPackageData, FieldKey.PsychotherapieAnerkennungsbescheid, current.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				DateTime? fk4247 = current.FK4247;
				if (fk4247.HasValue)
				{
					NewPackage(parent, FieldKey.Genehmigungsdatum, current.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}
				ParseBewilligteLeistung(current, parent);
			}
		}

		/// <summary>
		/// Writes the shared schein sections: patient and card data, schein data, services by
		/// visit, diagnoses and permanent diagnoses. The AKR setting is read once and passed to
		/// both diagnosis sections.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			bool aKRAktiv = CurrentCostCenter.AKR_Aktiv;
			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, aKRAktiv);
			Parse3670(container, scheinData, aKRAktiv);
		}

		/// <summary>
		/// Permanent diagnoses are all written when AKR is off; when it is on, only those marked
		/// billing-relevant are written.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (var permanentScheinDiagnosis in container.PermanentDiagnoses)
			{
				if (!AKRAktiv || permanentScheinDiagnosis.IsAbrechnungsrelevant)
				{
					// Sureness is always written for a permanent diagnosis, and side localization
					// only when it is not None.
					var subPackageData = NewPackage(scheinData, FieldKey.DauerDiagnoseGekennzeichnet, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);
					NewPackage(subPackageData, FieldKey.DiagnoseGekennzeichnetSicherheit, DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
					if (permanentScheinDiagnosis.FK3675 != SideLocalization.None)
					{
						NewPackage(subPackageData, FieldKey.DiagnoseSeitenlokalisationKodiert, SideLocalizationToString(permanentScheinDiagnosis.FK3675));
					}
					AddTo(subPackageData, FieldKey.DiagnoseGekennzeichnetVon, permanentScheinDiagnosis.FK3676, 60);
					AddTo(subPackageData, FieldKey.DiagnoseGekennzeichnetBis, permanentScheinDiagnosis.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Schein diagnoses follow the same AKR filter as permanent diagnoses.
		/// </summary>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (var scheinDiagnosis in container.Diagnoses)
			{
				if (!AKRAktiv || scheinDiagnosis.IsAbrechnungsrelevant)
				{
					var subPackageData = NewPackage(scheinData, FieldKey.Diagnose, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
					// Sureness is skipped for Unknown and for any integer outside the enum's
					// defined values.
					if (scheinDiagnosis.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
					{
						NewPackage(subPackageData, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
					}
					if (scheinDiagnosis.FK6004 != SideLocalization.None)
					{
						NewPackage(subPackageData, FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(scheinDiagnosis.FK6004));
					}
					AddTo(subPackageData, FieldKey.DiagnoseVon, scheinDiagnosis.FK6006, 60);
					AddTo(subPackageData, FieldKey.DiagnoseBis, scheinDiagnosis.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Writes one start-date entry per visit and, under it, one GNR entry per service with its
		/// additional data, treating site and LANR.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PatientVisit patientVisit in container.Leistung.Keys)
			{
				SubPackageData subPackageData = NewPackage(scheinData, FieldKey.BehandlungStartDatum, patientVisit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				foreach (Leistung leistung in container.Leistung[patientVisit])
				{
					SubPackageData parent = NewPackage(subPackageData, FieldKey.GNR, leistung.FK5001);
					// A multiplier is written only for quantities 2 to 99, as two digits: 3
					// becomes "03", while 1 or 100 writes nothing.
					if (leistung.Quantity > 1 && leistung.Quantity < 100)
					{
						NewPackage(parent, FieldKey.Abrechnungsmultiplikator, ((int)leistung.Quantity).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
					}
					// These entries are created without a parent while the additions are scanned
					// and are attached after the loop, so whether and where they appear depends on
					// which other additions exist.
					SubPackageData subPackageData2 = null;
					SubPackageData subPackageData3 = null;
					SubPackageData subPackageData4 = null;
					SubPackageData subPackageData5 = null;
					SubPackageData subPackageData6 = null;
					SubPackageData subPackageData7 = null;
					var durchfuehrungZusaetze = new List<LeistungsZusatz>();
					var erstattungArtZusaetze = new List<LeistungsZusatz>();
					string allZusatztexteForZusatz = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Ueberweisungsschein, leistung.Zusatzangaben);
					// Texts that are null, empty or only whitespace are ignored.
					if (!string.IsNullOrEmpty(allZusatztexteForZusatz) && !string.IsNullOrEmpty(allZusatztexteForZusatz.Trim()))
					{
						// The assistance text is kept aside and reaches the output only when a
						// RezidivePNPodagr addition gives it a parent below.
						subPackageData2 = NewPackage((SubPackageData)null, FieldKey.VerznZurAssistenzfrWarumIstAssistenzNoetig, allZusatztexteForZusatz);
					}
					allZusatztexteForZusatz = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Bebildungsmessungsmethodik, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(allZusatztexteForZusatz) && !string.IsNullOrEmpty(allZusatztexteForZusatz.Trim()))
					{
						// Long texts go through AddChunkedDataToPackage with a width of 60.
						AddChunkedDataToPackage(parent, FieldKey.Abbildungsmessungsmethodik, allZusatztexteForZusatz, 60); // inString(60)
					}
					allZusatztexteForZusatz = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Technologiebewertung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(allZusatztexteForZusatz) && !string.IsNullOrEmpty(allZusatztexteForZusatz.Trim()))
					{
						AddChunkedDataToPackage(parent, FieldKey.Bewertungsergebnis, allZusatztexteForZusatz, 60); // inString(60)
					}
					allZusatztexteForZusatz = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.InfoText, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(allZusatztexteForZusatz) && !string.IsNullOrEmpty(allZusatztexteForZusatz.Trim()))
					{
						AddChunkedDataToPackage(parent, FieldKey.Infotext, allZusatztexteForZusatz, 60); // inString(60)
					}
					allZusatztexteForZusatz = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.WoherIstBekannt, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(allZusatztexteForZusatz) && !string.IsNullOrEmpty(allZusatztexteForZusatz.Trim()))
					{
						AddChunkedDataToPackage(parent, FieldKey.WoherIstBekanntVZR, allZusatztexteForZusatz, 60);
					}
					// Each addition is mapped by its kind. For the kinds stored in the detached
					// variables, a later occurrence replaces an earlier one, so only the last one
					// is written.
					foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
					{
						switch (leistungsZusatz.Zusatzangabe)
						{
							case Keytabs.GnrZusatzangabe.Operationsschluessel:
								NewPackage(parent, FieldKey.EBMOPSISchluessel, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.WasMachtRechnungsbetraegeAus:
								NewPackage(parent, FieldKey.WasMachtBetragInhaltlichAus, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.ArztBegruendung:
								// A doctor's justification is not written on Auftragsleistung
								// scheine.
								if (container.Schein.ScheinType != ScheinType.Auftragsleistung)
								{
									NewPackage(parent, FieldKey.BegruendungDesArztesVZR, leistungsZusatz.Zusatztext);
								}
								break;

							case Keytabs.GnrZusatzangabe.Seitenlokalisation:
								NewPackage(parent, FieldKey.SeitenlokKodiertVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.Behandlungsgrund:
								NewPackage(parent, FieldKey.BehandlungsgrundVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.LabArtDerUntersuchung:
								NewPackage(parent, FieldKey.ArtDerUntersuchungVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.ZeitlicherUmfang:
								NewPackage(parent, FieldKey.ZeitlUmfangVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.MoeglicheZeitlAngabe:
								subPackageData5 = NewPackage((SubPackageData)null, FieldKey.MZEZeitlicherUmfang, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.Fallnummern:
								subPackageData3 = NewPackage((SubPackageData)null, FieldKey.Falldatenzeile, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.KoloskopieImAnschlussPolypabtragung:
								NewPackage(parent, FieldKey.KoloskopieImAnschlussPolypabtragung, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.ProzedurenschluesselOPStext:
								NewPackage(parent, FieldKey.ProzedurenschluesselOPStext, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.Anaesthesiezuschlag:
								// The surcharge is zero-padded to three characters, so "5" becomes
								// "005".
								NewPackage(parent, FieldKey.AnaesthesiezuschlagVZR, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
								break;

							case Keytabs.GnrZusatzangabe.RezidivePNPodagr:
								subPackageData4 = NewPackage((SubPackageData)null, FieldKey.RezidivePNPodagr, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.AngabenZumRisikostratifizierungsindex:
								subPackageData6 = NewPackage((SubPackageData)null, FieldKey.DatenZumRisikoStratifizierungsindex, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.StentNetzprothese:
								NewPackage(parent, FieldKey.StentNetzprotheseVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.Durchfuehrung:
								durchfuehrungZusaetze.Add(leistungsZusatz);
								break;

							case Keytabs.GnrZusatzangabe.Zusatzbegruendung:
								NewPackage(parent, FieldKey.ZusatzbegruendungVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.MedizinischBedeutsamerYSatzDesGebuehrenZifferbegruendung:
								NewPackage(parent, FieldKey.MedizinischBedeutsamerYSatzDesGebuehrenZifferbegruendung, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.PatientBeantragtAbrechnung:
								subPackageData7 = NewPackage((SubPackageData)null, FieldKey.BeantragungDerAbrechnung, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.BelehrtUeberNichtGKVErstattung:
								NewPackage(parent, FieldKey.BelehrtUeberNichtGKVErstattungVZR, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.BelehrtUeberNichtGKVErstattungArt:
								erstattungArtZusaetze.Add(leistungsZusatz);
								break;

							case Keytabs.GnrZusatzangabe.ExtraordinaererBefund:
								NewPackage(parent, FieldKey.ExtraordinaererBefund, leistungsZusatz.Zusatztext);
								break;

							case Keytabs.GnrZusatzangabe.WesentlicheMacularDegeneration:
								NewPackage(parent, FieldKey.WesentlicheMacularDegeneration, leistungsZusatz.Zusatztext);
								break;
						}
					}
					// Attachment order under the service is RezidivePNPodagr (with the assistance
					// text copied in), case data, then risk-index data. The time entry appears
					// only under case data and the billing request only under risk data; without
					// their parent neither is written.
					if (subPackageData4 != null)
					{
						if (subPackageData2 != null)
						{
							AddChunkedDataToPackage(subPackageData4, FieldKey.VerznZurAssistenzfrWarumIstAssistenzNoetig, subPackageData2.Value, 60);
						}
						parent.SubPackages.AddLast(subPackageData4);
					}
					if (subPackageData3 != null)
					{
						parent.SubPackages.AddLast(subPackageData3);
					}
					if (subPackageData5 != null && subPackageData3 != null)
					{
						subPackageData3.SubPackages.AddLast(subPackageData5);
					}
					if (subPackageData6 != null)
					{
						parent.SubPackages.AddLast(subPackageData6);
					}
					if (subPackageData7 != null && subPackageData6 != null)
					{
						subPackageData6.SubPackages.AddLast(subPackageData7);
					}
					// Each Durchfuehrung entry takes at most one reimbursement-type entry with the
					// same GroupPosition, and a matched one is removed so it cannot pair twice.
					// With Durchfuehrung at positions 1 and 2 and a type at 2, only the second
					// gets a child; unmatched types are not written.
					foreach (LeistungsZusatz leistungsZusatz2 in durchfuehrungZusaetze)
					{
						SubPackageData subPackageData9 = NewPackage(parent, FieldKey.VerznDurchgefuehrteLeistung, leistungsZusatz2.Zusatztext);
						for (int i = 0; i < erstattungArtZusaetze.Count; i++)
						{
							if (leistungsZusatz2.GroupPosition == erstattungArtZusaetze[i].GroupPosition)
							{
								NewPackage(subPackageData9, FieldKey.BelehrtUeberNichtGKVErstattungArtVZR, erstattungArtZusaetze[i].Zusatztext);
								erstattungArtZusaetze.RemoveAt(i);
								break;
							}
						}
					}
					// lANR holds a BSNR: the service's own AdditionalInfos.Bsnr when set,
					// otherwise the current cost center's BSNR.
					string lANR;
					if (leistung.AdditionalInfos != null)
					{
						if (string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
						{
							lANR = CurrentCostCenter.BSNR;
						}
						else
						{
							lANR = leistung.AdditionalInfos.Bsnr;
						}
					}
					else
					{
						lANR = CurrentCostCenter.BSNR;
					}
					NewPackage(parent, FieldKey.BSNBehandler, lANR);
					NewPackage(parent, FieldKey.LANR, leistung.Lanr);
				}
			}
		}

		/// <summary>
		/// Writes the schein's subgroup, billing VKNR, WOP, card reader data, IK, insurance status,
		/// fee schedule, physician group, billing markers and subgroup hint.
		/// </summary>
		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			NewPackage(scheinData, FieldKey.ScheinUntergruppe, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.AbrechnungsVKNR, container.KVK.VKNR);
			NewPackage(scheinData, FieldKey.Wop, KtabToString(container.Schein.FK4106));
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
			{
				NewPackage(scheinData, FieldKey.Lesegeraeteschluessel, container.KVK.ReaderApprovalNumber);
			}
			if (container.KVK.LastRead.HasValue)
			{
				NewPackage(scheinData, FieldKey.LeseDatumKarteSCP, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			if (container.KVK.ValidUntil.HasValue)
			{
				// Validity is month and two-digit year, so July of a year ending in 26 becomes
				// "0726".
				NewPackage(scheinData, FieldKey.NachpruefungKarteGueltigBis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
			}
			// Drop the two-digit prefix of the IK
			var iK = container.KVK.IK;
			// Only IKs longer than seven characters are shortened, so a nine-character IK keeps
			// its last seven and a seven-character one stays as it is.
			if (!string.IsNullOrEmpty(iK) && iK.Length > 7)
				iK = iK.Substring(2);
			NewPackage(scheinData, FieldKey.IKKarteSCP, iK);
			if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
			{
				NewPackage(scheinData, FieldKey.PruefungVersichertenstatus, container.KVK.OldVersichertenstatus);
			}

			if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
			{
				NewPackage(scheinData, FieldKey.KarteSTATUSERGAENZUNG, container.KVK.Statusergaenzung);
			}
			NewPackage(scheinData, FieldKey.GebuehrenordnungProQuartal, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.Arztgruppe, AbrechnungsGebietToString(container.Schein.FK4122));
			if (container.Schein.FK4123 != PersonenKreis.None)
			{
				NewPackage(scheinData, FieldKey.AbrechnungsKennzeichen1, PersonenKreisToString(container.Schein.FK4123));
			}
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// remove dashes from the value
				string s = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.AbrechnungsKennzeichen2, s);
			}
			// The practice-fee flag is written only when FK4202 is set.
			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.Praxisgebuehr, _EgkFlag);
			}
			NewPackage(scheinData, FieldKey.ScheinUntergruppenHinweis, ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Writes the patient and card section: identifiers, name, birth date, insurant number or
		/// SCP, reading method, address, insurant type and gender. An invalid membership id throws
		/// and aborts the whole schein.
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kVK = container.KVK;
			string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// The first pattern is 6 to 12 digits only; the second is one letter followed by
			// exactly 9 digits.
			const string scKvvRegEx = "^\\d{6,12}$";
			const string cdmRegEx = @"^[A-Za-z]{1}\d{9}$";
			// Patient number and schein id go through NewOptionalPackage, unlike the card fields
			// below.
			NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.DatenUID, scheinId);
			if (!string.IsNullOrEmpty(kVK.NameAffix) && kVK.NameAffix.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.NamenszusatzKarteninhaber, kVK.NameAffix.Trim());
			}
			NewPackage(scheinData, FieldKey.NameKartenInhaber, kVK.Name);
			NewPackage(scheinData, FieldKey.VornameKartenInhaber, kVK.FirstName);
			// Dots are removed from the card's birth date, so "dd.MM.yyyy" becomes "ddMMyyyy".
			NewPackage(scheinData, FieldKey.GeburtsdatumKartenInhaber, kVK.DateOfBirth.Replace(".", string.Empty));
			if (!string.IsNullOrEmpty(kVK.Title) && kVK.Title.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.TitelKartenInhaber, kVK.Title.Trim());
			}
			// The name used in error messages is "Name, FirstName", or whichever of the two is
			// present.
			var patientNameForErrorMessage = string.Empty;
			if (kVK.Name != null && kVK.Name.Length > 0)
			{
				patientNameForErrorMessage += kVK.Name;
			}
			if (kVK.FirstName != null && kVK.FirstName.Length > 0)
			{
				if (patientNameForErrorMessage.Length > 0)
				{
					patientNameForErrorMessage += ", ";
				}
				patientNameForErrorMessage += kVK.FirstName;
			}

			//Redmine #1022203
			if (string.IsNullOrEmpty(kVK.MembershipID))
			{
				//The KVK number is empty - Send the historical KV number
				if (!string.IsNullOrEmpty(kVK.HistoricalKVKNumber) && Regex.IsMatch(kVK.HistoricalKVKNumber, scKvvRegEx))
				{
					// With no membership id, the historical number is sent only when it is 6 to 12
					// digits, so the schein may carry no insurant number at all.
					NewPackage(scheinData, FieldKey.Versichertennummer, kVK.HistoricalKVKNumber);
				}
			}
			else if (kVK.CardType != KVKCardType.NOTER)
			{
				//The KVK number may be an SCP
				if (Regex.IsMatch(kVK.MembershipID, cdmRegEx))
				{
					// For cards other than NOTER the membership id must be a letter and nine
					// digits, otherwise the method throws.
					NewPackage(scheinData, FieldKey.SCP, kVK.MembershipID);

					// The reading method starts as the card type's integer value minus one.
					int lesart = (int)kVK.CardType;
					lesart--;
					if (kVK.LastRead != null)
					{
						if (container.Schein.FK4239 != ScheinUntergruppe.RueberweisungImKrankenhauspflegebereich &&
								container.Schein.FK4239 != ScheinUntergruppe.RueckkehrVonOperationenKrankenhaus &&
								container.Schein.FK4239 != ScheinUntergruppe.BestellungImKrankenhauspflegebereich)
						{
							// The CDM version is written only outside the three hospital
							// subgroups, after FixCDMVersion, and only when non-empty.
							string cdmVersion = FixCDMVersion(kVK.CDMVersion, false);
							if (!string.IsNullOrEmpty(cdmVersion))
							{
								NewPackage(scheinData, FieldKey.CompDigStand, cdmVersion);
							}
						}
						// With no last-read date, or with a reader approval number, the reading
						// method is "0". Otherwise, outside the hospital subgroups, it is clamped
						// to 1..2, so a computed 0 becomes 1 and 4 becomes 2; inside them the
						// unclamped value is written.
						if (string.IsNullOrEmpty(kVK.ReaderApprovalNumber))
						{
							if (container.Schein.FK4239 != ScheinUntergruppe.RueberweisungImKrankenhauspflegebereich &&
								container.Schein.FK4239 != ScheinUntergruppe.RueckkehrVonOperationenKrankenhaus &&
								container.Schein.FK4239 != ScheinUntergruppe.BestellungImKrankenhauspflegebereich)
							{
								if (lesart <= 0)
									lesart = 1;
								if (lesart > 2)
									lesart = 2;
								NewPackage(scheinData, FieldKey.Lesart, lesart.ToString());
							}
							else
							{
								NewPackage(scheinData, FieldKey.Lesart, lesart.ToString());
							}
						}
						else
						{
							NewPackage(scheinData, FieldKey.Lesart, "0");
						}
					}
					else
					{
						NewPackage(scheinData, FieldKey.Lesart, "0");
					}
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kVK.MembershipID, patientNameForErrorMessage));
				}
				// A valid historical number is sent in addition to the SCP.
				if (!string.IsNullOrEmpty(kVK.HistoricalKVKNumber) && Regex.IsMatch(kVK.HistoricalKVKNumber, scKvvRegEx))
				{
					NewPackage(scheinData, FieldKey.Versichertennummer, kVK.HistoricalKVKNumber);
				}
			}
			else
			{
				//The KVK card is an NOTER (non insurance card). in this case, only
				//the card number may have sufficient information
				if (Regex.IsMatch(kVK.MembershipID, scKvvRegEx))
				{
					// A NOTER card's membership id must be 6 to 12 digits and is sent as the
					// insurant number, otherwise the method throws.
					NewPackage(scheinData, FieldKey.Versichertennummer, kVK.MembershipID);
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kVK.MembershipID, patientNameForErrorMessage));
				}
			}
			if (!string.IsNullOrEmpty(kVK.Street))
			{
				NewPackage(scheinData, FieldKey.StrasseKartenInhaber, kVK.Street);
			}
			// The zip code substitute is only transmitted if the schein's ktab is normal,
			// otherwise the zip code taken from the card is used
			string zipS = kVK.ZipCodeSubstitute;
			// VerifyZipCodeAndSubstitution receives the substitute by ref and may change it before
			// the choice below.
			VerifyZipCodeAndSubstitution(kVK, container.Schein, ref zipS);
			// The substitute is used only when non-empty and the schein's Ktab is Normal; in every
			// other case the card's zip code is sent.
			if (!string.IsNullOrEmpty(zipS) && container.Schein.FK4106 == Ktab.Normal)
			{
				NewPackage(scheinData, FieldKey.Postleitzahl, zipS);
			}
			else
			{
				NewPackage(scheinData, FieldKey.Postleitzahl, kVK.ZipCode);
			}
			// WLC - not always available.
			if (!string.IsNullOrEmpty(kVK.WLC))
			{
				NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kVK.WLC);
			}
			if (!string.IsNullOrEmpty(kVK.City))
			{
				// the city is limited to 23 characters
				if (kVK.City.Length > 23)
				{
					// Cities longer than 23 characters are cut to their first 23.
					NewPackage(scheinData, FieldKey.OrtKartenInhaber, kVK.City.Substring(0, 23));
				}
				else
				{
					NewPackage(scheinData, FieldKey.OrtKartenInhaber, kVK.City);
				}
			}
			// The card's WOP is written only when it is exactly two characters.
			if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
			{
				NewPackage(scheinData, FieldKey.WopKVK, container.KVK.WOP);
			}

			// Insurant types other than the three listed write no entry.
			switch (kVK.InsurantType)
			{
				case InsurantTypes.KV6:
					NewPackage(scheinData, FieldKey.Versichertenart, "1");
					break;
				case InsurantTypes.KV7:
					NewPackage(scheinData, FieldKey.Versichertenart, "3");
					break;
				case InsurantTypes.KV8:
					NewPackage(scheinData, FieldKey.Versichertenart, "5");
					break;
			}

			// Gender values not listed write no entry.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.Geschlecht, "2");
					break;

				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.Geschlecht, "1");
					break;

				case GenderDef.Undefined:
					NewPackage(scheinData, FieldKey.Geschlecht, "0");
					break;
			}
		}

		#endregion Hilfsmethoden
	}
}
