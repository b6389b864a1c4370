/*
 * Builds the KVDT accounting records: the file header and trailer (ADT0/ADT9), the container
 * header and trailer (CON0/CON9), the per-BSNR record (BESA), the round-robin record 0209 (RVSA)
 * and one package for each of the four Schein kinds. A builder creates a PackageData, sets its
 * Type and adds fields through the inherited NewPackage helpers. A field is nested by passing the
 * SubPackageData that an earlier call returned as the parent. The Schein builders first call
 * ParseCommonPackages, which adds patient and card identity, general Schein data, visits with
 * their services, and diagnoses. After that they add the fields of their own Schein kind. The
 * config and cost center passed to the constructor are read back through CurrentAccountingConfig
 * and CurrentCostCenter.
 */
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Text;

	using Dorrezo.Evlerio.Beo.Accounting.KVDT;
	using Dorrezo.Evlerio.Beo.Diagnoses;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Beo.Phr;
	using Dorrezo.Evlerio.Beo.ScheinManagement;
	using Dorrezo.Evlerio.Beo.RoundRobin;
	using Dorrezo.Common.Data;
	using Dorrezo.Evlerio.Dal.RoundRobin;
	using Dorrezo.Evlerio.Dal.Leistungsvergabe;
	using Dorrezo.Evlerio.DataExchange.Xdt;
	using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Services.PropertyService.Common;

	/// <summary>
	/// Class to build KVDT packages.
	/// </summary>
	internal class ParserMethod12014 : AbstractParserMethod
	{
		const string _EgkFlag = "1";
		const string _EgkKV = "00";

		/// <summary>
		/// Keeps no state of its own; config and cost center go to the base class and are read back
		/// by every builder below.
		/// </summary>
		public ParserMethod12014(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{ }

		/// <summary>
		/// The file trailer carries only its type and no fields.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			PackageData adt9 = new PackageData();
			adt9.Type = PackageDataType.Adt9;
			return adt9;
		}

		/// <summary>
		/// Builds the file header with the fields in the order written here. Fk0125, Fk0111, Fk0131
		/// and Fk0132 are added only when non-empty. The other values from adt0Info are passed on
		/// as they are, whether set or not.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData result = new PackageData();
			result.Type = PackageDataType.Adt0;
			NewPackage(result, FieldKey.KZVNummerSend, adt0Info.KbvNumber);
			// The receiving office is derived from the cost center's BSNR by a base helper, not
			// taken from adt0Info like the surrounding fields.
			NewPackage(result, FieldKey.KasseSendEmpfangsstelle, GetEmpfaenger9102FromBSNR());
			NewPackage(result, FieldKey.Ersteller, adt0Info.FK9212);
			NewPackage(result, FieldKey.EinsenderTelebankverbindungBLZ, adt0Info.Fk0102);
			NewPackage(result, FieldKey.EinsenderTelebankverbindungKontonummer, adt0Info.Fk0121);
			NewPackage(result, FieldKey.EinsenderBankverbindungBLZ, adt0Info.Fk0122);
			NewPackage(result, FieldKey.EinsenderBankverbindungKontonummer, adt0Info.Fk0123);
			NewPackage(result, FieldKey.EinsenderPostbankverbindungBLZ, adt0Info.Fk0124);
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
				NewPackage(result, FieldKey.EinsenderPostbankverbindungKontonummer, adt0Info.Fk0125);
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
				NewPackage(result, FieldKey.DateinameAbrechnung, adt0Info.Fk0111);
			NewPackage(result, FieldKey.EinsenderEigenrechnerpostbankverbindungKonto, adt0Info.Fk0126);
			NewPackage(result, FieldKey.EinsenderEigenrechnerpostbankverbindungBLZ, adt0Info.Fk0127);
			NewPackage(result, FieldKey.EinsenderCheckSummeNurNummerischeBankkontonummern, adt0Info.Fk0128);
			NewPackage(result, FieldKey.EinsenderCheckSummeNurNummerischeBanksortierzahlen, adt0Info.Fk0129);
			NewPackage(result, FieldKey.EinsenderCheckSummeNurNummerischeBankkontonummernUndBanksortierzahlen, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
				NewPackage(result, FieldKey.EinsenderCheckSummeAlleAngegebenenBankkontonummern, adt0Info.Fk0131);
			NewPackage(result, FieldKey.IDPruefnummerVerfahrensnummer, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
				NewPackage(result, FieldKey.EinsenderAbrechnungsBezugsraumStatistik, adt0Info.Fk0132);
			// The creation date is today's date as two-digit day, two-digit month and four-digit
			// year without separators. The invariant culture keeps the digits independent of the
			// server's locale.
			NewPackage(result, FieldKey.EinsenderErstellArchivierung, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			// The quarter comes from the accounting config, not from adt0Info, so header and
			// Scheine always share the configured quarter.
			NewPackage(result, FieldKey.AbrechnungQuartal, CurrentAccountingConfig.Quartal.ToString());
			NewOptionalPackage(result, FieldKey.RechnerkennungEmpfaenger, adt0Info.FK9250);
			return result;
		}

		/// <summary>
		/// Builds the container header from today's date, the target character-set sign and the
		/// list of contained packages, all supplied by the caller in that order.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData result = new PackageData();
			result.Type = PackageDataType.Con0;
			NewPackage(result, FieldKey.NutzungsbestimmungzueinerhaeltenenDateinachAbsatz73ASEKVItyp1, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(result, FieldKey.ZeichensatzKennungZielcodeOhneVorspann, destEncodingSign);
			NewPackage(result, FieldKey.ArchivierungUmfassteDateien, containedPackages);
			return result;
		}
		/// <summary>
		/// Like the file trailer, the container trailer carries only its type.
		/// </summary>
		internal override PackageData ParseCon9()
		{
			PackageData con9 = new PackageData();
			con9.Type = PackageDataType.Con9;
			return con9;
		}

		/// <summary>
		/// This parser builds no practice record; callers receive null instead of a package.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}
		#region Einheitlicher Bewertungsmaßstab (EBM)
		/// <summary>
		/// All BSNR fields of the BESA record are added by ParseBSNRs0201 from the full Schein
		/// list; this method only creates the package and sets its type.
		/// </summary>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData besa = new PackageData();
			besa.Type = PackageDataType.Besa;

			ParseBSNRs0201(besa, scheine, null);

			return besa;
		}
		#endregion

		#region Besonderer Vergütungsbestandteil (Round-Robin)


		/// <summary>
		/// Erzeuge Round-Robin-Informationen.
		/// </summary>
		/// <param name="scheine">Scheine für die entsprechende Abrechnung.</param>
		/// <returns>PackageData
		/// <list type="">
		///		<item>DataType = PackageDataType.Rvsa</item>
		/// </list>
		/// </returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Round-Robin-Informationen müssen nur gesendet werden, falls sich das Leistungsgeschehen der
			// entsprechenden Kassenabrechnung auf Round-Robin-Gerätekomplexe bezieht. Das ist der Falls, falls
			// GNRs zum Einsatz kommen, zu denen ein Round-Robin-Leistungsentgelt (in §4 der Anlage 4.1 zum BMV-Ä) abgerechnet
			// werden kann.

			// der Schlüssel bildet die BSNR
			Dictionary<string, Dictionary<string, long>> bsnrsLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

			// Stays null, so the method returns no record, when no BSNR/LANR pairs were found or
			// no service uses a round-robin GOP.
			PackageData rvsa = null;

			if (bsnrsLaNrs.Count > 0)
			{
				// One context serves both certificate queries and is disposed when the block ends,
				// including when the privileges exception below is thrown.
				using (DbContext context = new DbContext())
				{
					long[] rvid = new long[] { 0 };	// hole Liste der RV-PCs der gesamten BSNR
					// The zero ID, empty string, zero ID array and DateTime.MinValue fetch the
					// certificate list across the whole BSNR (see the comment on rvid). The GOPs
					// in that list decide whether any service needs the record.
					List<RVCertificate> certs = (new RoundRobinData(context)).GetRVCertificates(0, "", rvid, DateTime.MinValue);
					List<string> rvGOPs = new List<string>();	// Erstelle Liste aller möglichen RV-GOPs
					// Duplicates are skipped, so each GOP appears once however many certificates
					// share it.
					foreach (RVCertificate cert in certs)
					{
						if (!rvGOPs.Contains(cert.GOP))
							rvGOPs.Add(cert.GOP);
					}

					// Only whether a round-robin GOP occurs matters, not how often. The flag stops
					// all three loops at the first matching service in any Schein.
					bool found = false;	// nur Leistungen der gefunden RVGOPs-Liste zählen
					foreach (KVKScheinContainer container in scheine)
					{
						foreach (List<Leistung> liList in container.Leistung.Values)
						{
							foreach (Leistung li in liList)
							{
								if (rvGOPs.Contains(li.FK5001))
								{
									found = true;
									break;
								}
							}
							if (found)
								break;
						}
						if (found)
							break;
					}
                                       
					if (found) // Nur wenn RVGOPs tatsächlich gefunden wurden, Datensatz 0209 erzeugen
					{
                        rvsa = new PackageData();
						rvsa.Type = PackageDataType.Rvsa;

						// suche für jede BSNR den Eintrag für RV aus den Properties
						foreach (KeyValuePair<string, Dictionary<string, long>> item in bsnrsLaNrs)
						{
							// Resolves the BSNR key to a cost center. When that fails, the
							// exception below aborts the whole record, so no partly filled rvsa is
							// returned.
							CostCenter zuAbrechnendeBSNR = FindCostCenterByBSNR(item.Key);
							if (zuAbrechnendeBSNR != null)
							{
								SubPackageData rvPackage = NewPackage(rvsa, FieldKey.BSNR, item.Key);

								// Participation, unit use and material flags are read per cost
								// center from its RoundRobin property path, not from the current
								// cost center.
								IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(
										zuAbrechnendeBSNR.ID, UncPathHelper.BuildDbsUncPath("/" + "RoundRobin" + "/"), true);
								// False and 0 are the defaults passed here; with them the BSNR is
								// reported as not participating.
								bool rvTilnahme = container.GetBoolean("RV_Participation", false);
								long rvNutzungsart = container.GetInt64("RV_UnitUse", 0);
								// Position i of the pipe-separated list holds the flag for
								// material ID i+1, and only "1" marks a material as active. For
								// "1|0|1", IDs 1 and 3 are active. A MaterialID past the last entry
								// counts as inactive. With the empty default the list has one
								// empty entry, so ID 1 counts as inactive.
								string[] materials = container.GetString("RV_Materials", string.Empty).Split(new char[] { '|' });

								// A participating BSNR gets a participation node "1", and every
								// further field is nested under it. Without participation the BSNR
								// gets only the node "0".
								if (rvTilnahme)
								{	// falls am RV-Verfahren teilgenommen wird, hole die dazugehörigen Daten
									SubPackageData tilnahmePackage = NewPackage(rvPackage, FieldKey.RV_Tilnahme, "1");
									// Certificates are fetched again, now for this cost center's
									// ID only. If none exist, the participation node stays without
									// children.
									List<RVCertificate> bsnrRVIDs = (new RoundRobinData(context)).GetRVCertificates(zuAbrechnendeBSNR.ID, "", new long[] { 0 }, DateTime.MinValue);
									if (bsnrRVIDs != null && bsnrRVIDs.Count > 0)
									{	// finden sich überhaupt irgendwelche RV-RVIDs in den PCs
										// Unit use 0 is written as a bare value. Any other value
										// becomes a node under which the active devices are
										// listed.
										if (rvNutzungsart == 0)
										{
                                            // Nutzungsart 0 == Einsatz ohne vollständige Geräteausstattung
											NewPackage(tilnahmePackage, FieldKey.RV_Nutzungsart, rvNutzungsart.ToString());
										}
										else
										{
                                            // Nutzungsart 1 == volle Ausstattung
											SubPackageData gerateArtAndArt = NewPackage(tilnahmePackage, FieldKey.RV_Nutzungsart, rvNutzungsart.ToString());

											string manufacturer = string.Empty;
											// A certificate counts as a device only when Typ is 2
											// and its material is active. Each such device adds a
											// unit-type node with the manufacturer nested under
											// it.
											for (int index = 0; index < bsnrRVIDs.Count; index++)
											{
                                                // finde Manufacturer-Werte
												if (bsnrRVIDs[index].Typ == 2 && bsnrRVIDs[index].MaterialID <= materials.Length && materials[bsnrRVIDs[index].MaterialID - 1] == "1")
												{ // 2-> Gerät, nimm nur Manufacturen mit "aktiv"
													NewPackage(NewPackage(gerateArtAndArt, FieldKey.RVGeraetassistenteinsatz, bsnrRVIDs[index].Unittyp), FieldKey.RVHersteller, bsnrRVIDs[index].Manufacturer);
												}
											}
										}

										// Every certificate is listed with its analyte ID, active
										// or not; only the billing unit differs. It is 0 for
										// inactive materials and for devices (Typ 2) under unit
										// use 0, and otherwise the certificate's Typ. For example,
										// an active Typ 2 certificate gives "2" under unit use 1
										// and "0" under unit use 0.
										for (int index = 0; index < bsnrRVIDs.Count; index++)
										{
											long abrRV = 0;
											if (bsnrRVIDs[index].MaterialID <= materials.Length && materials[bsnrRVIDs[index].MaterialID - 1] == "1")	// nimm nur aktive MaterielIDs (index -1, da Material-IDStart1, Array aber bei 0 anfängt)
											{
												if (rvNutzungsart == 0 && bsnrRVIDs[index].Typ == 2)
												{
													abrRV = 0;  // bei Nutzungsart 0 werden keine Gerät-IDs mitgegeben
												}
												else
												{
													abrRV = bsnrRVIDs[index].Typ;
												}
												}
											// füge alle RV-IDs und ihre Abrechnungseinheit, egal ob aktive (in den Properties) oder nicht
											NewPackage(NewPackage(tilnahmePackage, FieldKey.RV_aktivesMaterial, bsnrRVIDs[index].AnalytID), FieldKey.RV_Abrechnungseinheit, abrRV.ToString());

										}
									}
								}
								else // ... am RV-Verfahren wird nicht teilgenommen, gib trotzdem "leeres" Element zurück
								{
									// A non-participating BSNR still appears in the record with
									// its BSNR and the flag "0".
									NewPackage(rvPackage, FieldKey.RV_Tilnahme, "0");
								}
							}
							else
							{
								// Raised when a BSNR from the Scheine has no matching cost center
								// for the current user; the record is not built at all.
								throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
							}
						}
					}
				}
			}

			return rvsa;
		}
		#endregion

		#region Notfallschein

		/// <summary>
		/// Erzeuge Notfallschein.
		/// </summary>
		/// <param name="container">Scheincontainer.</param>
		/// <returns>Notfallschein.</returns>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			// Builds the emergency Schein. The shared fields come first, and the type is set
			// afterwards.
			PackageData notfallSchein = new PackageData();

			this.ParseCommonPackages(container, notfallSchein);

			notfallSchein.Type = PackageDataType.S0104;

			NotfallSchein nfS = container.Schein as NotfallSchein;

			if (nfS != null)
			{
				// The period is written only when both ends are set. It is the start date followed
				// by the end date, 16 digits with no separator.
				if (nfS.FK4125Von != null && nfS.FK4125Bis != null)
				{
					NewPackage(notfallSchein, FieldKey.S4125, nfS.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
																 + nfS.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}

			}

			// S4126 and S4243 are added only for a NotfallSchein. Another Schein type yields just
			// the shared fields.
			if (nfS != null)
			{
				NewOptionalPackage(notfallSchein, FieldKey.S4126, nfS.FK4126);

				NewPackage(notfallSchein, FieldKey.S4243, nfS.FK4243);
			}
			return notfallSchein;
		}

		#endregion

		#region Beleg/-ärztliche Behandlungen
		/// <summary>
		/// Erzeuge Schein "Beleg-/ärztliche Behandlungen".
		/// </summary>
		/// <param name="container">Scheincontainer.</param>
		/// <returns>Schein "Beleg-/ärztliche Behandlungen".</returns>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			// Builds the Schein for inpatient physician treatment. It adds the shared fields, then
			// the treatment day, delivery day and the fields specific to
			// BelegaerztlicheBehandlung.
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.S0103;

			BelegaerztlicheBehandlung scheinSpec = container.Schein as BelegaerztlicheBehandlung;

			// The quarter treatment day is the Schein's creation date. It is added for every
			// Schein, before the type check below.
			NewPackage(scheinData, FieldKey.S4201Quartalsbehandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			if (scheinSpec != null)
				NewOptionalPackage(scheinData, FieldKey.S4126, scheinSpec.FK4126);

			// The delivery day is added whenever the patient has one, and also for Scheine that
			// are not of this kind.
			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.S4227ggfTagderEntbindung, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			// A Schein of another type stops here with the shared fields, treatment day and
			// delivery day only.
			if (scheinSpec == null)
			{
				return scheinData;
			}

			// For therapeutic services the three diagnosis and referral lists are always passed to
			// AddTo. The referring BSNR with its treatment count is added even when FK4218 is
			// empty.
			if (scheinSpec.FK4239 == ScheinUntergruppe.TherapeutischeLeistungen)
			{
				AddTo(scheinData, FieldKey.S4216ggfDiagnosengruppe, scheinSpec.FK4205, 60);
				AddTo(scheinData, FieldKey.S4218ggfRueckueberweisung, scheinSpec.FK4207, 60);
				AddTo(scheinData, FieldKey.S4219GebuehrenordnungsposFutterBehandlungen, scheinSpec.FK4208, 60);

				NewPackage(NewPackage(scheinData, FieldKey.UeberweisungVonBSNR, scheinSpec.FK4218),
									   FieldKey.S4246ggfAnzahlBehandlungen,
									   scheinSpec.FK4242);
			}
			else
			{
				// In every other subgroup the referring BSNR and its count are added only when
				// FK4218 is set.
				if (!string.IsNullOrEmpty(scheinSpec.FK4218))
				{
					NewPackage(NewPackage(scheinData, FieldKey.UeberweisungVonBSNR, scheinSpec.FK4218),
									   FieldKey.S4246ggfAnzahlBehandlungen,
									   scheinSpec.FK4242);
				}
			}

			// Each care-need period becomes its own S4229 entry of start date followed by end
			// date. An empty FK4233 list adds none.
			foreach (FK4233 item in scheinSpec.FK4233)
			{
				NewPackage(scheinData, FieldKey.S4229ggfFristderPflegebeduerftigkeit, item.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
					item.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			// The long-term therapy flag is sent only as "1" when set; a false flag omits the
			// field.
			if (scheinSpec != null && scheinSpec.FK4204)
			{
				NewPackage(scheinData, FieldKey.S4214ggfDauertherapierichtlinie, "1");
			}

			return scheinData;
		}
		#endregion

		#region Überweisungsscheine
		/// <summary>
		/// Erzeuge Überweisungsscheine.
		/// </summary>
		/// <param name="container">Scheincontainer.</param>
		/// <returns>Überweisungsschein.</returns>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			// Builds the referral Schein. Like the other Schein builders, it adds the shared
			// fields first and then those of Ueberweisung.
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.S0102;

			// The treatment day is added before the type check, so it is present even for Scheine
			// that are not referrals.
			NewPackage(scheinData, FieldKey.S4201Quartalsbehandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

			Ueberweisung scheinSpec = container.Schein as Ueberweisung;

			if (scheinSpec != null)
			{
				// The period is written only when both ends are set: start date then end date, 16
				// digits.
				if (scheinSpec.FK4125Von != null && scheinSpec.FK4125Bis != null)
				{
					NewPackage(scheinData, FieldKey.S4125, scheinSpec.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
																 + scheinSpec.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}

			}



			if (scheinSpec != null)
				NewOptionalPackage(scheinData, FieldKey.S4126, scheinSpec.FK4126);

			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.S4227ggfTagderEntbindung, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			// A Schein that is not an Ueberweisung stops here with the shared fields, treatment
			// day, S4126-free data and delivery day.
			if (scheinSpec == null)
			{
				return scheinData;
			}

			// Both back-referral subgroups always pass FK4205 and pass FK4207 and FK4208 only when
			// non-null. All other subgroups check all three lists for null.
			if (scheinSpec.FK4239 == ScheinUntergruppe.RueckUeberweisungEinmalig)
			{
				AddTo(scheinData, FieldKey.S4216ggfDiagnosengruppe, scheinSpec.FK4205, 60);
				if (scheinSpec.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.S4218ggfRueckueberweisung, scheinSpec.FK4207, 60);
				}
				if (scheinSpec.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.S4219GebuehrenordnungsposFutterBehandlungen, scheinSpec.FK4208, 60);
				}
			}
			else if (scheinSpec.FK4239 == ScheinUntergruppe.RueckUeberweisung)
			{
				AddTo(scheinData, FieldKey.S4216ggfDiagnosengruppe, scheinSpec.FK4205, 60);
				if (scheinSpec.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.S4218ggfRueckueberweisung, scheinSpec.FK4207, 60);
				}
				if (scheinSpec.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.S4219GebuehrenordnungsposFutterBehandlungen, scheinSpec.FK4208, 60);
				}
			}
			else
			{
				if (scheinSpec.FK4205 != null)
				{
					AddTo(scheinData, FieldKey.S4216ggfDiagnosengruppe, scheinSpec.FK4205, 60);
				}

				if (scheinSpec.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.S4218ggfRueckueberweisung, scheinSpec.FK4207, 60);
				}

				if (scheinSpec.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.S4219GebuehrenordnungsposFutterBehandlungen, scheinSpec.FK4208, 60);
				}
			}

			// Exactly one referrer is written. With FK4218 set it is the referring BSNR with the
			// treatment count nested under it; otherwise it is the referring doctor from FK4219.
			if (!string.IsNullOrEmpty(scheinSpec.FK4218))
			{
				NewPackage(NewPackage(scheinData, FieldKey.UeberweisungVonBSNR, scheinSpec.FK4218),
								   FieldKey.S4246ggfAnzahlBehandlungen,
								   scheinSpec.FK4242);
			}
			else
			{
				NewPackage(scheinData, FieldKey.UeberweisungVonArzt, scheinSpec.FK4219);
			}

			// The target BSNR is added only when FK4220 is non-empty.
			if (!string.IsNullOrEmpty(scheinSpec.FK4220))
			{
				NewPackage(scheinData, FieldKey.S4231ggfueberweistAnBSNR, scheinSpec.FK4220);
			}

			// The referral kind and the fields below are added only for the RueckUeberweisung and
			// UeberweisungEinmalig subgroups.
			if (scheinSpec.FK4239 == ScheinUntergruppe.RueckUeberweisung || scheinSpec.FK4239 == ScheinUntergruppe.UeberweisungEinmalig)
			{
				// Maps the referral kind to S4236 codes: Rueck gives "4", Zahnaerztlich "1" and
				// Kieferbehandlung "2". Any kind not listed adds no S4236 field.
				switch (scheinSpec.FK4221)
				{
					case UeberweisungsArt.Rueck:
						NewPackage(scheinData, FieldKey.S4236ArtderUeberweisung, "4");
						break;
					case UeberweisungsArt.Zahnaerztlich:
						NewPackage(scheinData, FieldKey.S4236ArtderUeberweisung, "1");
						break;
					case UeberweisungsArt.Kieferbehandlung:
						NewPackage(scheinData, FieldKey.S4236ArtderUeberweisung, "2");
						break;
					case UeberweisungsArt.Psychotherapie:
						// Psychotherapy gives "1" for a one-time referral and "3" for a
						// back-referral.
						if (scheinSpec.FK4239 == ScheinUntergruppe.UeberweisungEinmalig)
						{
							NewPackage(scheinData, FieldKey.S4236ArtderUeberweisung, "1");
						}
						else
						{
							NewPackage(scheinData, FieldKey.S4236ArtderUeberweisung, "3");
						}
						break;

				}

				// The supplementary service is written with its count nested under it, and only
				// when FK4217 is non-empty.
				if (!string.IsNullOrEmpty(scheinSpec.FK4217))
				{
					NewPackage(NewPackage(scheinData, FieldKey.S4235ggfergaenzendeaerztlicheLeistung, scheinSpec.FK4217),
								   FieldKey.S4253ggfAnzahlderLeistung,
								   scheinSpec.FK4241);
				}

				if (!string.IsNullOrEmpty(scheinSpec.FK4229))
				{
					NewPackage(scheinData, FieldKey.S4225ggfVerordnungFeststellungNotwendigkeitBewilligung, scheinSpec.FK4229);
				}
			}

			// When FK4234 is set, the recognition notices from FK4235 are added through
			// ParsePsychoTherapy.
			if (scheinSpec.FK4234)
			{
				ParsePsychoTherapy(scheinSpec.FK4235, scheinData);
			}

			if (scheinSpec != null && scheinSpec.FK4204)
			{
				NewPackage(scheinData, FieldKey.S4214ggfDauertherapierichtlinie, "1");
			}
			return scheinData;
		}
		#endregion

		#region Akutscheine
		/// <summary>
		/// Erzeuge Akutschein.
		/// </summary>
		/// <param name="container">Scheincontainer.</param>
		/// <returns>Akutschein.</returns>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			// Builds the acute Schein. It adds the shared fields, then the treatment day, and then
			// the fields of AmbulanteBehandlung when the Schein is of that type.
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.S0101;
			NewPackage(scheinData, FieldKey.S4201Quartalsbehandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			AmbulanteBehandlung scheinSpec = container.Schein as AmbulanteBehandlung;

			if (scheinSpec != null)
			{
				// Both period ends must be set; the result is start date followed by end date.
				if (scheinSpec.FK4125Bis != null && scheinSpec.FK4125Von != null)
				{
					NewPackage(scheinData, FieldKey.S4125, scheinSpec.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
															 + scheinSpec.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}
			}

			if (scheinSpec != null)
				NewOptionalPackage(scheinData, FieldKey.S4126, scheinSpec.FK4126);

			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.S4227ggfTagderEntbindung, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			// The psychotherapy block, Heilmittel flag and DTR flag each need an
			// AmbulanteBehandlung with the matching flag set. Each is added independently of the
			// others.
			if (scheinSpec != null && scheinSpec.FK4234)
			{
				ParsePsychoTherapy(scheinSpec.FK4235, scheinData);
			}

			if (scheinSpec != null && scheinSpec.FK4236)
			{
				// Heilmittel
				NewPackage(scheinData, FieldKey.S4233GrosseheilmittelVHV, "1");
			}

			if (scheinSpec != null && scheinSpec.FK4204)
			{
				// DTR
				NewPackage(scheinData, FieldKey.S4214ggfDauertherapierichtlinie, "1");
			}

			return scheinData;
		}
		#endregion

		/// <summary>
		/// Adds one recognition node with value "1". Under it, each notice date forms a child node,
		/// which collects the optional follow-up date and the approved services.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			// The parent node is added even when the list is empty, leaving a "1" without any
			// dates.
			SubPackageData anerkennungsBescheid = NewPackage(scheinData, FieldKey.S4230AnerkennPsycholPsychothErstesQuartal, "1");
			foreach (FK4235 item in anerkennungsBescheidDatums)
			{
				SubPackageData anerkennungsBescheidDatum = NewPackage(anerkennungsBescheid,
														FieldKey.S4230AnerkennungAm, item.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				// The follow-up referral date is optional and is added only when FK4247 has a
				// value.
				if (item.FK4247 != null)
					NewPackage(anerkennungsBescheidDatum, FieldKey.S4244ggfGenUeberweisungAnerkennungsbescheidFollowups, item.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

				// Approved services are nested under the date of the notice they belong to, not
				// under the parent node.
				ParseBewilligteLeistung(item, anerkennungsBescheidDatum);

			}
		}

		#region Common package methods
		/// <summary>
		/// Adds the fields shared by all four Scheine in a fixed sequence: identity, general Schein
		/// data, visits and services, Schein diagnoses, then permanent diagnoses. Callers set the
		/// package type only after this returns.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			// The AKR setting is read once and applies to both diagnosis lists. When active, only
			// billing-relevant diagnoses are sent; when inactive, all of them are.
			bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
			ParseSchein_UngueltigePackages(container, scheinData);
			ParseGeneralPackages(container, scheinData);
			ParsePatientVisitPackages(container, scheinData);
			ParseScheinDiagnosisPackages(container, scheinData, AKRAktiv);
			ParsePermanentDiagnosisDisease(container, scheinData, AKRAktiv);
		}

		/// <summary>
		/// Each permanent diagnosis becomes a code node. Sureness is nested under it
		/// unconditionally, localization only when known, and the two additional marks go through
		/// AddTo.
		/// </summary>
		private static void ParsePermanentDiagnosisDisease(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis diagnose in container.PermanentDiagnoses)
			{
				if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
				{
					SubPackageData diagnosePart = NewPackage(scheinData, FieldKey.S3673GgfDiagnosecode, diagnose.PermanentDiagnosis.FK3673);
					NewPackage(diagnosePart, FieldKey.S3674ggfDiagnostischeSicherheit, DiagnosticSurenessToString(diagnose.FK3674));
					if (diagnose.FK3675 != SideLocalization.Unknown)
						NewPackage(diagnosePart, FieldKey.S3675ggfLokalisation, SideLocalizationToString(diagnose.FK3675));
					AddTo(diagnosePart, FieldKey.S3676ggfZusatzkennzeichenG, diagnose.FK3676, 60);
					AddTo(diagnosePart, FieldKey.S3677ggfZusatzkennzeichenV, diagnose.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Each Schein diagnosis becomes a code node with its optional sureness, localization and
		/// additional marks nested under it.
		/// </summary>
		private static void ParseScheinDiagnosisPackages(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (ScheinDiagnosis diagnose in container.Diagnoses)
			{
				if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
				{
					SubPackageData diagnosePart = NewPackage(scheinData, FieldKey.S6001DiagnoseCode, diagnose.CustomDiagnosis.Diagnosis.FK6001);
					// Sureness is skipped both for Unknown and for numeric values that lie outside
					// DiagnosticSureness. This prevents an undefined enum value from reaching the
					// converter.
					if (diagnose.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
						NewPackage(diagnosePart, FieldKey.S6003ggfSicherheit, DiagnosticSurenessToString(diagnose.FK6003));
					if (diagnose.FK6004 != SideLocalization.Unknown)
						NewPackage(diagnosePart, FieldKey.S6004ggfLokalisation, SideLocalizationToString(diagnose.FK6004));
					AddTo(diagnosePart, FieldKey.S6006ggfZusatzkennzeichenG, diagnose.FK6006, 60);
					AddTo(diagnosePart, FieldKey.S6008ggfZusatzkennzeichenV, diagnose.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Adds each visit from the service map as a date node and nests every service of that
		/// visit beneath it. For each service, the additional entries are sorted into direct
		/// fields, detached nodes attached later, or lists paired afterwards.
		/// </summary>
		private void ParsePatientVisitPackages(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PatientVisit visit in container.Leistung.Keys)
			{
				SubPackageData patientVisit = NewPackage(scheinData, FieldKey.S5001DatumTag, visit.VisitStarts.ToString("ddMMyyyy",
																											   CultureInfo.InvariantCulture));
				foreach (Leistung li in container.Leistung[visit])
				{
					SubPackageData leistung = NewPackage(patientVisit, FieldKey.S5002Gebuehrenordnungsposition, li.FK5001);

					// Quantities from 2 to 99 are sent padded to two digits, so 5 becomes "05" and
					// 12 stays "12". A quantity of 1 or less, or of 100 or more, adds no S5006
					// field.
					if (li.Quantity > 1 && li.Quantity < 100)
						NewPackage(leistung, FieldKey.S5006Mengenangabe, li.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));

                    string rvKeyString;
                    SubPackageData leistungZusatzEigen;
                    SubPackageData leistungZusatzAnalytID;
                    SubPackageData leistungZusatzDTUnit;
                    SubPackageData leistungZusatzAnalytKey;
                    SubPackageData leistungZusatzUnitKey;
                    SubPackageData leistungZusatzDTUnitKey;
                    SubPackageData ordinationsnummer;
                    SubPackageData gebuehrenpositionsEndung;
                    SubPackageData leistungNachGoae;

                    List<LeistungsZusatz> zusatzGebuehrenPositionen;
                    List<LeistungsZusatz> zusatzPositionEndungen;

					// These holders are reset for every service, so a detached node from one
					// service can never be attached to the next.
					leistungZusatzEigen = null;
					leistungZusatzAnalytID = null;
                    leistungZusatzDTUnit = null;
					leistungZusatzAnalytKey = null;
					leistungZusatzUnitKey = null;
                    leistungZusatzDTUnitKey = null;
					zusatzGebuehrenPositionen = new List<LeistungsZusatz>();
					zusatzPositionEndungen = new List<LeistungsZusatz>();
                    ordinationsnummer = null;
                    gebuehrenpositionsEndung = null;
                    leistungNachGoae = null;
                    // The explanation text is built as a detached node, which is attached only
                    // under the Heilmittel key further down. All texts of one kind are gathered by
                    // a single lookup.
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungsErlaeuterungsText, li.Zusatzangaben);

					// Whitespace-only text is treated like an empty one and adds nothing.
					if(!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						leistungZusatzEigen = NewPackage((SubPackageData)null, FieldKey.S5030Erlaeuterungstext, rvKeyString);
					}
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.DerRoundRobinLeistungsErlaeuterungstext, li.Zusatzangaben);
                    if (!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						// The round-robin texts, DiagTrio scope and ZPR device use are added
						// straight under the service through the chunking helper.
						AddChunkedDataToPackage(leistung, FieldKey.S5063RoundRobinAnalytID, rvKeyString, 60);
					}
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.DieRoundRobinLeistungsErlaeuterungstextAbrechnungsumfang, li.Zusatzangaben);
                    if (!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						AddChunkedDataToPackage(leistung, FieldKey.S5064RoundRobinAbrechnungsumfang, rvKeyString, 60);
					}
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.DiagTrioAbrechnungsumfang, li.Zusatzangaben);
                    if (!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
                    {
                        AddChunkedDataToPackage(leistung, FieldKey.S5087DiagTrioAbrechnungsumfang, rvKeyString, 60);
                    }
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.AssistenzeinsatzGeraetenutzungZPR, li.Zusatzangaben);
					if(!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						AddChunkedDataToPackage(leistung, FieldKey.S5052GeraeteassistenteinsatzNutzung, rvKeyString, 60);
					}
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.PrimaerkassengebuehrenposEndung, li.Zusatzangaben);
					if(!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						// The fee position ending and the GOÄ service are kept detached; they are
						// attached only under an Ordinationsnummer node.
						gebuehrenpositionsEndung = NewPackage((SubPackageData)null, FieldKey.S5029Gebuehrenpositionsendung, rvKeyString);
					}
                    rvKeyString = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungenNachGOAE, li.Zusatzangaben);
					if(!string.IsNullOrEmpty(rvKeyString) && !string.IsNullOrEmpty(rvKeyString.Trim()))
					{
						leistungNachGoae = NewPackage((SubPackageData)null, FieldKey.S5033LeistungNachGOAE, rvKeyString);
					}

					// Each additional entry is handled by its kind. When one kind occurs twice and
					// is stored in a holder variable, the last entry overwrites the earlier one.
					foreach(LeistungsZusatz item in li.Zusatzangaben)
					{
						switch(item.Zusatzangabe)
						{
							case GnrZusatzangabe.AssistenzeinsatzGeraetenutzungLKG:
								NewPackage(leistung, FieldKey.S5035GeraeteassistenteinsatzNutzung, item.Zusatztext);
								break;
							case GnrZusatzangabe.DarreichungsformArzneimittel3:
								NewPackage(leistung, FieldKey.S5040Darreichungsform, item.Zusatztext);
								break;
							case GnrZusatzangabe.Wirkstoff:
								// The active ingredient is not sent on Scheine of type U_F.
								if(container.Schein.ScheinType != ScheinType.U_F)
								{
									NewPackage(leistung, FieldKey.S5038Wirkstoff, item.Zusatztext);
								}
								break;
							case GnrZusatzangabe.DosierungPerWochenTagMenge:
								NewPackage(leistung, FieldKey.S5075DosierungMenge, item.Zusatztext);
								break;
							case GnrZusatzangabe.ArzneimittelgebuehrenundAbgabebestimmungen:
								NewPackage(leistung, FieldKey.S5041ArzneimittelgebuehrenundAbgabebestimmungen, item.Zusatztext);
								break;
							case GnrZusatzangabe.ApothekeNormKapitelHilfsmitNr:
								NewPackage(leistung, FieldKey.KapitelHilfsmittelNr, item.Zusatztext);
                                break;
                            case GnrZusatzangabe.ApothekeNormStandardeinheit:
                                NewPackage(leistung, FieldKey.S5085StandardEinheit, item.Zusatztext);
                                break;
                            case GnrZusatzangabe.ApothekeNormTherapieRichtlinienKennzeichen:
								NewPackage(leistung, FieldKey.S5042ggfTherapierichtlinienKennzeichen, item.Zusatztext);
								break;
							case GnrZusatzangabe.Heilmittel:
								NewPackage(leistung, FieldKey.HeilmittelZusatz, item.Zusatztext);
								break;
							case GnrZusatzangabe.AbrechnungseinheitRoundRobin:
								// The round-robin billing unit and its type are stored detached.
								// They are later nested under the Heilmittel number and the
								// DiagTrio key.
								leistungZusatzAnalytID = NewPackage((SubPackageData)null, FieldKey.S5065roundRobinRoboter, item.Zusatztext);
								break;
							case GnrZusatzangabe.AbrechnungseinheitRoundRobinTyp:
								leistungZusatzDTUnit = NewPackage((SubPackageData)null, FieldKey.S5066roundRobinAbrechnungsumfang, item.Zusatztext);
								break;
							case GnrZusatzangabe.HeilMittelKennbuchstabenkuerzel:
								leistungZusatzAnalytKey = NewPackage((SubPackageData)null, FieldKey.S5047GrosseHeilmittelKennbuchstabenkuerzel, item.Zusatztext);
								break;
							case GnrZusatzangabe.EinheitlicheBeschreibenderSonderleistung:
								NewPackage(leistung, FieldKey.S5053EinheitlicheBeschreibenderSonderleistung, item.Zusatztext);
								break;
							case GnrZusatzangabe.Zusatzgebuehrenposition:
								// Additional fee positions and their endings are only collected
								// here. They are paired by group position after the switch.
								zusatzGebuehrenPositionen.Add(item);
								break;
							case GnrZusatzangabe.GnrZusatzkennzeichen:
								NewPackage(leistung, FieldKey.GnrZusatzkennzeichen, item.Zusatztext);
								break;
							case GnrZusatzangabe.ProzentDerLeistung:
								// The percentage is left-padded to three digits, so "50" becomes
								// "050".
								NewPackage(leistung, FieldKey.ProzentDerLeistung, item.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.UmUhrzeit:
								NewPackage(leistung, FieldKey.UmUhrzeit, item.Zusatztext);
								break;
							case GnrZusatzangabe.ArtDerUntersuchung:
								NewPackage(leistung, FieldKey.ArtDerUntersuchung, item.Zusatztext);
								break;
							case GnrZusatzangabe.HeilMittelHeilmittelNummerHMNr:
								leistungZusatzUnitKey = NewPackage((SubPackageData)null, FieldKey.S5048GrosseHeilmittelHeilmittelNummerHMNr, item.Zusatztext);
								break;
							case GnrZusatzangabe.Zusatzpositionsendung:
								zusatzPositionEndungen.Add(item);
                                break;
							case GnrZusatzangabe.FekPatientennummer:
								NewPackage(leistung, FieldKey.FekPatientennummer, item.Zusatztext);
								break;
                            case GnrZusatzangabe.DTrioRoboterAbrechnungsumfang:
                                leistungZusatzDTUnitKey = NewPackage((SubPackageData)null, FieldKey.S5086DiagTrioAbrechnungsumfang, item.Zusatztext);
                                break;
							case GnrZusatzangabe.PreisInCent:
								NewPackage(leistung, FieldKey.PreisInCent, item.Zusatztext);
								break;
                            case GnrZusatzangabe.OrdinationstypMitGenehmigungNachSGBV:
                                // An empty ordination type or ordination number is replaced by the
                                // fixed value 999999.
                                NewPackage(leistung, FieldKey.S5070ordinationstyp, string.IsNullOrEmpty(item.Zusatztext) ? "999999" : item.Zusatztext);
                                break;
                            case GnrZusatzangabe.OrdinationsstypnummerMitGenehmigungnachSGBV:
                                ordinationsnummer = NewPackage((SubPackageData)null, FieldKey.GenehmigteOrdinationsartnummer, string.IsNullOrEmpty(item.Zusatztext) ? "999999" : item.Zusatztext);
                                break;
							
							// These kinds were already handled through the text lookups above, or
							// are not sent at all.
							case GnrZusatzangabe.LeistungsErlaeuterungsText:
							case GnrZusatzangabe.DerRoundRobinLeistungsErlaeuterungstext:
							case GnrZusatzangabe.DieRoundRobinLeistungsErlaeuterungstextAbrechnungsumfang:
							case GnrZusatzangabe.DiagTrioAbrechnungsumfang:
							case GnrZusatzangabe.AssistenzeinsatzGeraetenutzungZPR:
							case GnrZusatzangabe.DCMFormat:
							case GnrZusatzangabe.DosierungDauerMedikationAnzahl:
							case GnrZusatzangabe.MaterialNummer:
							case GnrZusatzangabe.ReulsiernummerAnteil1:
							case GnrZusatzangabe.ReulsiernummerAnteil2:
							case GnrZusatzangabe.RoundRobinRoboter:
							case GnrZusatzangabe.AbrechnungsumfangGoodChristmasAssistenzsystem:
							case GnrZusatzangabe.DerGoodChristmasAssistenzsystemLeistungsErlaeuterungstext:
								// do nothing with this management information
								break;

						}
					}
					// die RV-Layerdaten zusammenschichten
					if(leistungZusatzAnalytKey != null)
					{ 
						// The S5030 explanation text is sent only nested under the S5047 node.
						// When a service has no S5047 entry, the text gathered above is dropped.
						if(leistungZusatzEigen != null)
						{
							AddChunkedDataToPackage(leistungZusatzAnalytKey, FieldKey.S5030Erlaeuterungstext,
								leistungZusatzEigen.Value, 60);
						}
						leistung.SubPackages.AddLast(leistungZusatzAnalytKey);
					}
					// The round-robin billing unit (S5065) is sent only under the Heilmittel
					// number node. Without that node it is dropped.
					if(leistungZusatzUnitKey != null)
					{
						if(leistungZusatzAnalytID != null)
						{
							leistungZusatzUnitKey.SubPackages.AddLast(leistungZusatzAnalytID);
						}
						leistung.SubPackages.AddLast(leistungZusatzUnitKey);
					}
                    // The DiagTrio billing unit (S5066) is sent only under its S5086 key node.
                    if (leistungZusatzDTUnitKey != null)
                    {
                        if (leistungZusatzDTUnit != null)
                        {
                            leistungZusatzDTUnitKey.SubPackages.AddLast(leistungZusatzDTUnit);
                        }
                        leistung.SubPackages.AddLast(leistungZusatzDTUnitKey);
                    }
					// The fee position ending and GOÄ service are nested under the ordination
					// number. Without an ordination number, neither is sent.
					if (ordinationsnummer != null)
					{
						if (gebuehrenpositionsEndung != null)
						{
							AddChunkedDataToPackage(ordinationsnummer, FieldKey.S5029Gebuehrenpositionsendung, gebuehrenpositionsEndung.Value, 60);
						}
						if (leistungNachGoae != null)
						{
							AddChunkedDataToPackage(ordinationsnummer, FieldKey.S5033LeistungNachGOAE, leistungNachGoae.Value, 60);
						}
						leistung.SubPackages.AddLast(ordinationsnummer);
					}

					// die RV-Layerdaten in die normalen Positionen einsortieren
					foreach(LeistungsZusatz item in zusatzGebuehrenPositionen)
					{
						// Each fee position takes the first remaining ending with the same group
						// position, and that ending is then removed so it is used only once. With
						// positions in groups 1 and 2 and endings in groups 2, 1, 1: position 1
						// takes the second ending and position 2 the first. The last group-1
						// ending stays unused and is not sent.
						SubPackageData positionsEndung = NewPackage(leistung, FieldKey.S5031Zusatzgebuehrenpositionsendungmodiefier, item.Zusatztext);
						for(int index = 0; index < zusatzPositionEndungen.Count; index++)
						{
							//Suche nach übereinstimmendem GruppenIndex
							if(item.GroupPosition == zusatzPositionEndungen[index].GroupPosition)
							{
								NewPackage(positionsEndung, FieldKey.S5039zusatzposittionsencung, zusatzPositionEndungen[index].Zusatztext);
								zusatzPositionEndungen.RemoveAt(index);
								break;
							}
						}
					}

					// The billed BSNR is the one stored on the service when set. Otherwise, or
					// when there is no additional info, it is the current cost center's BSNR.
					string abrechnungsBsnr;
					if (li.AdditionalInfos != null)
					{
						if(string.IsNullOrEmpty(li.AdditionalInfos.Bsnr))
						{
							abrechnungsBsnr = CurrentCostCenter.BSNR;
						}
						else 
						{
							abrechnungsBsnr = li.AdditionalInfos.Bsnr;
						}

					}
					else
					{
						abrechnungsBsnr = CurrentCostCenter.BSNR;
					}
					NewPackage(leistung, FieldKey.S5051ggfabgerechneteBSNR, abrechnungsBsnr);
					// Every service ends with its billed BSNR and the doctor number, in that
					// order.
					NewPackage(leistung, FieldKey.S5052Arztnummer, li.Lanr);
				}
			}
		}

		/// <summary>
		/// Adds the general Schein and card data: Schein information, payer number, section type,
		/// card read data, payer IK, status fields, fee schedule, area, person group, surcharges
		/// and subgroup.
		/// </summary>
		private static void ParseGeneralPackages(KVKScheinContainer container, PackageData scheinData)
		{
			NewPackage(scheinData, FieldKey.S4101Scheininformationen, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.S4103VKNRLF, container.KVK.VKNR);
			NewPackage(scheinData, FieldKey.S4106Abschnittsart, KtabToString(container.Schein.FK4106));
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
			{
				NewPackage(scheinData, FieldKey.S4108Ctv3ErfolgsIdentifikator, container.KVK.ReaderApprovalNumber);
			}

			if (container.KVK.LastRead != null)
			{
				NewPackage(scheinData, FieldKey.S4109Erfassungsdatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			if (container.KVK.ValidUntil != null)
			{
				// Card validity is written as month and two-digit year only.
				NewPackage(scheinData, FieldKey.S4110GueltigkeitsdatumLFKVK, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
			}

			// An IK longer than seven characters loses its first two characters. A nine-character
			// value such as "123456789" becomes "3456789", while a seven-character value is sent
			// unchanged.
			string k = container.KVK.IK;
			if (!string.IsNullOrEmpty(k) && k.Length > 7)
			{
				//erste 2 Zeichen abschneiden
				k = k.Substring(2);
			}

			NewPackage(scheinData, FieldKey.S4111KassenIK, k);

			if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
			{
				NewPackage(scheinData, FieldKey.S4112VersichertenstatusReserve, container.KVK.OldVersichertenstatus);
			}

			if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
			{
				NewPackage(scheinData, FieldKey.S4113StatusergaenzungfuerVersichertenstatus, container.KVK.Statusergaenzung);
			}

			NewPackage(scheinData, FieldKey.S4121GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.S4122Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

			// The person group is omitted when it is keine.
			if (container.Schein.FK4123 != PersonenKreis.keine)
			{
				NewPackage(scheinData, FieldKey.S4123Personenkreis, PersonenKreisToString(container.Schein.FK4123));
			}

			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Every dash is removed from the surcharge text before it is sent.
				string k1 = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.S4124MehrleistungenZusaetzliches, k1);
			}
			// A set FK4202 flag is sent as "1"; a false flag omits the field.
			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.Schein, "1");
			}
			NewPackage(scheinData, FieldKey.ArztKZV, ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Adds patient and card identity: numbers, name parts, birth date, insurance number and
		/// card type, address, status and gender. Membership numbers in a format that fits neither
		/// pattern raise an exception, which stops the whole Schein.
		/// </summary>
		private static void ParseSchein_UngueltigePackages(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kVK = container.KVK;
			string id = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// A KVK number is 6 to 12 digits. An eGK number is one letter followed by nine digits,
			// for example "A123456789".
			const string KVK_PATTERN = "^\\d{6,12}$";
			const string KVK_EGK_PATTERN = "^[A-Za-z]{1}\\d{9}$";
			NewOptionalPackage(scheinData,
										   FieldKey.KrankenkassenpatientNr,
										   container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.ScheinID_Krankenkassenpatient_Nr, id);

			// Name affix and title are trimmed and sent only when something remains after
			// trimming.
			if (!string.IsNullOrEmpty(kVK.NameAffix) && kVK.NameAffix.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.S0601Vorsatzwort, kVK.NameAffix.Trim());
			}

			NewPackage(scheinData, FieldKey.S0602Name, kVK.Name);
			NewPackage(scheinData, FieldKey.S0603Vorname, kVK.FirstName);
			// Every dot is removed from the birth date before it is sent.
			NewPackage(scheinData,
								   FieldKey.S0604Geburtsdatum,
								   kVK.DateOfBirth.Replace(".", String.Empty));

			if (!string.IsNullOrEmpty(kVK.Title) && kVK.Title.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.S0605Titel, kVK.Title.Trim());
			}
			// The name is combined as "Name, FirstName", or just one part when the other is empty.
			// It is used only in the exception messages below.
			string patientInfo = String.Empty;
			if (kVK.Name != null && kVK.Name.Length > 0)
				patientInfo += kVK.Name;
			if (kVK.FirstName != null && kVK.FirstName.Length > 0)
			{
				if (patientInfo.Length > 0)
					patientInfo += ", ";
				patientInfo += kVK.FirstName;
			}


			// With no membership ID, a historical KVK number that matches the KVK pattern is sent
			// instead. Otherwise no insurance number is sent.
			if (string.IsNullOrEmpty(kVK.MembershipID))
			{
				if (!string.IsNullOrEmpty(kVK.HistoricalKVKNumber) && System.Text.RegularExpressions.Regex.IsMatch(kVK.HistoricalKVKNumber, KVK_PATTERN))
				{
					NewPackage(scheinData, FieldKey.S0606KVKVersichertennummer, kVK.HistoricalKVKNumber);
				}
			}
			else
			{
				// A defined card type requires the eGK format. An undefined card type requires the
				// KVK format. A mismatch in either case throws.
				if (kVK.CardType != KVKCardType.Undefined)
				{
					if (System.Text.RegularExpressions.Regex.IsMatch(kVK.MembershipID, KVK_EGK_PATTERN))
					{
						NewPackage(scheinData, FieldKey.S0615eGKVersichertennummerCChipKarte, kVK.MembershipID);

						// The card type's numeric value minus one becomes the insurant kind. A
						// card type whose value is 4 gives 3.
						int iKvk = (int)kVK.CardType - 1;
						if (kVK.LastRead != null)
						{
							// The CDM version is sent only for non-referral subgroups, and only
							// when FixCDMVersion returns a non-empty value.
							if (container.Schein.FK4239 != ScheinUntergruppe.RueckUeberweisungEinmalig && 
								container.Schein.FK4239 != ScheinUntergruppe.RueckUeberweisung && 
								container.Schein.FK4239 != ScheinUntergruppe.UeberweisungEinmalig)
							{
								string cdmVersion = FixCDMVersion(kVK.CDMVersion, false);
								if (!string.IsNullOrEmpty(cdmVersion))
								{
									NewPackage(scheinData, FieldKey.CardDataManagementCDMVersion, cdmVersion);
								}
							}

							// S0608 is "0" when the card was never read or a reader approval
							// number is present. Otherwise, non-referral Scheine clamp the value
							// to 1 or 2, so 3 becomes "2" and 0 becomes "1". Referral subgroups
							// send the unclamped value.
							if (string.IsNullOrEmpty(kVK.ReaderApprovalNumber))
							{
								if (container.Schein.FK4239 != ScheinUntergruppe.RueckUeberweisungEinmalig &&
									container.Schein.FK4239 != ScheinUntergruppe.RueckUeberweisung &&
									container.Schein.FK4239 != ScheinUntergruppe.UeberweisungEinmalig)
								{
									if (iKvk <= 0)
									{
										iKvk = 1;
									}

									if (iKvk > 2)
									{
										iKvk = 2;
									}

									NewPackage(scheinData, FieldKey.S0608VersichertenartKVKOderPKVKennzeichen, iKvk.ToString());
								}
								else
								{
									NewPackage(scheinData, FieldKey.S0608VersichertenartKVKOderPKVKennzeichen, iKvk.ToString());
								}
							}
							else
							{
								NewPackage(scheinData, FieldKey.S0608VersichertenartKVKOderPKVKennzeichen, "0");
							}
						}
						else
						{
							NewPackage(scheinData, FieldKey.S0608VersichertenartKVKOderPKVKennzeichen, "0");
						}
					}
					else
					{
						// The exception message shows the rejected membership ID and the patient's
						// name.
						throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kVK.MembershipID, patientInfo));
					}
                    
                    // A historical KVK number in KVK format is sent alongside the eGK number as
                    // well.
                    if ((kVK.HistoricalKVKNumber != null) && (kVK.HistoricalKVKNumber.Length>4)
                        && System.Text.RegularExpressions.Regex.IsMatch(kVK.HistoricalKVKNumber, KVK_PATTERN))
                    {
                        NewPackage(scheinData, FieldKey.S0606KVKVersichertennummer, kVK.HistoricalKVKNumber);
                    }
				}
				else 
				{
					// Without a card type, the membership ID itself must be a KVK number;
					// otherwise the exception below stops the Schein.
					if (System.Text.RegularExpressions.Regex.IsMatch(kVK.MembershipID, KVK_PATTERN))
					{
						NewPackage(scheinData, FieldKey.S0606KVKVersichertennummer, kVK.MembershipID);
					}
					else
					{
						throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kVK.MembershipID, patientInfo));
					}
				}
					
			}

			if (!string.IsNullOrEmpty(kVK.Street))
			{
				NewPackage(scheinData, FieldKey.S0618Wohnsitz_Strasse, kVK.Street);
			}

			string zipCodeSub = kVK.ZipCodeSubstitute;
			// The verification may replace the substitute zip code through the ref parameter. The
			// substitute is sent only when non-empty and the section type is
			// Gueltig_bis_31_12_2003; otherwise the card's zip code is sent.
			VerifyZipCodeAndSubstitution(kVK, container.Schein, ref zipCodeSub);

			//PLZ Substitut statt PLZ des Versicherten ausgeben
			if (!String.IsNullOrEmpty(zipCodeSub) && container.Schein.FK4106 == Ktab.Gueltig_bis_31_12_2003)
			{
				NewPackage(scheinData, FieldKey.S0108_LFort_PLZ, zipCodeSub);
			}
			else
			{
				NewPackage(scheinData, FieldKey.S0108_LFort_PLZ, kVK.ZipCode);
			}

			if (!string.IsNullOrEmpty(kVK.WLC))
			{
				NewPackage(scheinData, FieldKey.S0620PostfachPostleitzahl, kVK.WLC);
			}

			if (!string.IsNullOrEmpty(kVK.City))
			{
				// The city is cut to its first 23 characters.
				if(kVK.City.Length > 23)
				{
					NewPackage(scheinData, FieldKey.S0619Postfach_Wohnsitz, kVK.City.Substring(0, 23));
				}
				else
				{
					NewPackage(scheinData, FieldKey.S0619Postfach_Wohnsitz, kVK.City);
				}
			}

			// The WOP is sent only when it is exactly two characters long.
			if(container.KVK.WOP != null && container.KVK.WOP.Length == 2)
			{
				NewPackage(scheinData, FieldKey.S0629Sicherheitsregelung1FuerWop, container.KVK.WOP);
			}

			// Member gives status "1", blood relative "3" and household member "5". Any other
			// insurant type adds no status field.
			switch (kVK.InsurantType)
			{
				case InsurantTypes.Member:
					NewPackage(scheinData, FieldKey.S4220KVKVersichertenstatus, "1");
					break;
				case InsurantTypes.BloodFamilyMember:
					NewPackage(scheinData, FieldKey.S4220KVKVersichertenstatus, "3");
					break;
				case InsurantTypes.CommonHouseholdMember:
					NewPackage(scheinData, FieldKey.S4220KVKVersichertenstatus, "5");
					break;
			}

			// Female gives "2", male "1" and divers "0". Any other gender adds no S4222 field.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					//KVKPatientGeschlecht
					NewPackage(scheinData, FieldKey.S4222KVKPatientGeschlecht, "2");
					break;
				case GenderDef.Male:
					//KVKPatientGeschlecht
					NewPackage(scheinData, FieldKey.S4222KVKPatientGeschlecht, "1");
					break;
				case GenderDef.Divers:
					//KVKPatientGeschlecht
					NewPackage(scheinData, FieldKey.S4222KVKPatientGeschlecht, "0");
					break;
			}
		}
		#endregion
	}
}
