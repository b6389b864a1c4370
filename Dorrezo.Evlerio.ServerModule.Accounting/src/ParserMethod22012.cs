/*
 * Builds the field trees for KVDT accounting records (header, character-set wrapper, BSNR list,
 * round-robin block and one package per Schein type) as PackageData objects, using the field
 * helpers inherited from AbstractParserMethod. Each Schein parser (Parse0101 to Parse0104) first
 * calls ParseCommonPackages. That method appends patient, general Schein, service, diagnosis and
 * permanent-diagnosis fields in a fixed order. The Schein parser then sets the package type and
 * adds the fields specific to its Schein class. ParseRvsa is the only method that opens a database
 * context and reads per-cost-center settings from the property service. All methods read shared
 * state only through the base members CurrentAccountingConfig and CurrentCostCenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Dal;
using p = Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Overrides the base parser hooks. Its only state is two constants, so every result depends
	/// only on the arguments and on the base class's current config and cost center.
	/// </summary>
	internal class ParserMethod22012 : AbstractParserMethod
	{
		/// <summary>
		/// Value written as the eGK flag in Parse3000 when CardType minus one is negative, which in
		/// that branch happens when CardType is 0 and the WOP equals _EgkKV.
		/// </summary>
		private const string _EgkFlag = "1";
		/// <summary>
		/// WOP value that sends a card with CardType 0 into the eGK branch of Parse3000.
		/// </summary>
		private const string _EgkKV = "00";

		/// <summary>
		/// Passes both arguments unchanged to the base constructor and does no initialization of
		/// its own.
		/// </summary>
		public ParserMethod22012(AccountingConfig config, Dorrezo.Evlerio.Security.CostCenter costCenter) : base(config, costCenter) { }

		/// <summary>
		/// Returns a package that carries only its type and has no fields.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			return new PackageData { Type = PackageDataType.Adt9 };
		}

		/// <summary>
		/// Copies the header values from adt0Info into field keys in a fixed order. Fk0125, Fk0111,
		/// Fk0131 and Fk0132 are skipped when null or empty. The other Fk values are passed to
		/// NewPackage whatever they contain.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData package = new PackageData();

			package.Type = PackageDataType.Adt0;

			// The KBV record identifier is the first field the header receives.
			NewPackage(package, FieldKey.KBVRecordIdentifier, adt0Info.KbvNumber);

			// The recipient address is not taken from adt0Info. The base helper
			// GetEmpfaenger9102FromBSNR supplies it.
			NewPackage(package, FieldKey.Zieladdresse, GetEmpfaenger9102FromBSNR());
			NewPackage(package, FieldKey.KVABRECHNUNGSJAHR, adt0Info.FK9212);
			NewPackage(package, FieldKey.KVABRECHNUNGSMONAT, adt0Info.Fk0102);
			NewPackage(package, FieldKey.KVARECHENZENTRUMSVNR, adt0Info.Fk0121);
			NewPackage(package, FieldKey.KVAINHABERSVNR, adt0Info.Fk0122);
			NewPackage(package, FieldKey.KVAIKNUMMER, adt0Info.Fk0123);
			NewPackage(package, FieldKey.KVANAMEINHABERKV, adt0Info.Fk0124);
			// An optional field is added only when it holds text, so an empty Fk0125 produces no
			// field instead of an empty one.
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(package, FieldKey.KVAINHABERZUSATZ, adt0Info.Fk0125); // Zusatzbezeichnung des Inhaber der KV
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(package, FieldKey.KVANAMERECHNZENTRUM, adt0Info.Fk0111); // Name des Rechenzentrums
			}
			NewPackage(package, FieldKey.KVASTRASSEINHABERKV, adt0Info.Fk0126);
			NewPackage(package, FieldKey.PLZINHABERKV, adt0Info.Fk0127);
			NewPackage(package, FieldKey.KVAORTINHABERKV, adt0Info.Fk0128);
			NewPackage(package, FieldKey.KVANAMEPERSONINPRAXIS, adt0Info.Fk0129);
			NewPackage(package, FieldKey.KVATELEKOMMUNIKATIONKENNZ, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(package, FieldKey.Telekommunikationskennzeichen, adt0Info.Fk0131); // Telekommunikationskennzeichen
			}
			NewPackage(package, FieldKey.KVAABSENDERID, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(package, FieldKey.KVAIKNUMMERABWEICH, adt0Info.Fk0132); // Institutionskennzeichen des Kostenträgers abweichend vom Absender
			}
			// Uses the current local date with an invariant format: two-digit day, two-digit month
			// and four-digit year, with no separators.
			NewPackage(package, FieldKey.KVADATUM, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Takes the quarter from the current accounting config rather than from adt0Info, and
            // uses its ToString form as the value.
            NewPackage(package, FieldKey.QuartalDesBezuges, CurrentAccountingConfig.Quartal.ToString());

            // FK9250 goes through NewOptionalPackage instead of NewPackage, unlike the
            // unconditional header fields above.
            NewOptionalPackage(package, FieldKey.Regelungsvorhaben, adt0Info.FK9250);

			return package;
		}

		/// <summary>
		/// Builds the character-set change header with three fields: today's date in ddMMyyyy form,
		/// then destEncodingSign and containedPackages, both written exactly as passed in.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData package = new PackageData();
			package.Type = PackageDataType.Con0;


			NewPackage(package, FieldKey.CON0_Fk0010, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(package, FieldKey.CON0_Fk0012, destEncodingSign);
			NewPackage(package, FieldKey.CON0_Fk0017, containedPackages);

			return package;
		}

		/// <summary>
		/// Like ParseAdt9, returns a package with a type and no fields.
		/// </summary>
		internal override PackageData ParseCon9()
		{
			// Nachsatz für Zeichensatzwechsel (fester Wert)
			return new PackageData { Type = PackageDataType.Con9 };
		}

		/// <summary>
		/// Returning null instead of an empty package means callers get no object for this record
		/// type.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			// Leistungserbringerdaten / LE-Stammdatensatz (32001) nicht mehr unterstützt
			return null;
		}

		/// <summary>
		/// Builds the BSNR record by delegating to the base ParseBSNRs0201 with a null third
		/// argument. This method adds only the package type.
		/// </summary>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData package = new PackageData();
			package.Type = PackageDataType.Besa;

			ParseBSNRs0201(package, scheine, null);

			return package;
		}

		/// <summary>
		/// Produces the round-robin record. It returns null unless two things hold: the Scheine
		/// yield at least one BSNR, and at least one service GOP matches a GOP from the certificate
		/// list.
		/// </summary>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Maps each BSNR to a nested dictionary. Only the outer keys (the BSNRs) are used
			// below.
			Dictionary<string, Dictionary<string, long>> bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData package = null;

			// With no BSNRs there are no database reads and the method returns null.
			if (bsnrLaNr.Count > 0)
			{
				// One DbContext serves both certificate queries and is disposed when the block
				// ends.
				using (DbContext dbContext = new DbContext())
				{
					RoundRobinData data = new RoundRobinData(dbContext);
					// A one-element array handed to GetRVCertificates. Its contents are not read
					// afterwards in this method.
					long[] actualUnitUse = new long[1];
					// This first query exists only to collect the GOP codes that the Scheine are
					// checked against.
					List<RVCertificate> rvCertCollection = data.GetRVCertificates(0, string.Empty, actualUnitUse, DateTime.MinValue);
					List<string> gops = new List<string>();

					// Builds a list of distinct GOP codes. The Contains check skips duplicates, so
					// each code appears once.
					foreach (RVCertificate rvCert in rvCertCollection)
					{
						if (!gops.Contains(rvCert.GOP))
						{
							gops.Add(rvCert.GOP);
						}
					}

					// Lets the three nested loops stop at the first match. The break statements
					// after the inner loops pass the stop outward.
					bool gopFound = false;

					foreach (KVKScheinContainer scheinContainer in scheine)
					{
						foreach (List<Leistung> leistungen in scheinContainer.Leistung.Values)
						{
							foreach (Leistung leistung in leistungen)
							{
								// A service counts as matching when its FK5001 code is one of the
								// certificate GOPs.
								if (gops.Contains(leistung.FK5001))
								{
									gopFound = true;
									break;
								}
							}

							if (gopFound)
							{
								break;
							}
						}

						if (gopFound)
						{
							break;
						}
					}

					// The package is created only here, so BSNRs without any matching service
					// still give a null result.
					if (gopFound)
					{
						package = new PackageData();
						package.Type = PackageDataType.Rvsa;

						foreach (KeyValuePair<string, Dictionary<string, long>> bsnr in bsnrLaNr)
						{
							// Each BSNR must resolve to a cost center. One unresolved BSNR throws
							// and aborts the whole record, even if earlier BSNRs were already
							// added.
							CostCenter lookupCostCenter = FindCostCenterByBSNR(bsnr.Key);

							if (lookupCostCenter == null)
							{
								throw new Dorrezo.Evlerio.Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
							}
							else
							{
								// The BSNR field is the parent of everything added for this cost
								// center.
								SubPackageData bsnrPackage = NewPackage(package, FieldKey.RVBSNR, bsnr.Key);

								// Reads the round-robin settings for this cost center. Missing
								// values default to no participation, unit use 0 and an empty
								// materials list.
								IPropertyContainer propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(lookupCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
								bool participation = propertyContainer.GetBoolean("RV_Participation", false);
								long requestedUnitUse = propertyContainer.GetInt64("RV_UnitUse", 0);
								// RV_Materials is a pipe-separated list whose 1-based position k
								// belongs to MaterialID k, and "1" marks the material as selected.
								// For example, "1|0|1" gives three entries and selects MaterialIDs
								// 1 and 3. An empty setting gives a single empty entry.
								string[] numbers = (propertyContainer.GetString("RV_Materials", string.Empty).Split('|'));
								// A participating cost center gets flag "1" plus certificate
								// details. A non-participating one gets only flag "0".
								if (participation)
								{
									SubPackageData sub = NewPackage(bsnrPackage, FieldKey.RVTeilnahmekennzeichen, "1");

									long[] unitUse = new long[1];
									// The second query is filtered by this cost center's ID,
									// unlike the first query, which used ID 0.
									List<RVCertificate> rvCertificates = data.GetRVCertificates(lookupCostCenter.ID, string.Empty, unitUse, DateTime.MinValue);

									// A null or empty certificate list leaves just the
									// participation flag under the BSNR.
									if (rvCertificates != null && rvCertificates.Count > 0)
									{
                                        // Unit use 0 writes Versandart "0" with no children. Any
                                        // other value writes it with one form/manufacturer pair
                                        // for each selected certificate of Typ 2.
                                        if(requestedUnitUse == 0)
                                            NewPackage(sub, FieldKey.RVVersandart, requestedUnitUse.ToString());
                                        else
                                        {
                                            SubPackageData SubSub = NewPackage(sub, FieldKey.RVVersandart, requestedUnitUse.ToString());
                                            for (int i = 0; i < rvCertificates.Count; i++)
                                            {
                                                // The length check keeps the index MaterialID - 1
                                                // below the end of numbers, so MaterialIDs past the
                                                // list count as not selected.
                                                if (rvCertificates[i].Typ == 2 && rvCertificates[i].MaterialID <= numbers.Length && numbers[rvCertificates[i].MaterialID - 1] == "1")
                                                    NewPackage(NewPackage(SubSub, FieldKey.RVVordruckmuster, rvCertificates[i].Unittyp), FieldKey.RVHerstellerkennung, rvCertificates[i].Manufacturer);
                                            }
                                        }
										// Every certificate gets an analytic serial number entry,
										// selected or not. Only its Kennzeichen child varies.
										for (int i = 0; i < rvCertificates.Count; i++)
										{
                                            // Kennzeichen stays 0 for unselected materials. A
                                            // selected material carries its Typ, except Typ 2 when
                                            // unit use is 0. For example, a selected Typ 2
                                            // material gives "0" at unit use 0 and "2" at unit use
                                            // 5.
                                            long kennzeichen = 0;
                                            if (rvCertificates[i].MaterialID <= numbers.Length && numbers[(rvCertificates[i].MaterialID)-1] == "1")
                                            {
                                                if (requestedUnitUse == 0 && rvCertificates[i].Typ == 2)
                                                    kennzeichen = 0;
                                                else
                                                    kennzeichen = rvCertificates[i].Typ;
                                            }
											NewPackage(NewPackage(sub, FieldKey.RVAnalytischeSeriennummer, rvCertificates[i].AnalytID), FieldKey.RVAnalytischeSeriennummerKennzeichen, kennzeichen.ToString());
										}
									}
								}
								else
								{
									// A non-participating cost center gets only the "0" flag, and
									// its certificates are not queried.
									NewPackage(bsnrPackage, FieldKey.RVTeilnahmekennzeichen, "0");
								}
							}
						}
					}
				}
			}

			// Null when there were no BSNRs or no matching GOP. Otherwise it holds one BSNR entry
			// per key in bsnrLaNr.
			return package;
		}

		/// <summary>
		/// Emergency Schein: the common fields come first. The hospital period, treatment key and
		/// follow-up doctor are added only when the Schein really is a NotfallSchein.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.MultiScheinContActionNotfall;

			NotfallSchein notfallHospitalSchein = container.Schein as NotfallSchein;

			if (notfallHospitalSchein != null)
			{
				// The stay period is written only when both dates exist. It is the start date and
				// end date, each in ddMMyyyy form, joined into one 16-character value.
				if (notfallHospitalSchein.FK4125Von != null)
				{
					if (notfallHospitalSchein.FK4125Bis != null)
					{
						NewPackage(scheinData, FieldKey.KrankenhausAufenthaltZeitraum, notfallHospitalSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + notfallHospitalSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					} 
				} 
			}
		
			if (notfallHospitalSchein != null)
			{
				NewOptionalPackage(scheinData, FieldKey.Behandlungsschluessel, notfallHospitalSchein.FK4126); 
				// FK4243 is written with NewPackage whatever its content, while FK4126 goes
				// through NewOptionalPackage.
				NewPackage(scheinData, FieldKey.WeiterbehandelnderArzt, notfallHospitalSchein.FK4243);
			}

			return scheinData;
		}

		/// <summary>
		/// Belegarzt Schein: common fields, the treatment start and the delivery date are written
		/// for any Schein. The hospital, client-ID and secret-sheet fields need a
		/// BelegaerztlicheBehandlung.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.MultiScheinContActionBGU;

			BelegaerztlicheBehandlung scheinHospitalCareDoctor = container.Schein as BelegaerztlicheBehandlung;

			// The treatment start is the Schein's creation date, not a date entered separately.
			NewPackage(scheinData, FieldKey.BehandlungsbeginnDatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
		
			if (scheinHospitalCareDoctor != null)
				NewOptionalPackage(scheinData, FieldKey.Behandlungsschluessel, scheinHospitalCareDoctor.FK4126); 
			 
			// The patient's DayOfDelivery is written under the Geburtsdatum field key, and only
			// when it has a value.
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.Geburtsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			// For other Schein types the package ends here, with the common fields, the start date
			// and the optional delivery date.
			if (scheinHospitalCareDoctor == null)
			{
				return scheinData;
			}

			// Subgroup 31 always gets the three hospital fields and the client-ID pair. Other
			// subgroups get the pair only when FK4218 holds text.
			if (scheinHospitalCareDoctor.FK4239 == ScheinUntergruppe.BelArztlGNAErsatzkassen) /* 31 */
			{
				AddTo(scheinData, FieldKey.KrankenhausbehandlungDatumAbEntlassungstag, scheinHospitalCareDoctor.FK4205, 60);
				AddTo(scheinData, FieldKey.KhBehandlung, scheinHospitalCareDoctor.FK4207, 60);
				AddTo(scheinData, FieldKey.KhBehandlungsfall, scheinHospitalCareDoctor.FK4208, 60);

				// The secret code FK4242 is nested as a child of the client-ID field instead of
				// sitting beside it.
				NewPackage(
					NewPackage(scheinData, FieldKey.IDNrDesAuftraggebersInBGFall, scheinHospitalCareDoctor.FK4218), 
					FieldKey.Geheimkennzeichen,
					scheinHospitalCareDoctor.FK4242
					);
			}
			else if (!string.IsNullOrEmpty(scheinHospitalCareDoctor.FK4218))
			{
				NewPackage(
					NewPackage(scheinData, FieldKey.IDNrDesAuftraggebersInBGFall, scheinHospitalCareDoctor.FK4218),
					FieldKey.Geheimkennzeichen,
					scheinHospitalCareDoctor.FK4242
					);
			}

			// Each FK4233 entry adds one secret-sheet hint: its start and end dates in ddMMyyyy
			// form joined into 16 characters. An empty collection adds none.
			foreach (FK4233 date in scheinHospitalCareDoctor.FK4233)
			{
				NewPackage(scheinData, FieldKey.HinweisGeheimblatt, date.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + date.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}	

			// The over-250-beds flag is written as "1" only when FK4204 is true. Nothing is
			// written for false.
			if (scheinHospitalCareDoctor != null)
			{
				if (scheinHospitalCareDoctor.FK4204)
				{
					NewPackage(scheinData, FieldKey.IstKrankenhausHasUeber250Betten, "1");
				}
			}
		
			return scheinData;
		}

		/// <summary>
		/// Referral Schein. Which hospital fields are written depends on the subgroup and on how
		/// FK4101 compares to a cutoff quarter under QuarterComparer. Only subgroups 27 and 28 get
		/// the referral type, emergency and FER fields.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.MultiScheinContActionUeberweisung;

			NewPackage(package, FieldKey.BehandlungsbeginnDatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

			Ueberweisung schein = container.Schein as Ueberweisung;
			
			// The stay period needs both dates, and is formatted the same way as in Parse0104.
			if (schein != null)
			{
				if (schein.FK4125Von != null)
				{
					if (schein.FK4125Bis != null)
					{
						NewPackage(package, FieldKey.KrankenhausAufenthaltZeitraum, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
			}
			if (schein != null)
				NewOptionalPackage(package, FieldKey.Behandlungsschluessel, schein.FK4126); /* Behandlungsschlüssel - Der Behandlungsschlüssel wird für die Ermittlung der RGG-Hauptleistung und zugehörigen Nebenleistung benötigt. */
			
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(package, FieldKey.Geburtsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			// A non-Ueberweisung Schein stops after the common fields, the start date, the
			// treatment key step and the delivery date.
			if (schein == null)
			{
				return package;
			}

			// The three subgroups share one pattern with different cutoffs. Below the cutoff,
			// FK4209 goes out as the number range field. From the cutoff onward, FK4205, FK4207
			// and FK4208 are written instead. Other subgroups get neither.
			if (schein.FK4239 == ScheinUntergruppe.KrankenhausUeberweisung) /* 21 */
			{
				if (new QuarterComparer().Compare(schein.FK4101, 22011) < 0)
				{
					AddTo(package, FieldKey.Nummernkreisnummer, schein.FK4209, 60);
				}
				else
				{
					AddTo(package, FieldKey.KrankenhausbehandlungDatumAbEntlassungstag, schein.FK4205, 60);
					AddTo(package, FieldKey.KhBehandlung, schein.FK4207, 60);
					AddTo(package, FieldKey.KhBehandlungsfall, schein.FK4208, 60);
				}
			}
			else if (schein.FK4239 == ScheinUntergruppe.UeberweisungKBH1) /* 27 */
			{
				if (new QuarterComparer().Compare(schein.FK4101, 12012) < 0)
				{
					AddTo(package, FieldKey.Nummernkreisnummer, schein.FK4209, 60);
				}
				else
				{
					AddTo(package, FieldKey.KrankenhausbehandlungDatumAbEntlassungstag, schein.FK4205, 60);
					AddTo(package, FieldKey.KhBehandlung, schein.FK4207, 60);
					AddTo(package, FieldKey.KhBehandlungsfall, schein.FK4208, 60);
				}
			}
			else if (schein.FK4239 == ScheinUntergruppe.Psychotherapie) /* 28 */
			{
				// After its cutoff, subgroup 28 writes each hospital field only when that field is
				// non-null, while subgroups 21 and 27 pass all three to AddTo whatever their
				// value.
				if (new QuarterComparer().Compare(schein.FK4101, 22012) < 0)
				{
					AddTo(package, FieldKey.Nummernkreisnummer, schein.FK4209, 60);
				}
				else
				{
					if (schein.FK4205 != null)
					{
						AddTo(package, FieldKey.KrankenhausbehandlungDatumAbEntlassungstag, schein.FK4205, 60);
					}
					if (schein.FK4207 != null)
					{
						AddTo(package, FieldKey.KhBehandlung, schein.FK4207, 60);
					}
					if (schein.FK4208 != null)
					{
						AddTo(package, FieldKey.KhBehandlungsfall, schein.FK4208, 60);
					}
				}
			}

			// When FK4218 holds text, it is written with the secret code nested under it.
			// Otherwise the FK4219 ID is written unconditionally, so exactly one of the two ID
			// fields appears.
			if (!string.IsNullOrEmpty(schein.FK4218))
			{
				NewPackage(
					NewPackage(package, FieldKey.IDNrDesAuftraggebersInBGFall, schein.FK4218),
					FieldKey.Geheimkennzeichen,
					schein.FK4242
					);
			}
			else
			{
				NewPackage(package, FieldKey.IDNrDesAuftraggebersFallabrechnung, schein.FK4219);
			}

			// The ID of the referring practitioner is added only when FK4220 holds text.
			if (!string.IsNullOrEmpty(schein.FK4220))
			{
				NewPackage(package, FieldKey.IDNrDesZuzuweisendenBehandlers, schein.FK4220);
			}

			if (schein.FK4239 == ScheinUntergruppe.UeberweisungKBH1 ||
				schein.FK4239 == ScheinUntergruppe.Psychotherapie)
			{
				// Writes the numeric value of the enum member. A value not listed among the four
				// cases writes no referral type.
				switch (schein.FK4221)
				{
					case UeberweisungsArt.NichtDurchgefuehrtWegenTod:
						NewPackage(package, FieldKey.UeberweisungsArt, ((int)UeberweisungsArt.NichtDurchgefuehrtWegenTod).ToString());
						break;

					case UeberweisungsArt.KtabMitNaEinschaetzung:
						NewPackage(package, FieldKey.UeberweisungsArt, ((int)UeberweisungsArt.KtabMitNaEinschaetzung).ToString());
						break;

					case UeberweisungsArt.Normal:
						NewPackage(package, FieldKey.UeberweisungsArt, ((int)UeberweisungsArt.Normal).ToString());
						break;

					case UeberweisungsArt.KtabOhneNaEinschaetzung:
						NewPackage(package, FieldKey.UeberweisungsArt, ((int)UeberweisungsArt.KtabOhneNaEinschaetzung).ToString());
						break;
				}

				// The Erstveranlasser secret code FK4241 is written only as a child of the
				// emergency field, so it is dropped when FK4217 is empty.
				if (!string.IsNullOrEmpty(schein.FK4217))
				{
					NewPackage(
						NewPackage(package, FieldKey.NotfallartMitPauschale, schein.FK4217),
						FieldKey.GeheimkennzeichenErstveranlasser,
						schein.FK4241
						);
				}

				// Nur UeberweisungKBH1 und Psychotherapie
				if (!string.IsNullOrEmpty(schein.FK4229))
				{
					NewPackage(package, FieldKey.ISKrankenhausAusFERHaeusern, schein.FK4229);
				}
			}

			// FK4234 turns on the psychotherapy block, which is built from the FK4235 approval
			// list. This check applies to every subgroup.
			if (schein.FK4234)
			{
				ParsePsychoTherapy(schein.FK4235, package);
			}

			if (schein != null)
			{
				if (schein.FK4204)
				{
					NewPackage(package, FieldKey.IstKrankenhausHasUeber250Betten, "1");
				}
			}
			return package;
		}

		/// <summary>
		/// Ambulant Schein: common fields, the start date and the delivery date, plus stay period,
		/// treatment key, psychotherapy, Koelner Modell and bed-count fields when the Schein is an
		/// AmbulanteBehandlung.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData package = new PackageData();

			ParseCommonPackages(container, package);

			package.Type = PackageDataType.MultiScheinContActionAmbulant;

			NewPackage(package, FieldKey.BehandlungsbeginnDatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

			AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

			if (schein != null)
			{
				// Both dates must be present. The two null checks are nested in the reverse order
				// from the other parsers, but the effect is the same.
				if (schein.FK4125Bis != null)
				{
					if (schein.FK4125Von != null)
					{
						NewPackage(package, FieldKey.KrankenhausAufenthaltZeitraum, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
			}

			if (schein != null)
				NewOptionalPackage(package, FieldKey.Behandlungsschluessel, schein.FK4126);

			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(package, FieldKey.Geburtsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			if (schein != null)
			{
				if (schein.FK4234)
				{
					ParsePsychoTherapy(schein.FK4235, package);
				}

				// FK4236 adds the Koelner Modell flag with the fixed value "1", and adds nothing
				// when false.
				if (schein.FK4236)
				{
					NewPackage(package, FieldKey.ZulassungKoelnerModell, "1");
				}
			}

			if (schein != null)
			{
				if (schein.FK4204)
				{
					NewPackage(package, FieldKey.IstKrankenhausHasUeber250Betten, "1");
				}
			}
			return package;
		}

		/// <summary>
		/// Writes a parent therapy field with the value "1". Under it, each approval gets its date,
		/// an optional end date and its approved services (through the base
		/// ParseBewilligteLeistung). An empty list leaves only the parent field.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			SubPackageData therapy = NewPackage(scheinData, FieldKey.AbrechnungPsychTherapieAblaeufe, "1");

			foreach (FK4235 info in anerkennungsBescheidDatums)
			{
				SubPackageData pdBescheidDatum = NewPackage(therapy, FieldKey.PsychGenehmigungDatum, info.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				if (info.FK4247 != null)
				{
					NewPackage(pdBescheidDatum, FieldKey.PsychGenehmigungEndDatum, info.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}
				ParseBewilligteLeistung(info, pdBescheidDatum);
			}
		}

		/// <summary>
		/// The order of the five calls fixes the order of the field groups: patient, general Schein
		/// data, services, diagnoses, then permanent diagnoses. The AKR flag is read once and
		/// passed to both diagnosis steps.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			bool isAKRAktive = CurrentCostCenter.AKR_Aktiv;

			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, isAKRAktive);
			Parse3670(container, scheinData, isAKRAktive);
        }

		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktive)
		{
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			// 67 Ständiger Befund(ICD)
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
			{
                // With AKR off, every permanent diagnosis is written. With AKR on, only those
                // marked IsAbrechnungsrelevant are written.
                if (!AKRAktive || diagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData spdPermanent = NewPackage(scheinData, FieldKey.StaendigerBefundDiagnose, diagnosis.PermanentDiagnosis.FK3673); /*Diagnosekode*/

                    // Sureness is always written here, with no check for Unknown or undefined
                    // values as in Parse6000.
                    NewPackage(spdPermanent, FieldKey.StaendigerBefundGesicherteDiagnoseKennzeichen,
                        AbstractParserMethod.DiagnosticSurenessToString(diagnosis.FK3674));

                    // Na means no side was given, so no localization field is written.
                    if (diagnosis.FK3675 != SideLocalization.Na)
                    {
                        NewPackage(spdPermanent, FieldKey.StaendigerBefundLokalisation,
                            AbstractParserMethod.SideLocalizationToString(diagnosis.FK3675));
                    }

                    AddTo(spdPermanent, FieldKey.StaendigerBefundDiagnosedatum, diagnosis.FK3676, 60);
                    AddTo(spdPermanent, FieldKey.StaendigerBefundBehandlungserfordernis, diagnosis.FK3677, 60);
                  }
			}
		}

		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktive)
		{
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			// 60 ICD-Diagnosen
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
			{
                // Same AKR filter as for permanent diagnoses: all diagnoses when inactive,
                // billing-relevant ones when active.
                if (!AKRAktive || diagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData spdDiagnosis = NewPackage(scheinData, FieldKey.SatzwiederholungDiagnose, diagnosis.CustomDiagnosis.Diagnosis.FK6001); /*Diagnosekode*/

                    // Enum.IsDefined also drops integer values outside the enum, so a Schein
                    // holding such a value still exports without a sureness field.
                    if (diagnosis.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003)) // Invalid Enum Values when reading Ticket scheine -> Ignored
                    {
                        NewPackage(spdDiagnosis, FieldKey.GesicherteDiagnoseKennzeichen, AbstractParserMethod.DiagnosticSurenessToString(diagnosis.FK6003));
                    }

                    if (diagnosis.FK6004 != SideLocalization.Na)
                    {
                        NewPackage(spdDiagnosis, FieldKey.Lokalisation, AbstractParserMethod.SideLocalizationToString(diagnosis.FK6004));
                    }

                    AddTo(spdDiagnosis, FieldKey.Diagnosedatum, diagnosis.FK6006, 60);

                    AddTo(spdDiagnosis, FieldKey.Behandlungserfordernis, diagnosis.FK6008, 60);
                }
			}
		}

		/// <summary>
		/// For each visit, writes its date and then each service under it: the GOP, an optional
		/// quantity, the additional details, the Typ/Form pairs, and finally the BSNR and LANR.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			// 50 Leistungen
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 

			foreach (PatientVisit key in container.Leistung.Keys)
			{
				SubPackageData spd = NewPackage(scheinData, FieldKey.UntersuchungsDatum, key.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture)); 

				foreach (Leistung leistung in container.Leistung[key])
				{
					SubPackageData spdLeistung = NewPackage(spd, FieldKey.GebuehrenordnungsGOP, leistung.FK5001); 

					// Quantities from 2 to 99 are written, padded to two digits: 5 becomes "05"
					// and 12 stays "12". 1, 100 and above are omitted.
					if (leistung.Quantity > 1 && leistung.Quantity < 100) // 100 ist ein valider Wert für BZK, wird aber wegen des Reportverhaltens nicht angegeben
					{ 
						NewPackage(spdLeistung, FieldKey.LeistungsmultiplikatorMengenfaktor,
							leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')); 
					}
					
					// These hold detached subpackages that are attached only after the loop. That
					// keeps their nesting and order fixed whatever the input order. If the same
					// kind of detail occurs twice, the later one replaces the earlier one.
					SubPackageData spdZeit5021 = null;
					SubPackageData spdManuelleZeit = null;
					SubPackageData spdZeit5043 = null;
					SubPackageData spdZeitraum = null;
					SubPackageData spdMaterialNum = null;
					SubPackageData spdBezeichnung5011 = null;

                    // Typ and Form details are collected first so that each Typ can be paired with
                    // the Form that has the same GroupPosition.
                    List<LeistungsZusatz> unitTypes = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> unitForms = new List<LeistungsZusatz>();
					foreach (LeistungsZusatz angabe in leistung.Zusatzangaben)
					{
						switch (angabe.Zusatzangabe)
						{
							case GnrZusatzangabe.FreitextNationalerLeistungsteil:
								NewPackage(spdLeistung, FieldKey.Freitext, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.AnzahlMikroskopischeUntersuchung:
								NewPackage(spdLeistung, FieldKey.AnzahlMikroskopischeUntersuchung, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Sonographieverfahren:
								NewPackage(spdLeistung, FieldKey.EOPSonographieverfahren, angabe.Zusatztext);
								break;

							case GnrZusatzangabe.AnzahlDerSchnittbilder:
								NewPackage(spdLeistung, FieldKey.AnzahlDerSchnittbilder, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.AnzahlMikroskopischeUntersuchungAnderweitigBerechnet:
								// This count is suppressed on quarterly primary-doctor Scheine.
								if (container.Schein.ScheinType != ScheinType.PrimaryDoctorsScheinQuarterly)
								{
									NewPackage(spdLeistung, FieldKey.LeistungenAufAnderenAbrechnungsscheinen, angabe.Zusatztext); 
								}
								break;

							case GnrZusatzangabe.AnzahlFluessigkeitsbasierteZytologien:
								NewPackage(spdLeistung, FieldKey.AnzahlFluessigkeitsbasierteZytologien, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.AnzahlExtragenitalerUnterschungsstellen:
								NewPackage(spdLeistung, FieldKey.AnzahlExtragenitalerUnterschungsstellen, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.BegruendungUeberschreitenDerRegelleistungsvolumen:
								NewPackage(spdLeistung, FieldKey.BegruendungUeberschreitenDerRegelleistungsvolumen, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.ProzesshafteVeraenderungEntzuendlichKardioMyopathischCMP:
								NewPackage(spdLeistung, FieldKey.ProzesshafteVeraenderungEntzuendlichKardioMyopathischCMP, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.AnzahlAnogenitale9MPunkteSkala:
								// The value is left-padded with zeros to three characters, so "7"
								// becomes "007". Longer values are unchanged.
								NewPackage(spdLeistung, FieldKey.AnzahlAnogenitale9MPunkteSkala, angabe.Zusatztext.PadLeft(3, '0'));  
								break;

							case GnrZusatzangabe.Punkt6Bezeichnung:
								// The null parent, cast to pick the SubPackageData overload,
								// creates a field that is not yet attached.
								spdBezeichnung5011 = NewPackage((SubPackageData)null, FieldKey.Punkt6Bezeichnung, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.BsnrFollowUpUntersuchungDurchAufgebenerPraxis:
								NewPackage(spdLeistung, FieldKey.BsnrFollowUpUntersuchungDurchAufgebenerPraxis, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Positionsnummer:
								NewPackage(spdLeistung, FieldKey.Positionsnummer, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.TypArztlichBetreuteEinrichtung:
								spdZeit5021 = NewPackage((SubPackageData)null, FieldKey.TypArztlichBetreuteEinrichtung, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.BegruendungZurAbrechnungDerZr1:
								spdZeit5043 = NewPackage((SubPackageData)null, FieldKey.BegruendungZurAbrechnungDerZr1, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.ManuelleZeitEM1:
								spdManuelleZeit = NewPackage((SubPackageData)null, FieldKey.ManuelleZeit, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Fallzusammenhang:
								spdZeitraum = NewPackage((SubPackageData)null, FieldKey.Fallzusammenhang, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.AnzahlZElektrodenAtemfrequenzUndRespiratorsteuerungEDAnwesenheit:
								NewPackage(spdLeistung, FieldKey.AnzahlZElektrodenAtemfrequenzUndRespiratorsteuerungEDAnwesenheit, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Materialnummer:
								spdMaterialNum = NewPackage((SubPackageData)null, FieldKey.MATNAnalytischeSeriennummer, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Betriebsstaette:
								NewPackage(spdLeistung, FieldKey.Betriebsstaette, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Hersteller:
								NewPackage(spdLeistung, FieldKey.Hersteller, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Grundgebuehr0801Zusatzangabe:
								NewPackage(spdLeistung, FieldKey.Grundgebuehr0801Zusatzangabe, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.ProzesshafteVeraenderungEntzuendlichKardioMyopathischCTMR:
								NewPackage(spdLeistung, FieldKey.ProzesshafteVeraenderungEntzuendlichKardioMyopathischCTMR, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.WirtschaftlichkeitspruefungAufgehobenWegenNeupraxis:
								NewPackage(spdLeistung, FieldKey.WirtschaftlichkeitspruefungAufgehobenWegenNeupraxis, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Typ:
								unitTypes.Add(angabe);
								break;

							case GnrZusatzangabe.Wirktoffgehalt:
								NewPackage(spdLeistung, FieldKey.Wirkstoffgehalt, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Unittyp:
								NewPackage(spdLeistung, FieldKey.RVUnittyp, angabe.Zusatztext); 
								break;

							case GnrZusatzangabe.Form:
								unitForms.Add(angabe);
								break; 
						}
					}
					
					// The description is attached to the service. The material number is attached
					// only beneath the description, so a material number without one is dropped.
					if (spdBezeichnung5011 != null)
					{
						spdLeistung.SubPackages.AddLast(spdBezeichnung5011);
					}

					if (spdMaterialNum != null && spdBezeichnung5011 != null)
					{
						// The material number is split by the base helper with 60 as its chunk
						// size, and the pieces are appended in order under the description.
						foreach (SubPackageData spdMaterialNumChunk in SplitSubPackageDataInChunks(spdMaterialNum, 60))
						{
							spdBezeichnung5011.SubPackages.AddLast(spdMaterialNumChunk);
						}
					}

					if (spdZeit5021 != null)
					{
						spdLeistung.SubPackages.AddLast(spdZeit5021);
					}

					// ManuelleZeit is attached under the facility-type field, so it is lost when
					// that field is missing.
					if (spdManuelleZeit != null && spdZeit5021 != null)
					{
						spdZeit5021.SubPackages.AddLast(spdManuelleZeit);
					}

					if (spdZeitraum != null)
					{
						spdLeistung.SubPackages.AddLast(spdZeitraum);
					}

					// Likewise, the 5043 justification is kept only when a Fallzusammenhang field
					// exists to hold it.
					if (spdZeit5043 != null && spdZeitraum != null)
					{
						spdZeitraum.SubPackages.AddLast(spdZeit5043);
					}

					// Each Typ is paired with the first unused Form that has the same
					// GroupPosition, and that Form is removed so it cannot be paired twice. For
					// example, Typs at positions 1 and 2 with Forms at positions 2 and 1 pair 1
					// with 1 and 2 with 2. Unmatched Forms are ignored.
					foreach (LeistungsZusatz angabe in unitTypes)
					{
						SubPackageData sub = NewPackage(spdLeistung, FieldKey.MATNAnalytischeSeriennummerKey, angabe.Zusatztext); 

						for (int i = 0; i < unitForms.Count; i++)
						{
							if (angabe.GroupPosition == unitForms[i].GroupPosition)
							{
								NewPackage(sub, FieldKey.MATNAnalytischeSeriennummerKey2, unitForms[i].Zusatztext); 
								unitForms.RemoveAt(i);
								break;
							}
						}
					}
					
					// The service's own BSNR wins when it holds text. Otherwise, including when
					// AdditionalInfos is null, the current cost center's BSNR is used.
					string bsnr;

					if (leistung.AdditionalInfos != null)
					{
						if (string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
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

					NewPackage(spdLeistung, FieldKey.MandBSNR, bsnr); 
					NewPackage(spdLeistung, FieldKey.MandLANr, leistung.Lanr); 
				}
			}
		}

		/// <summary>
		/// Writes the general Schein fields: quarter, insurance data, card details, fee schedule,
		/// billing area, and several subgroup and flag values.
		/// </summary>
		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			// 40 Allgemeine Scheinbestandteile
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 

			NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture)); // Quartal

			NewPackage(scheinData, FieldKey.KVNrKrankenversichertennummer, container.KVK.VKNR); // Int. Vers.-Nr.
			NewPackage(scheinData, FieldKey.ArtDesKVK, AbstractParserMethod.KtabToString(container.Schein.FK4106)); 

			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber)) // Genehmigungsnummer
			{
				NewPackage(scheinData, FieldKey.Genehmigungsnummer, container.KVK.ReaderApprovalNumber); 
			}

			if (container.KVK.LastRead.HasValue) // Lesedatum
			{
				NewPackage(scheinData, FieldKey.Lesedatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)); 
			}

			if (container.KVK.ValidUntil.HasValue) // Gültig bis
			{
				// Validity is written as month and two-digit year only.
				NewPackage(scheinData, FieldKey.GueltigBis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture)); 
			}

			// IK values longer than 7 characters lose their first two characters, so a 9-character
			// IK becomes 7. Shorter, empty or null values are passed on unchanged.
			string ik = container.KVK.IK;

			if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
			{
				ik = ik.Substring(2);/* 2 Stellen vorne weg */
			}

			NewPackage(scheinData, FieldKey.KrankenkassenIK, ik);

			if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
			{
				NewPackage(scheinData, FieldKey.BVStatusVersichertenstatus, container.KVK.OldVersichertenstatus);
			}

			if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
			{
				NewPackage(scheinData, FieldKey.BVStatusergaenzung, container.KVK.Statusergaenzung);
			}

			NewPackage(scheinData, FieldKey.Gebuehrenordnung, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.AbrechnungsGebiet, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));

			// A person group of 0 is left out. Other values are converted by the base helper.
			if (container.Schein.FK4123 != 0)
			{
				NewPackage(scheinData, FieldKey.PersonenKreis, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
			}

			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				NewPackage(scheinData, FieldKey.StandortNrBetriebsNrNebenBetriebsNr, container.Schein.FK4124);
			}

			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.HinweisPatientenbefragung, "1");
			}

			// The subgroup is always written, whatever the Schein type.
			NewPackage(scheinData, FieldKey.BerechtigungstypAnWohnsitzLage, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Writes the patient and insured-person fields and, when present, the insurance holder's
		/// details. It throws when the membership number does not fit the expected format.
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 
			// 30 Versicherten/Patientenbezogene Bestandteile
			// *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** *** 

			p.KVK kvk = container.KVK;
			string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			string patientNr = container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture);
			// kvkFormat accepts 6 to 12 digits. weissFormat accepts exactly one letter followed by
			// 9 digits, such as "A123456789".
			string kvkFormat = @"^\d{6,12}$";
			string weissFormat = @"^[A-Za-z]{1}\d{9}$";

			// Both branches write the patient number and Schein ID. Only the card branch adds the
			// eGK flag.
			if (kvk.CardType > 0 || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
			{
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.VersichertenPatienten_NummerPatientControllingNummer, patientNr);
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.VersichertenPatienten_SatzIDTermin, scheinId);
				
				// The eGK flag written is CardType minus one, so CardType 2 writes "1" and
				// CardType 1 writes "0"; CardType 0 with WOP "00" writes the eGK flag value.
				int kvkCardType = (int)kvk.CardType;
				kvkCardType--;
				AbstractParserMethod.NewPackage(scheinData, FieldKey.EgkFlag, kvkCardType < 0 ? _EgkFlag : kvkCardType.ToString());
			}
			else
			{
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.VersichertenPatienten_NummerPatientControllingNummer, patientNr);
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.VersichertenPatienten_SatzIDTermin, scheinId);
			}

			// A whitespace-only affix is skipped, and the trimmed value is the one written.
			if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0) // Namenszusatz
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.NamenszusatzTitel, kvk.NameAffix.Trim());
			}

			AbstractParserMethod.NewPackage(scheinData, FieldKey.Versicherten_PatientenNameName, kvk.Name); /* Nachname */
			AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenPatientenVornameVorname, kvk.FirstName); /* Vorname */
			// Dots are removed from the stored birth-date string, so "dd.mm.yyyy" becomes
			// "ddmmyyyy". A null DateOfBirth is not guarded here.
			AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenPatienten_GeburtsdatumGeburtsdatum, kvk.DateOfBirth.Replace(".", string.Empty)); /* Gebursdatum*/

			if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0) // Titel
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenTitel, kvk.Title.Trim());
			}

			// With no membership ID, only a historical number that matches kvkFormat is written. A
			// card with CardType above 0 needs the letter-plus-9-digits format, or the method
			// throws. Any other membership ID must be 6 to 12 digits, or the method throws.
			if (string.IsNullOrEmpty(kvk.MembershipID))
			{
				if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkFormat))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.KrankenversichertenNr, kvk.HistoricalKVKNumber);
				}
			}
			else if (kvk.CardType > 0)
			{
				if (Regex.IsMatch(kvk.MembershipID, weissFormat))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.KrankenversichertenNrKVNummerAnsLdst, kvk.MembershipID);
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
				}

				// On cards, the historical KVK number is written as well when it matches the digit
				// format. Otherwise it is silently omitted.
				if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkFormat))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.KrankenversichertenNr, kvk.HistoricalKVKNumber);
				}
			}
			else if (Regex.IsMatch(kvk.MembershipID, kvkFormat))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.KrankenversichertenNr, kvk.MembershipID);
			}
			else
			{
				throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
			}
			
			if (!string.IsNullOrEmpty(kvk.Street)) // Straße
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.PatientenStrasse, kvk.Street); 
			}
			
			// The substitute ZIP is used only when it holds text and FK4106 is Ktab.Na. In every
			// other case ZipCode is written, even when empty.
			if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Na)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.PatientenPLZ, kvk.ZipCodeSubstitute);
			}
			else
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.PatientenPLZ, kvk.ZipCode);
			}

			if (!string.IsNullOrEmpty(kvk.WLC)) // Wohnsitzlandkennzeichen
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.WohnsitzLandesKennzeichenWLK, kvk.WLC);
			}

			if (!string.IsNullOrEmpty(kvk.City))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.PatientenOrtsname, kvk.City); 
			}

			// The WOP is written only when it is exactly two characters long.
			if (container.KVK.WOP != null && container.KVK.WOP.Length == 2) // WochenprüfungNr
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.WochenPruefnummer, container.KVK.WOP);
			}

			// Only the three listed insurant types write a value, their enum number. Other types
			// write nothing.
			switch (kvk.InsurantType)
			{
				case p.InsurantTypes.Primar:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenArt, ((int)p.InsurantTypes.Primar).ToString());
					break;

				case p.InsurantTypes.Familyinsurant:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenArt, ((int)p.InsurantTypes.Familyinsurant).ToString());
					break;

				case p.InsurantTypes.Pensioner:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.VersichertenArt, ((int)p.InsurantTypes.Pensioner).ToString());
					break;
			}
			
			// Maps gender to a fixed code: male "2", female "1", Hermaphroditic "0". Any other
			// value writes no gender field.
			switch (container.Patient.Gender)
			{
				case p.GenderDef.Male:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.Geschlecht, "2");
					break;

				case p.GenderDef.Female:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.Geschlecht, "1");
					break;

				case p.GenderDef.Hermaphroditic:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.Geschlecht, "0");
					break;
			}

			// Each insurance holder field is written only when it holds text. The holder's birth
			// date has its dots removed, as the patient's does.
			if (container.Schein.InsuranceHolder != null)
			{
				InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;

				if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.NamenszusatzInhaber, insuranceHolder.NameAffix);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.Name))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.NameInhaber, insuranceHolder.Name);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.VornameInhaber, insuranceHolder.FirstName);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.GeburtsdatumInhaber, insuranceHolder.BirthDate.Replace(".", string.Empty));
				}

				if (!string.IsNullOrEmpty(insuranceHolder.Title))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.NamenszusatzInhaberTitel, insuranceHolder.Title);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.Address))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.StrasseInhaber, insuranceHolder.Address);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.PlzInhaber, insuranceHolder.ZipCode);
				}

				if (!string.IsNullOrEmpty(insuranceHolder.City))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.OrtsnameInhaber, insuranceHolder.City);
				}
			}
		}
	}
}
