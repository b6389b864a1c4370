/*
 * Turns accounting data into KVDT package trees (PackageData with nested SubPackageData) for one
 * settlement file. The header, container and trailer records come from ParseAdt0, ParseCon0,
 * ParseCon9 and ParseAdt9, and the practice records from ParseBesa and ParseRvsa. Each Schein type
 * has its own entry point (Parse0101 to Parse0104). Each of them first calls ParseCommonPackages,
 * which appends insured-person, billing, service and diagnosis fields in a fixed order, and then
 * appends the fields for that type. Field order in each tree follows the order of the NewPackage
 * calls, so moving a call moves the field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

using Dorrezo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.RoundRobin;


namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Parsermethode für KVDT 4.2 im 2. Quartal 2015, KBV-Versionsnummer "IPS_13201".
	/// </summary>
	internal class ParserMethod42015 : AbstractParserMethod
	{
		private const string _EgkFlag = "1";

		/// <summary>
		/// Written as WOPHauskrankenkasse in Parse3000 when the card carries no usable WOP but its
		/// CDM version is at least 5.2.0.
		/// </summary>
		private const string _EgkKV = "00";

		public ParserMethod42015(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{
		}

		internal override PackageData ParseAdt9()
		{
			// The trailer record carries only its type and no fields.
			return new PackageData { Type = PackageDataType.AbrechnungsdatenschnittstelleEnde };
		}
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			// Mandatory header fields are written even when empty, in the order listed. Fk0125,
			// Fk0111, Fk0131 and Fk0132 are written only when non-empty, and FK9250 goes through
			// NewOptionalPackage.
			var adt0 = new PackageData();
			adt0.Type = PackageDataType.AbrechnungsdatenschnittstelleAnfang;
			NewPackage(adt0, FieldKey.KryptonymDesSatzartsenders, adt0Info.KbvNumber);
			// The receiver BSNR comes from GetEmpfaenger9102FromBSNR, not from adt0Info.
			NewPackage(adt0, FieldKey.BSNRDesEmpfaengers, GetEmpfaenger9102FromBSNR(true));
			NewPackage(adt0, FieldKey.Software, adt0Info.FK9212);
			NewPackage(adt0, FieldKey.Fachrichtung, adt0Info.Fk0102);
			NewPackage(adt0, FieldKey.Uebermittlungszeichen, adt0Info.Fk0121);
			NewPackage(adt0, FieldKey.BSNRDesAbsenders, adt0Info.Fk0122);
			NewPackage(adt0, FieldKey.BSNRDesAbrechnenden, adt0Info.Fk0123);
			NewPackage(adt0, FieldKey.NameDesErstellers, adt0Info.Fk0124);
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
				NewPackage(adt0, FieldKey.DateinameDesRKs, adt0Info.Fk0125);
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
				NewPackage(adt0, FieldKey.ArztNummer, adt0Info.Fk0111);
			NewPackage(adt0, FieldKey.Revisionsnummer, adt0Info.Fk0126);
			NewPackage(adt0, FieldKey.Versionsnummer, adt0Info.Fk0127);
			NewPackage(adt0, FieldKey.BezeichnungDesHerstellers, adt0Info.Fk0128);
			NewPackage(adt0, FieldKey.NameDesVerkauf, adt0Info.Fk0129);
			NewPackage(adt0, FieldKey.Geraeteschluessel, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
				NewPackage(adt0, FieldKey.LeistungserbringerMedium, adt0Info.Fk0131);
			NewPackage(adt0, FieldKey.Kennzeichen, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
				NewPackage(adt0, FieldKey.ZusatzzeichenDesAbsenders, adt0Info.Fk0132);
			// The creation date is the server's current date, formatted yyyyMMdd with the
			// invariant culture, so the result is always eight ASCII digits whatever the thread
			// culture.
			NewPackage(adt0, FieldKey.ErstellungsdatumDatenpaket, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// The quarter marker comes from the accounting configuration given to the constructor,
			// not from adt0Info.
			NewPackage(adt0, FieldKey.Quartalskennzeichnung, CurrentAccountingConfig.Quartal.ToString());
			NewOptionalPackage(adt0, FieldKey.DateigroesseKomprimiert, adt0Info.FK9250);
			return adt0;
		}

		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			// Container header: today's date, the receiver's character-encoding sign and the list
			// of record types contained in the file, each passed through as given by the caller.
			var data = new PackageData { Type = PackageDataType.Container };
			NewPackage(data, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(data, FieldKey.ZeichencodeDesEmpfaengers, destEncodingSign);
			NewPackage(data, FieldKey.InDieserDateiEnthalteneSatzarten, containedPackages);
			return data;
		}

		internal override PackageData ParseCon9()
		{
			return new PackageData { Type = PackageDataType.ContainerEnde };
		}

		/// <summary>
		/// Der Satzart-Baustein (BEGIN, END, FIRST, LAST) ist für diese Satzart nicht vorgeschrieben.
		/// </summary>
		/// <returns>null</returns>
		internal override PackageData ParsePrax()
		{
			return null;
		}

		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			// All BSNR data for the practice record is filled in by ParseBSNRs0201 from the
			// Scheine. The third argument is null here.
			var besa = new PackageData { Type = PackageDataType.Besa };
			ParseBSNRs0201(besa, scheine, null);
			return besa;
		}

		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Collects the BSNR/LANR pairs used by the Scheine. If there are none, no RVSA record
			// is built and the method returns null.
			var bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData rvsa = null;
			if (bsnrLaNr.Count > 0)
			{
				// The DbContext is disposed at the end of the using block, so every RoundRobinData
				// query below must run inside it.
				using (var dbContext = new DbContext())
				{
					var data = new RoundRobinData(dbContext);
					var dummy = new long [1];
					// The first certificate query is only used to gather the set of GOP codes that
					// have a certificate.
					var certificates = data.GetRVCertificates(0L, "", dummy, DateTime.MinValue);
					var gops = new List<string>();
					// Deduplicates the GOPs, so each code appears once however many certificates
					// share it.
					foreach (var certificate in certificates)
					{
						if (!gops.Contains(certificate.GOP))
							gops.Add(certificate.GOP);
					}
                    bool hatLeistungen = false;
                    // Searches every Leistung of every Schein for a GNR (FK5001) that is in the
                    // certificate GOP set. The breaks end all three loops at the first hit. If
                    // nothing matches, rvsa stays null and no record is written.
                    foreach (var schein in scheine)
                    {
                        foreach (List<Leistung> leistungen in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (gops.Contains(leistung.FK5001))
                                {
                                    hatLeistungen = true;
                                    break;
                                }
                            }
                            if (hatLeistungen)
                                break;
                        }
                        if (hatLeistungen)
                            break;
                    }

                    if (hatLeistungen)
                    {
                        rvsa = new PackageData();
					    rvsa.Type = PackageDataType.Rvsa;
                        foreach (var kvp in bsnrLaNr)
                        {
                            // Every BSNR must resolve to a cost center the current user can see.
                            // Otherwise the whole export stops with
                            // InsufficientPrivilegesException rather than writing a partial
                            // record.
                            var costCenter = FindCostCenterByBSNR(kvp.Key);
                            if (costCenter == null)
                            {
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }

                            var bsnrPack = NewPackage(rvsa, FieldKey.BSNRfuerRVS, kvp.Key);
                            // Round-robin settings are read per cost center from the property path
                            // /RoundRobin/. Missing keys fall back to false, 0 and an empty
                            // string.
                            var propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            bool participation = propertyContainer.GetBoolean("RV_Participation", false);

                            // A participating BSNR gets RVSTeilnehmer "1" with unit and
                            // certificate details nested below. A non-participating BSNR gets only
                            // RVSTeilnehmer "0".
                            if (participation)
                            {
                                var cert = NewPackage(bsnrPack, FieldKey.RVSTeilnehmer, "1");

                                long unitUse = propertyContainer.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a '|'-separated flag list that IsMaterialUsed
                                // indexes by material ID.
                                var materialUse = propertyContainer.GetString("RV_Materials", string.Empty).Split('|');
                                dummy = new long[1];
                                // The second query is scoped to this cost center's ID. Its
                                // certificates drive all the unit and ID entries below, and
                                // nothing is written under the participant entry when it returns
                                // null or an empty list.
                                var certificates2 = data.GetRVCertificates(costCenter.ID, "", dummy, DateTime.MinValue);

                                if (certificates2 != null && certificates2.Count > 0)
                                {
                                    // With unit use 0, RVSUnit "0" is written with no unit types
                                    // under it.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(cert, FieldKey.RVSUnit, unitUse.ToString());
                                    }
                                    else
                                    {
                                        // With unit use set, each Typ 2 certificate whose material
                                        // is flagged as used adds a RVSUnitTyp entry, with its
                                        // manufacturer nested under it.
                                        var unit = NewPackage(cert, FieldKey.RVSUnit, unitUse.ToString());
                                        for (int i = 0; i < certificates2.Count; i++)
                                        {
                                            if (certificates2[i].Typ == 2 && IsMaterialUsed(materialUse, certificates2[i].MaterialID))
                                            {
                                                var unitTyp = NewPackage(unit, FieldKey.RVSUnitTyp, certificates2[i].Unittyp);
                                                NewPackage(unitTyp, FieldKey.Hersteller, certificates2[i].Manufacturer);
                                            }
                                        }
                                    }
                                    // Every certificate gets an RVSIDFriendly entry, used material
                                    // or not. MaterialId is 0 for unused material, and also 0 for
                                    // a Typ 2 certificate while unit use is 0. Otherwise it is the
                                    // certificate's Typ: for example, a Typ 1 certificate with
                                    // used material writes "1".
                                    for (int i = 0; i < certificates2.Count; i++)
                                    {
                                        long unit = 0;
                                        if (IsMaterialUsed(materialUse, certificates2[i].MaterialID))
                                        {
                                            if (unitUse == 0 && certificates2[i].Typ == 2)
                                                unit = 0;
                                            else
                                                unit = certificates2[i].Typ;
                                        }
                                        var id = NewPackage(cert, FieldKey.RVSIDFriendly, certificates2[i].AnalytID);
                                        NewPackage(id, FieldKey.MaterialId, unit.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(bsnrPack, FieldKey.RVSTeilnehmer, "0");
                            }
                        }
                    }
				}
			}
			return rvsa;
		}

		private static bool IsMaterialUsed(string[] materialUse, long materialId)
		{
			// Material IDs are 1-based positions in the flag list, and only the exact flag "1"
			// counts. Example: with "1|0|1", IDs 1 and 3 are used, ID 2 is not, and IDs 0 or 4 are
			// out of range and yield false without an index error.
			return materialId >= 1 && materialId <= materialUse.Length && materialUse[materialId - 1] == "1";
		}

		#region 0104

		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			// The common fields must come before the type and the Schein-specific fields, because
			// they are appended to the same package in call order.
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0104;

			// When the Schein is not a NotfallSchein, the package keeps only the common fields.
			NotfallSchein notfallSchein = container.Schein as NotfallSchein;
			if (notfallSchein != null)
			{
				// The vacation-cover field is written only when both dates exist, as two yyyyMMdd
				// values back to back (16 characters).
				if (notfallSchein.FK4125Von.HasValue)
				{
					if (notfallSchein.FK4125Bis.HasValue)
					{
						NewPackage(scheinData, FieldKey.BehandlungUrlaubsvertretung,
								   notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
								   notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			if (notfallSchein == null)
			{
				return scheinData;
			}
			NewOptionalPackage(scheinData, FieldKey.GebuehrenordnungDerVertretung, notfallSchein.FK4126);

			// The reason for emergency treatment is written unconditionally for a NotfallSchein.
			NewPackage(scheinData, FieldKey.BegruendungFuerNotfallBehandlung, notfallSchein.FK4243);

			return scheinData;
		}
		#endregion 0104

		#region 0103

		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0103;

			BelegaerztlicheBehandlung bbSchein = container.Schein as BelegaerztlicheBehandlung;

			// The treatment day is taken from the Schein's creation date.
			NewPackage(scheinData, FieldKey.BehandlungsTag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			if (bbSchein != null)
				NewOptionalPackage(scheinData, FieldKey.GebuehrenordnungDerVertretung, bbSchein.FK4126);
			// The delivery date comes from the patient, not the Schein, so it is written even when
			// the Schein is not a BelegaerztlicheBehandlung.
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (bbSchein == null)
			{
				return scheinData;
			}
			// For a mixed referral Schein, the recipient, specialty fields and ZusätzlicheAngaben
			// (with Begruendung nested) are always written. For other subgroups,
			// ZusätzlicheAngaben is written only when FK4218 has text.
			if (bbSchein.FK4239 == ScheinUntergruppe.Mischschein_Überweisung)
			{
				AddTo(scheinData, FieldKey.Überweisungsempfänger_Zeilen26_27, bbSchein.FK4205, CommonParserMethods.LineLength);
				AddTo(scheinData, FieldKey.FachgebietRemiitiertAn, bbSchein.FK4207, CommonParserMethods.LineLength);
				AddTo(scheinData, FieldKey.KonkreteBezeichnungDerRemittierendenFachgebietsweiterbildung, bbSchein.FK4208, CommonParserMethods.LineLength);
				NewPackage(NewPackage(scheinData, FieldKey.ZusätzlicheAngaben, bbSchein.FK4218), FieldKey.Begruendung, bbSchein.FK4242);
			}
			else if (!string.IsNullOrEmpty(bbSchein.FK4218))
				NewPackage(NewPackage(scheinData, FieldKey.ZusätzlicheAngaben, bbSchein.FK4218), FieldKey.Begruendung, bbSchein.FK4242);

			// Each emergency period in FK4233 becomes its own NotfallVom entry, holding the from
			// and to dates concatenated.
			foreach (FK4233 fk4233 in bbSchein.FK4233)
			{
				NewPackage(scheinData, FieldKey.NotfallVom, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (bbSchein != null && bbSchein.FK4204)
				NewPackage(scheinData, FieldKey.Sprechstundenbedarf, "1");
			return scheinData;
		}
		#endregion 0103

		#region 0102

		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0102;

			// The treatment day, vacation cover and delivery date are written before the type
			// check, so a non-Ueberweisung Schein still gets them.
			NewPackage(scheinData, FieldKey.BehandlungsTag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Ueberweisung ueSchein = container.Schein as Ueberweisung;
			if (ueSchein != null)
			{
				if (ueSchein.FK4125Von.HasValue)
				{
					if (ueSchein.FK4125Bis.HasValue)
					{
						NewPackage(scheinData, FieldKey.BehandlungUrlaubsvertretung,
								   ueSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
								   ueSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			if (ueSchein != null)
				NewOptionalPackage(scheinData, FieldKey.GebuehrenordnungDerVertretung, ueSchein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (ueSchein == null)
			{
				return scheinData;
			}
			// für Ueberweisungsempfaenger_Zeilen26_27 steht nur eine KVDT-Zeile zur Verfügung, also max. 60 Zeichen erlaubt. 
			if (ueSchein.FK4239 == ScheinUntergruppe.Heilmittel)
			{
				// Heilmittel and KurativAmbulant always write the recipient field, even when
				// FK4205 is null. Other subgroups write it only when it is set.
				AddTo(scheinData, FieldKey.Überweisungsempfänger_Zeilen26_27, ueSchein.FK4205, CommonParserMethods.LineLength);
				if (ueSchein.FK4207 != null)
					AddTo(scheinData, FieldKey.FachgebietRemiitiertAn, ueSchein.FK4207, CommonParserMethods.LineLength);
				if (ueSchein.FK4208 != null)
					AddTo(scheinData, FieldKey.KonkreteBezeichnungDerRemittierendenFachgebietsweiterbildung, ueSchein.FK4208, CommonParserMethods.LineLength);
			}
			else if (ueSchein.FK4239 == ScheinUntergruppe.KurativAmbulant)
			{
				AddTo(scheinData, FieldKey.Überweisungsempfänger_Zeilen26_27, ueSchein.FK4205, CommonParserMethods.LineLength);
				if (ueSchein.FK4207 != null)
					AddTo(scheinData, FieldKey.FachgebietRemiitiertAn, ueSchein.FK4207, CommonParserMethods.LineLength);
				if (ueSchein.FK4208 != null)
					AddTo(scheinData, FieldKey.KonkreteBezeichnungDerRemittierendenFachgebietsweiterbildung, ueSchein.FK4208, CommonParserMethods.LineLength);
			}
			else
			{
				if (ueSchein.FK4205 != null)
					AddTo(scheinData, FieldKey.Überweisungsempfänger_Zeilen26_27, ueSchein.FK4205, CommonParserMethods.LineLength);
				if (ueSchein.FK4207 != null)
					AddTo(scheinData, FieldKey.FachgebietRemiitiertAn, ueSchein.FK4207, CommonParserMethods.LineLength);
				if (ueSchein.FK4208 != null)
					AddTo(scheinData, FieldKey.KonkreteBezeichnungDerRemittierendenFachgebietsweiterbildung, ueSchein.FK4208, CommonParserMethods.LineLength);
			}

			// Either free-text additional information (with its reason nested) or the diagnosis
			// group is written, never both. The diagnosis group is the fallback when FK4218 is
			// empty.
			if (!string.IsNullOrEmpty(ueSchein.FK4218))
				NewPackage(NewPackage(scheinData, FieldKey.ZusätzlicheAngaben, ueSchein.FK4218), FieldKey.Begruendung, ueSchein.FK4242);
			else
				NewPackage(scheinData, FieldKey.Diagnosengruppe, ueSchein.FK4219);
			if (!string.IsNullOrEmpty(ueSchein.FK4220))
				NewPackage(scheinData, FieldKey.HomoeopathischeKonstitution, ueSchein.FK4220);
			// The referral kind and the related diagnosis text are written only for the
			// KurativAmbulant subgroups.
			if (ueSchein.FK4239 == ScheinUntergruppe.KurativAmbulant || ueSchein.FK4239 == ScheinUntergruppe.KurativAmbulant_Betreut)
			{
				// Maps the referral kind to its KVDT code. A serial referral becomes "1" when the
				// subgroup is KurativAmbulant_Betreut and "3" otherwise. Any kind not listed
				// writes no UeberweisungsArt.
				switch (ueSchein.FK4221)
				{
					case UeberweisungsArt.Ausgabe_199_00_Ernaehrungsmassnahmen:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "4");
						break;
					case UeberweisungsArt.Ausgabe_16_und_16a_Heilmittel_Abschnitt_A:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "1");
						break;
					case UeberweisungsArt.Ausgabe_17_und_17a_Heilmittel_Abschnitt_B:
						NewPackage(scheinData, FieldKey.UeberweisungsArt, "2");
						break;
					case UeberweisungsArt.SerienueberweisungKA:
						if (ueSchein.FK4239 == ScheinUntergruppe.KurativAmbulant_Betreut)
						{
							NewPackage(scheinData, FieldKey.UeberweisungsArt, "1");
						}
						else
						{
							NewPackage(scheinData, FieldKey.UeberweisungsArt, "3");
						}
						break;
				}
				if (!string.IsNullOrEmpty(ueSchein.FK4217))
				{
					// The free-text diagnosis is written only when present, with the doctor's
					// attachment description nested under it.
					NewPackage(NewPackage(scheinData, FieldKey.DiagnosenAlsFreitext, ueSchein.FK4217), FieldKey.AnlagenBeschreibungDurchArzt, ueSchein.FK4241);
				}

				if (!string.IsNullOrEmpty(ueSchein.FK4229))
				{
					NewPackage(scheinData, FieldKey.PathologischerZustand, ueSchein.FK4229);
				}
			}
			// Psychotherapy data is appended only when FK4234 is set. The approval dates come from
			// FK4235.
			if (ueSchein.FK4234)
				ParsePsychoTherapy(ueSchein.FK4235, scheinData);

			if (ueSchein != null && ueSchein.FK4204)
				NewPackage(scheinData, FieldKey.Sprechstundenbedarf, "1");

			return scheinData;
		}
		#endregion 0102

		#region 0101

		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0101;

			// Unlike the other Schein types, the vacation-cover check here tests FK4125Bis first.
			// The outcome is the same: the field is written only when both dates exist.
			NewPackage(scheinData, FieldKey.BehandlungsTag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			AmbulanteBehandlung ambSchein = container.Schein as AmbulanteBehandlung;
			if (ambSchein != null)
			{
				if (ambSchein.FK4125Bis.HasValue)
				{
					if (ambSchein.FK4125Von.HasValue)
					{
						NewPackage(scheinData, FieldKey.BehandlungUrlaubsvertretung,
								   ambSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
								   ambSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			if (ambSchein != null)
				NewOptionalPackage(scheinData, FieldKey.GebuehrenordnungDerVertretung, ambSchein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (ambSchein != null && ambSchein.FK4234)
				ParsePsychoTherapy(ambSchein.FK4235, scheinData);

			// Ultrasound overall procedure and office supplies are written as the flag "1" and
			// omitted when false.
			if (ambSchein != null && ambSchein.FK4236)
				NewPackage(scheinData, FieldKey.UltraschallGesamtverfahren, "1");

			if (ambSchein != null && ambSchein.FK4204)
				NewPackage(scheinData, FieldKey.Sprechstundenbedarf, "1");

			return scheinData;
		}
		#endregion 0101

		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			// One Psychotherapie "1" entry is always written, even when the list is empty. Each
			// approval date is nested under it.
			SubPackageData psychPackage = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
			foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
			{
				SubPackageData anerkennung = NewPackage(psychPackage, FieldKey.AnerkennungsbescheidDatum, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				if (fk4235.FK4247.HasValue)
				{
					// The data-takeover date is optional per approval. The approved services are
					// then appended under the same approval entry by ParseBewilligteLeistung.
					NewPackage(anerkennung, FieldKey.DatenUebernahmeAb, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
				ParseBewilligteLeistung(fk4235, anerkennung);
			}
		}

		/// <summary>
		/// Packt an in allen Scheinen nötigen Stellen die gleichen Daten rein.
		/// </summary>
		/// <param name="container">contains data for this schein</param>
		/// <param name="scheinData">package to enrich with data</param>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			// BUG #29162 AKR muss berücksichtigt werden (Keytab).
			bool isAkrAktiv = CurrentCostCenter.AKR_Aktiv;

			// The order is fixed: insured person, billing data, services, treatment diagnoses,
			// permanent diagnoses. The callers add their own fields after this, so the field order
			// in the output depends on this sequence.
			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			// When AKR is active on the cost center, both diagnosis passes keep only diagnoses
			// marked as relevant for billing. When it is inactive, every diagnosis is written.
			Parse6000(container, scheinData, isAkrAktiv);
			Parse3670(container, scheinData, isAkrAktiv);
		}

		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis ssd in container.PermanentDiagnoses)
			{
				// With AKR inactive, every permanent diagnosis passes. With AKR active, only those
				// with IsAbrechnungsrelevant pass.
				if ((AKRAktiv == false) || (ssd.IsAbrechnungsrelevant))
				{
					SubPackageData d = NewPackage(scheinData, FieldKey.ICDSchluesselDerDauerdiagnose, ssd.PermanentDiagnosis.FK3673);
					// Diagnostic certainty is always written for permanent diagnoses. Side
					// localization is skipped when undefined.
					NewPackage(d, FieldKey.Befundsicherheit, DiagnosticSurenessToString(ssd.FK3674));
					if (ssd.FK3675 != SideLocalization.Undefined)
						NewPackage(d, FieldKey.SeitenlokalisationICD, SideLocalizationToString(ssd.FK3675));
					AddTo(d, FieldKey.Diagnosetext0, ssd.FK3676, CommonParserMethods.LineLength);
					AddTo(d, FieldKey.Diagnosetext1, ssd.FK3677, CommonParserMethods.LineLength);
				}
			}
		}

		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
			{
				if ((AKRAktiv == false) || (scheinDiagnosis.IsAbrechnungsrelevant))
				{
					SubPackageData diag = NewPackage(scheinData, FieldKey.ICDSchluesselDerBehandlungsdiagnose, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
					// Certainty is written only for a value that is neither Undefined nor outside
					// the declared enum members. Enum.IsDefined catches integers cast into the
					// enum that have no matching member.
					if (scheinDiagnosis.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
						NewPackage(diag, FieldKey.Befundsicherheit0, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
					if (scheinDiagnosis.FK6004 != SideLocalization.Undefined)
						NewPackage(diag, FieldKey.Seitenlokalisation, SideLocalizationToString(scheinDiagnosis.FK6004));
					AddTo(diag, FieldKey.Ersttext0, scheinDiagnosis.FK6006, CommonParserMethods.LineLength);
					AddTo(diag, FieldKey.Ersttext1, scheinDiagnosis.FK6008, CommonParserMethods.LineLength);
				}
			}
		}

		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (var keyValuePair in container.Leistung)
			{
				// Services are grouped per visit. Each key's visit start becomes a day entry, and
				// every Leistung of that visit is nested under it.
				SubPackageData start = NewPackage(scheinData, FieldKey.LeistungAmBehandlungsTag, keyValuePair.Key.VisitStarts.ToString("yyyyMMdd",
							CultureInfo.InvariantCulture));
				foreach (Leistung leistung in keyValuePair.Value)
				{
					SubPackageData p5000 = NewPackage(start, FieldKey.GNRDerLeistung, leistung.FK5001);
					// Quantity is written only from 2 to 99, padded to two digits: 5 becomes "05".
					// A quantity of 1, or 100 and above, writes no Leistungsmenge.
					if (leistung.Quantity > 1 && leistung.Quantity < 100)
					{
						NewPackage(p5000, FieldKey.Leistungsmenge, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
					}

					// These holders collect sub-packages that must sit inside other ones, so they
					// are filled during the loop and attached to p5000 only afterwards.
					SubPackageData p5011 = null;
					SubPackageData p5021 = null;
					SubPackageData p5043 = null;
					SubPackageData p5012 = null;
					SubPackageData p5020 = null;
					SubPackageData p5042 = null;
					SubPackageData p5070 = null;
					SubPackageData p5071 = null;
					var plz5035 = new List<LeistungsZusatz>();
					var lkzs5041 = new List<LeistungsZusatz>();
					SubPackageData bez5070 = null;
					SubPackageData bez5071 = null;

					string value2;

					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.SachkostenBezeichnung, leistung.Zusatzangaben);
					// Whitespace-only results count as empty, so no field is created for them.
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						// Kept unattached and used only if a LANRDesZuUeberweisenden entry also
						// exists. Otherwise the text is not written.
						p5011 = NewPackage(null, FieldKey.ICDKurzbeschreibung,
							value2);
					}

					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.Organ, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						AddChunkedDataToPackage(p5000, FieldKey.ICDNeben, value2, CommonParserMethods.LineLength);
					}

					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.NameDesArztes, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						AddChunkedDataToPackage(p5000, FieldKey.ICDNeben1, value2, CommonParserMethods.LineLength);
					}

					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.FreierBegruendungstext, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						AddChunkedDataToPackage(p5000, FieldKey.Bereich_ICD, value2, CommonParserMethods.LineLength);
					}

					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.KomplexStatus, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						AddChunkedDataToPackage(p5000, FieldKey.Bereich_immunologischer_Befund, value2, CommonParserMethods.LineLength);
					}

					//BUG #18554
					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.UnitBezeichnung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						// The unit and implant descriptions are likewise nested only under their
						// RVS entries below, and are dropped when those entries are absent.
						bez5070 = NewPackage(null, FieldKey.UnitenNO, value2);
					}
					value2 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ImplantatBezeichnung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(value2) && !string.IsNullOrEmpty(value2.Trim()))
					{
						bez5071 = NewPackage(null, FieldKey.ImplantateNO, value2);
					}

					// Most additional entries go straight under p5000 in list order. Those built
					// with a null parent are kept in the holder variables, and when an entry of
					// the same kind repeats, the later one replaces the earlier.
					foreach (LeistungsZusatz zusatzangabe in leistung.Zusatzangaben)
					{
						switch (zusatzangabe.Zusatzangabe)
						{
							case GnrZusatzangabe.Endgueltikeitsbezeichnung:
								NewPackage(p5000, FieldKey.Endgueltigkeits_Daten_5325, ReverseDate(zusatzangabe.Zusatztext));
								break;
							case GnrZusatzangabe.GueltigkeitsBereichStart:
								NewPackage(p5000, FieldKey.EBM_Gueltigkeit_Datum, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.Ablaufdatum:
								// The expiry date is suppressed for referral Scheine.
								if (container.Schein.ScheinType != ScheinType.Ueberweisungsschein)
								{
									NewPackage(p5000, FieldKey.Ablaufdatum, zusatzangabe.Zusatztext);
								}
								break;
							case GnrZusatzangabe.Kurzbezeichnung:
								NewPackage(p5000, FieldKey.Kurzbezeichnung_alph_Bereich, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.GueltigkeitsBereichEnde:
								NewPackage(p5000, FieldKey.Bedingung_aller_EBM_Datum, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.Hinweise:
								NewPackage(p5000, FieldKey.Langtext_Hinweise, ReverseDate(zusatzangabe.Zusatztext));
								break;
							case GnrZusatzangabe.Pruefnummer:
								NewPackage(p5000, FieldKey.Referenz0, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.RechnungsPositionenGeneriert:
								NewPackage(p5000, FieldKey.EBMGeneriert_Datum, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.FakultativGeneriert:
								NewPackage(p5000, FieldKey.FakultativGeneriert_Datum, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.EmailAdresseArzt:
								p5021 = NewPackage(null, FieldKey.NaechstenArzt_EmailAdresse, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.GenerischeKombination:
								p5043 = NewPackage(null, FieldKey.ErgaenzungenGenKomb, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.LANRDesZuUeberweisenden:
								p5012 = NewPackage(null, FieldKey.ICD_Zusatz, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.GueltigkeitOrdnungEnde:
								NewPackage(p5000, FieldKey.Bedingung_vorgebener_EBM_Datum, ReverseDate(zusatzangabe.Zusatztext));
								break;
							case GnrZusatzangabe.LanrPosition:
								plz5035.Add(zusatzangabe);
								break;
							case GnrZusatzangabe.PlatzhalterIDFreitext:
								NewPackage(p5000, FieldKey.PlatzhalterFreitext, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.PlatzhalterIDNummer:
								// The placeholder number is padded to three digits, so "7" becomes
								// "007".
								NewPackage(p5000, FieldKey.PlatzhalterNummer, zusatzangabe.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.ArztNummer:
								NewPackage(p5000, FieldKey.AbrechnendeArztnummer, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.BSNR:
								NewPackage(p5000, FieldKey.BSNR, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.GueltigkeitsBereichVorgebenderEBM:
								p5020 = NewPackage(null, FieldKey.Vorgebener_EBM, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.Lifetime:
								lkzs5041.Add(zusatzangabe);
								break;
							case GnrZusatzangabe.WirtschaftlichkeitsGrenzeInTaegen:
								NewPackage(p5000, FieldKey.Wirtschaftslichkeitsgrenze_Tage, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.VeranlassterFallEbmNummer:
								p5042 = NewPackage(null, FieldKey.VeranlassterFall, zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.UnitTyp:
								// An empty text is replaced by the fixed value 999999, so the RVS
								// entry always carries a value.
								p5070 = NewPackage(null, FieldKey.RVS_UnitTyp, (string.IsNullOrEmpty(zusatzangabe.Zusatztext)) ? "999999" : zusatzangabe.Zusatztext);
								break;
							case GnrZusatzangabe.MaterialId:
								p5071 = NewPackage(null, FieldKey.RVS_IDFriendly, (string.IsNullOrEmpty(zusatzangabe.Zusatztext)) ? "999999" : zusatzangabe.Zusatztext);
								break;

							// Diese dem Schein und nicht der Leistung zugeordneten Zusatzangaben sind im 2. Quartal
							// 2015 noch nicht von SDValidator prüfbar, dürfen also noch nicht weitergegeben werden,
							// weil SDValidator 1.1 sonst fehlschlägt.

							// 21.10.2015 noch nicht an RZ geschickte Abrechnungsbegründung, auf Leistungsebene bereits vom KBV zurückgezogen
							case GnrZusatzangabe.AbrechnungsBegruendung:

							// Abrechnungsbegründung als freischrebender Text, der in den Abrechnungsbegründungs-Platzhalter
							// eingesetzt wird, auf Leistungsebene bereits vom KBV zurückgezogen
							case GnrZusatzangabe.AbrBegruendungFreitext:

							// für komplizierte Psychotherapieeinzelfallentscheidung Stellungnahme zwingend vorgeschrieben
							case GnrZusatzangabe.Stellungnahme:

							// 21.10.2015 noch nicht an RZ geschickt und KBV hat bereits Keytabs ohne entsprechende Zusatzangabe veröffentlicht
							case GnrZusatzangabe.Befund:

							// Referenzen auf andere Fünftausender, die noch nicht abgerechnet werden können, also noch nicht genutzt werden dürfen
							case GnrZusatzangabe.LifetimePeriita:
							case GnrZusatzangabe.LifetimetwoYears:
							case GnrZusatzangabe.LifetimeOneYear:
							case GnrZusatzangabe.LifetimeSixMonths:
							case GnrZusatzangabe.LifetimeThreeMonths:
							case GnrZusatzangabe.LifetimeOneMonth:

							// Komplexleistung
							case GnrZusatzangabe.KomplexLeistungEnde:
							case GnrZusatzangabe.KomplexLeistungStart:
								// Every case listed since the comments above ends here and
								// deliberately writes nothing for this service.
								break;

							default:
								// An unhandled additional-entry kind stops debug builds. In
								// release builds it is skipped silently.
								Debug.Assert(false);
								break;
						}
					}

					// alle vormaligen Fünftausender-Zusatzangaben, die nun in Fünftausender-Blöcke reingepackt
					// werden müssen, wurden oben abgearbeitet, hier Einbettung in den größeren Block:
					if (p5012 != null)
					{
						// The short description is nested into the LANR entry, so without a
						// LANRDesZuUeberweisenden entry it is lost. The nested groups are appended
						// after all the direct entries written in the loop.
						if (p5011 != null)
							AddChunkedDataToPackage(p5012, FieldKey.ICDKurzbeschreibung, p5011.Value, CommonParserMethods.LineLength);
						p5000.SubPackages.AddLast(p5012);
					}
					if (p5020 != null)
					{
						// The e-mail address, the generic combination and the unit and implant
						// descriptions are each attached only under their parent. Without the
						// parent, the child is discarded.
						if (p5021 != null)
							p5020.SubPackages.AddLast(p5021);
						p5000.SubPackages.AddLast(p5020);
					}
					if (p5042 != null)
					{
						if (p5043 != null)
							p5042.SubPackages.AddLast(p5043);
						p5000.SubPackages.AddLast(p5042);
					}

					//Bug #20521
					if (p5070 != null)
					{
						if (bez5070 != null)
						{
							AddChunkedDataToPackage(p5070, FieldKey.UnitenNO, bez5070.Value, CommonParserMethods.LineLength);
						}
						p5000.SubPackages.AddLast(p5070);
					}
					if (p5071 != null)
					{
						if (bez5071 != null)
						{
							AddChunkedDataToPackage(p5071, FieldKey.ImplantateNO, bez5071.Value, CommonParserMethods.LineLength);
						}
						p5000.SubPackages.AddLast(p5071);
					}

					// Zuordnung LP <-> LKZ
					foreach (LeistungsZusatz multiZusatzangabe in plz5035)
					{
						SubPackageData multi = NewPackage(p5000, FieldKey.EBM_Genehmigung_Gueltig_AB_Datum, multiZusatzangabe.Zusatztext);
						for (int i = 0; i < lkzs5041.Count; i++)
						{
							if (multiZusatzangabe.GroupPosition == lkzs5041[i].GroupPosition)
							{
								NewPackage(multi, FieldKey.MaximaleLifetime, lkzs5041[i].Zusatztext);
								lkzs5041.RemoveAt(i);
								break;
							}
						}
					}

					// BUG #28118: LANRs im neuen Quartal in Leistungsteilen in separates Feld 350:
					string bsnr = GetBSNRForLeistung(leistung);
					// Every service ends with the BSNR returned by GetBSNRForLeistung and the
					// LANR. The ASV team number follows only when set.
					NewPackage(p5000, FieldKey.LANRPosition, bsnr);
					NewPackage(p5000, FieldKey.LANR, leistung.Lanr);

					if(!string.IsNullOrEmpty(leistung.ASVNr))
						NewPackage(p5000, FieldKey.ASVTeamNr, leistung.ASVNr);
				}
			}
		}

		/// <summary>
		/// Packt die Daten in Feld 4000.
		/// </summary>
		/// <param name="container">nötig</param>
		/// <param name="scheinData">wird erweitert</param>
		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// A card counts as electronically read exactly when LastRead has a value. This flag
			// controls the coverage-start fallback and the payer name below.
			bool elektronischGelesen = false;
			KVK kvk = container.KVK;

			NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.AbrechnungsVKNR, kvk.VKNR);
			// The cost-table field combines the Schein's FK4106 with the card's person group, DMP
			// flag and read date through KtabToString.
			NewPackage(scheinData, FieldKey.KostentraegerAbrechnungsbereich, KtabToString(container.Schein.FK4106, kvk.BesPersonengruppe, kvk.DmpKennzeichen, kvk.LastRead));
			if (!string.IsNullOrEmpty(kvk.ReaderApprovalNumber) && !string.IsNullOrEmpty(kvk.ReaderApprovalNumber.Trim()))
			{
				NewPackage(scheinData, FieldKey.ZulassungsnummerLesegeraet, kvk.ReaderApprovalNumber.Trim());
			}
			if (kvk.LastRead.HasValue)
			{
				elektronischGelesen = true;
				NewPackage(scheinData, FieldKey.LetzterEinlesetag, kvk.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// Coverage start comes from ValidFrom. Failing that, a fixed value is written only for
			// electronically read cards that report a CDM version.
			if (kvk.ValidFrom.HasValue)
			{
				NewPackage(scheinData, FieldKey.VersicherungsschutzBeginn, kvk.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else if (elektronischGelesen && !string.IsNullOrEmpty(kvk.CDMVersion))
			{
				NewPackage(scheinData, FieldKey.VersicherungsschutzBeginn, "20111001");
			}
			if (kvk.ValidUntil.HasValue)
			{
				NewPackage(scheinData, FieldKey.VersicherungsschutzEnde, kvk.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			string ik = kvk.IK;
			// A 7-digit IK is prefixed with "10" to give 9 digits. Other lengths, or null, are
			// written unchanged.
			if (!string.IsNullOrEmpty(ik) && ik.Length == 7)
				ik = "10" + ik;
			NewPackage(scheinData, FieldKey.Kostentraegerkennung, ik);

			if (elektronischGelesen)
			{
				string kvName = kvk.OriginalKVName;
				if (!string.IsNullOrWhiteSpace(kvName))
				{
					// The payer name is trimmed and then cut to 45 characters, and is written only
					// for electronically read cards.
					if (kvName.Trim().Length > 45)
						NewPackage(scheinData, FieldKey.Kostentraegername, kvName.Trim().Substring(0, 45));
					else
						NewPackage(scheinData, FieldKey.Kostentraegername, kvName.Trim());
				}
			}
			// The person group and DMP marker are written as their enum's integer value, and
			// omitted when Undefined.
			if (kvk.BesPersonengruppe != BesonderePersonengruppe.Undefined)
				NewPackage(scheinData, FieldKey.BesonderePersonengruppe, ((int)kvk.BesPersonengruppe).ToString());
			if (kvk.DmpKennzeichen != DMPKennzeichen.Undefined)
				NewPackage(scheinData, FieldKey.DMPKennzeichnung, ((int)kvk.DmpKennzeichen).ToString());

			NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
			if (container.Schein.FK4123 != PersonenKreis.Undefined)
				NewPackage(scheinData, FieldKey.PersonenkreisUntersuchungskategorie, PersonenKreisToString(container.Schein.FK4123));
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
				NewPackage(scheinData, FieldKey.SKTZusatzangaben, container.Schein.FK4124.Replace("-", ""));
			if (container.Schein.FK4202)
				NewPackage(scheinData, FieldKey.Unfallfolgen, "1");
			NewPackage(scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Packt die Daten in Feld 3000.
		/// </summary>
		/// <param name="container">nötig</param>
		/// <param name="scheinData">wird erweitert</param>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;

			// ScheinId and PatientNumber are formatted with the invariant culture, so digits do
			// not depend on the server's locale.
			string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// Plain insurance numbers must have 6 to 12 digits. eGK numbers must be one capital
			// letter followed by 9 digits.
			string regexPattern = @"^\d{6,12}$";
			string regexEGKPattern = @"^[A-Z]\d{9}$";
			bool hatCDMVersion = false;

			// NewOptionalPackage wegen Problem bei der KVKs (BUG #38541 und BUG #38540)
			NewOptionalPackage(scheinData, FieldKey.PatientenNummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.ScheinNummer, scheinId);

			if ((false == string.IsNullOrEmpty(kvk.NameAffix)) && (0 < kvk.NameAffix.Trim().Length))
			{
				// Values over 20 characters are cut without trimming, and shorter ones are
				// trimmed. Name and FirstName below are read without a null check, so both must be
				// non-null.
				if (kvk.NameAffix.Length > 20)
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
				else
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
			}
			if ((false == string.IsNullOrEmpty(kvk.Vorsatzwort)) && (0 < kvk.Vorsatzwort.Trim().Length))
			{
				if (kvk.Vorsatzwort.Length > 20)
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
				else
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort);
			}
			if (kvk.Name.Length > 45)
				NewPackage(scheinData, FieldKey.Name, kvk.Name.Substring(0, 45)); // Nachnahme kann so lang oder sogar etwas länger werden, 140111, siehe SAK mit elektron. KVK in USA
			else
				NewPackage(scheinData, FieldKey.Name, kvk.Name);

			if (kvk.FirstName.Length > 45)
				NewPackage(scheinData, FieldKey.Vorname0, kvk.FirstName.Substring(0, 45));
			else
				NewPackage(scheinData, FieldKey.Vorname0, kvk.FirstName);

			// The birth date text is produced by the card itself through DateOfBirthForADT.
			NewPackage(scheinData, FieldKey.GeburtsdatumDesVersicherten, kvk.DateOfBirthForADT(true));

			if ((false == string.IsNullOrEmpty(kvk.Title)) && (0 < kvk.Title.Trim().Length))
			{
				if (kvk.Title.Length > 20)
					NewPackage(scheinData, FieldKey.Titel, kvk.Title.Substring(0, 20));
				else
					// Abweichung vom Dokument: Titel schneiden, falls nötig, und trimmen; sonst wird generische Feldlänge -Fehler hervorgerufen
					NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
			}

			// The combined "Name, Vorname" text is used only in the error messages thrown below.
			string name = string.Empty;
			if (!string.IsNullOrEmpty(kvk.Name))
				name = kvk.Name;
			if (!string.IsNullOrEmpty(kvk.FirstName))
			{
				if (name.Length > 0)
					name += ", ";
				name += kvk.FirstName;


			}

			// There are three paths. With no membership ID, only a valid historical KVK number is
			// written. With a defined card type, the ID must match the eGK pattern. Otherwise it
			// must match the 6 to 12 digit pattern. A mismatch on either of the last two paths
			// aborts the export with an exception.
			if (string.IsNullOrEmpty(kvk.MembershipID))
			{
				if ((false == string.IsNullOrEmpty(kvk.HistoricalKVKNumber)) && (Regex.IsMatch(kvk.HistoricalKVKNumber, regexPattern)))
				{
					NewPackage(scheinData, FieldKey.KVKVersichertennummer, kvk.HistoricalKVKNumber);
				}
			}
			else if (kvk.CardType != KVKCardType.Undefined)
			{
				// Normale Kontaktkarte (alte)
				// oder elektronische Gesundheitskarte (neue)
				if (Regex.IsMatch(kvk.MembershipID, regexEGKPattern))
				{
					NewPackage(scheinData, FieldKey.KVKVersichertennummerErsatzverfahren, kvk.MembershipID);
					// ITA 153 Einlesen Kartenversichertennummer: am KVK-Kartensymbol-Keytab soll die Krankenversichertenkarte (1) von Folgekarte (2) abgeleitet werden können
					int cardType = (int)kvk.CardType;
					// Card-type enum values are shifted down by one before writing, so enum value
					// 2 becomes "1" and 3 becomes "2".
					cardType--;				// Krankenversichertenkarte = 1, Folgekarte = 2

					if (kvk.LastRead.HasValue) // elektronisch gelesen
					{
						// For subgroups other than Heilmittel and the two KurativAmbulant
						// variants, the normalized CDM version is written when FixCDMVersion
						// returns text. Only then does hatCDMVersion turn true, which later
						// enables the WOP fallback.
						if ( container.Schein.FK4239  != ScheinUntergruppe.Heilmittel
							&& container.Schein.FK4239  != ScheinUntergruppe.KurativAmbulant
							&& container.Schein.FK4239  != ScheinUntergruppe.KurativAmbulant_Betreut )
						{
							string versionNrm = FixCDMVersion(kvk.CDMVersion, false);
							if (!string.IsNullOrEmpty(versionNrm))
							{
								NewPackage(scheinData, FieldKey.GueltigkeitVerfahren, versionNrm);
								hatCDMVersion = true;
							}
						}
						// Without a reader approval number, the card type is clamped to 1..2 for
						// the same subgroups: 0 or less becomes 1 and 3 becomes 2. Heilmittel and
						// the KurativAmbulant subgroups get the unclamped value. With an approval
						// number, or when the card was not read electronically, "0" is written.
						if ( string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
						{
							if ( container.Schein.FK4239  != ScheinUntergruppe.Heilmittel
								&& container.Schein.FK4239  != ScheinUntergruppe.KurativAmbulant
								&& container.Schein.FK4239  != ScheinUntergruppe.KurativAmbulant_Betreut )
							{
								if (cardType <= 0)
									cardType = 1;	// Krankenversichertenkarte
								if (cardType > 2)
									cardType = 2;	// Folgekarte
								NewPackage(scheinData, FieldKey.KVKArt, cardType.ToString());
							}
							else
							{
								NewPackage(scheinData, FieldKey.KVKArt, cardType.ToString());
							}
						}
						else
						{
							NewPackage(scheinData, FieldKey.KVKArt, "0");
						}
					}
					else
					{
						NewPackage(scheinData, FieldKey.KVKArt, "0");
					}
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
				}

				// On the eGK path, a valid historical KVK number is written in addition to the
				// replacement-procedure number.
				if ((false == string.IsNullOrEmpty(kvk.HistoricalKVKNumber)) && (Regex.IsMatch(kvk.HistoricalKVKNumber, regexPattern)))
				{
					NewPackage(scheinData, FieldKey.KVKVersichertennummer, kvk.HistoricalKVKNumber);
				}
			}
			else
			{
				// ältere Gesundheitskarte
				if (Regex.IsMatch(kvk.MembershipID, regexPattern))
				{
					NewPackage(scheinData, FieldKey.KVKVersichertennummer, kvk.MembershipID);
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
				}
			}
			if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				// The street is cut to 46 characters when longer and trimmed otherwise. House
				// number (9) and address addition (40) follow the same rule.
				if (kvk.StreetOhneHN.Length > 46) // 5 für evt. 'Bad '
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Substring(0, 46));
				else
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Trim());
			}
			if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
					NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
				else
					NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
			}

			if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
					NewPackage(scheinData, FieldKey.Anschriftenzusatzfeld, kvk.AnschriftZusatz.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.Anschriftenzusatzfeld, kvk.AnschriftZusatz.Trim());
			}

			string plz = kvk.ZipCodeSubstitute;

			// BUG 30684: Felder PLZ BLZ WOP ODER Felder PLZ Land_ISO_Code im Versicherten-Datensatz 
			VerifyZipCodeAndSubstitution(kvk, container.Schein, ref plz);
			if (!string.IsNullOrEmpty(plz) && !string.IsNullOrEmpty(plz.Trim()) && (container.Schein.FK4106 == Ktab.Ktab0_Gebührenpflichtig))
			{
				NewPackage(scheinData, FieldKey.PLZStrasse, plz.Trim());
			}
			else if (!string.IsNullOrEmpty(kvk.ZipCode))
			{
				// BUG #30684, Dokumentübergreifend, in der 3.20r1 Fkt. Überarbeitungen, in aktualisierter Fkt. Spezifikation gefordert
				NewPackage(scheinData, FieldKey.PLZStrasse, kvk.ZipCode);
			}
			// The card's WLC is preferred. Failing that, "D" is written only when a CDM version
			// was written above and no P.O. box WLC exists.
			if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.WOPStrasse, kvk.WLC.Trim());
			}
			else if (hatCDMVersion)
			{
				if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
				{
					// (24.06.2015, BUG #32579)
					NewPackage(scheinData, FieldKey.WOPStrasse, "D");
				}
			}
			// The city is cut to 40 characters but not trimmed when shorter. The P.O. box city, by
			// contrast, is trimmed.
			if (!string.IsNullOrEmpty(kvk.City))
			{
				if (kvk.City.Length > 40)
					NewPackage(scheinData, FieldKey.Wohnort, kvk.City.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
			}

			if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, FieldKey.PLZPostfach, kvk.PostfachZipCode.Trim());
			}
			if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
					NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Trim());
			}
			if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// BUG #29508: Zeichen "." bei PatID Postfach  entfernen, also nicht weitergeben an das RZ.
				string cleanPostFach = CleanPostfachString(kvk.Postfach);
				if (cleanPostFach.Length > 8)
					NewPackage(scheinData, FieldKey.PostfachNummer, cleanPostFach.Substring(0, 8));
				else
					NewPackage(scheinData, FieldKey.PostfachNummer, cleanPostFach.Trim());
			}
			if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.WOPPostfach, kvk.PostfachWLC.Trim());
			}
			// A WOP of at most two characters after trimming is written as is. Otherwise, for
			// cards whose CDM version compares at or above 5.2.0, _EgkKV is written. In every
			// other case the field is left out.
			if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				NewPackage(scheinData, FieldKey.WOPHauskrankenkasse, container.KVK.WOP.Trim());
			}
			else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.WOPHauskrankenkasse, _EgkKV);
			}


			// Only member, family member and pensioner map to a code (1, 3, 5). Any other insured
			// type writes no VersichertenArt.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.MitglieHauptversicherter: NewPackage(scheinData, FieldKey.VersichertenArt, "1"); break;
				case InsurantTypes.FamilienversicherterAngehoerigerHauptversicherter: NewPackage(scheinData, FieldKey.VersichertenArt, "3"); break;
				case InsurantTypes.RentnerHauptversicherter: NewPackage(scheinData, FieldKey.VersichertenArt, "5"); break;
				default: break; // undefiniert
			}

			// Gender comes from the patient record rather than the card and is coded W, M or U.
			// Other values write no field.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female: NewPackage(scheinData, FieldKey.KVKGeschlecht, "W"); break;   // ANMERKUNG: siehe BUG #29403. Es wird die richtige Convention vorgegeben: Damit weicht die KVDT-Spezifikation von der allgemeinen Systemkonvention für die Codierung des Nutzerdatensatzes ab.
				case GenderDef.Male: NewPackage(scheinData, FieldKey.KVKGeschlecht, "M"); break;
				case GenderDef.Diverse: NewPackage(scheinData, FieldKey.KVKGeschlecht, "U"); break;
				default: break; // undefiniert
			}
		}

	}
}
