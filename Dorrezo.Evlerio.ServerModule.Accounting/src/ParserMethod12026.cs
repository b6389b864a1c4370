/*
 * Builds the KVDT billing data for quarter 1/2026 as trees of PackageData and SubPackageData: a
 * file header and file end, the contained-files records, a BSNR record, a round-robin record and
 * one record per Schein kind (0101 to 0104). Each Schein method first calls ParseCommonPackages,
 * which fills the shared record with card and patient data (Parse3000), insurance and Schein data
 * (Parse4000), services per visit day (Parse5000), diagnoses (Parse6000) and permanent diagnoses
 * (Parse3670) in that order. The Schein method then sets the package type and adds its own fields.
 * Fields are created through the base class helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage. The current accounting configuration and cost center come from the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Klasse, die ab Quartal 1/2026 die Datenpakete der KVDT-Abrechnung erzeugt.
	/// </summary>
	internal class ParserMethod12026 : AbstractParserMethod
	{
		#region consts

		/// <summary>
		/// Turned into a Quarter only in ParseBesa for the 0201 BSNR records, while the header's
		/// Abrechnungsquartal comes from CurrentAccountingConfig.Quartal instead.
		/// </summary>
		private const string _quarterString = "12026";

		private const string _EgkFlag = "1";

		/// <summary>
		/// Serves two roles: as the value "00" when no special group, DMP sign or WOP applies, and
		/// as a numeric format string for int.ToString, so an enum value of 4 becomes "04" and one
		/// of 12 stays "12".
		/// </summary>
		private const string _EgkKV = "00";

		#endregion

		#region konstructors

		/// <summary>
		/// Konstruktor der Klasse ParserMethod12026
		/// </summary>
		/// <param name="config">Abrechnungskonfiguration</param>
		/// <param name="costCenter">CostCenter, zu dem abgerechnete Kontakte gehören müssen</param>
		public ParserMethod12026(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{
		}

		#endregion

		#region AbstractParserMethod members

		/// <summary>
		/// The file end package carries only its type and no fields.
		/// </summary>
		internal override Dorrezo.Evlerio.DataExchange.Xdt.PackageData ParseAdt9()
		{
			PackageData adt9Data = new PackageData { Type = PackageDataType.FileEnd };

			return adt9Data;
		}

		/// <summary>
		/// Builds the file header from adt0Info: fields fed with NewPackage are added whatever
		/// their value, the four guarded ones are skipped when null or empty, and the two free text
		/// rooms go through NewOptionalPackage.
		/// </summary>
		internal override Dorrezo.Evlerio.DataExchange.Xdt.PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData adt0Data = new PackageData();

			adt0Data.Type = PackageDataType.FileHeader;

			// Abrechnunsnummer
			NewPackage(adt0Data, FieldKey.Abrechnungsnummer, adt0Info.KbvNumber);

			// Empfänger
			NewPackage(adt0Data, FieldKey.Empfänger, GetEmpfaenger9102FromBSNR(true));

			// Software-Name
			NewPackage(adt0Data, FieldKey.Software, adt0Info.FK9212);

			// Absenderdaten 
			// 01 - Namen
			NewPackage(adt0Data, FieldKey.Absender_1, adt0Info.Fk0102);
			// 012 - Name2
			NewPackage(adt0Data, FieldKey.Absender_2, adt0Info.Fk0121);
			// 013 - Nachname
			NewPackage(adt0Data, FieldKey.Absender_3, adt0Info.Fk0122);
			// 014 - Vorname
			NewPackage(adt0Data, FieldKey.Absender_4, adt0Info.Fk0123);
			// 015 - Ansprechpartner
			NewPackage(adt0Data, FieldKey.Absender_5, adt0Info.Fk0124);
			// 011 - konkreter Ansprechpartner
			if(!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				// Same pattern as for Fk0111, Fk0131 and Fk0132 below: the field is left out
				// entirely when its source value is null or empty.
				NewPackage(adt0Data, FieldKey.Absender_6, adt0Info.Fk0125);
			}
			// 010 - alte PVS-Nummer
			if(!string.IsNullOrEmpty(adt0Info.Fk0111))
			{   NewPackage(adt0Data, FieldKey.Absender_Alte_PVS_Nummer, adt0Info.Fk0111);
			}
			// 016 - Straße
			NewPackage(adt0Data, FieldKey.Absender_7, adt0Info.Fk0126);
			// 017 - Postleitzahl
			NewPackage(adt0Data, FieldKey.Absender_Postleitzahl, adt0Info.Fk0127);
			// 018 - Stadt
			NewPackage(adt0Data, FieldKey.Absender_Stadt, adt0Info.Fk0128);

			// 019 - Landkreis
			NewPackage(adt0Data, FieldKey.Absender_Landkreis, adt0Info.Fk0129);
			// 020 - Land
			NewPackage(adt0Data, FieldKey.Absender_Land, adt0Info.Fk0130);
			// 021 - Telefon-ETB
			if(!string.IsNullOrEmpty(adt0Info.Fk0131))
			{  	NewPackage(adt0Data, FieldKey.Absender_Telefon_ETB, adt0Info.Fk0131);
			}
			// 03 - BSNR
			NewPackage(adt0Data, FieldKey.Absender_KV_Nr, adt0Info.Fk0103);
			// 022 - Teleanschluss
			if(!string.IsNullOrEmpty(adt0Info.Fk0132))
			{   NewPackage(adt0Data, FieldKey.Absender_Teleanschluss, adt0Info.Fk0132);
			}

			// Lieferdatum
			NewPackage(adt0Data, FieldKey.Lieferdatum, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

			// Abrechnungsquartal
			NewPackage(adt0Data, FieldKey.Abrechnungsquartal, this.CurrentAccountingConfig.Quartal.ToString());

			// Freie Texträume -- optional
			// FreesTextraum 1
			NewOptionalPackage(adt0Data, FieldKey.Freier_Textraum_1, adt0Info.FK9250);
			// FreesTextraum 2 -- optional
			NewOptionalPackage(adt0Data, FieldKey.Freier_Textraum_2, adt0Info.FK9251);


			// 3. Rückgabe
			return adt0Data;
		}

		/// <summary>
		/// Both strings are written as handed in; only the creation date is computed, as today's
		/// date in invariant yyyyMMdd form, for example 20260115.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData containedData = new PackageData { Type = PackageDataType.ContainedFiles };

			// Erzeugungsdatum
			NewPackage(containedData, FieldKey.ErstellungsDatumDateienAusserKVK, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

			// Kodierung
			NewPackage(containedData, FieldKey.ZielzeichensatzkennungDateienAusserKVK, destEncodingSign);

			// weitere Pakete
			NewPackage(containedData, FieldKey.AufzaehlungEnthaltenerDateienAusserKVK, containedPackages);


			//Rückgabe
			return containedData;
		}

		/// <summary>
		/// Like the file end, this closing package has a type and no fields.
		/// </summary>
		internal override PackageData ParseCon9()
		{
			PackageData containedData = new PackageData();

			// 1. Typ ist CON9
			containedData.Type = PackageDataType.EndOfContainedFilesOtherThenKVKIndex;

			// 2. Rückgabe
			return containedData;
		}

		/// <summary>
		/// No practice package is produced; callers receive null rather than an empty package.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}

		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData besaData = new PackageData { Type = PackageDataType.Besa };

			// The 0201 records are built with the fixed quarter from _quarterString, not with the
			// configured accounting quarter.
			this.ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));

			// Satzart 0213 pro BSNR mit Sprechstundenzeiten
			this.ParseBSNRs0213(besaData, scheine);

			return besaData;
		}

		/// <summary>
		/// Returns null when GetBSNRLaNr finds no BSNR for the cost center and Scheine; otherwise
		/// one round-robin entry is written per BSNR, with "1" and certificate details when the
		/// BSNR takes part and any billed service matches a certificate GOP, else "0".
		/// </summary>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			Dictionary<string, Dictionary<string, long>> _arztBsnrDataToSend = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
			PackageData rvsaData = null;

			// The if without braces governs the whole using block, so with no BSNR no database
			// context is opened and rvsaData stays null.
			if(_arztBsnrDataToSend.Count > 0)
			using(DbContext ctx = new DbContext())
			{
				RoundRobinData rrdata = new RoundRobinData(ctx);

				long[] analytids = { 0 };
				// This first query uses id 0, an empty string, an analyt id array holding only 0
				// and DateTime.MinValue; its result is used only to collect GOP codes for the
				// service scan below.
				List<RVCertificate> rvCertificates = rrdata.GetRVCertificates(0, "", analytids, DateTime.MinValue);

				// Schauen ob die von diesem CostCenter benutzen Round Robin Ids in der Liste der zu versendenden RVCertificates enthalten sind.
				List<string> validRRIds = new List<string>();
				// Collects each GOP once; the list is only read with Contains afterwards, so
				// duplicates would not change the outcome.
				foreach(RVCertificate irvCertificate in rvCertificates)
				{
					if(!validRRIds.Contains(irvCertificate.GOP))
					{
						validRRIds.Add(irvCertificate.GOP);
					}
				}

				// RR Leistung in Scheinen gefunden?
				bool rvLeistungInScheinenFound = false;
				// The three breaks leave all loops at the first service whose FK5001 matches a
				// GOP. The flag covers all Scheine together, not one BSNR, so a single match
				// anywhere lets every participating BSNR write "1".
				foreach(KVKScheinContainer container in scheine)
				{
					foreach(List<Leistung> leistungenlistByDate in container.Leistung.Values)
					{
						foreach(Leistung leistung in leistungenlistByDate)
						{
							if(validRRIds.Contains(leistung.FK5001))
							{
								rvLeistungInScheinenFound = true;
								break;
							}
						}
						if(rvLeistungInScheinenFound)
						{
							break;
						}
					}
					if(rvLeistungInScheinenFound)
					{
						break;
					}
				}

				// Satzart 0200 pro BSNR zu diesem Versand
				rvsaData = new PackageData { Type = PackageDataType.Rvsa };
				// BSNR Schleife
				foreach(KeyValuePair<string, Dictionary<string, long>> bsnrdata in _arztBsnrDataToSend)
				{
					// diese BSNR wird versendet
					// also müssen auch alle anderen Round Robin Daten je nach Zertifizierung mitgeschickt werden.
					CostCenter bsnrCC = FindCostCenterByBSNR(bsnrdata.Key);
					// A BSNR without a matching cost center aborts the whole package with the
					// exception below; no partial round-robin record is returned.
					if(bsnrCC != null)
					{
						SubPackageData bsnrSatz = NewPackage(rvsaData, FieldKey.Betriebsstaetten_Nummer_Round_Robin, bsnrdata.Key);

						// Settings are read from the cost center's RoundRobin property path.
						// Defaults: no participation, unit use 0, empty materials. Splitting "" on
						// '|' yields one empty element, so rvMaterials always has at least one
						// entry; "1|0|1" gives slots 0 to 2, indexed by MaterialID minus 1.
						IPropertyContainer propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(bsnrCC.ID, UncPathHelper.BuildDbsUncPath(@"/" + "RoundRobin" + @"/"), true);
						bool rvParticipation = propertyContainer.GetBoolean("RV_Participation", false);
						long rvUnitUse = propertyContainer.GetInt64("RV_UnitUse", 0);
						string[] rvMaterials = propertyContainer.GetString("RV_Materials", string.Empty).Split('|');

						// Participation alone is not enough; without a matching service in the
						// Scheine the BSNR gets the "0" entry in the else branch.
						if(rvParticipation && rvLeistungInScheinenFound) // alle RR Daten zu den von dieser BSNR abrechnenden Scheinen mitschicken
						{
							SubPackageData certPackage = NewPackage(bsnrSatz, FieldKey.Round_Robin_Datensatz, "1");

							long[] analytIds = { 0 };
							// This second query is scoped to the cost center's ID and supplies the
							// certificates listed under the "1" entry.
							List<RVCertificate> dbrvCertificates = rrdata.GetRVCertificates(bsnrCC.ID, "", analytIds, DateTime.MinValue);
							// With no certificates found the "1" entry stays without children.
							if(dbrvCertificates != null && dbrvCertificates.Count > 0)
							{
								// Unit use 0 writes only the value "0"; any other value is written
								// and gets the material entries of type-2 certificates nested
								// beneath it.
								if(rvUnitUse == 0) // modularer zertifizierungsweg
								{
									NewPackage(certPackage, FieldKey.Wert_Einrichtungsnutzung_Round_Robin, rvUnitUse.ToString());
								}
								else // einrichtungszertifizierung
								{
									SubPackageData einrichtungsMaterialiencertPackage = NewPackage(certPackage, FieldKey.Wert_Einrichtungsnutzung_Round_Robin, rvUnitUse.ToString());
									for(int i = 0; i < dbrvCertificates.Count; i++)
									{
										// The length check runs before the index. With rvMaterials
										// ["1","0"], MaterialID 1 reads slot 0 ("1") and is
										// written, MaterialID 2 reads "0" and is skipped,
										// MaterialID 3 fails the check (1 >= 2 is false) and is
										// skipped.
										if(dbrvCertificates[i].Typ == 2 && (rvMaterials.Length - 1) >= dbrvCertificates[i].MaterialID - 1 && rvMaterials[dbrvCertificates[i].MaterialID - 1] == "1")
										{
											SubPackageData zusatzeinrichtMaterial = NewPackage(einrichtungsMaterialiencertPackage, FieldKey.Single_Round_Robin_Zusatzeinrichtungsart, dbrvCertificates[i].Unittyp);
											NewPackage(zusatzeinrichtMaterial, FieldKey.Single_Round_Robin_Zusatzeinrichtungshersteller, dbrvCertificates[i].Manufacturer);
										}
									}
								}
								// Every certificate gets a GOP entry, whatever its type; only the
								// nested material flag differs.
								for(int i = 0; i < dbrvCertificates.Count; i++)
								{
									// Result rules: 0 when the material slot is missing or not
									// "1"; 0 for a type-2 certificate under unit use 0; otherwise
									// the certificate's Typ. Example: Typ 2 with slot "1" and unit
									// use 5 gives "2", with unit use 0 gives "0".
									long aktiviert = 0;
									long matid = dbrvCertificates[i].MaterialID - 1;
									if((rvMaterials.Length - 1) >= matid && rvMaterials[matid] == "1")
									{
										if(rvUnitUse == 0 && dbrvCertificates[i].Typ == 2)
										{
											aktiviert = 0;
										}
										else
										{
											aktiviert = dbrvCertificates[i].Typ;
										}
									}
									// The inner call creates the GOP entry and returns it, the
									// outer call nests the Materialeinsatz value under that entry.
									NewPackage(NewPackage(certPackage, FieldKey.Single_Round_Robin_Kennzeichnung_Heilmittel_GOP, dbrvCertificates[i].AnalytID), FieldKey.Single_Round_Robin_Kennzeichnung_Materialeinsatz, aktiviert.ToString());
								}
							}
						}
						else
						{
							NewPackage(bsnrSatz, FieldKey.Round_Robin_Datensatz, "0");
						}
					}
					else
					{
						throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
					}
				}
			}
			return rvsaData;
		}

		/// <summary>
		/// Emergency Schein record: common fields first, then the type and, if the Schein really is
		/// a NotfallSchein, the treatment period, Vertragsart and Durchgangsarzt.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			// Patient, Abrechnung, Diagnosen und Leistungen
			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Notfallschein;

			NotfallSchein notfallSchein = container.Schein as NotfallSchein;
			if(notfallSchein != null)
			{
				// Notfallbehandlung von-bis
				if(notfallSchein.FK4125Von.HasValue && notfallSchein.FK4125Bis.HasValue)
				{
					// Written only when both dates exist; the value is from and to concatenated,
					// for 5 and 9 January 2026 "2026010520260109".
					NewPackage(scheinData, FieldKey.BehandlungsfallVonBis,
						notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			// Vertragsart goes through NewOptionalPackage while Durchgangsarzt is always passed to
			// NewPackage, whatever FK4243 holds.
			if(notfallSchein != null)
			{
				// Vertragsart
				NewOptionalPackage(scheinData, FieldKey.Vertragsart, notfallSchein.FK4126);

				// Durchgangsarzt
				NewPackage(scheinData, FieldKey.Durchgangsarzt, notfallSchein.FK4243);
			}

			// Rückgabe
			return scheinData;
		}

		/// <summary>
		/// Record for BelegaerztlicheBehandlung Scheine; the Quartal field and the mother's
		/// delivery date are written even when the Schein is of another kind.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			// Patient, Abrechnung, Diagnosen und Leistungen
			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.BelegaerztlicheBehandlung;

			// The cast yields null for other Schein kinds; every use below is guarded or follows
			// the early return.
			BelegaerztlicheBehandlung belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;

			// Quartal
			NewPackage(scheinData, FieldKey.Quartal, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

			// Vertragsart
			if(belegaerztlicheBehandlung != null)
				NewOptionalPackage(scheinData, FieldKey.Vertragsart, belegaerztlicheBehandlung.FK4126);

			// Entbindungstag der Mutter
			if(container.Patient.DayOfDelivery != null)
			{
				// The delivery date comes from the patient, not the Schein, and is written only
				// when set.
				NewPackage(scheinData, FieldKey.EntbindungstagDerMutter, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}

			// Without a BelegaerztlicheBehandlung the record ends here. Past this point the
			// ZusatzHMKabI subgroup always gets the three ZALVINIA fields and the treatment place
			// with its nested recognition field, while other subgroups get the treatment place
			// only when FK4218 is non-empty.
			if(belegaerztlicheBehandlung == null)
			{
				return scheinData;
			}

			// Heilmittelerbringung auf Verordnung Scheinuntergruppe == "ergänzende Heilmittel"
			if(belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.ZusatzHMKabI)
			{
				// ZALVINIA Flag und ZALVINIA Ort
				// 30 - ZALVINIA-Flag
				AddTo(scheinData, FieldKey.ZalviniaFlag, belegaerztlicheBehandlung.FK4205, 60);

				// 31 - ZALVINIA-Ort
				AddTo(scheinData, FieldKey.ZalviniaOrt, belegaerztlicheBehandlung.FK4207, 60);

				// 29 - ZALVINIA Datum
				AddTo(scheinData, FieldKey.ZalviniaDatum, belegaerztlicheBehandlung.FK4208, 60);

				// 32 - Ort der Behandlung -- Änderung am 31.03.2017 - statt AnerkennungsartKennung - Ort der Behandlung
				// 38 - Anerkennungsart / Gruppennachweis
				NewPackage(
					NewPackage(scheinData, FieldKey.OrtDerBehandlung, belegaerztlicheBehandlung.FK4218),
					FieldKey.AnerkennungsartGruppennachweis, belegaerztlicheBehandlung.FK4242);
			}
			else if(!string.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
			{
				// 32 - Ort der Behandlung -- Änderung am 31.03.2017 - statt AnerkennungsartKennung - Ort der Behandlung
				NewPackage(
					NewPackage(scheinData, FieldKey.OrtDerBehandlung, belegaerztlicheBehandlung.FK4218),
					FieldKey.AnerkennungsartGruppennachweis, belegaerztlicheBehandlung.FK4242);
			}

			// One ELeistungVorbestimmung entry per FK4233 item, each holding from and to as 16
			// digits; an empty list adds nothing.
			foreach(FK4233 fk4233 in belegaerztlicheBehandlung.FK4233)
			{
				NewPackage(scheinData, FieldKey.ELeistungVorbestimmung,
					 fk4233.FK4233Von.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
					 fk4233.FK4233Bis.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)
				);
			}

			// 3670 - Zusatzkennzeichen "Aussschliesslich ZALVINIA-Gebühren nach HM-PY abgerechnet."
			if(belegaerztlicheBehandlung!=null && belegaerztlicheBehandlung.FK4204)
			{
				// The marker is written only when FK4204 is true; false adds no field at all.
				NewPackage(scheinData, FieldKey.ZusatzkennzeichenZALVINIAGebuehren, "1");
			}

			return scheinData;
		}

		/// <summary>
		/// Referral Schein record. After the common fields it writes Quartal, treatment period,
		/// Vertragsart and delivery date; with a Ueberweisung Schein it goes on to ZALVINIA data,
		/// approval numbers, referral kind, follow-up prescription, extra diagnoses and
		/// psychotherapy.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			// Patient, Abrechnung, Diagnosen und Leistungen
			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Ueberweisung;

			// // Record identification field format Quartal
			NewPackage(scheinData, FieldKey.Quartal, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

			// Null for other Schein kinds; the record then ends at the early return below with
			// only the common and date fields.
			Ueberweisung ueberweisung = container.Schein as Ueberweisung;
			if(ueberweisung != null)
			{
				if(ueberweisung.FK4125Von.HasValue && ueberweisung.FK4125Bis.HasValue)
				{
					NewPackage(scheinData, FieldKey.BehandlungsfallVonBis,
						ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
				}
			}


			// Vertragsart
			if(ueberweisung != null)
				NewOptionalPackage(scheinData, FieldKey.Vertragsart, ueberweisung.FK4126);

			// Entbindungstag der Mutter
			if(container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.EntbindungstagDerMutter, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}
			// Every later access to ueberweisung relies on this return having excluded null.
			if(ueberweisung == null)
			{
				return scheinData;
			}


			// Both subgroups write the ZALVINIA flag even when it is empty. Place and date are written
			// only when set.
			if(((Schein)ueberweisung).FK4239 == ScheinUntergruppe.HKPMehrfachverordnungspraxis)
			{
				AddTo(scheinData, FieldKey.ZalviniaFlag, ueberweisung.FK4205, 60);
				if(ueberweisung.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaOrt, ueberweisung.FK4207, 60);
				}
				if(ueberweisung.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaDatum, ueberweisung.FK4208, 60);
				}
			}
			else if(((Schein)ueberweisung).FK4239 == ScheinUntergruppe.Auerklinisch)
			{
				AddTo(scheinData, FieldKey.ZalviniaFlag, ueberweisung.FK4205, 60);
				if(ueberweisung.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaOrt, ueberweisung.FK4207, 60);
				}
				if(ueberweisung.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaDatum, ueberweisung.FK4208, 60);
				}
			}
			else
			{

				// Other subgroups write each ZALVINIA part only when it is set.
				if(ueberweisung.FK4205 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaFlag, ueberweisung.FK4205, 60);
				}
				if(ueberweisung.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaOrt, ueberweisung.FK4207, 60);
				}
				if(ueberweisung.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.ZalviniaDatum, ueberweisung.FK4208, 60);
				}
			}

			// Anantomieart-Bezeichnung
			if(!String.IsNullOrWhiteSpace(ueberweisung.FK4226)
				&& ((!String.IsNullOrWhiteSpace(ueberweisung.FK4242)) || (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))))
			{
				// wenn die Anatomieart vorhanden ist und zugleich ist der Gernehmigungstext vorhanden, 
				// sollte man bei den beiden Feldern auch jeweils Gernehmigungstext und Gernehmigungsnummer haben

				SubPackageData ueberweisungAnaromieart = NewPackage(scheinData, FieldKey.AnatomieArtBezeichnung, ueberweisung.FK4226);

				// FK4242 wins over FK4249: only one of the two is nested under the anatomy entry,
				// even when both are filled.
				if(!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
				{
					NewPackage(ueberweisungAnaromieart, FieldKey.TherapieberichtVonBis, ueberweisung.FK4242);
				}
				else if(!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
				{
					NewPackage(ueberweisungAnaromieart, FieldKey.GenehmigungTextueberweisung, ueberweisung.FK4249);
				}
			}
			else if(!String.IsNullOrEmpty(ueberweisung.FK4218))
			{
				// Fallback when the anatomy condition fails: the approval number is written with
				// FK4242 nested beneath it, even if FK4242 is empty.
				NewPackage(NewPackage(scheinData, FieldKey.GenehmigungNrUberweisung, ueberweisung.FK4218), FieldKey.TherapieberichtVonBis, ueberweisung.FK4242);
			}
			else
			{
				// Last fallback: NeuNeheboNummer is written from FK4219 without checking its
				// value.
				NewPackage(scheinData, FieldKey.NeuNeheboNummer, ueberweisung.FK4219);
			}

			// Anforderender Arzt
			if(!String.IsNullOrEmpty(ueberweisung.FK4220))
			{
				NewPackage(scheinData, FieldKey.Anforderer, ueberweisung.FK4220);
			}

			// Ueberweisung Art
			if(ueberweisung.FK4239 == ScheinUntergruppe.Auerklinisch || ueberweisung.FK4239 == ScheinUntergruppe.HKP)
				switch(ueberweisung.FK4221)
				{
					// This switch runs only for the Auerklinisch and HKP subgroups. Polizei maps
					// to "4", Rettungsdienst to "1", Schiedsamt to "2"; other UeberweisungsArt
					// values write no field.
					case UeberweisungsArt.Polizei:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "4");
						break;
					case UeberweisungsArt.Rettungsdienst:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "1");
						break;
					case UeberweisungsArt.Schiedsamt:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "2");
						break;
					case UeberweisungsArt.KVarztseitig:
						// KVarztseitig depends on the subgroup: HKP gets "1", the same code as
						// Rettungsdienst, while Auerklinisch gets "3".
						if(ueberweisung.FK4239 == ScheinUntergruppe.HKP)
						{
							NewPackage(scheinData, FieldKey.UeberweisungsArt, "1");
						}
						else
						{
							NewPackage(scheinData, FieldKey.UeberweisungsArt, "3");
						}
						break;
				}

			// Folgeverordnung Ziffer/Sonderkennzeichen
			if(ueberweisung.FK4239 == ScheinUntergruppe.Auerklinisch || ueberweisung.FK4239 == ScheinUntergruppe.HKP)
			{
				// Inside the Auerklinisch or HKP block, the follow-up prescription part applies to
				// Auerklinisch only; the extra diagnosis below applies to both.
				if(ueberweisung.FK4239 == ScheinUntergruppe.Auerklinisch)
				{
					if(!String.IsNullOrWhiteSpace(ueberweisung.FK4225)
						&& (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
					{
						// wenn die Abschlussbefund vorhanden ist und zugleich ist der Gernehmigungstext vorhanden, 
						// sollte man bei den beiden Feldern auch jeweils Abschlussbefund und Gernehmigungstext haben
						SubPackageData ueberweisungFolgeverordnung = NewPackage(scheinData, FieldKey.FolgeverordnungsZiffer, ueberweisung.FK4225);
						// FK4241 is preferred over FK4248; only one of them is nested under the
						// follow-up number.
						if(!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
						{
							NewPackage(ueberweisungFolgeverordnung, FieldKey.AbschlussberichtVonBis, ueberweisung.FK4241);
						}
						else if(!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
						{
							NewPackage(ueberweisungFolgeverordnung, FieldKey.GenehmigungFolgeZuordnung, ueberweisung.FK4248);
						}
					}
					else if(!String.IsNullOrEmpty(ueberweisung.FK4217))
					{
						// Fallback when FK4225 or both companion texts are missing: FK4217 with
						// FK4241 nested, written even if FK4241 is empty.
						NewPackage(NewPackage(scheinData, FieldKey.ZielgOderNeuverordOderGenehmNrFolgever, ueberweisung.FK4217), FieldKey.AbschlussberichtVonBis, ueberweisung.FK4241);
					}
				}

				// Zusätzliche Diagnosen
				if(!String.IsNullOrEmpty(ueberweisung.FK4229))
				{
					NewPackage(scheinData, FieldKey.ZusaetzlicheDiagnose, ueberweisung.FK4229);
				}
			}

			// 35 - Psychotherapeutischer Behandlungsbedarf (für KBV_ITA_AHB_Psychotherapie_Folgeverordnung)
			if(ueberweisung.FK4234)
			{
				// The psychotherapy block is added only when FK4234 is true; FK4235 then supplies
				// the approval dates.
				ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
			}

			// 3670 - Zusatzkennzeichen "Aussschliesslich ZALVINIA-Gebühren nach HM-PY abgerechnet."
			if(ueberweisung!=null && ueberweisung.FK4204)
			{
				// As in 0101 and 0103, the marker "1" is added only when FK4204 is true.
				NewPackage(scheinData, FieldKey.ZusatzkennzeichenZALVINIAGebuehren, "1");
			}
			return scheinData;
		}

		/// <summary>
		/// Record for ambulatory treatment: common fields, Quartal from the creation date, the
		/// treatment period, Vertragsart, delivery date and three flag-driven blocks.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			this.ParseCommonPackages(container, scheinData);

			// define package type
			scheinData.Type = PackageDataType.AmbulanteBehandlung;

			// record identification field format Quartal
			NewPackage(scheinData, FieldKey.Quartal, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

			// Behandlungsfall "von - bis"
			AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
			if(ambulanteBehandlung != null)
			{
				// Both ends must be set; otherwise BehandlungsfallVonBis is left out.
				if(ambulanteBehandlung.FK4125Bis != null && ambulanteBehandlung.FK4125Von != null)
				{
					NewPackage(scheinData, FieldKey.BehandlungsfallVonBis,
						ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
						ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			// Vertragsart
			if(ambulanteBehandlung != null)
				NewOptionalPackage(scheinData, FieldKey.Vertragsart, ambulanteBehandlung.FK4126);

			// Entbindungstag der Mutter
			if(container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.EntbindungstagDerMutter, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}



			// 34 - Psychotherapeutischer Behandlungsbedarf --> gehört zum aktuellen Schein (diesem), für den andere Attribute geändert wurden
			if(ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
			{

				// The psychotherapy block is tied to this Schein and added only when FK4234 is
				// true.
				ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
			}

			if(ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
			{
				// Written as "1" only when FK4236 is true; no field otherwise.
				NewPackage(scheinData, FieldKey.IKnzUeberschreitungRLV_QZV, "1");
			}

			// 3670 - Zusatzkennzeichen "Aussschliesslich ZALVINIA-Gebühren nach HM-PY abgerechnet."
			if(ambulanteBehandlung!=null && ambulanteBehandlung.FK4204)
			{
				// Added only when FK4204 is true, as in the other record kinds.
				NewPackage(scheinData, FieldKey.ZusatzkennzeichenZALVINIAGebuehren, "1");
			}

			// return package
			return scheinData;
		}

		/// <summary>
		/// Parst das Attribut PsychotherapeutischerBehandlungsbedarf (Feld 0034 ; für Ambulante Behanldung 0101 oder Überweisung 0102)
		/// </summary>
		/// <param name="anerkennungsBescheidDatums">Daten des Anerkennungsbescheids des Psychotherapeutischen Behandlungsbedarfs</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			// Psychotherapeutischer Behandlungsbedarf
			SubPackageData psychoTherapyCommon = NewPackage(scheinData, FieldKey.PsychotherapeutischerBehandlungsbedarf, "1");

			// fill with data for each anerkennungsBescheidDatum
			foreach(FK4235 fk4235 in anerkennungsBescheidDatums)
			{
				// Under the "1" marker, one date entry per FK4235 item; its optional text and
				// hour-change date are nested under that date, and ParseNewPTFields adds further
				// fields to the same entry. An empty list leaves only the marker.
				SubPackageData psychoTherapy = NewPackage(psychoTherapyCommon, FieldKey.DatumDesAnerkennungsbescheids, fk4235.FK4235Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
				if(!String.IsNullOrWhiteSpace(fk4235.FK4299))
				{
					NewPackage(psychoTherapy, FieldKey.TextAnerkennungsverfahrenGenehmigungsverfahren, fk4235.FK4299);
				}
				if(fk4235.FK4247 != null)
				{
					// The hour-change value is a date and is formatted as yyyyMMdd like the
					// others.
					NewPackage(psychoTherapy, FieldKey.AenderungAnzahlStunden, fk4235.FK4247.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
				}
				ParseNewPTFields(fk4235, psychoTherapy);
			}
		}

		/// <summary>
		/// Diese Methode parst allen gemeinsamen Attributes zwichen Spätze 0101, 0102, 0103 und 0104. <br/>
		/// Zu diesen zählen: 
		/// <list type="bullet">
		/// <item>Patientendaten (KVK - Datei).</item>
		/// <item>Schein (Datei).</item>
		/// <item>Versicherungsdaten (KVK-, Schein- Datei).</item>
		/// <item>Adresse des Patienten (KVK - Datei).</item>
		/// <item>Diagnosen und permanente Diagnosen (Schein - Datei), falls sie vorhanden sind.</item>
		/// <item>Beschreibung der Leisungen (Schein - Datei).</item>
		/// </list>
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...) für eine bestimmte BSNR, Lanr und den Patienten mit der Krankenkasse</param>
		/// <param name="scheinData">Das KBV-Paket (0101, 0102, 0103 oder 0104); wobei der Dateityp die Unterkategorie definieren wird.</param>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			// The AKR flag is read once and handed to both diagnosis parsers: when false every
			// diagnosis is written, when true only those marked IsAbrechnungsrelevant.
			bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;
			// The five parsers fill the same scheinData one after another, so patient, insurance,
			// services, diagnoses and permanent diagnoses are added in this order.
			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, AKRAktiv);
			Parse3670(container, scheinData, AKRAktiv);
		}

		/// <summary>
		/// Parst das KBVPackage Typ 3670 (Permanente Diagnose)
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...), Objekte dieser Schein für einem Patienten einem CostCenter/Lanr/Krankenkasse sind</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		/// <param name="AKRAktiv">Flag ob AKR für das CostCenter aktiv ist</param>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			// Each permanent diagnosis that passes the AKR filter gets its ICD code entry with
			// sureness always nested; side, exclamation and plain text follow beneath it.
			foreach(PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
			{
				// With AKR off every entry passes; with AKR on only billing-relevant ones do.
				if(!AKRAktiv || permanentScheinDiagnosis.IsAbrechnungsrelevant)
				{
					// Permanente ICD 10 Code (3673), ist obligatorisch
					SubPackageData permDiagnosis = NewPackage(scheinData, FieldKey.Permanent_ICD10_Code, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);

					// 3674 - permanente Sicherheit, ist obligatorisch
					NewPackage(permDiagnosis, FieldKey.Permanente_Sicherheit, AbstractParserMethod.DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));

					// 3675 - Seitenlokalisation
					if(permanentScheinDiagnosis.FK3675 != SideLocalization.Keine)
					{
						// Side localization Keine writes no field.
						NewPackage(permDiagnosis, FieldKey.Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(permanentScheinDiagnosis.FK3675));
					}
					// 3676 - Ausrufezeichen (Kommentar zur Diagnose)
					AddTo(permDiagnosis, FieldKey.Ausrufezeichen, permanentScheinDiagnosis.FK3676, 60);

					// 3677 - Klartext
					AddTo(permDiagnosis, FieldKey.Klartext, permanentScheinDiagnosis.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Parst das KBVPackage Typ 6000 (Diagnosen: Zusaetzliche Infos zur Diagnose)
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...). Objekte dieser Schein für einem Patienten einem CostCenter/Lanr/Krankenkasse sind</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		/// <param name="AKRAktiv">Flag ob AKR für das CostCenter aktiv ist</param>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			// 6 - ICD-10GM-Kode, ist obligatorisch
			foreach(ScheinDiagnosis diagnosis in container.Diagnoses)
			{
				// Same AKR filter as for permanent diagnoses.
				if(!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
				{
					// The code entry is the parent; sureness, side, extra sign and text are nested
					// under it.
					SubPackageData diag = NewPackage(scheinData, FieldKey.ICD_10_GM_Kode, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

					// 8 - Diagnose Absicherung
					if(diagnosis.FK6003 != DiagnosticSureness.NichtSpezifiziert && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
					{
						// NichtSpezifiziert and values not defined in the enum write no sureness,
						// so only known values reach DiagnosticSurenessToString.
						NewPackage(diag, FieldKey.Diagnose_Absicherung, AbstractParserMethod.DiagnosticSurenessToString(diagnosis.FK6003));
					}
					// 9 - Seitenlokalisation
					if(diagnosis.FK6004 != SideLocalization.Keine)
					{
						// Side localization Keine writes no field.
						NewPackage(diag, FieldKey.Diagnose_Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(diagnosis.FK6004));
					}
					// 10 - Diagnose-Zusatzkennzeichen
					AddTo(diag, FieldKey.Diagnose_Zusatzkennzeichen, diagnosis.FK6006, 60);
					// 11 - Diagnosetext
					AddTo(diag, FieldKey.Diagnose_Text, diagnosis.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Parst die für diesen CostCenter/Schein gültigen Leistungen
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...). Objekte dieser Schein für einem Patienten einem CostCenter/Lanr/Krankenkasse sind</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			// 5 - Leistungstag
			foreach(PatientVisit visitStart in container.Leistung.Keys)
			{
				// One Leistungstag entry per visit key, dated from VisitStarts; every service of
				// that visit is nested beneath it.
				SubPackageData zifferGenPackage = NewPackage(scheinData, FieldKey.Leistungstag, visitStart.VisitStarts.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

				// 6 - für den Tag verfügbare Leistungen
				foreach(Leistung leistung in container.Leistung[visitStart])
				{
					// Ziffer E, MH, HM, G(generisch)
					SubPackageData leistungsziffer = NewPackage(zifferGenPackage, FieldKey.Ziffer_E_MH_HM_G, leistung.FK5001);

					// only there when more as 1 service is selected
					if(leistung.Quantity > 1 && leistung.Quantity < 1000)
					{
						// Only quantities 2 to 999 write a multiplier, padded to three digits: 5
						// gives "005", 42 gives "042". A quantity of 1 or 1000 and more writes
						// none.
						NewPackage(leistungsziffer, FieldKey.Leistungs_Multiplikator, leistung.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0'));
					}

					// Pakete, die erst nach dem Auswerten aller Zusatzangaben an die Leistung gehängt werden
					SubPackageData kopplungsbereichData = null;
					// These packages are created without a parent and hung under the service only
					// after all Zusatzangaben are read, because their nested partners (Keilkissen
					// under Kopplungsbereich, UVT under KeinNetz, software data under
					// Dokumentationsbögen) may come later in the list. A repeated code replaces
					// the earlier package.
					SubPackageData keilkissenData = null;
					SubPackageData keinNetzData = null;
					SubPackageData uvtKennzeichenData = null;
					SubPackageData dokumentationsboegenData = null;
					SubPackageData verordnungszeileData = null;
					SubPackageData festbetragData = null;

					// 5035 and 5041 entries are collected here and paired by GroupPosition after
					// the loop.
					List<LeistungsZusatz> ZusatzAngaben5035Liste = new List<LeistungsZusatz>();
					List<LeistungsZusatz> ZusatzAngaben5041Liste = new List<LeistungsZusatz>();

					SubPackageData goaeAnsatzData = null;
					SubPackageData schaetzungData = null;

					// These texts are only remembered during the loop and written later beneath
					// verordnungszeileData or dokumentationsboegenData.
					string asvTanNr = null, asvTanArt = null, asvTanKrankenKasse = null, softwareKennung = null, herstellerangabe = null;

					// The 5011 text is kept detached and is written only when a 5012
					// Verordnungszeile exists, as chunked data beneath it.
					string zusatztexte = this.GetAllZusatztexteForZusatz(GnrZusatzangabe._5011_OriginalKennw_Festbetrag, leistung.Zusatzangaben);

					// Both checks together skip null, empty and whitespace-only text.
					if(!string.IsNullOrEmpty(zusatztexte) && !string.IsNullOrEmpty(zusatztexte.Trim()))
					{
						festbetragData = NewPackage((SubPackageData)null, FieldKey.EndgueltigeZuordnungDerPsychotherapie, zusatztexte);
					}
					// 5015, 5016, 5009 and 5038 are read here in full and are listed in the
					// no-action cases of the switch, so each is written once, in chunked form,
					// directly under the service.
					zusatztexte = this.GetAllZusatztexteForZusatz(GnrZusatzangabe._5015_AbrP_PseudonummerArzt_INT_Leistung, leistung.Zusatzangaben);
					if(!string.IsNullOrEmpty(zusatztexte) && !string.IsNullOrEmpty(zusatztexte.Trim()))
					{
						AddChunkedDataToPackage(leistungsziffer, FieldKey.MedizinischeBegruendung, zusatztexte, 60);
					}

					zusatztexte = this.GetAllZusatztexteForZusatz(GnrZusatzangabe._5016_AbrP_Pseudonummer_PT_Leistung, leistung.Zusatzangaben);
					if(!string.IsNullOrEmpty(zusatztexte) && !string.IsNullOrEmpty(zusatztexte.Trim()))
					{
						AddChunkedDataToPackage(leistungsziffer, FieldKey.KrankenkassenBezogeneSchriftlicheMitteilung, zusatztexte, 60);
					}

					zusatztexte = this.GetAllZusatztexteForZusatz(GnrZusatzangabe._5009_Kostentraeger, leistung.Zusatzangaben);
					if(!string.IsNullOrEmpty(zusatztexte) && !string.IsNullOrEmpty(zusatztexte.Trim()))
					{
						AddChunkedDataToPackage(leistungsziffer, FieldKey.BeschreibungTechKomp, zusatztexte, 60);
					}

					zusatztexte = this.GetAllZusatztexteForZusatz(GnrZusatzangabe._5038_PseudonummerBSNRBetriebsstättennummer, leistung.Zusatzangaben);
					if(!string.IsNullOrEmpty(zusatztexte) && !string.IsNullOrEmpty(zusatztexte.Trim()))
					{
						AddChunkedDataToPackage(leistungsziffer, FieldKey.BegruendungLeistungsanspruchGemSGBV13Abs, zusatztexte, 60);
					}

					// 8 - weitere Angaben zu Zusatzangaben
					foreach(LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
					{
						// Codes without a case, and those in the no-action group, add nothing for
						// the service.
						switch(leistungsZusatz.Zusatzangabe)
						{
							case GnrZusatzangabe._5025_AnzahlHilfsmittel:
								// The text goes through ReverseDate before being written; 5026 and
								// 5034 below are handled the same way.
								NewPackage(leistungsziffer, FieldKey.AnzahlDesIHilfsmittels, ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe._5036_NNNummer:
								NewPackage(leistungsziffer, FieldKey.NNNummerAuszufuellenVomProduktHersteller, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5017_AbrP_PseudonummerKH:
								// For UVLV Scheine the 5017 value is dropped.
								if(container.Schein.ScheinType != ScheinType.UVLV)
								{
									NewPackage(leistungsziffer, FieldKey.PseudonummerKH, leistungsZusatz.Zusatztext);
								}
								break;
							case GnrZusatzangabe._5018_AbrP_PseudonummerVA:
								NewPackage(leistungsziffer, FieldKey.PseudonummerVA, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5008_Ziffernmultiplikator:
								NewPackage(leistungsziffer, FieldKey.Ziffern_Multiplikator, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5026_ExMaterialeinsatz:
								NewPackage(leistungsziffer, FieldKey.ExMaterialeinsatz, ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe._5019_AbrP_PseudonummerUGL:
								NewPackage(leistungsziffer, FieldKey.PseudonummerUGL, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5037_NNNummerGeliehenesMaterial:
								NewPackage(leistungsziffer, FieldKey.NNNummerAufZuAuffuellendenProduktherstellerGeliehenesMaterial, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5023_MaßnahmepflegerischeVersorgung:
								NewPackage(leistungsziffer, FieldKey.Maßnahme_pflegerischen_Versorgung, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5021_KeilkissenWirdAbgegeben:
								// Kept detached; it reaches the output only when a 5020
								// Kopplungsbereich exists for the same service.
								keilkissenData = NewPackage((SubPackageData)null, FieldKey.KeilkissenWirdAbgegeben, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5043_UVTKennzeichenFrequenzGekoppelt:
								// Kept detached; it reaches the output only under a 5042 KeinNetz
								// package.
								uvtKennzeichenData = NewPackage((SubPackageData)null, FieldKey.UVTKennzeichenFrequenzGekoppelt, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5012_VerordnungszeilenNr:
								verordnungszeileData = NewPackage((SubPackageData)null, FieldKey.VerordnungszeilenNr, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5034_FristverlaengerungWahrscheinlich:
								NewPackage(leistungsziffer, FieldKey.IDesBehandlungsergebnissesWirdEineFristverlaengerungWahrscheinlich, ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe._5035_ZusatztextFuerdieKrankenkasse:
								ZusatzAngaben5035Liste.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe._5024_FussBehandlungnachABRP_KH:
								NewPackage(leistungsziffer, FieldKey.FußbehandlungNachAbrpKH, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5013_Höchstbetragüberschreitung:
								// Padded to three digits, so "7" becomes "007"; longer text stays
								// unchanged.
								NewPackage(leistungsziffer, FieldKey.Höchstbetragsüberschreitung, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe._5006_Heilmittel1_Material:
								NewPackage(leistungsziffer, FieldKey.Heilmittel_1_Material, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5002_NaturalRabatt:
								NewPackage(leistungsziffer, FieldKey.Natural_Rabatt, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5003_Naturalleistung:
								NewPackage(leistungsziffer, FieldKey.Naturalleistung, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5020_Kopplungsbereich:
								kopplungsbereichData = NewPackage((SubPackageData)null, FieldKey.EGKopplungsbereich, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5041_SchriftlicheMitteilungAnKKOhneKopplungsbereichVF27_35:
								ZusatzAngaben5041Liste.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe._5040_FrequenzZuUNVTECLindertumAdaptationNr32_1:
								NewPackage(leistungsziffer, FieldKey.Frequenz_UVT_EC_Lindertum_Adaptation_Nr32_1, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5050_VerwendungGesetzlichDefinierterDokumentationsbögenNr41:
								dokumentationsboegenData = NewPackage((SubPackageData)null, FieldKey.VerwendungGesetzlichDefinierterDokumentationsbögenNr41, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5051_SoftwareKennungDerTechKomp_39aFKögde:
								softwareKennung = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe._5052_HerstellerangabeDerTechKompFKögde:
								herstellerangabe = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe._5042_KeinerNetzverfügt:
								keinNetzData = NewPackage((SubPackageData)null, FieldKey.KeinerNetzverfügt, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5074_ASV_TAN:
								asvTanNr = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe._5075_ASV_TAN_Art:
								asvTanArt = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe._5076_ASV_TAN_Krankenkasse:
								asvTanKrankenKasse = leistungsZusatz.Zusatztext;
								break;
							case GnrZusatzangabe._5077_GOAeAnsatz:
								// An empty text is replaced by "999999" so the GOÄ entry always
								// carries a value.
								goaeAnsatzData = NewPackage((SubPackageData)null, FieldKey.GOAeAnsatz, string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5072_Abschätzungsbetrag:
								schaetzungData = NewPackage((SubPackageData)null, FieldKey.BegruendungSchaetzungUeberwachungsBetragsDerGOAe, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5079_UebergeordnetesZeitprofil:
								NewPackage((SubPackageData)null, FieldKey.UebergeordnetesZeitprofil, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._5010_ZusatzinformationzurasozialenUntauglichkeit:
								NewPackage(leistungsziffer, FieldKey.ZusatzinformationzurasozialenUntauglichkeitMuenchhausen, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe._4214_DMP_BeginnDok:
								// Only KV Scheine write FK4214. The top-level fields of scheinData
								// are searched first, so across all visit days and services only
								// the first non-empty 5071 text becomes the date, converted with
								// DateUtils.ReverseDate.
								if(container.Schein.ScheinType == ScheinType.KV)
								{
									bool FK4214WasFilled = false;
									foreach(SubPackageData spd in scheinData.SubPackages)
									{
										if(spd.Field == FieldKey.FK4214Datum)
										{
											FK4214WasFilled = true;
											break;
										}
									}
									if(!FK4214WasFilled && !string.IsNullOrEmpty(leistungsZusatz.Zusatztext))
									{
										string fk4214Datum = DateUtils.ReverseDate(leistungsZusatz.Zusatztext, false);
										NewPackage(scheinData, FieldKey.FK4214Datum, fk4214Datum);
									}
								}
								break;
							//Zusatzangaben, die bereits vorher verarbeitet wurden oder nicht übertragen werden
							case GnrZusatzangabe._5004_DG:
							// Codes from here to 5078 write nothing in this switch; 5009, 5011,
							// 5015, 5016 and 5038 were already written above.
							case GnrZusatzangabe._5005_GRPZIF:
							case GnrZusatzangabe._5007_FremdlaborStheilmittel:
							case GnrZusatzangabe._5009_Kostentraeger:
							case GnrZusatzangabe._5011_OriginalKennw_Festbetrag:
							case GnrZusatzangabe._5014_Sonderkennzeichen:
							case GnrZusatzangabe._5015_AbrP_PseudonummerArzt_INT_Leistung:
							case GnrZusatzangabe._5016_AbrP_Pseudonummer_PT_Leistung:
							case GnrZusatzangabe._5022_KeilkissenVolumen:
							case GnrZusatzangabe._5027_Sanitäts_und_Hilfsmittel_Nr:
							case GnrZusatzangabe._5028_VergütungspauschaleFrequenze:
							case GnrZusatzangabe._5029_Hersteller_des_Produkt:
							case GnrZusatzangabe._5030_Temperatur_Sensor:
							case GnrZusatzangabe._5031_Anzahl_Kerne_Spritze:
							case GnrZusatzangabe._5032_Power_Injektor:
							case GnrZusatzangabe._5033_Verbrauchsmaterial:
							case GnrZusatzangabe._5038_PseudonummerBSNRBetriebsstättennummer:
							case GnrZusatzangabe._5039_BeschreibungTehnischerKomponenteFKögde:
							case GnrZusatzangabe._5044_UebergangsregelungWahlhVerRaite:
							case GnrZusatzangabe._5045_PatientBeiAufnahmeAmtistdieKolloskopienachRLDurchgeführtJN:
							case GnrZusatzangabe._5046_JNVorhergegLeistungKoloskopieTrifftZuHistorieProZuWoMoQuErh:
							case GnrZusatzangabe._5047_EndgueltigeZuordnungPQPKGRUPPE26ZiffEbmVFK27_316a316b:
							case GnrZusatzangabe._5049_AbrRegAbrgemGemeinsameEmpfVerein:
							case GnrZusatzangabe._5073_Faktor:
							case GnrZusatzangabe._5078_FehlenderErgebniswert:
								break;
						}
					}

					// Verordnungszeile mit Festbetrag und ASV-TAN
					if(verordnungszeileData != null)
					{
						// The Festbetrag text is added chunked under the Verordnungszeile, so
						// without a 5012 entry it does not appear.
						if(festbetragData != null)
						{
							AddChunkedDataToPackage(verordnungszeileData, FieldKey.EndgueltigeZuordnungDerPsychotherapie, festbetragData.Value, 60);
						}
						// ASV TAN number and type are written only when the service has an ASV
						// number and both values are present; the health insurer part is optional.
						if(!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(asvTanNr) && !string.IsNullOrEmpty(asvTanArt))
						{
							NewPackage(verordnungszeileData, FieldKey.ASV_TAN, asvTanNr);
							NewPackage(verordnungszeileData, FieldKey.ASV_TAN_Art, asvTanArt);

							if(!string.IsNullOrWhiteSpace(asvTanKrankenKasse))
							{
								NewPackage(verordnungszeileData, FieldKey.ASV_TAN_Krankenkasse, asvTanKrankenKasse);
							}
						}

						// Attached last so its nested fields are complete when it joins the
						// service.
						leistungsziffer.SubPackages.AddLast(verordnungszeileData);
					}

					if(kopplungsbereichData != null)
					{
						// Keilkissen is only ever nested under Kopplungsbereich, never directly
						// under the service.
						if(keilkissenData != null)
						{
							kopplungsbereichData.SubPackages.AddLast(keilkissenData);
						}
						leistungsziffer.SubPackages.AddLast(kopplungsbereichData);
					}

					if(keinNetzData != null)
					{
						// The UVT mark is only ever nested under KeinNetz.
						if(uvtKennzeichenData != null)
						{
							keinNetzData.SubPackages.AddLast(uvtKennzeichenData);
						}
						leistungsziffer.SubPackages.AddLast(keinNetzData);
					}

					// Technische Komponente: Softwarekennung und Herstellerangabe
					if(dokumentationsboegenData != null)
					{
						// Blank software and manufacturer values are skipped; both appear only
						// under the Dokumentationsbögen entry.
						if(!string.IsNullOrWhiteSpace(softwareKennung))
						{
							NewPackage(dokumentationsboegenData, FieldKey.TechKomponenteSoftwarekennung, softwareKennung);
						}
						if(!string.IsNullOrWhiteSpace(herstellerangabe))
						{
							NewPackage(dokumentationsboegenData, FieldKey.TechKomponenteHerstellerangabe, herstellerangabe);
						}
						leistungsziffer.SubPackages.AddLast(dokumentationsboegenData);
					}

					// GOÄ-Ansatz mit Begründung des geschätzten Betrags
					if(goaeAnsatzData != null)
					{
						// The estimate reason is copied chunked from the detached package into the
						// GOÄ entry.
						if(schaetzungData != null)
						{
							AddChunkedDataToPackage(goaeAnsatzData, FieldKey.BegruendungSchaetzungUeberwachungsBetragsDerGOAe, schaetzungData.Value, 60);
						}
						leistungsziffer.SubPackages.AddLast(goaeAnsatzData);
					}

					// Each 5035 entry gets its own package; the first 5041 entry with the same
					// GroupPosition is nested and removed, so it pairs only once. With 5035 at
					// positions 1 and 2 and 5041 at 2, the first stays alone, the second gets the
					// 5041 text; unpaired 5041 entries write nothing.
					foreach(LeistungsZusatz leistungsZusatz in ZusatzAngaben5035Liste)
					{
						SubPackageData fremdLaborPackage = NewPackage(leistungsziffer, FieldKey.IKrankenkassenBezogeneSchriftlicheMitteilung, leistungsZusatz.Zusatztext);
						for(int i = 0; i < ZusatzAngaben5041Liste.Count; i++)
						{
							if(leistungsZusatz.GroupPosition == ZusatzAngaben5041Liste[i].GroupPosition)
							{
								NewPackage(fremdLaborPackage, FieldKey.SchriftlicheMitteilungAnKKOhneKopplungsbereichVF27_35, ZusatzAngaben5041Liste[i].Zusatztext);
								ZusatzAngaben5041Liste.RemoveAt(i);
								break;
							}
						}
					}

					// BSNR und LANR der Leistung
					var BsnrforLeistung = GetBSNRForLeistung(leistung);
					// For KV, Formlos and SAV Scheine a hospital IK number replaces the BSNR and a
					// pseudo LANR replaces the LANR when set; other Schein kinds always get BSNR
					// and LANR.
					if(container.Schein.ScheinType == ScheinType.KV || container.Schein.ScheinType == ScheinType.Formlos || container.Schein.ScheinType == ScheinType.SAV)
					{
						if(!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
						{
							NewPackage(leistungsziffer, FieldKey.IKNrBetriebsstaettennummerASVMedizin, leistung.IKNrASVHospital);
						}
						else
						{
							NewPackage(leistungsziffer, FieldKey.BetriebsstaettenNrASVMedizin, BsnrforLeistung);
						}

						if(!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
						{
							NewPackage(leistungsziffer, FieldKey.LANRkennungPseudoLANR, leistung.PseudoLANRHospital);
						}
						else
						{
							NewPackage(leistungsziffer, FieldKey.LANRkennung, leistung.Lanr);
						}
					}
					else
					{
						NewPackage(leistungsziffer, FieldKey.BetriebsstaettenNrASVMedizin, BsnrforLeistung);
						NewPackage(leistungsziffer, FieldKey.LANRkennung, leistung.Lanr);
					}

					// The ASV number is added after BSNR and LANR, only when non-empty.
					if(!string.IsNullOrEmpty(leistung.ASVNr))
					{
						NewPackage(leistungsziffer, FieldKey.ASV_Verordnungszeilen_Nr, leistung.ASVNr);
					}
				}
			}
		}

		/// <summary>
		/// Erzeugt ein KBVPackage mit KVK-Daten
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...), Objekte dieser Schein für einem Patienten einem CostCenter/Lanr/Krankenkasse sind</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// A card counts as read online when LastRead is set; EB stands for card data that were
			// not read online but are present.
			bool onlineKVK = container != null && container.KVK != null && container.KVK.LastRead != null;
			bool containsEB = container != null && container.KVK != null && container.KVK.HaseEB;

			// 2 - Quartal
			NewPackage(scheinData, FieldKey.ScheinQuartal, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));

			// 3 - VKNR
			NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);

			// 4 - besondere Personengruppe/DMP
			NewPackage(scheinData, FieldKey.BesPersGruppe_DMP, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

			// 10 - Prüfziffer  / Kartenlesegerätnummer
			if(onlineKVK)
			{
				// The reader approval number is trimmed and skipped when blank.
				if(!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
				{
					NewPackage(scheinData, FieldKey.Karten_Lesegeräte_Referenzierung_Nr, container.KVK.ReaderApprovalNumber.Trim());
				}

				// 11 - Erfassungsdatum
				NewPackage(scheinData, FieldKey.Erfassungsdatum_KVK, container.KVK.LastRead.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}
			else if(containsEB)
			{
				// Only for cards not read online that have EB data.
				NewPackage(scheinData, FieldKey.AbrechnungBeiKVKAuseEB, "1");
			}

			// ValidFrom takes precedence; without it an online card with a CDM version gets the
			// fixed date 20111001, any other card gets no start date.
			if(container.KVK.ValidFrom != null)
			{
				//Begin der Gültigkeit
				NewPackage(scheinData, FieldKey.GueltigkeitBeginnID, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}
			else if(onlineKVK && !string.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				string fakeValidFrom = "20111001";
				NewPackage(scheinData, FieldKey.GueltigkeitBeginnID, fakeValidFrom);
			}


			// End of validity only when the card provides it.
			if(container.KVK.ValidUntil != null)
			{
				// 12 - Ende der Gültigkeit
				NewPackage(scheinData, FieldKey.GueltigkeitEndeDerID_Nr, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			}

			// 13 - Identifikator beim Kostenträger

			string IKNr = container.KVK.IK;
			// A seven-character IK is prefixed with "10", so "1234567" becomes "101234567"; other
			// lengths are written unchanged.
			if(!string.IsNullOrEmpty(IKNr) && IKNr.Length == 7)
			{
				IKNr = "10" + IKNr;
			}

			NewPackage(scheinData, FieldKey.IdentifikatorKTr, IKNr);

			// The original card name is written only for online cards, trimmed and cut to 45
			// characters.
			if(onlineKVK)
			{
				// 25 - KVK-Nachname
				string kvkNname = container.KVK.OriginalKVName;
				if(!string.IsNullOrWhiteSpace(kvkNname))
				{
					if(kvkNname.Trim().Length > 45)
					{
						NewPackage(scheinData, FieldKey._3000_Name_des_Versicherten, kvkNname.Trim().Substring(0, 45));
					}
					else
					{
						NewPackage(scheinData, FieldKey._3000_Name_des_Versicherten, kvkNname.Trim());
					}
				}
			}

			/* 17 - Versichertenart: Bereinigte zweistellige Versichertenart aus dem Versichertenstammdatensatz.
			 * Sofern keine besondere Personengruppe vorliegt, wird das Feld mit dem Wert „00“ gefüllt. 
			 * Sofern eine besondere Personengruppe vorliegt, wird sie als zweistellige Ziffer gefüllt (im Format 99).
			 */
			string kt1 = _EgkKV;
			// The enum value is formatted two-digit, so a group value of 4 gives "04"; Keine keeps
			// "00".
			if(container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
			{
				kt1 = ((int)(container.KVK.BesPersonengruppe)).ToString(_EgkKV);
			}
			NewPackage(scheinData, FieldKey.BesondereVersichertenart, kt1);

			// 18 - DMP-Kennzeichnung

			string dmpDirectSign = _EgkKV;
			// Same two-digit rule for the DMP sign, with "00" for Keins.
			if(container.KVK.DmpKennzeichen != DMPKennzeichen.Keins)
			{
				dmpDirectSign = ((int)(container.KVK.DmpKennzeichen)).ToString(_EgkKV);
			}
			NewPackage(scheinData, FieldKey.DMPKennzeichnung, dmpDirectSign);

			// 19 - Personenkreis (OEGD)
			NewPackage(scheinData, FieldKey.Personenkreis_OEGD, GebOrdToString(container.Schein.FK4121));

			// 20 - Abrechnungsgebiet (OEGD)
			NewPackage(scheinData, FieldKey.Abrechnungsgebiet_OEGD, AbrechnungsGebietToString(container.Schein.FK4122));

			// 22 - Angehöriger des Personenkreises
			if(container.Schein.FK4123 != PersonenKreis.NONE)
			{
				// PersonenKreis.NONE writes no field.
				NewPackage(scheinData, FieldKey.AngehörigedesPersonenkreises, PersonenKreisToString(container.Schein.FK4123));
			}

			// 23 - ANGEHOERIGENNR
			if(!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are removed, so "12-34" is sent as "1234".
				string tempAngehoerigenNr = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.ANGEHOERIGENNR, tempAngehoerigenNr);
			}

			// 3 - Personenstatus des Abrechnungsberechtigten
			if(container.Schein.FK4202)
			{
				// Written as "1" only when FK4202 is true.
				NewPackage(scheinData, FieldKey.Personenstatus_der_Abrechnungsberechtigten, "1");
			}

			// 29 - UntergruppenSchlüssel
			NewPackage(scheinData, FieldKey.ScheincaseUntergruppensatzart, ScheinSubGroupToString(container.Schein.FK4239));

			// 16 - Vermittlungsart
			if(container.Schein.VermittlungsArt4103 != null)
			{
				// NONE and SONST write no Vermittlungsart entry, and then none of the nested code,
				// date or info fields either; other values are sent as their enum integer.
				if(container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.NONE && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.SONST)
				{
					SubPackageData kostenTraegerKennungPackage = NewPackage(scheinData, FieldKey.Scheinvermittlungsart, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

					// 17 - Erfassungsdatum ZALVINIA-Code/Kostenträger-Merkmal
					if(container.Schein.VermittlungsArt4103.Value == Scheinvermittlungsart.ZALVINIA
					   || container.Schein.VermittlungsArt4103.Value == Scheinvermittlungsart.KOSTENTRAEGER
					   || container.Schein.VermittlungsArt4103.Value == Scheinvermittlungsart.HAUSARZTVERTRAG
					   || container.Schein.VermittlungsArt4103.Value == Scheinvermittlungsart.INTEGRITAETSVERTRAG)
					{
						// 21 - ZALVINIA-Code
						if(!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
						{
							// The code is stripped of hyphens and then rebuilt with them, so
							// differing hyphen input gives one layout.
							string zalviniaCode = GetVermittlungsCodeWithHyphens(GetVermittlungsCodeWithoutHyphens(container.Schein.VermittlungsCode4114));
							NewPackage(kostenTraegerKennungPackage, FieldKey.ZALVINIACode_KostentraegerMerkmal, zalviniaCode);
						}

						if(container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
						{
							// The contact date is nested under the Vermittlungsart entry only when
							// set.
							NewPackage(kostenTraegerKennungPackage, FieldKey.Erfassungsdatum_ZALVINIA_Code_Kostentraegermerkmal, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
						}
					}

					// 18 - Zusatzinfos zur Vermittlung
					if(!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
					{
						// Additional information is nested in chunked form and skipped when blank.
						AddChunkedDataToPackage(kostenTraegerKennungPackage, FieldKey.ZusatzinfosZurVermittlung, container.Schein.InfoVermittlungsArt4105, 60);
					}
				}
			}
		}

		/// <summary>
		/// Erzeugt das KBVPackage mit den Patientendaten-, Adressdaten, der BSNR
		/// </summary>
		/// <param name="container">Sammelbecken von mehreren Objekten (Leistungen, Schein...), Objekte dieser Schein für einem Patienten einem CostCenter/Lanr/Krankenkasse sind</param>
		/// <param name="scheinData">zu bearbeitendes Datenpaket</param>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			// Name, FirstName and date of birth are used without null checks, while most other
			// card fields are checked before use.
			KVK kvkData = container.KVK;
			// The Schein id becomes the Kontext value in invariant culture.
			string context = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);

			// Old card number: 6 to 12 digits, nothing else.
			string kvkNumberRegEXPattern = "^\\d{6,12}$";  // mind 6, max 12 characters, numeric
			// New insurance number: one capital letter followed by nine digits, for example
			// "A123456789".
			string ivNrexpPattern = @"^[A-Z]\d{9}$";    // regex pattern for new 2011 identification number for  health insurance cards
			// Set only when a CDM version is written; later decides whether a missing country code
			// defaults to "D".
			bool isagendoc = false;
			// 1 - Patientennummer
			NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));

			// 3 - Kontext
			NewOptionalPackage(scheinData, FieldKey.Kontext, context);

			// 8 - Namenszusatz
			if(!string.IsNullOrEmpty(kvkData.NameAffix) && (kvkData.NameAffix.Trim().Length > 0))
			{
				// Over 20 characters the untrimmed value is cut, otherwise it is trimmed;
				// Vorsatzwort below is cut the same way but written untrimmed when short.
				if(kvkData.NameAffix.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Namenszusatz, kvkData.NameAffix.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Namenszusatz, kvkData.NameAffix.Trim());
				}
			}

			// 2.2 - Vorsatzwort
			if(!string.IsNullOrEmpty(kvkData.Vorsatzwort) && (kvkData.Vorsatzwort.Trim().Length > 0))
			{
				if(kvkData.Vorsatzwort.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort);
				}
			}

			// 1 - Name
			if(kvkData.Name.Length > 45)
			{
				// Name and first name are cut to 45 characters, not trimmed.
				NewPackage(scheinData, FieldKey.Nachname, kvkData.Name.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Nachname, kvkData.Name);
			}

			// 6 - Vorname
			if(kvkData.FirstName.Length > 45)
			{
				NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName);
			}

			// 7 - Geburtsdatum
			NewPackage(scheinData, FieldKey.Geburtsdatum_Wz_Tt_Jh, kvkData.DateOfBirthForADT(true));



			// 9 - Titel
			if(!string.IsNullOrEmpty(kvkData.Title) && (kvkData.Title.Trim().Length > 0))
			{
				if(kvkData.Title.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Titel, kvkData.Title.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Titel, kvkData.Title.Trim());
				}
			}

			// Builds "Name, FirstName", or just the part present, for the exception message only.
			string partner = string.Empty;
			if(!string.IsNullOrEmpty(kvkData.Name))
			{
				partner = kvkData.Name;
			}

			if(!string.IsNullOrEmpty(kvkData.FirstName))
			{
				if(partner.Length > 0)
				{
					partner = partner + ", ";
				}

				partner = partner + kvkData.FirstName;
			}

			// Empty membership ids write no number. With a known card type the new-number pattern
			// is tried first, then the 6-to-12-digit pattern; with an unknown card type only the
			// digit pattern is accepted. Anything else throws.
			if(!string.IsNullOrEmpty(kvkData.MembershipID))
			{
				if(kvkData.CardType != KVKCardType.Unknown)
				{
					// The one listed number is compared case-insensitively and treated as not
					// matching; it also fails the digit-only pattern, so it ends in the exception.
					if(System.Text.RegularExpressions.Regex.IsMatch(kvkData.MembershipID, ivNrexpPattern) && string.Compare(kvkData.MembershipID, "T555558879", true) != 0)
					{
						NewPackage(scheinData, FieldKey.IVNr, kvkData.MembershipID);
						// CDM version and VSD update data are added only for cards that were read,
						// that is with LastRead set.
						if(kvkData.LastRead != null)
						{
							string cdmVersion = FixCDMVersion(kvkData.CDMVersion, false);
							if(!string.IsNullOrEmpty(cdmVersion))
							{
								NewPackage(scheinData, FieldKey.CDMversion, cdmVersion);
								isagendoc = true;
							}

							if(kvkData.VSDMUpdateData != null && kvkData.VSDMUpdateData.Count > 0)
							{
								// From several update records one is chosen for the card's
								// quarter; its timestamp is the parent, status always nested,
								// error code only above 0 and checksum only when not blank.
								eGKVSDMData bestVSDMContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvkData.VSDMUpdateData, kvkData.Quarter, true);
								if(bestVSDMContainer != null)
								{
									SubPackageData vsdUpdate = NewPackage(scheinData, FieldKey.VSDUpdate, bestVSDMContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
									NewPackage(vsdUpdate, FieldKey.StatusVSDUpdate, bestVSDMContainer.StatusVSDUpdate.ToString());
									if(bestVSDMContainer.ErrorCodeVSDUpdate > 0)
									{
										NewPackage(vsdUpdate, FieldKey.ErrorCodeVSDUpdate, bestVSDMContainer.ErrorCodeVSDUpdate.ToString());
									}
									if(!string.IsNullOrWhiteSpace(bestVSDMContainer.CheckSumVSDUpdate))
									{
										NewPackage(vsdUpdate, FieldKey.CheckSum, bestVSDMContainer.CheckSumVSDUpdate);
									}
								}
							}
						}
					}
					else if(Regex.IsMatch(kvkData.MembershipID, kvkNumberRegEXPattern))
					{
						NewPackage(scheinData, FieldKey.Versichertennummer_KVK, kvkData.MembershipID);
					}
					else
					{
						// Any membership id failing both patterns stops the whole record with the
						// patient name in the message.
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, partner));
					}
				}
				else if(Regex.IsMatch(kvkData.MembershipID, kvkNumberRegEXPattern))
				{
					NewPackage(scheinData, FieldKey.Versichertennummer_KVK, kvkData.MembershipID);
				}
				else
				{
					throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, partner));
				}
			}



			// Straße
			if(!string.IsNullOrEmpty(kvkData.StreetOhneHN) && !string.IsNullOrEmpty(kvkData.StreetOhneHN.Trim()))
			{
				// Street is cut to 46, house number to 9 and address addition to 40 characters;
				// longer values are not trimmed first.
				if(kvkData.StreetOhneHN.Length > 46)
				{
					NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Trim());
				}
			}

			// Hausnummer
			if(!string.IsNullOrEmpty(kvkData.Hausnummer) && !string.IsNullOrEmpty(kvkData.Hausnummer.Trim()))
			{
				if(kvkData.Hausnummer.Length > 9)
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Substring(0, 9));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Trim());
				}
			}

			// Anschriftenzusatz
			if(!string.IsNullOrEmpty(kvkData.AnschriftZusatz) && !string.IsNullOrEmpty(kvkData.AnschriftZusatz.Trim()))
			{
				if(kvkData.AnschriftZusatz.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvkData.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvkData.AnschriftZusatz.Trim());
				}
			}

			// Postleitzahl
			string zipCodeSubst = kvkData.ZipCodeSubstitute;
			// The substitute zip code may be changed through the ref argument before it is used.
			AbstractParserMethod.VerifyZipCodeAndSubstitution(kvkData, container.Schein, ref zipCodeSubst);

			// The substitute wins only when non-blank and FK4106 is KEINE; otherwise the card's
			// zip code is written if present.
			if(!string.IsNullOrEmpty(zipCodeSubst) && !string.IsNullOrEmpty(zipCodeSubst.Trim()) && container.Schein.FK4106 == Ktab.KEINE)
			{
				NewPackage(scheinData, FieldKey.PLZ, zipCodeSubst.Trim());
			}
			else if(!string.IsNullOrEmpty(kvkData.ZipCode))
			{
				NewPackage(scheinData, FieldKey.PLZ, kvkData.ZipCode);
			}

			// Wohnsitz-Länderkennzeichen
			if(!string.IsNullOrEmpty(kvkData.WLC) && !string.IsNullOrEmpty(kvkData.WLC.Trim()))
			{
				// The card's country code is used when set; otherwise cards with a written CDM
				// version get "D", but only when there is no post box country code either.
				NewPackage(scheinData, FieldKey.WohnsitzLaenderkennzeichen, kvkData.WLC.Trim());
			}
			else if(isagendoc)
			{
				if(string.IsNullOrEmpty(kvkData.PostfachWLC) || string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
				{
					NewPackage(scheinData, FieldKey.WohnsitzLaenderkennzeichen, "D");
				}
			}

			// Ort
			if(!string.IsNullOrEmpty(kvkData.City))
			{
				// City is cut to 40 characters without trimming.
				if(kvkData.City.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Ort, kvkData.City.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Ort, kvkData.City);
				}
			}


			// Postfach - Postleitzahl
			if(!string.IsNullOrEmpty(kvkData.PostfachZipCode) && !string.IsNullOrEmpty(kvkData.PostfachZipCode.Trim()))
			{
				// Post box zip code is trimmed; the post box city is cut to 40 characters.
				NewPackage(scheinData, FieldKey.PostfachPostleitzahl, kvkData.PostfachZipCode.Trim());
			}

			// Postfach - Ort
			if(!string.IsNullOrEmpty(kvkData.PostfachCity) && !string.IsNullOrEmpty(kvkData.PostfachCity.Trim()))
			{
				if(kvkData.PostfachCity.Length > 40)
				{
					NewPackage(scheinData, FieldKey.PostfachOrt, kvkData.PostfachCity.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.PostfachOrt, kvkData.PostfachCity.Trim());
				}
			}

			// Postfach - Postfach
			if(!string.IsNullOrEmpty(kvkData.Postfach) && !string.IsNullOrEmpty(kvkData.Postfach.Trim()))
			{
				// The post box is cleaned by CleanPostfachString and then cut to 8 characters.
				string postfach = AbstractParserMethod.CleanPostfachString(kvkData.Postfach);
				if(postfach.Length > 8)
				{
					NewPackage(scheinData, FieldKey.Postfach, postfach.Substring(0, 8));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Postfach, postfach.Trim());
				}
			}

			// Postfach - Länderkennzeichen
			if(!string.IsNullOrEmpty(kvkData.PostfachWLC) && !string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.PostfachLaenderkennzeichen, kvkData.PostfachWLC.Trim());
			}

			// "Versicherten-Wohnort-Prüfziffer" aus kvk/kvk2wohnort (nur wenn vorhanden und nicht leer)
			if(!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				// A WOP of at most two characters is sent trimmed; otherwise cards with CDM
				// version 5.2.0 or higher get "00", all others no WOP.
				NewPackage(scheinData, FieldKey.VersicherteWohnortPruefziffer, container.KVK.WOP.Trim());
			}
			else if(!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.VersicherteWohnortPruefziffer, _EgkKV);
			}


			// 2100 - Versichertenart
			// bazV aus dem KVK
			switch(kvkData.InsurantType)
			{
				// Mitglied maps to "1", RentnerHinterbliebener to "3" and FreiwilligVersicherter
				// to "5"; other insurant types write no field.
				case InsurantTypes.Mitglied:
				  NewPackage(scheinData, FieldKey._2100_Versichertenart, "1");
					break;
				case InsurantTypes.RentnerHinterbliebener:
				  NewPackage(scheinData, FieldKey._2100_Versichertenart, "3");
					break;
				case InsurantTypes.FreiwilligVersicherter:
				  NewPackage(scheinData, FieldKey._2100_Versichertenart, "5");
					break;
			}

			// 3110 - Geschlecht
			switch(container.Patient.Gender)
			{
				// Female is "W", Male "M", Divers "X", UnknownSearch "D"; every other value falls
				// to "U".
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey._3110_Geschlecht, "W");
					break;
				case GenderDef.Male:
					NewPackage(scheinData, FieldKey._3110_Geschlecht, "M");
					break;
				case GenderDef.Divers:
					NewPackage(scheinData, FieldKey._3110_Geschlecht, "X");
					break;
				case GenderDef.UnknownSearch:
					NewPackage(scheinData, FieldKey._3110_Geschlecht, "D");
					break;
				default:
					NewPackage(scheinData, FieldKey._3110_Geschlecht, "U");
					break;
			}
		}

		#endregion
	}
}
