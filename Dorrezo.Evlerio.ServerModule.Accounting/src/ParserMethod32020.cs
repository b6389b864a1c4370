/*
 * Builds the packages of a KVDT accounting file from the accounting configuration, the current
 * cost center and per-patient Schein containers. Each Parse method creates a PackageData of one
 * type and fills it through the base-class helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage, where NewPackage returns the sub-package it adds so that calls can be
 * nested. The header and trailer packages (ADT0, ADT9, CON0, CON9) take their values from the
 * arguments and today's date. BESA and RVSA are built per BSNR, and RVSA also reads certificates
 * from the database and settings from the property service. The Satzart 0101 to 0104 methods first
 * call ParseCommonPackages, which runs Parse3000, Parse4000, Parse5000, Parse6000 and Parse3670 in
 * that order, and then add the fields of their own Schein kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Implements the contents of the Accounting KVDT File
	/// </summary>
	internal class ParserMethod32020 : AbstractParserMethod
	{
		private const string _EgkFlag = "1";
		private const string _EgkKV = "00";

		#region ctor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="config">AccountingConfig</param>
		/// <param name="costCenter">CostCenter</param>
		public ParserMethod32020(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }
		#endregion

		#region internal methods

		// Diese Funktionen behandeln den Aufbau der Pakete. Die Funktionen die mit Parse, beginnen
		// müssen in der aktuellen Codebase existieren, die Funktionen die mit Check beginne sind separierte
		// Funktionen, die innerhalb der Funktionen verwendet werden

		/// <summary>
		/// Creates the ADT9 package
		/// </summary>
		/// <returns>PackageData</returns>
		internal override PackageData ParseAdt9()
		{
			// The ADT9 package carries only its type and no fields.
			PackageData ch64Data = new PackageData
				{
					Type = PackageDataType.ADT9
				};

			return ch64Data;
		}

		/// <summary>
		/// Creates the ADT0 package
		/// </summary>
		/// <param name="adt0Info">adt0Information</param>
		/// <returns>PackageData</returns>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			//build current ch64 package
			PackageData ch64Data = new PackageData
				{
					Type = PackageDataType.ADT0
				};
			// The header fields are added one call at a time. Values passed through NewPackage are
			// added whether or not they are empty, while the fields guarded by IsNullOrEmpty below
			// are skipped when null or empty.
			NewPackage(ch64Data, FieldKey.AbrechnungsartDerDatei, adt0Info.KbvNumber); //im ADT0 neu
			// The receiver IK is worked out by the base helper from the cost center's BSNR rather
			// than taken from adt0Info.
			NewPackage(ch64Data, FieldKey.IkNummerEmpfangsstelle, GetEmpfaenger9102FromBSNR(true));
			NewPackage(ch64Data, FieldKey.DateiweitenEmpfangsKennung, adt0Info.FK9212);
			NewPackage(ch64Data, FieldKey.Ueberweisungsempfaenger, adt0Info.Fk0102);
			NewPackage(ch64Data, FieldKey.Sendernummer, adt0Info.Fk0121);
			NewPackage(ch64Data, FieldKey.Sendername, adt0Info.Fk0122);
			NewPackage(ch64Data, FieldKey.Sendevermerk, adt0Info.Fk0123);
			NewPackage(ch64Data, FieldKey.Sendekennzeichen, adt0Info.Fk0124);
			if (!String.IsNullOrEmpty(adt0Info.Fk0125))
				NewPackage(ch64Data, FieldKey.Dateityp, adt0Info.Fk0125);
			if (!String.IsNullOrEmpty(adt0Info.Fk0111))
				NewPackage(ch64Data, FieldKey.RechNrEinDateiUebertr, adt0Info.Fk0111);
			NewPackage(ch64Data, FieldKey.Beschreibung, adt0Info.Fk0126);
			NewPackage(ch64Data, FieldKey.Softwarehersteller, adt0Info.Fk0127);
			NewPackage(ch64Data, FieldKey.Softwareproduktname, adt0Info.Fk0128);
			NewPackage(ch64Data, FieldKey.Softwareversionsnummer, adt0Info.Fk0129);
			NewPackage(ch64Data, FieldKey.SoftwareIKZertifizierung, adt0Info.Fk0130);
			if (!String.IsNullOrEmpty(adt0Info.Fk0131))
				NewPackage(ch64Data, FieldKey.NummerTestzertifikat, adt0Info.Fk0131);
			NewPackage(ch64Data, FieldKey.Absenderadresse, adt0Info.Fk0103);
			if (!String.IsNullOrEmpty(adt0Info.Fk0132))
				NewPackage(ch64Data, FieldKey.Referenznummer, adt0Info.Fk0132);
			// The generation date is always today, formatted yyyyMMdd with the invariant culture,
			// so the digits and order do not depend on the server's locale.
			NewPackage(ch64Data, FieldKey.DatumGenerierung, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// Field 9198 is the configured quarter as returned by its ToString.
			NewPackage(ch64Data, FieldKey.Quartal198, CurrentAccountingConfig.Quartal.ToString()); // 9198
			// FK9250 and FK9251 go through NewOptionalPackage, the helper this class uses for
			// fields that may be absent.
			NewOptionalPackage(ch64Data, FieldKey.FK9250, adt0Info.FK9250);
			NewOptionalPackage(ch64Data, FieldKey.FK9251, adt0Info.FK9251);
			return ch64Data;
		}

		/// <summary>
		/// Creates the CON0 package
		/// </summary>
		/// <param name="destEncodingSign">Destination encoding sign</param>
		/// <param name="containedPackages">contained packages</param>
		/// <returns>PackageData</returns>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			// The CON0 container header holds today's date, the receiver encoding sign and the
			// list of contained packages, each passed through unchanged.
			PackageData con0Data = new PackageData
				{
					Type = PackageDataType.CON0
				};
			NewPackage(con0Data, FieldKey.Beginndatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(con0Data, FieldKey.IkNummerEmpfangsstelle9103, destEncodingSign);
			NewPackage(con0Data, FieldKey.ContainedPakets, containedPackages);
			return con0Data;
		}

		/// <summary>
		/// Creates the CON9 package
		/// </summary>
		/// <returns>PackageData</returns>
		internal override PackageData ParseCon9()
		{
			// The CON9 container trailer carries only its type.
			PackageData con9Data = new PackageData
				{
					Type = PackageDataType.CON9
				};
			return con9Data;
		}

		/// <summary>
		/// Creates the PRAX(Satzart 29) package
		/// </summary>
		/// <returns><see cref="PackageData"/></returns>
		internal override PackageData ParsePrax()
		{
			// Not implemented
			return null;
		}

		/// <summary>
		/// Creates the BESA package
		/// </summary>
		/// <param name="scheine">a list of containers</param>
		/// <returns>PackageData</returns>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			// The BESA package lists the practice's BSNRs through two base-class helpers.
			PackageData scheinData = new PackageData
				{
					Type = PackageDataType.BESA
				};

			// The 0201 entries are built before the 0213 entries, so they come first in the
			// package. The null third argument is passed as it stands.
			ParseBSNRs0201(scheinData, scheine, null);
			ParseBSNRs0213(scheinData, scheine);
			return scheinData;
		}
		
		/// <summary>
		/// Creates the RVSA package
		/// </summary>
		/// <param name="scheine">a list of containers</param>
		/// <returns>PackageData</returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// get all BSNR and according LANR
			Dictionary<string, Dictionary<string, long>> bsnrLANRDict = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

			// scheinData stays null when no BSNR/LANR pair was found, so this method returns null
			// in that case rather than an empty RVSA package.
			PackageData scheinData = null;

			if (bsnrLANRDict.Count > 0)
			{
				// A single DbContext is shared by both RoundRobinData instances and disposed when
				// the block ends.
				using (DbContext dbContext = new DbContext())
				{
					// Get All RV Certificates
					long[] rvIDs = new long[1];
					RoundRobinData rrDatabase = new RoundRobinData(dbContext);
					// This first query supplies the set of GOPs that have any RV certificate. It
					// is used only to decide whether the Scheine contain such a GOP at all.
					List<RVCertificate> allRvCertificates = rrDatabase.GetRVCertificates(0, "", rvIDs, DateTime.MinValue);

					// collect applied GOP
					List<string> appliedGOPs = new List<string>();
					// Duplicates are dropped with List.Contains, so appliedGOPs holds each GOP
					// once.
					foreach (RVCertificate rvCertificate in allRvCertificates)
					{
						if (!appliedGOPs.Contains(rvCertificate.GOP))
						{
							appliedGOPs.Add(rvCertificate.GOP);
						}
					}

					// check existence of a defined RV-GOP
					bool rvGOPInScheinExists = false;
					// rvGOPInScheinExists becomes true as soon as any Leistung of any container
					// has an FK5001 found in appliedGOPs. The breaks at each of the three levels
					// end the search at the first hit.
					foreach (KVKScheinContainer container in scheine)
					{
						foreach (List<Beo.Leistungsvergabe.Leistung> currentLeistungList in container.Leistung.Values)
						{
							foreach (Beo.Leistungsvergabe.Leistung leistung in currentLeistungList)
							{
								if (appliedGOPs.Contains(leistung.FK5001))
								{
									rvGOPInScheinExists = true;
									break;
								}
							}
							if (rvGOPInScheinExists)
								break;
						}
						if (rvGOPInScheinExists)
							break;
					}

					// The RVSA package is created even when no RV GOP was found. In that case
					// every BSNR below gets RvParticipation "0".
					scheinData = new PackageData
					{
						Type = PackageDataType.RVSA
					};

					// One BaseNumber entry is written per BSNR key of the dictionary. The LANR
					// part of each pair is not read in this loop.
					foreach (KeyValuePair<string, Dictionary<string, long>> BSNRLaNrPair in bsnrLANRDict)
					{
						// A BSNR whose cost center cannot be found stops the whole package with
						// InsufficientPrivilegesException, so no partial RVSA is returned.
						CostCenter currentCostCenter = FindCostCenterByBSNR(BSNRLaNrPair.Key);
						if (currentCostCenter != null)
						{
							SubPackageData subPackage = NewPackage(scheinData, FieldKey.BaseNumber, BSNRLaNrPair.Key);
							// The round-robin settings are read per cost center. Missing settings
							// default to no participation, unit use 0 and an empty material list.
							IPropertyContainer rrPropertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(currentCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
							bool rrParticipation = rrPropertyContainer.GetBoolean("RV_Participation", false);
							long rrUnitUse = rrPropertyContainer.GetInt64("RV_UnitUse", 0);
							// RV_Materials is a pipe-separated list of flags. For example, "1|0|1"
							// splits into three entries, and only "1" counts as set.
							string[] rrMaterials = rrPropertyContainer.GetString("RV_Materials", String.Empty).Split(new char[] { '|' });

							// Participation "1" requires both the cost center setting and at least
							// one RV GOP in the Scheine; otherwise "0" is written without
							// children.
							if (rrParticipation && rvGOPInScheinExists)
							{
								SubPackageData rrSubPackage = NewPackage(subPackage, FieldKey.RvParticipation, "1");

								long[] everyRvIDs = new long[1];
								RoundRobinData totalRrDatabase = new RoundRobinData(dbContext);
								// The certificates are read again, this time with the cost
								// center's ID. Only this list drives the materials and
								// control-register entries.
								List<RVCertificate> rvCertificates = totalRrDatabase.GetRVCertificates(currentCostCenter.ID, "", everyRvIDs, DateTime.MinValue);

								// A null or empty list leaves RvParticipation "1" with no
								// children.
								if (rvCertificates != null && rvCertificates.Count > 0)
								{
									// With unit use 0, the UsePixelMeasuringSys field is written
									// as "0" and gets no material children.
									if (rrUnitUse == 0)
									{
										NewPackage(rrSubPackage, FieldKey.UsePixelMeasuringSys, rrUnitUse.ToString());
									}
									else
									{
										// With a non-zero unit use, its field becomes the parent
										// of one PrintMaterial entry per type-2 certificate whose
										// material flag is set.
										SubPackageData rrMatSubPackage = NewPackage(rrSubPackage, FieldKey.UsePixelMeasuringSys, rrUnitUse.ToString());
										for (int i = 0; i < rvCertificates.Count; i++)
										{
											// Each material flag sits at position MaterialID - 1
											// of the pipe-separated RV_Materials setting, so
											// MaterialID 3 reads the third entry. A MaterialID
											// past the end of RV_Materials counts as not set. An
											// empty setting splits into a single empty entry, and
											// that entry never equals "1".
											if ((rvCertificates[i].Typ == 2) && rvCertificates[i].MaterialID <= rrMaterials.Length && rrMaterials[(rvCertificates[i].MaterialID - 1)] == "1")
											{
												// The inner NewPackage returns the PrintMaterial
												// entry, and the outer call hangs the manufacturer
												// under it as UnitDescription.
												NewPackage(NewPackage(rrMatSubPackage, FieldKey.PrintMaterial, rvCertificates[i].Unittyp), FieldKey.UnitDescription, rvCertificates[i].Manufacturer);
											}
										}
									}
									// Every certificate gets a control-register entry with an
									// RvUsed child, whether or not it was used.
									for (int i = 0; i < rvCertificates.Count; i++)
									{
										// rvUsed stays 0 unless the material flag is "1". It is
										// also 0 for type 2 when unit use is 0, and otherwise it
										// equals Typ. For example, Typ 1 with flag "1" gives "1"
										// at any unit use. Typ 2 with flag "1" gives "0" at unit
										// use 0 and "2" at unit use 5.
										long rvUsed = 0;
										if (rvCertificates[i].MaterialID <= rrMaterials.Length && rrMaterials[(rvCertificates[i].MaterialID - 1)] == "1")
										{
											if ((rrUnitUse == 0) && (rvCertificates[i].Typ == 2))
											{
												rvUsed = 0;
											}
											else
											{
												rvUsed = rvCertificates[i].Typ;
											}
										}
										NewPackage(NewPackage(rrSubPackage, FieldKey.RvControlRegister, rvCertificates[i].AnalytID), FieldKey.RvUsed, rvUsed.ToString());
									}
								}
							}
							else
							{
								NewPackage(subPackage, FieldKey.RvParticipation, "0");
							}
						}
						else
						{
							// The German message tells the user they lack access to the required
							// cost centers and should switch user or change rights.
							throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
						}
					}
				}
			}
			return scheinData;
		}

		/// <summary>
		/// Creates PackageData for single KVKScheinContainers
		/// t 1 0 1 0 4
		/// </summary>
		/// <param name="container">a KVKScheinContainer</param>
		/// <returns>PackageData</returns>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			// The common patient, Schein, service and diagnosis fields are added first, and the
			// Satzart type is set afterwards.
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.SATZART0104;

			// The as-cast yields null for any Schein that is not a NotfallSchein, and such a
			// Schein gets only the common fields.
			NotfallSchein notfallSchein = container.Schein as NotfallSchein;

			if (notfallSchein != null)
			{
				// t 1 0 1 0 4, Feld 4125 Leistungszeitraum vom - bis (Datum)
				if (notfallSchein.FK4125Von != null)
				{
					// Field 4125 is written only when both dates are set. Its value is the two
					// yyyyMMdd dates joined into 16 characters, so only one date writes nothing.
					if (notfallSchein.FK4125Bis != null)
					{
						NewPackage(scheinData, FieldKey.LeistungszeitraumVomBis, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			// Non-emergency Scheine return here with the common fields only.
			if (notfallSchein == null)
			{
				return scheinData;
			}

			// t 1 0 1 0 4, Feld 4126 Ort der Leistung
			NewOptionalPackage(scheinData, FieldKey.OrtDerleistung, notfallSchein.FK4126);

			// t 1 0 1 0 4, Feld 4243 "Einsatzpauschale"
			NewPackage(scheinData, FieldKey.LocationOfService, notfallSchein.FK4243);

			// For emergency Scheine, 4126 is optional, while 4243 is passed to NewPackage without
			// a check.
			return scheinData;
		}

		/// <summary>
		/// Creates PackageData for single KVKScheinContainers
		/// t 1 0 1 0 3
		/// </summary>
		/// <param name="container">a KVKScheinContainer</param>
		/// <returns>PackageData</returns>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			// Common fields are added first, as in the other Satzart methods.
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.SATZART0103;

			// The cast is null when the Schein is not a BelegaerztlicheBehandlung. The
			// PersonenKreis and delivery-date fields below are still written in that case.
			BelegaerztlicheBehandlung belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;

			// Feld 4123 Voller Abrechnungsschein
			NewPackage(scheinData, FieldKey.PersonenKreis, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// t 1 0 1 3 2, Feld 4126 Ort der Leistung, TDNF
			if (belegaerztlicheBehandlung != null)
				NewOptionalPackage(scheinData, FieldKey.OrtDerleistung, belegaerztlicheBehandlung.FK4126);

			// Feld 4216 Entbindungsdatum
			if (container.Patient.DayOfDelivery != null)
				NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// Scheine of another kind stop here, after the creation date and delivery date have
			// been written.
			if (belegaerztlicheBehandlung == null)
			{
				return scheinData;
			}

			#region BelegaerztlicheMitbehandlung
			// In the co-treatment subgroup, 4205, 4207 and 4208 are split into chunks of 60 and
			// 4218 is written without an emptiness check. In every other subgroup, 4218 is written
			// only when it is non-empty. In both cases 4242 is nested under 4218.
			if (belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
			{
				// t 1 0 1 0 3, Feld 4205 Erstattungsartencode
				AddTo(scheinData, FieldKey.Erstattungsartencode, belegaerztlicheBehandlung.FK4205, 60);

				// t 1 0 1 0 3, Feld 4207 Retaxations-Ausschlusscode
				AddTo(scheinData, FieldKey.Retaxationscode, belegaerztlicheBehandlung.FK4207, 60);

				// t 1 0 1 0 3, Feld 4208 Zusatzcode
				AddTo(scheinData, FieldKey.Zusatzcode, belegaerztlicheBehandlung.FK4208, 60);

				// t 1 0 1 0 3, Feld 4218 Zytostatikaverordnung
				NewPackage(NewPackage(scheinData, FieldKey.Cytostatic, belegaerztlicheBehandlung.FK4218), FieldKey.CytostaticLkText, belegaerztlicheBehandlung.FK4242);
			}
			else if (!String.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
			{
				// t 1 0 1 0 2, Feld 4218 Zytostatikaverordnung
				NewPackage(NewPackage(scheinData, FieldKey.Cytostatic, belegaerztlicheBehandlung.FK4218), FieldKey.CytostaticLkText, belegaerztlicheBehandlung.FK4242);
			}
			#endregion

			#region AnerkennungsbescheidDatum
			// Each FK4233 entry becomes its own field holding Von and Bis as two joined yyyyMMdd
			// dates.
			foreach (FK4233 anerkennungsbescheidDatum in belegaerztlicheBehandlung.FK4233)
			{
				NewPackage(scheinData, FieldKey.AnerkennungsbescheidDatum, anerkennungsbescheidDatum.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + anerkennungsbescheidDatum.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			#endregion

			#region ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOektember2011
			// t 1 0 1, Feld 4204 Ermaechtigung..., opt
			if (belegaerztlicheBehandlung != null && belegaerztlicheBehandlung.FK4204 == true)
			{
				// Field 4204 is written as the constant "1" only when the flag is true; false
				// writes nothing.
				NewPackage(scheinData, FieldKey.ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOktember2011, "1");
			}
			#endregion 

			return scheinData;
		}

		/// <summary>
		/// Creates PackageData for single KVKScheinContainers
		/// t 1 0 1 0 2
		/// </summary>
		/// <param name="container">a KVKScheinContainer</param>
		/// <returns>PackageData</returns>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			// Common fields come first, followed by the referral-specific fields of Satzart 0102.
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.SATZART0102;

			// PersonenKreis is filled with the Schein's creation date as yyyyMMdd, even for
			// Scheine that are not referrals.
			NewPackage(scheinData, FieldKey.PersonenKreis, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// The cast is null when the Schein is not an Ueberweisung.
			Ueberweisung ueberweisung = container.Schein as Ueberweisung;

			if (ueberweisung != null)
			{
				// t 1 0 1 0 2, Feld 4125 Leistungszeitraum vom - bis (Datum)
				if (ueberweisung.FK4125Von != null)
				{
					// As in 0104, 4125 needs both dates and joins them into 16 characters.
					if (ueberweisung.FK4125Bis != null)
					{
						NewPackage(scheinData, FieldKey.LeistungszeitraumVomBis, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			// t 1 0 1 0 2, Feld 4126 Ort der Leistung
			if (ueberweisung != null)
				NewOptionalPackage(scheinData, FieldKey.OrtDerleistung, ueberweisung.FK4126);

			// Feld 4216 Entbindungsdatum
			if (container.Patient.DayOfDelivery != null)
				NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// For non-referral Scheine, only the common fields, the creation date and the delivery
			// date are written.
			if (ueberweisung == null)
			{
				return scheinData;
			}

			#region AmbulanteOperationen
			// The OP and SSW subgroups write 4205 without a null check, while 4207 and 4208 are
			// still guarded. The default branch guards all three.
			if (ueberweisung.FK4239 == ScheinUntergruppe.OP)
			{
				// t 1 0 1 0 2, Feld 4205 Erstattungsartencode
				AddTo(scheinData, FieldKey.Erstattungsartencode, ueberweisung.FK4205, 60);

				// t 1 0 1 0 2, Feld 4207 Retaxations-Ausschlusscode
				if (ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.Retaxationscode, ueberweisung.FK4207, 60);

				// t 1 0 1 0 2, Feld 4208 Zusatzcode
				if (ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.Zusatzcode, ueberweisung.FK4208, 60);
			}
			#endregion

			#region SSW
			else if (ueberweisung.FK4239 == ScheinUntergruppe.SSW)
			{
				// t 1 0 1 0 2, Feld 4205 Erstattungsartencode
				AddTo(scheinData, FieldKey.Erstattungsartencode, ueberweisung.FK4205, 60);

				// t 1 0 1 0 2, Feld 4207 Retaxations-Ausschlusscode
				if (ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.Retaxationscode, ueberweisung.FK4207, 60);

				// t 1 0 1 0 2, Feld 4208 Zusatzcode
				if (ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.Zusatzcode, ueberweisung.FK4208, 60);
			}
			#endregion

			#region default
			else
			{
				// t 1 0 1 0 2, Feld 4205 Erstattungsartencode
				if (ueberweisung.FK4205 != null)
					AddTo(scheinData, FieldKey.Erstattungsartencode, ueberweisung.FK4205, 60);

				// t 1 0 1 0 2, Feld 4207 Retaxations-Ausschlusscode
				if (ueberweisung.FK4207 != null)
					AddTo(scheinData, FieldKey.Retaxationscode, ueberweisung.FK4207, 60);

				// t 1 0 1 0 2, Feld 4208 Zusatzcode
				if (ueberweisung.FK4208 != null)
					AddTo(scheinData, FieldKey.Zusatzcode, ueberweisung.FK4208, 60);
			}
			#endregion

			#region Weiterbehandlung

			// t 1 0 1 0 2, Feld 4226 Weiterbehandlung
			if (string.IsNullOrWhiteSpace(ueberweisung.FK4226) == false
				&& (string.IsNullOrWhiteSpace(ueberweisung.FK4242) == false || string.IsNullOrWhiteSpace(ueberweisung.FK4249) == false))
			{
				// Field 4226 is written only when it is non-blank and 4242 or 4249 is non-blank.
				// 4242 takes precedence, so 4249 is used only when 4242 is blank.
				SubPackageData fk4226SubPackage = NewPackage(scheinData, FieldKey.Weiterbehandlung, ueberweisung.FK4226);
				if (string.IsNullOrWhiteSpace(ueberweisung.FK4242) == false)
				{
					// t 1 0 1 0 2, Feld 4242 Weiterbehandlungscodetext
					NewPackage(fk4226SubPackage, FieldKey.Weiterbehandlungscodetext, ueberweisung.FK4242);
				}
				else if (string.IsNullOrWhiteSpace(ueberweisung.FK4249) == false)
				{
					// t 1 0 1 0 2, Feld 4249 Weiterbehandlungscodetext
					NewPackage(fk4226SubPackage, FieldKey.Weiterbehandlungstexterweitert, ueberweisung.FK4249);
				}
			}
			else
			{
				// Feld 4218 Zytostatikaverordnung
				if (!String.IsNullOrEmpty(ueberweisung.FK4218))
				{
					// When 4226 is not written, a non-empty 4218 is written with 4242 nested under
					// it. Otherwise Txid carries 4219 unchecked.
					NewPackage(NewPackage(scheinData, FieldKey.Cytostatic, ueberweisung.FK4218), FieldKey.CytostaticLkText, ueberweisung.FK4242);
				}
				else
				{
					NewPackage(scheinData, FieldKey.Txid, ueberweisung.FK4219);
				}
			}
			#endregion

			// Feld 4220 Begruendung
			if (!String.IsNullOrEmpty(ueberweisung.FK4220))
				NewPackage(scheinData, FieldKey.Justification, ueberweisung.FK4220);

			// The referral type 4221 is mapped only for the SSW and Blut subgroups. Values without
			// a case write no Ueberweisungstyp.
			if (ueberweisung.FK4239 == ScheinUntergruppe.SSW || ueberweisung.FK4239 == ScheinUntergruppe.Blut)
			{
				switch (ueberweisung.FK4221)
				{
					case UeberweisungsArt.ErstverordnungAufVonNummer:
						NewPackage(scheinData, FieldKey.Ueberweisungstyp, "4");
						break;
					case UeberweisungsArt.ErstverordnungVonArztNachArzt:
						NewPackage(scheinData, FieldKey.Ueberweisungstyp, "1");
						break;
					case UeberweisungsArt.ErstverordnungVonArztNachPsycho:
						NewPackage(scheinData, FieldKey.Ueberweisungstyp, "2");
						break;
					case UeberweisungsArt.ProlongationVonArztUndPsycho:
						// A prolongation maps to "1" under Blut and to "3" under SSW, so the same
						// 4221 value yields different codes by subgroup.
						if (ueberweisung.FK4239 == ScheinUntergruppe.Blut)
							NewPackage(scheinData, FieldKey.Ueberweisungstyp, "1");
						else
							NewPackage(scheinData, FieldKey.Ueberweisungstyp, "3");
						break;
				}
				#region SSW
				// The SSW-only follow-up fields mirror the 4226 block above: 4225 needs 4241 or
				// 4248, and 4241 wins. Otherwise a non-empty 4217 is written with 4241 as its
				// child.
				if (ueberweisung.FK4239 == ScheinUntergruppe.SSW)
				{
					if (string.IsNullOrWhiteSpace(ueberweisung.FK4225) == false
				   && (string.IsNullOrWhiteSpace(ueberweisung.FK4241) == false || string.IsNullOrWhiteSpace(ueberweisung.FK4248) == false))
					{
						SubPackageData fk4225SubPackage = NewPackage(scheinData, FieldKey.WeiterbehandlungNachSsw, ueberweisung.FK4225);
						if (string.IsNullOrWhiteSpace(ueberweisung.FK4241) == false)
						{
							// t 1 0 1 0 2, Feld 4241 Weiterbehandlungscodetext
							NewPackage(fk4225SubPackage, FieldKey.WeiterbehandlungsCodeText, ueberweisung.FK4241);
						}
						else if (string.IsNullOrWhiteSpace(ueberweisung.FK4248) == false)
						{
							// t 1 0 1 0 2, Feld 4248 Weiterbehandlungscodetext
							NewPackage(fk4225SubPackage, FieldKey.WeiterbehandlungstexterweitertNachSsw, ueberweisung.FK4248);
						}
					}
					else
					{
						// Feld 4217
						if (!String.IsNullOrEmpty(ueberweisung.FK4217))
						{
							// Field 4241 serves both as follow-up text and as the text under 4217,
							// depending on which branch applies.
							NewPackage(NewPackage(scheinData, FieldKey.CytostaticNachSsw, ueberweisung.FK4217), FieldKey.CytostaticLkTextNachSsw, ueberweisung.FK4241);
						}
					}
				}
				#endregion SSW

				// Feld 4229
				if (!string.IsNullOrEmpty(ueberweisung.FK4229))
					NewPackage(scheinData, FieldKey.AbsicherungSchwangerschaftsabbruchNachSsw, ueberweisung.FK4229);
			}

			// Field 4234 is a flag. When it is set, the FK4235 list is written as a PsychTherapie
			// block.
			if (ueberweisung.FK4234)
				ParsePsychoTherapy(ueberweisung.FK4235, scheinData);

			#region ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOektember2011
			// t 1 0 1, Feld 4204 Ermaechtigung..., opt
			if (ueberweisung != null && ueberweisung.FK4204 == true)
			{
				// The null check always passes here, because null referrals returned earlier.
				NewPackage(scheinData, FieldKey.ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOktember2011, "1");
			}
			#endregion 

			return scheinData;
		}

		/// <summary>
		/// Creates PackageData for single KVKScheinContainers
		/// t 1 0 1 0 1
		/// </summary>
		/// <param name="container">a KVKScheinContainer</param>
		/// <returns>PackageData</returns>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			// Common fields come first, then the outpatient fields of Satzart 0101.
			PackageData scheinData = new PackageData();

			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.SATZART0101;
			// t 1 0 1 0 1

			// 1 0 1 0 1, Feld 4123 Voller Abrechnungsschein
			NewPackage(scheinData, FieldKey.PersonenKreis, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			// The cast is null when the Schein is not an AmbulanteBehandlung. Each field below
			// checks ambuschein separately instead of returning early.
			AmbulanteBehandlung ambuschein = container.Schein as AmbulanteBehandlung;

			// t 1 0 1 0 1, Feld 4125 Leistungszeitraum vom - bis (Datum)
			if (ambuschein != null)
			{
				// Field 4125 needs both Von and Bis. It is written as Von followed by Bis, each as
				// yyyyMMdd.
				if (ambuschein.FK4125Bis != null)
				{
					if (ambuschein.FK4125Von != null)
					{
						NewPackage(scheinData, FieldKey.LeistungszeitraumVomBis, ambuschein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambuschein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			// t 1 0 1 0 1, Feld 4126 Ort der Leistung
			if (ambuschein != null)
				NewOptionalPackage(scheinData, FieldKey.OrtDerleistung, ambuschein.FK4126);

			// Feld 4216 Entbindungsdatum
			if (container.Patient.DayOfDelivery != null)
				NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			#region AnerkennungsbescheidDatum
			// The psychotherapy block is written only when the 4234 flag is set.
			if (ambuschein != null && ambuschein.FK4234)
				ParsePsychoTherapy(ambuschein.FK4235, scheinData);
			#endregion

			#region Dringlichkeitskennzeichen
			// The urgency indicator is the constant "1", written only when FK4236 is true.
			if (ambuschein != null && ambuschein.FK4236)
			{
				NewPackage(scheinData, FieldKey.UrgencyIndicator, "1");
			}
			#endregion

			#region ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOektember2011
			// t 1 0 1, Feld 4204 Ermaechtigung..., opt
			if (ambuschein != null && ambuschein.FK4204 == true)
			{
				// Field 4204 is written as "1" only for a true flag.
				NewPackage(scheinData, FieldKey.ErmaechtigungZurErbringungVonSchwangerschaftsvorsorgeleistungenVorDemOktember2011, "1");
			}
			#endregion

			return scheinData;
		}

		/// <summary>
		/// Creates a PackageData object for an Anerkennungsbescheid (Feldkennung 4235)
		/// </summary>
		/// <param name="anerkennungsBescheidDatums">a BindingList of FK4235</param>
		/// <param name="scheinData">PackageData for the current Schein</param>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			// The PsychTherapie "1" parent is written even when the list is empty, so an empty
			// list yields the parent with no children.
			SubPackageData psychTherapy = NewPackage(scheinData, FieldKey.PsychTherapie, "1");

			// Each approval entry becomes one Anerkennungsbescheiddatum field under the
			// PsychTherapie parent.
			foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
			{
				// The approval date is written as yyyyMMdd, and its optional details are nested
				// under it.
				SubPackageData anerkennungsBescheidPackage = NewPackage(psychTherapy, FieldKey.Anerkennungsbescheiddatum, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				// The case number is added only when non-blank. The co-payment application date is
				// added only when it has a value.
				if (string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299) == false)
					NewPackage(anerkennungsBescheidPackage, FieldKey.SachstandsnummerAnerkennungsbescheid, anerkennungsBescheidDatum.FK4299);

				if (anerkennungsBescheidDatum.FK4247.HasValue)
					NewPackage(anerkennungsBescheidPackage, FieldKey.AntragAufZuzahlungVom, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				// Entries with at least one FK4244 item are written by ParseBewilligteLeistung.
				// All others, including a null FK4244, go to ParseNewPTFields.
				if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
					ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungsBescheidPackage);
				else
					ParseNewPTFields(anerkennungsBescheidDatum, anerkennungsBescheidPackage);
			}
		}
		#endregion internal methods
		#region private methods

		/// <summary>
		/// Parses the common packages for 1 0 1 0 1, 1 0 1 0 2, 1 0 1 0 4 and 1 0 1 0 5
		/// </summary>
		/// <param name="container">PatientContainer</param>
		/// <param name="scheinData">PackageData</param>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			// AKR_Aktiv is read once and passed to both diagnosis writers, so both apply the same
			// filter.
			bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

			// Felder 3000x
			Parse3000(container, scheinData);
			
			// Felder 4000x
			Parse4000(container, scheinData);

			// Felder 5000x
			Parse5000(container, scheinData);

			// Felder 6000x
			Parse6000(container, scheinData, AKRAktiv);

			// Felder 3670x
			Parse3670(container, scheinData, AKRAktiv);
		}

		/// <summary>
		/// Writes each permanent diagnosis as a DiagnosesText field with its details nested under
		/// it. When AKR is active, diagnoses not marked as relevant for accounting are skipped.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (Beo.Diagnoses.PermanentScheinDiagnosis permanentDiagnosis in container.PermanentDiagnoses)
			{
				// filtern, wenn AKR aktiv und nicht AKR relevant
				if (AKRAktiv && !permanentDiagnosis.IsAbrechnungsrelevant) continue;

				// The diagnosis text 3673 becomes the parent of the sureness, side and reason
				// fields.
				SubPackageData fk3673SubPackage = NewPackage(scheinData, FieldKey.DiagnosesText, permanentDiagnosis.PermanentDiagnosis.FK3673);

				// Unlike Parse6000, the sureness is written without a NotSet or IsDefined check.
				NewPackage(fk3673SubPackage, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(permanentDiagnosis.FK3674));

				// The side localization is added only when it is set.
				if (permanentDiagnosis.FK3675 != Beo.Diagnoses.SideLocalization.NotSet)
				{
					NewPackage(fk3673SubPackage, FieldKey.DiagnoseLokalisation, SideLocalizationToString(permanentDiagnosis.FK3675));
				}

				// Both reason texts are added through AddTo in chunks of 60.
				AddTo(fk3673SubPackage, FieldKey.BegruendungImAblaufText, permanentDiagnosis.FK3676, 60);
				AddTo(fk3673SubPackage, FieldKey.BegruendungImAblaufText2, permanentDiagnosis.FK3677, 60);
			}
		}

		/// <summary>
		/// Satzart 1 0 1 0 Feld 6001 Diagnosen
		/// </summary>
		/// <param name="container">PatientContainer</param>
		/// <param name="scheinData">PackageData</param>
		/// <param name="AKRAktiv">filter diagnoses that are not relevant for accounting</param>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			// Diagnosen
			foreach (Beo.Diagnoses.ScheinDiagnosis diagnosis in container.Diagnoses)
			{
				// When AKR is active, diagnoses not marked as relevant for accounting are dropped
				// before anything is written.
				if (AKRAktiv && !diagnosis.IsAbrechnungsrelevant) continue;

				// The ICD code 6001 is the parent field; sureness, side and reason texts are
				// nested under it.
				SubPackageData fk6001SubPackage = NewPackage(scheinData, FieldKey.ICD, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

				// Sureness is written only when it is set and is a defined enum value, so
				// undefined numeric values write nothing.
				if (diagnosis.FK6003 != Beo.Diagnoses.DiagnosticSureness.NotSet && Enum.IsDefined(typeof(Beo.Diagnoses.DiagnosticSureness), diagnosis.FK6003))
				{
					NewPackage(fk6001SubPackage, FieldKey.DiagSicherheitsIndikator, DiagnosticSurenessToString(diagnosis.FK6003));
				}

				// The side localization is written only when it is not NotSet.
				if (diagnosis.FK6004 != Beo.Diagnoses.SideLocalization.NotSet)
				{
					NewPackage(fk6001SubPackage, FieldKey.DiagLokalisationsIndikator, SideLocalizationToString(diagnosis.FK6004));
				}

				// Both reason texts go through AddTo with chunks of 60.
				AddTo(fk6001SubPackage, FieldKey.BegruendungImAblageText, diagnosis.FK6006, 60);
				AddTo(fk6001SubPackage, FieldKey.BegruendungImAblageText2, diagnosis.FK6008, 60);
			}
		}

		/// <summary>
		/// Satzart 0 1 0 1 0 Feld 5000 Behandlungsdatum 5001 Leistungsident
		/// </summary>
		/// <param name="container">PatientContainer</param>
		/// <param name="scheinData">PackageData</param>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			// Each visit key becomes one VisitDate field as yyyyMMdd. Every Leistung of that visit
			// is nested under it.
			foreach (PatientVisit key in container.Leistung.Keys)
			{
				//Satzart 1 0 1 0 Feld 5000 Behandlungsdatum
				SubPackageData subPackage = NewPackage(scheinData, FieldKey.VisitDate, key.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				foreach (Beo.Leistungsvergabe.Leistung leistung in container.Leistung[key])
				{
					//Satzart 1 0 1 0 Feld 5001 Leistungsident
					SubPackageData leistungSubPackage = NewPackage(subPackage, FieldKey.LeistungsIdent, leistung.FK5001);

					// Satzart 1 0 1 0 Feld 5005 Leistungsanzahl
					if (leistung.Quantity > 1 && leistung.Quantity < 1000)
						NewPackage(leistungSubPackage, FieldKey.LeistungsAnzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));

					#region "variable Felder"
					// These sub-packages are built detached with a null parent and attached after
					// the switch. This way their nesting and order (5012, 5020, 5042, 5070, 5071)
					// do not depend on the order of the Zusatzangaben.
					SubPackageData fk5020SubPackage = null;
					SubPackageData fk5021SubPackage = null;
					SubPackageData fk5042SubPackage = null;
					SubPackageData fk5043SubPackage = null;
					SubPackageData fk5012SubPackage = null;
					SubPackageData fk5011SubPackage = null;
					// The 5035 and 5041 entries are collected first and paired by GroupPosition
					// after the switch.
					List<Beo.Leistungsvergabe.LeistungsZusatz> fk5035Zusaetze = new List<Beo.Leistungsvergabe.LeistungsZusatz>();
					List<Beo.Leistungsvergabe.LeistungsZusatz> fk5041Zusaetze = new List<Beo.Leistungsvergabe.LeistungsZusatz>();
					SubPackageData fk5070SubPackage = null;
					SubPackageData fk5072SubPackage = null;
					SubPackageData fk5071SubPackage = null;
					SubPackageData fk5073SubPackage = null;
					string fk5074Text = null;
					string fk5075Text = null;
					// Each aggregated kind joins all texts of that kind through
					// GetAllZusatztexteForZusatz. Whitespace-only results are skipped. The
					// FachlicheBegruendung text is kept detached and is written only as a child of
					// 5012.
					string fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FachlicheBegruendung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						fk5011SubPackage = NewPackage((SubPackageData)null, FieldKey.Explanation50C, fk5278);

					// These three kinds, and the one at 825, are written directly under the
					// Leistung in chunks of 60.
					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.GOPPosition, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						AddChunkedDataToPackage(leistungSubPackage, FieldKey.FK5308, fk5278, 60);

					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AmbulanterHonorarkorb, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						AddChunkedDataToPackage(leistungSubPackage, FieldKey.FK5309, fk5278, 60);

					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AmbulanteGebuehrenposition, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						AddChunkedDataToPackage(leistungSubPackage, FieldKey.GebuehrPosition, fk5278, 60);

					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AbweichenderBewertungsfaktor, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						AddChunkedDataToPackage(leistungSubPackage, FieldKey.FK5323, fk5278, 60);

					// This text is kept detached and only ever written as a chunked child of the
					// 5070 entry, so it is lost when no 5070 exists.
					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ZusaetzlicheGebuehrenposition, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						fk5072SubPackage = NewPackage((SubPackageData)null, FieldKey.FK8421_MCDReferenceToFinalDiagnosis, fk5278);

					// Likewise, this text appears only as a chunked child of the 5071 entry.
					fk5278 = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.SteigerungsgebuehrPosition, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(fk5278) && !String.IsNullOrEmpty(fk5278.Trim()))
						fk5073SubPackage = NewPackage((SubPackageData)null, FieldKey.FK8424_HospitalIDatADT, fk5278);

					// Kinds written directly go under the Leistung in list order. For kinds stored
					// in a variable, a later entry of the same kind replaces an earlier one, so
					// only the last one is attached.
					foreach (Beo.Leistungsvergabe.LeistungsZusatz zusatz in leistung.Zusatzangaben)
					{
						switch (zusatz.Zusatzangabe)
						{								
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.HojtdatumauftragHospital:
								NewPackage(leistungSubPackage, FieldKey.HojtDatumAuftrag, ReverseDate(zusatz.Zusatztext));
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.IndividuelleAbrechnung:
								NewPackage(leistungSubPackage, FieldKey.HospitalDerivationForIndividualBilling, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MedizinischeBegruendung:
								// The medical reason is not written for emergency Scheine.
								if (container.Schein.ScheinType != ScheinType.Notfall)
									NewPackage(leistungSubPackage, FieldKey.MedicalRatio, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.SchmerztherapieTherapieende:
								NewPackage(leistungSubPackage, FieldKey.PainTreatment, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BetriebsstaettenNr:
								NewPackage(leistungSubPackage, FieldKey.FacilityNumber, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.LeistungserbringerinstitutionAufSchein:
								NewPackage(leistungSubPackage, FieldKey.ServiceInstitution, ReverseDate(zusatz.Zusatztext));
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.VerantwortlicheAerztin:
								NewPackage(leistungSubPackage, FieldKey.Practitioner2ID, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.SchmerztherapieGrunderkrankung:
								NewPackage(leistungSubPackage, FieldKey.PainTreatmentUnderlyingDisease, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DatumAufklaerungGesundheitsrisiken:
								NewPackage(leistungSubPackage, FieldKey.ExplanationDate, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DatumBefundbericht:
								fk5021SubPackage = NewPackage((SubPackageData)null, FieldKey.ReportDate, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AmbulantanHospPositionsnummer:
								fk5043SubPackage = NewPackage((SubPackageData)null, FieldKey.ParentNumber, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AnzahlGOPPositionen:
								fk5012SubPackage = NewPackage((SubPackageData)null, FieldKey.TransplantationNo, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PosNrAssoziiertenPraxis:
								NewPackage(leistungSubPackage, FieldKey.AssociateNumber, ReverseDate(zusatz.Zusatztext));
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AbrechnungsergaenzendeKlinikLANR:
								fk5035Zusaetze.Add(zusatz);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AssoziiertePraxisLANRAufSchein:
								NewPackage(leistungSubPackage, FieldKey.AssociateLanr, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ExperimentelleLeistung:
								// The text is left-padded to three characters, so "5" becomes
								// "005".
								NewPackage(leistungSubPackage, FieldKey.ExperimentalService, zusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.WeitereBestimmungen:
								NewPackage(leistungSubPackage, FieldKey.OtherProvisions, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BesondereVersorgungsauftrag:
								NewPackage(leistungSubPackage, FieldKey.SpecialSupplyOrder, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AltersBegruendung:
								NewPackage(leistungSubPackage, FieldKey.AgeReason, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DiagnosetextErgaenzung:
								fk5020SubPackage = NewPackage((SubPackageData)null, FieldKey.DiagnosisTextAddition, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AbrechnungsergaenzendeKlinikBSNR:
								fk5041Zusaetze.Add(zusatz);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.GebuehrordnungsPositionsnummer:
								NewPackage(leistungSubPackage, FieldKey.FOP_Pos, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.GebuehrordnungsPositionsnummerHitlisteYYYYQQ:
								fk5042SubPackage = NewPackage((SubPackageData)null, FieldKey.FOPPosHitlist, zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DiagnoseSicherheitsindikator:
								// An empty text is replaced by "999999" for both 5070 and 5071, so
								// the entry is still written.
								fk5070SubPackage = NewPackage((SubPackageData)null, FieldKey.DiagnosticSureness, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ZugehoerigerHospitalBefunderFall:
								fk5071SubPackage = NewPackage((SubPackageData)null, FieldKey.RefReportReference, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							// The two ASV TAN texts are only stored here. They are written later
							// under 5012, and only if every condition there holds.
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASV_TAN:
								fk5074Text = zusatz.Zusatztext;
								break;
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ZusaetzlichesASV_TAN:
								fk5075Text = zusatz.Zusatztext;
								break;
							// These kinds are either aggregated above or not written by this
							// method. Kinds with no case at all also fall through without effect.
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Zusatztext:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Multiplikator:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.LANR_NumerischeLANR:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AmbulanteGebuehrenposition:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TextfelderFuerAnamnesenErweiterungen:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FachlicheBegruendung:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.HospitalOperationen:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.GOPPosition:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AmbulanterHonorarkorb:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.VollstationaereBehandlung:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TeilstationaereBehandlung:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Textfelder:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TextIndividuelleEntgeltvereinbarung:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FallgruppenmerkmalHospitalOperationGOP:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MaximalmengenregelungHospital:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASVTeamnummer:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Kilometer:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Bestellzeit:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AbweichenderBewertungsfaktor:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ZusaetzlicheGebuehrenposition:
							case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.SteigerungsgebuehrPosition:
								// do Nothing, Field is handled elsewhere
								break;
						}
					}

					// The 5012 entry collects the FachlicheBegruendung text in 60-character chunks
					// and, optionally, the ASV pair, and is then attached under the Leistung.
					if (fk5012SubPackage != null)
					{
						if (fk5011SubPackage != null)
							AddChunkedDataToPackage(fk5012SubPackage, FieldKey.Explanation50C, fk5011SubPackage.Value, 60);

						// The ASV pair needs an ASVNr and both texts. GOPs that parse to 88500
						// through 88699 are left out. For example, "88510" is excluded, "01234"
						// parses to 1234 and is kept, and a non-numeric "A123" is kept.
						if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(fk5074Text) && !string.IsNullOrEmpty(fk5075Text))
						{
							bool isExcludedGop = false;
							int gopNumber = 0;
							if (!string.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out gopNumber) && gopNumber >= 88500 && gopNumber <= 88699)
								isExcludedGop = true;

							if (!isExcludedGop)
							{
								NewPackage(fk5012SubPackage, FieldKey.LeistungsZusatzASVTAN, fk5074Text);
								NewPackage(fk5012SubPackage, FieldKey.TeilnahmeAmASV, fk5075Text);
							}
						}
						// The entry is attached only after its children exist, so it always
						// carries them.
						leistungSubPackage.SubPackages.AddLast(fk5012SubPackage);
					}

					// The 5021 report date is written only as a child of 5020. It is dropped when
					// no 5020 exists.
					if (fk5020SubPackage != null)
					{
						if (fk5021SubPackage != null)
							fk5020SubPackage.SubPackages.AddLast(fk5021SubPackage);
						leistungSubPackage.SubPackages.AddLast(fk5020SubPackage);
					}

					// The 5043 entry likewise needs a 5042 parent to be written.
					if (fk5042SubPackage != null)
					{
						if (fk5043SubPackage != null)
							fk5042SubPackage.SubPackages.AddLast(fk5043SubPackage);
						leistungSubPackage.SubPackages.AddLast(fk5042SubPackage);
					}

					// The 5070 entry takes the 5072 text as chunked children before it is
					// attached.
					if (fk5070SubPackage != null)
					{
						if (fk5072SubPackage != null)
							AddChunkedDataToPackage(fk5070SubPackage, FieldKey.FK8421_MCDReferenceToFinalDiagnosis, fk5072SubPackage.Value, 60);
						leistungSubPackage.SubPackages.AddLast(fk5070SubPackage);
					}

					// The 5071 entry takes the 5073 text as chunked children before it is
					// attached.
					if (fk5071SubPackage != null)
					{
						if (fk5073SubPackage != null)
							AddChunkedDataToPackage(fk5071SubPackage, FieldKey.FK8424_HospitalIDatADT, fk5073SubPackage.Value, 60);
						leistungSubPackage.SubPackages.AddLast(fk5071SubPackage);
					}

					// Each 5035 LANR gets at most one 5041 BSNR, the first unused one with the
					// same GroupPosition. RemoveAt stops a BSNR from being paired twice. For
					// example, LANRs at groups 1 and 2 with BSNRs at groups 2 and 1 are both
					// matched. A BSNR with no matching LANR is never written.
					foreach (Beo.Leistungsvergabe.LeistungsZusatz zusatz in fk5035Zusaetze)
					{
						SubPackageData fk5035SubPackage = NewPackage(leistungSubPackage, FieldKey.Idnumberv_LebenslanglangeArztnummer, zusatz.Zusatztext);
						for (int j = 0; j < fk5041Zusaetze.Count; j++)
						{
							if (zusatz.GroupPosition == fk5041Zusaetze[j].GroupPosition)
							{
								NewPackage(fk5035SubPackage, FieldKey.AssociateBillingNumber, fk5041Zusaetze[j].Zusatztext);
								fk5041Zusaetze.RemoveAt(j);
								// The break also prevents the loop from continuing over indices
								// that shifted after RemoveAt.
								break;
							}
						}
					}
					#endregion

					#region "LeistungPseudoLANRBSNR"
					//setting Pseudonyme
					string fk6100OrLanr = GetBSNRForLeistung(leistung);

					// For integrated care, Belegarzt and Hausarzt Scheine, a hospital IK replaces
					// the pseudo BSNR and a hospital pseudo LANR replaces the Lanr when they are
					// non-blank. All other Schein types always write the BSNR from
					// GetBSNRForLeistung and the Lanr.
					if (container.Schein.ScheinType == ScheinType.IntegrierteVersorgung
						|| container.Schein.ScheinType == ScheinType.Belegarzt
						|| container.Schein.ScheinType == ScheinType.Hausarzt)
					{
						if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
						{
							NewPackage(leistungSubPackage, FieldKey.IKNrBillerASVHospital, leistung.IKNrASVHospital);
						}
						else
						{
							NewPackage(leistungSubPackage, FieldKey.PseudoBSNR, fk6100OrLanr);
						}

						if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
						{
							NewPackage(leistungSubPackage, FieldKey.PseudoLANRHospital, leistung.PseudoLANRHospital);
						}
						else
						{
							NewPackage(leistungSubPackage, FieldKey.PseudoLANR, leistung.Lanr);
						}
					}
					else
					{
						NewPackage(leistungSubPackage, FieldKey.PseudoBSNR, fk6100OrLanr);
						NewPackage(leistungSubPackage, FieldKey.PseudoLANR, leistung.Lanr);
					}

					// The ASV number is written as UniquePatientIdentifier whenever it is
					// non-empty, for every Schein type.
					if (!string.IsNullOrEmpty(leistung.ASVNr))
						NewPackage(leistungSubPackage, FieldKey.UniquePatientIdentifier, leistung.ASVNr);
					#endregion
				}
			}
		}

		/// <summary>
		/// Satzart 1 0 1 0 Feld 4000
		/// </summary>
		/// <param name="container">PatientContainer</param>
		/// <param name="scheinData">PackageData</param>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// cDMVersionOk becomes true only when the card has a LastRead date. It controls both
			// the 4218 fallback and whether the insured name below is written.
			bool cDMVersionOk = false;

			// Feld 4101 Scheinnummer in Satzart 1 0 1 oder 1 0 5 (ADT A08)
			NewPackage(scheinData, FieldKey.ScheinNummer, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

			// Feld 4102 Nummer KV-Versichertenkarte KVNR
			NewPackage(scheinData, FieldKey.KVNummer, container.KVK.VKNR);

			// Feld 4106 Art der Behandlung
			NewPackage(scheinData, FieldKey.ArtDerBehandlung, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

			// Feld 4107 Kostenträgerkennung (KTAB-Schlüssel) nur bei Altfall!

			// Feld 4109 Nummer des Lesegeräts mit Zulassung KVK only

			// Feld 4111 Fallnummer nur für VALRODEX aus KVK only

			// Feld 4119 Telefonnummer des Arztes nur wenn auch auf Arzneiverordnung, ohne KVK

			// Feld 4131 Schlüssel Hausarztzugehörigkeit HZV-Kennzeichnung

			// Feld 4135 Berufsgenossenschaftliche Krankenbehandlung optional

			// Feld 4136 SAPV nur für Ärzte of A0300 (Fachgruppe 13)

			// Feld 4137 Kennzeichnung Besonderer Versorgungsvertrag
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber)
			 && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
				NewPackage(scheinData, FieldKey.KennzeichnungVersorgungsvertrag, container.KVK.ReaderApprovalNumber.Trim());

			// Feld 4138 Update Versichertenkarte erfolgt nur für eGK kvkCard
			if (container.KVK.LastRead != null)
			{
				// The card's last read date is written as yyyyMMdd in field 4138.
				cDMVersionOk = true;
				NewPackage(scheinData, FieldKey.UpdateVersichertenkarte, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// Feld 4218 Gültig ab (Datum)
			if (container.KVK.ValidFrom != null)
				NewPackage(scheinData, FieldKey.ValidFrom, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			else if (cDMVersionOk && !String.IsNullOrEmpty(container.KVK.CDMVersion))
			{ //missing Date, but it is an eGK
				// The fixed date is used only when no ValidFrom exists, the card was read and a
				// CDM version is present. Without those, 4218 is omitted.
				string s = "20111001";
				NewPackage(scheinData, FieldKey.ValidFrom, s);
			}
			// Feld 4219 Gültig bis (Datum)
			if (container.KVK.ValidUntil != null)
				NewPackage(scheinData, FieldKey.ValidUntil, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			#region FK4230 IK Nummer der abgebenden Institution
			// A 7-character IK gets "10" prefixed, so "1234567" becomes "101234567". Other lengths
			// pass unchanged, and a null or empty IK is still handed to NewPackage.
			string institutionIdentificationCode = container.KVK.IK;
			if (!String.IsNullOrEmpty(institutionIdentificationCode))
			{
				if (institutionIdentificationCode.Length == 7)
				{
					institutionIdentificationCode = "10" + institutionIdentificationCode;
				}
			}

			NewPackage(scheinData, FieldKey.IKNummerDerAbgebendenInstitution, institutionIdentificationCode);
			#endregion

			// Identity changed Name: Name, Vorname, Versiertensattus, Zuzahlungsstatus
			string kvkName;
			// The name from the card is written only for read cards. It is trimmed and cut to 45
			// characters, and a blank name writes nothing.
			if (cDMVersionOk)
			{
				kvkName = container.KVK.OriginalKVName;
				if (!String.IsNullOrWhiteSpace(kvkName))
				{
					if (kvkName.Trim().Length > 45)
						NewPackage(scheinData, FieldKey.VersichertenName, kvkName.Trim().Substring(0, 45));
					else
						NewPackage(scheinData, FieldKey.VersichertenName, kvkName.Trim());
				}
			}

			// Feld 4212 Besonderer Personenkreis codes aus Anlage 5 BMV
			// Feld 4213 Kennzeichnung Chronisch Kranker
			string value = "00";
			// The enum's integer value is formatted to two digits, so 4 becomes "04", while None
			// always writes "00". The same rule applies to the DMP marker.
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
				value = ((int) container.KVK.BesPersonengruppe).ToString("00");
			NewPackage(scheinData, FieldKey.KennzeichnungBesondererPersonenkreis, value);

			value = "00";
			if (container.KVK.DmpKennzeichen != DMPKennzeichen.None)
				value = ((int) container.KVK.DmpKennzeichen).ToString("00");
			NewPackage(scheinData, FieldKey.KennzeichnungChronischKranker, value);

			// Feld 4121 Gebührenordnung
			NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));

			// Feld 4122 Abrechnungsgebiet
			NewPackage(scheinData, FieldKey.Abrechnungsschluessel, AbrechnungsGebietToString(container.Schein.FK4122));

			// Feld 4123 Voller Abrechnungsschein, optional
			if (container.Schein.FK4123 != PersonenKreis.None) // Default = false
			{
				//nur die wahren Abrechnungsscheine versandt
				NewPackage(scheinData, FieldKey.PersonenKreis, PersonenKreisToString(container.Schein.FK4123));
			}
			// Feld 4124 Arzneiverordnungsblatt
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are removed before writing, so "12-34" becomes "1234".
				string arznei = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.ArzneiVerordnungsBlatt, arznei);
			}

			// Feld 4202 Relevant für alle Vorsorgeleistungen, die laut Vertrag nach § 75 Abs. 1a SGB V nur Ärzte im MVZ erbringen dürfen
			if (container.Schein.FK4202)
			{
				//nur die wahren Abrechnungsscheine versandt
				NewPackage(scheinData, FieldKey.Vorsorgeleistungen, "1");
			}

			// Feld 4239 Untergruppe Schein
			NewPackage(scheinData, FieldKey.ScheinSubGroup, ScheinSubGroupToString(container.Schein.FK4239));

			#region 4103
			// Field 4103 is written as the enum's integer value only when it is set and not None.
			// Fields 4114, 4115 and 4105 can appear only as its children.
			if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.None)
			{
				SubPackageData VermittlungSubpackage = NewPackage(scheinData, FieldKey.VermittlungsArt, ((int)container.Schein.VermittlungsArt4103.Value).ToString());
				// The quarter is taken from FK4101. 4114 and 4115 are only sent from Q3 2020 on,
				// for the three ZALVINIA-related types, and only as a pair. If either is missing,
				// neither is written.
				Quarter currentQuarter = new Quarter(container.Schein.FK4101);
				Quarter neededQuarter = new Quarter(QuarterIndex.Q3, 2020);
				if (currentQuarter >= neededQuarter)
				{
					if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TSSopen ||
						container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TSSfinished ||
						container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.IPSS2019withoutZALVINIA)
					{
						if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) &&
							container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
						{
							NewPackage(VermittlungSubpackage, FieldKey.VermittlungsCode, container.Schein.VermittlungsCode4114);
							NewPackage(VermittlungSubpackage, FieldKey.DatumKontaktAufnahmeZALVINIA, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
						}

					}
				}
				// Field 4105 is added in chunks of 60 regardless of the quarter check above.
				if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
				{
					AddChunkedDataToPackage(VermittlungSubpackage, FieldKey.InfoVermittlungsArt, container.Schein.InfoVermittlungsArt4105, 60);
				}
			}
			#endregion

		}


		/// <summary>
		/// Satzart 1 0 1 0 Feld 3000
		/// </summary>
		/// <param name="container">PatientContainer</param>
		/// <param name="scheinData">PackageData</param>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			//quick access
			KVK kvk = container.KVK;
			// The case number 3011 comes from ScheinId, not from FK4101.
			string scheinNr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

			// strMin10 accepts 6 to 12 digits only. strMCDConform accepts one uppercase letter
			// followed by nine digits, for example "A123456789".
			const string strMin10 = @"^\d{6,12}$";
			const string strMCDConform = @"^[A-Z]\d{9}$";
			// cDMconform becomes true only when a CDM version is written below. It later decides
			// whether "D" is written for 3118.
			bool cDMconform = false;

			// Feld 3010 Patienten-Nummer des Leistungserbringers in Satzart 1 0 1 oder 1 0 5 32020
			NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

			// Feld 3011 Fall-Nummer in Satzart 1 0 1 oder 1 0 5
			NewOptionalPackage(scheinData, FieldKey.FallNummer, scheinNr);

			// Feld 3022 Namenszusatz (z.B. von Adel)
			if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
			{
				// Affixes over 20 characters are cut without trimming. Shorter ones are trimmed.
				if (kvk.NameAffix.Length > 20)
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
				else
					NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
			}

			// Feld 3039 Vorsatzwort Teil des Nachnamens
			if (!String.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				if (kvk.Vorsatzwort.Length > 20)
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
				else
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort);
			}

			// Feld 3010 Nachname max. 45 Stelligkeit
			if (kvk.Name.Length > 45)
				NewPackage(scheinData, FieldKey.Nachname, kvk.Name.Substring(0, 45));
			else
				NewPackage(scheinData, FieldKey.Nachname, kvk.Name);

			// Feld 3013 Vorname max. 45 Stelligkeit
			if (kvk.FirstName.Length > 45)
				NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName.Substring(0, 45));
			else
				NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);

			// Feld 3102 Geburtsdatum
			NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));

			// Feld 3113 Akademischer Grad (z.B. Dr.)
			if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				// Titles follow the same rule: cut to 20 characters when longer, otherwise
				// trimmed.
				if (kvk.Title.Length > 20)
					NewPackage(scheinData, FieldKey.AkademischerGrad, kvk.Title.Substring(0, 20));
				else
					NewPackage(scheinData, FieldKey.AkademischerGrad, kvk.Title.Trim());
			}

			// create the name for the logs
			string name = string.Empty;
			// The combined name appears only in the exception message. For example, Name "A" and
			// FirstName "B" give "A, B".
			if (!String.IsNullOrEmpty(kvk.Name))
				name = kvk.Name;
			if (!String.IsNullOrEmpty(kvk.FirstName))
			{
				if (name.Length > 0) name += ", ";
				name += kvk.FirstName;
			}
			// An empty membership ID writes nothing. With a card type, the MCD format writes 3101
			// with its CDM and VSDM fields, and a 6 to 12 digit ID writes Versichertennummer.
			// Without a card type, only the digit form is accepted, and any other format throws.
			if (!String.IsNullOrEmpty(kvk.MembershipID))
			{
				if (container.KVK.CardType != KVKCardType.None)
				{
					if (Regex.IsMatch(kvk.MembershipID, strMCDConform))
					{
						NewPackage(scheinData, FieldKey.FK3101, kvk.MembershipID);
						if (container.KVK.LastRead != null)
						{
							// The CDM version is written only for read cards and only if
							// FixCDMVersion returns a non-empty value.
							string cdm = FixCDMVersion(kvk.CDMVersion, false);
							if (!String.IsNullOrEmpty(cdm))
							{
								NewPackage(scheinData, FieldKey.KVKCDMVersion, cdm);
								cDMconform = true;
							}
						}
						if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
						{
							// GetBestVSDMDataContainerFromList chooses one VSDM record for the
							// card's quarter. A null result writes no 3150 block.
							eGKVSDMData statusTimeStamp = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
							if (statusTimeStamp != null)
							{
								// The timestamp is formatted yyyyMMddHHmmss and is the parent of
								// the status. The error code is added only when above zero, and
								// the checksum only when non-blank.
								SubPackageData vsdmData = NewPackage(scheinData, FieldKey.FK3150, statusTimeStamp.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
								NewPackage(vsdmData, FieldKey.FK3151, statusTimeStamp.StatusVSDUpdate.ToString());
								if (statusTimeStamp.ErrorCodeVSDUpdate > 0)
									NewPackage(vsdmData, FieldKey.FK3152, statusTimeStamp.ErrorCodeVSDUpdate.ToString());
								if (!string.IsNullOrWhiteSpace(statusTimeStamp.CheckSumVSDUpdate))
									NewPackage(vsdmData, FieldKey.FK3153, statusTimeStamp.CheckSumVSDUpdate);
							}
						}
					}
					else if (Regex.IsMatch(kvk.MembershipID, strMin10))
					{
						NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
					}
					else
					{
						// The exception stops the whole Schein, and its message includes the
						// rejected ID and the patient name built above.
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
					}
				}
				else
				{
					if (Regex.IsMatch(kvk.MembershipID, strMin10))
					{
						NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
					}
					else
					{
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
					}
				}
			}

			// Feld 3107 Strasse++
			if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				// Streets over 46 characters, house numbers over 9 and address additions over 40
				// are cut without trimming. Shorter values are trimmed.
				if (kvk.StreetOhneHN.Length > 46)
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Substring(0, 46));
				else
					NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Trim());
			}

			// Feld 3109 Nummer des Hauses++
			if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
					NewPackage(scheinData, FieldKey.HausNummer, kvk.Hausnummer.Substring(0, 9));
				else
					NewPackage(scheinData, FieldKey.HausNummer, kvk.Hausnummer.Trim());
			}

			// Feld 3112 Anschriftenzusatz++
			if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
					NewPackage(scheinData, FieldKey.AnschriftZusatz, kvk.AnschriftZusatz.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.AnschriftZusatz, kvk.AnschriftZusatz.Trim());
			}

			// Feld 3117 Postleitzahl++
			string plz = kvk.ZipCodeSubstitute;
			// VerifyZipCodeAndSubstitution receives plz by reference and may replace it before the
			// choice below.
			VerifyZipCodeAndSubstitution(kvk, container.Schein, ref plz);
			//Falls Schl¸ssel fehlt oder falsch: A10

			#region Postleitzahl
			if (!String.IsNullOrEmpty(plz) && !String.IsNullOrEmpty(plz.Trim()) && container.Schein.FK4106 == Ktab.Ktab19)
			{
				// The substitute zip code is used only for Ktab19 Scheine. Otherwise the card's
				// ZipCode is written when present, and nothing when both are empty.
				NewPackage(scheinData, FieldKey.PostleitzahlDerWohneinheit, plz.Trim());
			}
			else if (!String.IsNullOrEmpty(kvk.ZipCode))
			{
				NewPackage(scheinData, FieldKey.PostleitzahlDerWohneinheit, kvk.ZipCode);
			}
			#endregion Postleitzahl

			// When WLC is blank, "D" is written only for Scheine whose CDM version was written and
			// that have no post-box WLC.
			if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.WeitereLageDesZuhauses, kvk.WLC.Trim());
			}
			//Falls Schl¸ssel fehlt oder falsch: A10
			else if (cDMconform && (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim())))
			{
				//else ensure, that Feld 3118 will exist by adding an "D"
				NewPackage(scheinData, FieldKey.WeitereLageDesZuhauses, "D");
			}

			// Feld 3118 Ort
			if (!String.IsNullOrEmpty(kvk.City))
			{
				// City names over 40 characters are truncated.
				if (kvk.City.Length > 40)
					NewPackage(scheinData, FieldKey.Ort, kvk.City.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.Ort, kvk.City);
			}

			// Feld 3119 Postleitzahl des Postfachs
			if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
				NewPackage(scheinData, FieldKey.PostleitzahlDesPostfachs, kvk.PostfachZipCode.Trim());

			// Feld 3120 Ort des Postfachs
			if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
					NewPackage(scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Substring(0, 40));
				else
					NewPackage(scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Trim());
			}

			// Feld 3121 Nummer des Postfachs
			if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// The post-box number goes through CleanPostfachString first, then is cut to 8
				// characters or trimmed.
				string postfach = CleanPostfachString(kvk.Postfach);
				if (postfach.Length > 8)
					NewPackage(scheinData, FieldKey.NummerDesPostfachs, postfach.Substring(0, 8));
				else
					NewPackage(scheinData, FieldKey.NummerDesPostfachs, postfach.Trim());
			}

			// Feld 3124 Weitere Lage des Postfachs im Ort
			if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				// Field 3124 is the trimmed post-box WLC and is written only when non-blank.
				NewPackage(scheinData, FieldKey.WeitereLageDesPostfachs, kvk.PostfachWLC.Trim());
			}
			// Feld 3125 Zusatzinfo zu Stra¯e
			//but anyway A10 if not empty
			if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim())
			 && container.KVK.WOP.Trim().Length <= 2)
			{
				// A WOP is written only when its trimmed form has at most two characters. A longer
				// or blank WOP falls through to "00", but only when the CDM version compares at or
				// above 5.2.0.
				NewPackage(scheinData, FieldKey.ZusatzInfoZuStrasse, container.KVK.WOP.Trim());
			}
			// Feld 3125 Wohnortkennzeichen
			// pflicht wenn KVK = Karte
			else if (!String.IsNullOrEmpty(container.KVK.CDMVersion)
			 && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.ZusatzInfoZuStrasse, "00");
			}

			// Feld 3116 Versichertenstatus
			switch (kvk.InsurantType)
			{
				// Only these three insured types write 3116, as "1", "3" and "5". Any other type
				// writes no status.
				case InsurantTypes.Compulsorily:
					NewPackage(scheinData, FieldKey.Versichertenstatus, "1");
					break;
				case InsurantTypes.Free:
					NewPackage(scheinData, FieldKey.Versichertenstatus, "3");
					break;
				case InsurantTypes.Family:
					NewPackage(scheinData, FieldKey.Versichertenstatus, "5");
					break;
			}

			// Feld 3110 Geschlecht
			switch (container.Patient.Gender)
			{
				// Every gender value writes 3110. Values without their own case, including unset
				// ones, map to "U".
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.Geschlecht, "W");
					break;
				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.Geschlecht, "M");
					break;
				case GenderDef.Other:
					NewPackage(scheinData, FieldKey.Geschlecht, "X");
					break;
				case GenderDef.Diverse:
					NewPackage(scheinData, FieldKey.Geschlecht, "D");
					break;
				default:
					NewPackage(scheinData, FieldKey.Geschlecht, "U");
					break;
			}
		}
		#endregion private methods
	}
}
