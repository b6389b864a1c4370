/*
 * Builds KVDT 4.21 accounting records as PackageData trees, adding field/value entries through the
 * base helpers NewPackage, NewOptionalPackage and AddTo; a returned SubPackageData can take child
 * fields. The header packages (9102, 8102, 9103, 8103, 9201, 9204) are filled from configuration,
 * cost-center properties and the RoundRobin certificate store. The Schein packages 0101 to 0104
 * first run ParseCommonPackages, which appends patient/card, Schein, Leistung, diagnosis and
 * permanent-diagnosis fields in that order, then add fields for their own type. Fields appear in
 * call order. Some steps throw when data cannot be encoded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.PropertyService.Common;
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// KVDT 4.21 parser built on AbstractParserMethod. The constructor only hands the accounting
	/// config and cost center to the base class, which exposes them here as CurrentAccountingConfig
	/// and CurrentCostCenter.
	/// </summary>
	internal class ParserMethod42016 : AbstractParserMethod
	{
		private const string _EgkFlag = "1";
		/// <summary>
		/// Written as the WOP field in Parse3000 when the card has no usable WOP and its CDM
		/// version compares at or above "5.2.0".
		/// </summary>
		private const string _EgkKV = "00";

		public ParserMethod42016(AccountingConfig config, CostCenter costCenter) :
			base(config, costCenter)
		{
		}

		#region KVDT 4.21 Packages
		#region KVDT 4.21 9102
		/// <summary>
		/// Generates 9102 initialisation package.
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseAdt9()
		{
			// The 9102 record carries only its type and has no fields.
			PackageData record = new PackageData
			{
				Type = PackageDataType.Adt9102_Initialisierung,
			};
			return record;
		}
		#endregion KVDT 4.21 9102
		#region KVDT 4.21 8102
		/// <summary>
		/// Generates 8102 description package.
		/// </summary>
		/// <param name="adt0Info"></param>
		/// <returns></returns>
		internal override PackageData ParseAdt0(Dorrezo.Evlerio.DataExchange.Xdt.Adt0Information adt0Info)
		{
			PackageData record = new PackageData();
			record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Adt8102_Beschreibung;
			NewPackage(record, FieldKey.KBV_6, adt0Info.KbvNumber);
			// The receiver id comes from the base class helper GetEmpfaenger9102FromBSNR, called
			// with true.
			NewPackage(record, FieldKey.Empfaenger_Id_9102, GetEmpfaenger9102FromBSNR(true));
			NewPackage(record, FieldKey.Verwendung_ADT_9212, adt0Info.FK9212);
			NewPackage(record, FieldKey.KV_NACHNAME, adt0Info.Fk0102);
			NewPackage(record, FieldKey.KV_VORNAME, adt0Info.Fk0121);
			NewPackage(record, FieldKey.KV_STRASSE, adt0Info.Fk0122);
			NewPackage(record, FieldKey.KV_LAND, adt0Info.Fk0123);
			NewPackage(record, FieldKey.KV_PLZ, adt0Info.Fk0124);
			// City, title, e-mail and tax number are written only when non-empty. The other
			// address, phone and bank fields are passed to NewPackage whatever they hold.
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(record, FieldKey.KV_ORT, adt0Info.Fk0125);
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(record, FieldKey.KV_TITEL, adt0Info.Fk0111);
			}
			NewPackage(record, FieldKey.KV_VORWORT, adt0Info.Fk0126);
			NewPackage(record, FieldKey.KV_TEL_PRIV, adt0Info.Fk0127);
			NewPackage(record, FieldKey.KV_TEL_DIENST, adt0Info.Fk0128);
			NewPackage(record, FieldKey.KV_TEL_MOBIL, adt0Info.Fk0129);
			NewPackage(record, FieldKey.KV_FAX, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(record, FieldKey.KV_EMAIL, adt0Info.Fk0131);
			}
			NewPackage(record, FieldKey.KV_KONTO_BLZ, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(record, FieldKey.KV_STEUERNUMMER, adt0Info.Fk0132);
			}
			// The creation date is today's local date, formatted as yyyyMMdd with the invariant
			// culture so the current culture cannot change the digits.
			NewPackage(record, FieldKey.ERSTELLUNGSTAG, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// The accounting quarter is written in the form its own ToString gives.
			NewPackage(record, FieldKey.ABRECHNUNGSQUARTAL, CurrentAccountingConfig.Quartal.ToString());
			NewOptionalPackage(record, FieldKey.MittelungsText9250, adt0Info.FK9250);
			return record;
		}
		#endregion KVDT 4.21 8102
		#region KVDT 4.21 9103
		/// <summary>
		/// Generates 9103 Initialisation package.
		/// </summary>
		/// <param name="destEncodingSign">The destination encoding sign.</param>
		/// <param name="containedPackages">The contained packages.</param>
		/// <returns></returns>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData record = new PackageData
			{
				Type = PackageDataType.Con9103_Initialisierung,
			};
			// The 9103 header holds today's date, then the destination encoding sign as
			// PRUEFSTELLE and the contained-packages text as PROTOKOLLIERUNG, in that order.
			NewPackage(record, FieldKey.ERSTELLUNGSDATUM, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(record, FieldKey.PRUEFSTELLE, destEncodingSign);
			NewPackage(record, FieldKey.PROTOKOLLIERUNG, containedPackages);
			return record;
		}
		#endregion KVDT 4.21 9103
		#region KVDT 4.21 8103
		/// <summary>
		/// Generates 8103 description package.
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParseCon9()
		{
			// The 8103 record carries only its type and has no fields.
			PackageData record = new PackageData
			{
				Type = PackageDataType.Con8103_Beschreibung,
			};
			return record;
		}
		#endregion KVDT 4.21 8103
		#region KVDT 4.21 0102
		/// <summary>
		/// Returns no practice package.
		/// </summary>
		/// <returns></returns>
		internal override PackageData ParsePrax()
		{
			// This parser produces no practice package and always returns null.
			return null;
		}
		#endregion KVDT 4.21 0102
		#region KVDT 4.21 9201
		/// <summary>
		/// Generates 9201 BSNR header package.
		/// </summary>
		/// <param name="scheine">The scheine.</param>
		/// <returns></returns>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData record = new PackageData
			{
				Type = PackageDataType.Bsnr_Header,
			};
			// The BSNR header fields are built by the base method ParseBSNRs0201, which gets the
			// scheine and null as its third argument.
			ParseBSNRs0201(record, scheine, null);
			return record;
		}
		#endregion KVDT 4.21 9201
		#region KVDT 4.21 9204
		/// <summary>
		/// Generates the 9204 RVSa package.
		/// </summary>
		/// <param name="scheine">The scheine.</param>
		/// <returns>The generated 9204 RVSa package.</returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Maps each BSNR to an inner dictionary built by GetBSNRLaNr. When the map is empty,
			// the database is not opened and the method returns null.
			Dictionary<string, Dictionary<string, long>> bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
			PackageData record = null;
			if (bsnrLaNrs.Count > 0)
			{
				using (DbContext db = new DbContext())
				{
					// Single-element array handed to GetRVCertificates together with cost-center
					// id 0, an empty string and DateTime.MinValue.
					long[] counter = new long[] { 0 };
					List<RVCertificate> allRVCertificates = new RoundRobinData(db).GetRVCertificates(0, string.Empty, counter, DateTime.MinValue);
					// Gathers the distinct GOP codes of all certificates returned by the first
					// query. Duplicates are skipped so each code is stored once.
					List<string> gebOperIDs = new List<string>();
					foreach (RVCertificate rvCertificate in allRVCertificates)
					{
						if (!gebOperIDs.Contains(rvCertificate.GOP))
						{
							gebOperIDs.Add(rvCertificate.GOP);
						}
					}
					// Scans every Leistung of every Schein for an FK5001 that is among those GOP
					// codes. The three breaks stop all loops at the first match.
					bool foundRVLeistungDidUse = false;
					foreach (KVKScheinContainer containerItem in scheine)
					{
						foreach (List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungen in containerItem.Leistung.Values)
						{
							foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in leistungen)
							{
								if (gebOperIDs.Contains(leistung.FK5001))
								{
									foundRVLeistungDidUse = true;
									break;
								}
							}
							if (foundRVLeistungDidUse)
							{
								break;
							}
						}
						if (foundRVLeistungDidUse)
						{
							break;
						}
					}
					// Without any matching Leistung the record stays null, so no 9204 package is
					// produced even when BSNRs exist.
					if (foundRVLeistungDidUse)
					{
						record = new PackageData();
						record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Bsnr_RVVersorgtenStatistik;
						foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLaNr in bsnrLaNrs)
						{
							// Each BSNR must resolve to a cost center the base class can find. If
							// one does not resolve, the exception below aborts the whole package,
							// including BSNRs already written.
							CostCenter bsnrCostCenter = FindCostCenterByBSNR(bsnrLaNr.Key);
							if (bsnrCostCenter != null)
							{
								SubPackageData bsnrPackage = NewPackage(record, FieldKey.BSNR, bsnrLaNr.Key);
								// The RoundRobin settings are read per cost center. If a setting
								// is absent, the defaults apply: no participation, unit use 0, and
								// an empty materials string, which Split turns into one empty
								// entry.
								IPropertyContainer prop = PropertyServiceProvider.PropertyService.GetPropertyContainer(bsnrCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
								bool rvParticipation = prop.GetBoolean("RV_Participation", false);
								long rvUnitUse = prop.GetInt64("RV_UnitUse", 0);
								// Pipe-separated flags, indexed by MaterialID minus one.
								// MaterialID 3 reads the third entry, and "1" marks the material
								// as selected. MaterialID must be at least 1. IDs beyond the
								// number of entries count as unselected.
								string[] rvMaterials = prop.GetString("RV_Materials", string.Empty).Split('|');
								// A participating BSNR gets RVVerordnung "1" and child fields
								// taken from its own certificates. A non-participating BSNR gets
								// only RVVerordnung "0".
								if (rvParticipation)
								{
									SubPackageData materialKopfPackage = NewPackage(bsnrPackage, FieldKey.RVVerordnung, "1");
									long[] countOfAllRVCertificates = new long[1];
									List<RVCertificate> materialRVCertList = new RoundRobinData(db).GetRVCertificates(bsnrCostCenter.ID, string.Empty, countOfAllRVCertificates, DateTime.MinValue);
									// If the cost center has no certificates, RVVerordnung "1" is
									// written with no children.
									if (materialRVCertList != null && materialRVCertList.Count > 0)
									{
										// With unit use 0, RVEinheitenverbrauch "0" is written
										// with no manufacturer entries under it.
										if (rvUnitUse == 0)
										{
											NewPackage(materialKopfPackage, FieldKey.RVEinheitenverbrauch, rvUnitUse.ToString());
										}
										else
										{
											// With a non-zero unit use, each certificate of Typ 2
											// whose material is selected adds an RVMaterialTyp
											// field, with its manufacturer as a child, under the
											// unit-use field.
											SubPackageData matForUnitUsePackage = NewPackage(materialKopfPackage, FieldKey.RVEinheitenverbrauch, rvUnitUse.ToString());
											for (int i = 0; i < materialRVCertList.Count; i++)
											{
												if (materialRVCertList[i].Typ == 2 && 
													materialRVCertList[i].MaterialID <= rvMaterials.Length &&
													rvMaterials[materialRVCertList[i].MaterialID - 1] == "1")
												{
													NewPackage(
														NewPackage(matForUnitUsePackage, FieldKey.RVMaterialTyp, materialRVCertList[i].Unittyp),
														FieldKey.RVHersteller, materialRVCertList[i].Manufacturer);
												}
											}
										}
										// Every certificate, selected or not, adds an
										// analyte-number field under RVVerordnung. Its child
										// RVMaterialUse holds materialused.
										for (int i = 0; i < materialRVCertList.Count; i++)
										{
											// With materials "1|0|1": MaterialID 3 and Typ 1 gives
											// "1". MaterialID 2 gives "0". MaterialID 4 is out of
											// range and gives "0". A selected Typ 2 certificate
											// gives "0" when unit use is 0 and "2" otherwise.
											long materialused = 0;
											if (materialRVCertList[i].MaterialID <= rvMaterials.Length &&
												rvMaterials[materialRVCertList[i].MaterialID - 1] == "1")
											{
												if (rvUnitUse == 0 && materialRVCertList[i].Typ == 2)
												{
													materialused = 0;
												}
												else
												{
													materialused = materialRVCertList[i].Typ;
												}
											}
											NewPackage(
												NewPackage(materialKopfPackage, FieldKey.RVMaterialAnalyUseNumber, materialRVCertList[i].AnalytID),
												FieldKey.RVMaterialUse, materialused.ToString());
										}
									}
								}
								else
								{
									NewPackage(bsnrPackage, FieldKey.RVVerordnung, "0");
								}
							}
							else
							{
								// Raised when a BSNR has no matching cost center among those
								// FindCostCenterByBSNR can reach. The message asks the user to
								// switch accounts or change access rights.
								throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
							}
						}
					}
				}
			}
			return record;
		}
		#endregion
		#region KVDT 4.21 0104
		/// <summary>
		/// Generates the 0104 Notfall Schein KVDT package.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns>The generated 0104 Notfall Schein KVDT package.</returns>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData record = new PackageData();
			// The common 3000/4000/5000/6000/3670 fields come first. The type is set afterwards,
			// and the 0104-specific fields are appended after them.
			ParseCommonPackages(container, record);
			record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Schein_Notfall;
			NotfallSchein notfallSchein = container.Schein as NotfallSchein;
			if (notfallSchein != null)
			{
				// Gueltig_Quartal is written only when both bounds are set. Its value is the two
				// yyyyMMdd dates joined into one 16-digit string.
				if (notfallSchein.FK4125Von.HasValue)
				{
					if (notfallSchein.FK4125Bis.HasValue)
					{
						NewPackage(record, FieldKey.Gueltig_Quartal,
							notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
							+ notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			// If the Schein is not a NotfallSchein, the record holds only the common fields.
			if (notfallSchein != null)
			{
				NewOptionalPackage(record, FieldKey.uur_Allgemein, notfallSchein.FK4126);
				NewPackage(record, FieldKey.Netto_Schein_Nr, notfallSchein.FK4243);
			}
			return record;
		}
		#endregion KVDT 4.21 0104
		#region KVDT 4.21 0103
		/// <summary>
		/// Generates the 0103 Beleg Schein KVDT package.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns>The generated 0103 Beleg Schein KVDT package.</returns>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData record = new PackageData();
			ParseCommonPackages(container, record);
			record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Schein_BelegaerztlicheBehandlung;
			BelegaerztlicheBehandlung belegSchein = container.Schein as BelegaerztlicheBehandlung;
			// The last-consultation day is the Schein's creation date, not a date taken from a
			// visit.
			NewPackage(record, FieldKey.Letzte_Konsultation_Tag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			if (belegSchein != null)
				NewOptionalPackage(record, FieldKey.uur_Allgemein, belegSchein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(record, FieldKey.Entbindung_Tag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// For any Schein that is not a BelegaerztlicheBehandlung, the record ends after the
			// common fields, the consultation day and the delivery day.
			if (belegSchein == null)
			{
				return record;
			}
			// For the Belegueberweisung subgroup, the reason and both diagnosis texts are added.
			// The referral order is written with its urgency even when FK4218 is empty; other
			// subgroups write it only when FK4218 has text.
			if (belegSchein.FK4239 == ScheinUntergruppe.Belegueberweisung)
			{
				AddTo(record, Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldKey.Begruendung_Konsultation, belegSchein.FK4205, 60);
				AddTo(record, Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldKey.Vermutete_Diagnose, belegSchein.FK4207, 60);
				AddTo(record, Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldKey.Backup_Vermutete_Diagnose, belegSchein.FK4208, 60);
				NewPackage(
					NewPackage(record, FieldKey.Ueberweisungsauftrag, belegSchein.FK4218),
					FieldKey.Dringlichkeit, belegSchein.FK4242);
			}
			else if (!string.IsNullOrEmpty(belegSchein.FK4218))
			{
				NewPackage(
					NewPackage(record, FieldKey.Ueberweisungsauftrag, belegSchein.FK4218),
					FieldKey.Dringlichkeit, belegSchein.FK4242);
			}
			// Each inpatient period becomes one Inanspruchnahme_Zeitraum field, with its from and
			// to dates joined as yyyyMMdd.
			foreach (Dorrezo.Evlerio.Beo.ScheinManagement.FK4233 inPatientSince in belegSchein.FK4233)
			{
				NewPackage(record, FieldKey.Inanspruchnahme_Zeitraum,
					inPatientSince.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
					+ inPatientSince.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (belegSchein != null && belegSchein.FK4204)
			{
				NewPackage(record, FieldKey.Hoher_Konsultationsbedarf, "1");
			}

			return record;
		}
		#endregion KVDT 4.21 0103
		#region KVDT 4.21 0102
		/// <summary>
		/// Generates the 0102 Ueberweisung header package.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns>The generated 0102 Ueberweisung header package.</returns>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData record = new PackageData();
			ParseCommonPackages(container, record);
			record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Schein_Ueberweisung;
			// As in 0103, the last-consultation day comes from the Schein's creation date.
			NewPackage(record, FieldKey.Letzte_Konsultation_Tag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Ueberweisung ueberweisung = container.Schein as Ueberweisung;
			if (ueberweisung != null)
			{
				if (ueberweisung.FK4125Von.HasValue)
				{
					if (ueberweisung.FK4125Bis.HasValue)
					{
						NewPackage(record, FieldKey.Gueltig_Quartal,
							ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
							+ ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			if (ueberweisung != null)
				NewOptionalPackage(record, FieldKey.uur_Allgemein, ueberweisung.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(record, FieldKey.Entbindung_Tag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (ueberweisung == null)
			{
				return record;
			}
			// For Direktabrechnung and Budgetschein, the reason FK4205 is passed to AddTo even
			// when null. In the other subgroups, each of the three texts is added only when it is
			// not null.
			if (ueberweisung.FK4239 == ScheinUntergruppe.Direktabrechnung)
			{
				AddTo(record, FieldKey.Begruendung_Konsultation, ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
				{
					AddTo(record, FieldKey.Vermutete_Diagnose, ueberweisung.FK4207, 60);
				}
				if (ueberweisung.FK4208 != null)
				{
					AddTo(record, FieldKey.Backup_Vermutete_Diagnose, ueberweisung.FK4208, 60);
				}
			}
			else if (ueberweisung.FK4239 == ScheinUntergruppe.Budgetschein)
			{
				AddTo(record, FieldKey.Begruendung_Konsultation, ueberweisung.FK4205, 60);
				if (ueberweisung.FK4207 != null)
				{
					AddTo(record, FieldKey.Vermutete_Diagnose, ueberweisung.FK4207, 60);
				}
				if (ueberweisung.FK4208 != null)
				{
					AddTo(record, FieldKey.Backup_Vermutete_Diagnose, ueberweisung.FK4208, 60);
				}
			}
			else
			{
				if (ueberweisung.FK4205 != null)
				{
					AddTo(record, FieldKey.Begruendung_Konsultation, ueberweisung.FK4205, 60);
				}
				if (ueberweisung.FK4207 != null)
				{
					AddTo(record, FieldKey.Vermutete_Diagnose, ueberweisung.FK4207, 60);
				}
				if (ueberweisung.FK4208 != null)
				{
					AddTo(record, FieldKey.Backup_Vermutete_Diagnose, ueberweisung.FK4208, 60);
				}
			}
			// A non-empty referral order is written with its urgency as a child. Without one, the
			// treatment-until value FK4219 is written in its place.
			if (!string.IsNullOrEmpty(ueberweisung.FK4218))
			{
				NewPackage(
					NewPackage(record, FieldKey.Ueberweisungsauftrag, ueberweisung.FK4218),
					FieldKey.Dringlichkeit, ueberweisung.FK4242);
			}
			else
			{
				NewPackage(record, FieldKey.Behandlung_bis, ueberweisung.FK4219);
			}
			if (!string.IsNullOrEmpty(ueberweisung.FK4220))
			{
				NewPackage(record, FieldKey.Notwendige_Informationen, ueberweisung.FK4220);
			}
			// Only Budgetschein and BergwerkUndSeefahrer write the referral type, order number and
			// GNR fields. For an UeberweisungsArt value not listed below, no Ueberweisungsart
			// field is written.
			if (ueberweisung.FK4239 == ScheinUntergruppe.Budgetschein
				|| ueberweisung.FK4239 == ScheinUntergruppe.BergwerkUndSeefahrer)
			{
				switch (ueberweisung.FK4221)
				{
					case UeberweisungsArt.Konsil:
						NewPackage(record, FieldKey.Ueberweisungsart, "4");
						break;
					case UeberweisungsArt.Mitbehandlung:
						NewPackage(record, FieldKey.Ueberweisungsart, "1");
						break;
					case UeberweisungsArt.Weiterbehandlung:
						NewPackage(record, FieldKey.Ueberweisungsart, "2");
						break;
					// This referral type is coded "1" for BergwerkUndSeefahrer and "3" for
					// Budgetschein.
					case UeberweisungsArt.WeiterbehandlungFuerDSNehmendeAerzte:
						if (ueberweisung.FK4239 == ScheinUntergruppe.BergwerkUndSeefahrer)
						{
							NewPackage(record, FieldKey.Ueberweisungsart, "1");
						}
						else
						{
							NewPackage(record, FieldKey.Ueberweisungsart, "3");
						}
						break;
				}
				// The order number is written only when present, and the Scheinart FK4241 is added
				// as its child.
				if (!string.IsNullOrEmpty(ueberweisung.FK4217))
				{
					NewPackage(
						NewPackage(record, FieldKey.Auftragsnummer, ueberweisung.FK4217),
						FieldKey.Scheinart, ueberweisung.FK4241);
				}
				if (!string.IsNullOrEmpty(ueberweisung.FK4229))
				{
					NewPackage(record, FieldKey.GNR_Ueberweisung, ueberweisung.FK4229);
				}
			}
			
			// When FK4234 is set, the psychotherapy block is built from the FK4235 approval dates.
			if (ueberweisung.FK4234)
			{
				ParsePsychoTherapy(ueberweisung.FK4235, record);
			}
			if (ueberweisung != null && ueberweisung.FK4204)
			{
				NewPackage(record, FieldKey.Hoher_Konsultationsbedarf, "1");
			}
			return record;
		}
		#endregion KVDT 4.21 0102
		#region KVDT 4.21 0101
		/// <summary>
		/// Generates the 0101 Ambulanter Schein KVDT package.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <returns>The generated 0101 Ambulanter Schein KVDT package.</returns>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData record = new PackageData();
			ParseCommonPackages(container, record);
			record.Type = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType.Schein_AmbulanteBehandlung;
			NewPackage(record, FieldKey.Letzte_Konsultation_Tag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			AmbulanteBehandlung amb = container.Schein as AmbulanteBehandlung;
			if (amb != null)
			{
				// As in 0102 and 0104, Gueltig_Quartal needs both bounds. Only the order of the
				// checks differs.
				if (amb.FK4125Bis.HasValue)
				{
					if (amb.FK4125Von.HasValue)
					{
						NewPackage(record, FieldKey.Gueltig_Quartal,
							amb.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
							+ amb.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}
			if (amb != null)
				NewOptionalPackage(record, FieldKey.uur_Allgemein, amb.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(record, FieldKey.Entbindung_Tag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (amb != null && amb.FK4234)
			{
				ParsePsychoTherapy(amb.FK4235, record);
			}
			// FK4236 adds P_Ziff_24 "1", and FK4204 adds Hoher_Konsultationsbedarf "1".
			if (amb != null && amb.FK4236)
			{
				NewPackage(record, FieldKey.P_Ziff_24, "1");
			}
			if (amb != null && amb.FK4204)
			{
				NewPackage(record, FieldKey.Hoher_Konsultationsbedarf, "1");
			}
			return record;
		}


		/// <summary>
		/// Writes P_Ziff_23 "1" even when the list is empty. Each approval date becomes a child,
		/// with an optional validity date under it, and ParseBewilligteLeistung fills that child
		/// with its approved services.
		/// </summary>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			SubPackageData psychotherapySubPackage = NewPackage(scheinData, FieldKey.P_Ziff_23, "1");
			foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
			{
				SubPackageData anerkennungSS295SubPackage = NewPackage(psychotherapySubPackage, FieldKey.P_Anerkennungsbescheiddatum, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				if (anerkennungsBescheidDatum.FK4247.HasValue)
				{
					NewPackage(anerkennungSS295SubPackage, FieldKey.P_Anerkennungsbescheidgueltigkeit, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
				ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungSS295SubPackage);
			}
		}

		#endregion KVDT 4.21 0101
		#endregion KVDT 4.21 Packages

		#region KVDT 4.21 Helper Methods
		/// <summary>
		/// Appends the fields every Schein package shares. The call order fixes their order in the
		/// record: patient and card, Schein, Leistungen, diagnoses, then permanent diagnoses.
		/// </summary>
		private void ParseCommonPackages(
									KVKScheinContainer container,
									PackageData scheinData)
		{
			// AKR_Aktiv is read once. Both diagnosis passes use it to keep only diagnoses marked
			// IsAbrechnungsrelevant.
			bool akrAktiv = CurrentCostCenter.AKR_Aktiv;
			#region 3000
			Parse3000(container, scheinData);
			#endregion 3000
			#region 4000
			Parse4000(container, scheinData);
			#endregion 4000
			#region 5000
			Parse5000(container, scheinData);
			#endregion 5000
			#region 6000
			Parse6000(container, scheinData, akrAktiv);
			#endregion 6000
			#region 3670
			Parse3670(container, scheinData, akrAktiv);
			#endregion 3670
		}

		/// <summary>
		/// Generates the 3670 Permanent Diagnoses packages to the scheinData
		/// </summary>
		/// <param name="container">The Schein container.</param>
		/// <param name="scheinData">The schein data.</param>
		/// <param name="AKRAktiv">If set to <c>true</c> parses only the AKR diagnosis.</param>
		private static void Parse3670(
											KVKScheinContainer container,
											PackageData scheinData, 
											bool AKRAktiv)
		{
			// When AKR is off, every permanent diagnosis is written. When it is on, only those
			// marked IsAbrechnungsrelevant are written.
			foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
			{
				if (!AKRAktiv || diag.IsAbrechnungsrelevant)
				{
					SubPackageData permanentDiagnose =
						NewPackage(
							scheinData,
							FieldKey.Standarddiagnose,
							diag.PermanentDiagnosis.FK3673);
					// The sureness is always written here, even when undefined, unlike the 6000
					// diagnoses. The side is written only when it is not Undefined.
					NewPackage(permanentDiagnose, FieldKey.Diagnosesicherheit_PS, DiagnosticSurenessToString(diag.FK3674));
					if (diag.FK3675 != SideLocalization.Undefined)
					{
						NewPackage(permanentDiagnose, FieldKey.Seitenlokalisation_PS,
							SideLocalizationToString(diag.FK3675));
					}
					AddTo(permanentDiagnose, FieldKey.Erlaeuterung_Ziffer_PS,
						diag.FK3676, 60);
					AddTo(permanentDiagnose, FieldKey.Ziffer_Version_PS,
						diag.FK3677, 60);
				}
			}
		}

		/// <summary>
		/// Generates the 6000 Diagnosis packages to the scheinData
		/// </summary>
		/// <param name="container">The Schein container.</param>
		/// <param name="scheinData">The schein data.</param>
		/// <param name="AKRAktiv">If set to <c>true</c> parses only the AKR diagnosis.</param>
		private static void Parse6000(
											KVKScheinContainer container,
											PackageData scheinData,
											bool AKRAktiv)
		{
			// Follows the same AKR filter as Parse3670, writing each kept diagnosis as a Diagnose
			// field with its FK6001 code.
			foreach (ScheinDiagnosis diag in container.Diagnoses)
			{
				if (!AKRAktiv || diag.IsAbrechnungsrelevant)
				{
					SubPackageData diagnose =
						NewPackage(
							scheinData,
							FieldKey.Diagnose,
							diag.CustomDiagnosis.Diagnosis.FK6001);
					// Sureness is written only for a named enum member other than Undefined. This
					// skips integer values cast into the enum that have no member.
					if (diag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness),diag.FK6003))
					{
						NewPackage(diagnose, FieldKey.Diagnosesicherheit,
							DiagnosticSurenessToString(diag.FK6003));
					}
					if (diag.FK6004 != SideLocalization.Undefined)
					{
						NewPackage(diagnose, FieldKey.Seitenlokalisation,
							SideLocalizationToString(diag.FK6004));
					}
					AddTo(diagnose, FieldKey.Erlaeuterung_Ziffer,
						diag.FK6006, 60);
					AddTo(diagnose, FieldKey.Ziffer_Version,
						diag.FK6008, 60);
				}
			}
		}

		/// <summary>
		/// Generates the 5000 Leistung packages to the scheinData
		/// </summary>
		/// <param name="container">The Schein container.</param>
		/// <param name="scheinData">The schein data.</param>
		private void Parse5000(
											KVKScheinContainer container,
											PackageData scheinData)
		{
			// Each patient visit opens one date field, and every Leistung of that visit becomes a
			// child of it.
			foreach (PatientVisit patientVisit in container.Leistung.Keys)
			{
				SubPackageData leistung =
					NewPackage(scheinData, FieldKey.Datum_Leistung,
						patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				foreach (Leistung leistungItem in container.Leistung[patientVisit])
				{
					SubPackageData leistungskatalogLeistung =
						NewPackage(leistung, FieldKey.Abrechnungs_Ziffer,
							leistungItem.FK5001);
					
					// The factor is written only for quantities from 2 to 999, zero-padded to
					// three digits: 5 becomes "005" and 12 becomes "012". A quantity of 1, or of
					// 1000 or more, writes no factor.
					if (leistungItem.Quantity > 1 && leistungItem.Quantity < 1000)
					{
						NewPackage(
							leistungskatalogLeistung,
							FieldKey.Faktor,
							leistungItem.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0')
							);
					}
					// These sub-packages are created with a null parent. Further down, some are
					// attached with SubPackages.AddLast, and others only give their Value to
					// another package.
					SubPackageData zusatzBefund = null;
					SubPackageData zusatzKomplementaer = null;
					SubPackageData zusatzAELrueckwaerts = null;
					SubPackageData zusatzBetroffenBereich = null;
					SubPackageData zusatzNotwendigeTopogrKoord = null;
					SubPackageData zusatzTopogrKoordFlaeche = null;
					List<LeistungsZusatz> ueberweisungsNehmerList = new List<LeistungsZusatz>();
					List<LeistungsZusatz> ueberweisungsNehmerBemerkungListe = new List<LeistungsZusatz>();
					SubPackageData zusatzTopogrKoordAxis = null;
					SubPackageData zusatzTopogrKoordHinweis = null;
					SubPackageData zusatzRechtsLinksSeiteDimension = null;
					SubPackageData zusatzRechtsLinksSeiteKoordinaten = null;

					// The texts of these Zusatzangaben are gathered before the loop. Their cases
					// in the switch below are empty so that they are not written a second time.
					string tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Komplementaertherapie_ErgaenzendeKompression, leistungItem.Zusatzangaben);
					// A value that is empty or only whitespace is skipped.
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						zusatzKomplementaer = NewPackage(null, FieldKey.KT_Komplementaertherapie_ERG, tempValue);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.DII_LinkeOberEXT_Angabe5, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						AddChunkedDataToPackage(leistungskatalogLeistung, FieldKey.DI_LinkeOberEXT_Angabe5, tempValue, 60);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.DII_LinkeUnterEXT_Angabe6, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						AddChunkedDataToPackage(leistungskatalogLeistung, FieldKey.DI_LinkeUnterEXT_Angabe6, tempValue, 60);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.DII_LinkeFerseDigitus2bis5_Angabe4, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						AddChunkedDataToPackage(leistungskatalogLeistung, FieldKey.DI_LinkeFerseDigitus2bis5_Angabe4, tempValue, 60);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.DII_TeilgeraetHauptgeraetArt_Angabe14, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						AddChunkedDataToPackage(leistungskatalogLeistung, FieldKey.DI_TeilgeraetHauptgeraetArt_Angabe14, tempValue, 60);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Neue_Topogr_Koordinate_Angabe70, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						// The texts of Angabe 70 and 71 are kept only as values. They are appended
						// to the area or axis package below, and only if that package exists.
						zusatzRechtsLinksSeiteDimension = NewPackage(null, FieldKey.KP_NeuetoprographischeKoordinate_Angabe70, tempValue);
					}
					tempValue = GetAllZusatztexteForZusatz(GnrZusatzangabe.Rechts_Links_Seite_Koordinaten_Angabe71, leistungItem.Zusatzangaben);
					if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(tempValue.Trim()))
					{
						zusatzRechtsLinksSeiteKoordinaten = NewPackage(null, FieldKey.KP_RLS_Koordinaten_Angabe71, tempValue);
					}

					// Assigned cases overwrite their variable, so when one Zusatzangabe occurs
					// more than once, the last occurrence wins. Directly written cases add one
					// field per occurrence.
					foreach (LeistungsZusatz leistungsZusatz in leistungItem.Zusatzangaben)
					{
						switch (leistungsZusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.fz_ZulaessigesUeberweisungsdatum_Ziffer425:
								// The date text goes through ReverseDate before it is written. The
								// same applies to both JahrVeranlassung fields.
								NewPackage(leistungskatalogLeistung, FieldKey.fz_Ziffer_425, ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.Komplementaertherapie_QualifikationFortbildung:
								NewPackage(leistungskatalogLeistung, FieldKey.kt_QualifFortbildung,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Ziffer425_FreierText:
								// Free text for Ziffer 425 is dropped for the ZystENWuerfelzahnen
								// Schein type.
								if (container.Schein.ScheinType != ScheinType.ZystENWuerfelzahnen)
								{
									NewPackage(leistungskatalogLeistung, FieldKey.ziffer425_freiertext,
										leistungsZusatz.Zusatztext);
								}
								break;
							case GnrZusatzangabe.AKR_KorpAnderer_Region_AnzahlSpezifityKoerperregion_Angabe41:
								NewPackage(leistungskatalogLeistung, FieldKey.akr_anz_korpteil_region, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.zv_ZusatzinformationPflichtKRinWelcheZiffer:
								NewPackage(leistungskatalogLeistung, FieldKey.zv_Zusatzinfo,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.JahrVeranlassung_FachSpeziLNR:
								NewPackage(leistungskatalogLeistung, FieldKey.F_JahrVeranlassungDurchLNR,
									ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.Pruefnummer_Angabe1:
								NewPackage(leistungskatalogLeistung, FieldKey.LP_PruefnummerEnddatum,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Pruefnummer_Angabe2:
								NewPackage(leistungskatalogLeistung, FieldKey.LP_PruefnummerGueltigkeitsdatum,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DII_LinksRechtsseitig_Angabe2:
								NewPackage(leistungskatalogLeistung, FieldKey.DI_LinksrechtsseitigAngabe2,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AKR_Version_Angabe43:
								// Held until the loop ends. It is attached only under the
								// AKR_Anatomieart package; without that package it is not written.
								zusatzBetroffenBereich = NewPackage(null, FieldKey.AKR_Betroffene_Bereich_ANG44, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AKR_Hauptmerkmal_Differenzierung_Angabe46:
								zusatzTopogrKoordHinweis = NewPackage(null, FieldKey.AKR_Hauptmerkmal_ANG46, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.KT_Knoechelregionenbeteiligung_Angabe34:
								zusatzNotwendigeTopogrKoord = NewPackage(null, FieldKey.KT_zusatzkennz_notw_topogr_Kk,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.JahrVeranlassung_FachSpeziFN:
								NewPackage(leistungskatalogLeistung, FieldKey.F_JahrVveranlassungDurchFN,
									ReverseDate(leistungsZusatz.Zusatztext));
								break;
							case GnrZusatzangabe.KT_Anzahl_betroffener_Knoechelregionen_Angabe35:
								// Angabe 35 and Angabe 3 entries are collected here and paired by
								// GroupPosition after the loop.
								ueberweisungsNehmerList.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe.DII_TempDrainagebeutel_Angabe31:
								NewPackage(leistungskatalogLeistung, FieldKey.DII_TempDrainagebeutel_Angabe31,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Zaehnezaehlung_DualvisModus:
								NewPackage(leistungskatalogLeistung, FieldKey.Zahnezaehlungdualvismod,
									leistungsZusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.ZahlEigenanteil:
								NewPackage(leistungskatalogLeistung, FieldKey.ZahlungspflichtEigenanteil,
									leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DCFlapCulture:
								NewPackage(leistungskatalogLeistung, FieldKey.DCFlapCulture, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AKR_Anatomieart_Angabe42:
								zusatzBefund = NewPackage(null, FieldKey.AKR_Anatomieart_ANG42, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DCEXTMaterial_Angabe3:
								ueberweisungsNehmerBemerkungListe.Add(leistungsZusatz);
								break;
							case GnrZusatzangabe.QuantitativesWert_Angabe38:
								NewPackage(leistungskatalogLeistung, FieldKey.Quantitativer_Wert_ANG38, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AKR_Anforderungserfuellung_Angabe45:
								zusatzAELrueckwaerts = NewPackage(null, FieldKey.AEL_Ergaenzung_Kompression_Rueckwarts, leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Neue_Topogr_KoordinateFlaechenform:
								// An empty text is written as "999999" for the area form and the
								// axis orientation alike.
								zusatzTopogrKoordFlaeche = NewPackage(null, FieldKey.ComplexFlaeche, string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Neue_Topogr_KoordinateAxisorientierung:
								zusatzTopogrKoordAxis = NewPackage(null, FieldKey.ComplexFlaecheAxis, string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
								break;
							// The Zusatzangaben listed from here on produce no field in this loop.
							case GnrZusatzangabe.DT_Thermometer_Freitext_Reserve_Angabe29:
								break;
							case GnrZusatzangabe.veb_KostentraegerZuschlagNotdienst:
								break;
							case GnrZusatzangabe.DS_Dermatoscopkennzeichnung_Angabe35:
								break;
							case GnrZusatzangabe.DCCavavac_Angabe5:
								break;
							case GnrZusatzangabe.DII_LinkeFerseDigitus2bis5_Angabe4:
								break;
							case GnrZusatzangabe.Pruefnummer_Angabe3:
								break;
							case GnrZusatzangabe.Komplementaertherapie_ErgaenzendeKompression:
								break;
							case GnrZusatzangabe.Streichelgeraete_Angabe30:
								break;
							case GnrZusatzangabe.DII_LinkeOberEXT_Angabe5:
								break;
							case GnrZusatzangabe.DII_LinkeUnterEXT_Angabe6:
								break;
							case GnrZusatzangabe.Einheiten_Kuve_Angabe19:
								break;
							case GnrZusatzangabe.AEL_BauartMarke_Angabe21:
								break;
							case GnrZusatzangabe.PeVataDruckwert_mmHG_Angabe26:
								break;
							case GnrZusatzangabe.PeVataStuetzstrumpf_Angabe27:
								break;
							case GnrZusatzangabe.PeVataFreierText_Angabe28:
								break;
							case GnrZusatzangabe.DII_EigenmaterialVerwenflag_Erbringung_US0013:
								break;
							case GnrZusatzangabe.KT_UngeeigneteBehandlungsmethode_Angabe29:
								break;
							case GnrZusatzangabe.fz_Ziffer_E35_RaumzuschlambulanteOP_Angabe27:
								break;
							case GnrZusatzangabe.DII_TeilgeraetHauptgeraetArt_Angabe14:
								break;
							case GnrZusatzangabe.veb_KostentraegerZusatzentferungDruckkratschen_Angabe29:
								break;
						}
					}
					// Each package built in the loop is attached only after it has been given its
					// dependent value. A dependent value whose carrier is missing is not written.
					if (zusatzNotwendigeTopogrKoord != null)
					{
						if (zusatzKomplementaer != null)
						{
							AddChunkedDataToPackage(zusatzNotwendigeTopogrKoord,
								FieldKey.KT_Komplementaertherapie_ERG,
								zusatzKomplementaer.Value, 60);
						}
						leistungskatalogLeistung.SubPackages.AddLast(zusatzNotwendigeTopogrKoord);
					}
					// The affected-area package goes under the anatomy package, and the hint goes
					// under the AEL package. Neither is written without its parent.
					if (zusatzBefund != null)
					{
						if (zusatzBetroffenBereich != null)
						{
							zusatzBefund.SubPackages.AddLast(zusatzBetroffenBereich);
						}
						leistungskatalogLeistung.SubPackages.AddLast(zusatzBefund);
					}
					if (zusatzAELrueckwaerts != null)
					{
						if (zusatzTopogrKoordHinweis != null)
						{
							zusatzAELrueckwaerts.SubPackages.AddLast(zusatzTopogrKoordHinweis);
						}
						leistungskatalogLeistung.SubPackages.AddLast(zusatzAELrueckwaerts);
					}
					if (zusatzTopogrKoordFlaeche != null)
					{
						if (zusatzRechtsLinksSeiteDimension != null)
						{
							AddChunkedDataToPackage(zusatzTopogrKoordFlaeche,
								FieldKey.KP_NeuetoprographischeKoordinate_Angabe70,
								zusatzRechtsLinksSeiteDimension.Value, 60);
						}
						leistungskatalogLeistung.SubPackages.AddLast(zusatzTopogrKoordFlaeche);
					}
					if (zusatzTopogrKoordAxis != null)
					{
						if (zusatzRechtsLinksSeiteKoordinaten != null)
						{
							AddChunkedDataToPackage(zusatzTopogrKoordAxis,
								FieldKey.KP_RLS_Koordinaten_Angabe71,
								zusatzRechtsLinksSeiteKoordinaten.Value, 60);
						}
						leistungskatalogLeistung.SubPackages.AddLast(zusatzTopogrKoordAxis);
					}
					// Each Angabe 35 entry gets one Komplementaer_KP1 field. The first remaining
					// Angabe 3 entry with the same GroupPosition becomes its child and is removed,
					// so every remark is used at most once and unmatched remarks are dropped.
					foreach (LeistungsZusatz ueberweisungsNehmer in ueberweisungsNehmerList)
					{
						SubPackageData katheterLeistung = NewPackage(leistungskatalogLeistung, FieldKey.Komplementaer_KP1, ueberweisungsNehmer.Zusatztext);
						for (int i = 0; i < ueberweisungsNehmerBemerkungListe.Count; i++)
						{
							if (ueberweisungsNehmer.GroupPosition == ueberweisungsNehmerBemerkungListe[i].GroupPosition)
							{
								NewPackage(katheterLeistung, FieldKey.Komplementaer_KP1_Angabe3, ueberweisungsNehmerBemerkungListe[i].Zusatztext);
								ueberweisungsNehmerBemerkungListe.RemoveAt(i);
								break;
							}
						}
					}
					// Each Leistung ends with its BSNR, taken from GetBSNRForLeistung, and its
					// LANR. The ASV team number follows only when present.
					string bsnr = GetBSNRForLeistung(leistungItem);
					NewPackage(leistungskatalogLeistung, FieldKey.Arzt_Betriebsstaettennummer, bsnr);
					NewPackage(leistungskatalogLeistung, FieldKey.Arzt_LANR, leistungItem.Lanr);
					if (!string.IsNullOrEmpty(leistungItem.ASVNr))
					{
						NewPackage(leistungskatalogLeistung, FieldKey.ASV_Teamnummer, leistungItem.ASVNr);
					}
				}
			}
		}

		/// <summary>
		/// Generates the 4000 Schein packages to the scheinData.
		/// </summary>
		/// <param name="container">The Schein container.</param>
		/// <param name="scheinData">The schein data that the packages are added to.</param>
		private static void Parse4000(
											KVKScheinContainer container,
											PackageData scheinData)
		{
			// Set when the card has a last-read date. It controls the fallback valid-from date and
			// the insurance extension below.
			bool foundReadDate = false;
			NewPackage(scheinData, FieldKey.Behandlungsausweis_Nr,
						container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);
			NewPackage(scheinData, FieldKey.Kostentraegergruppe,
						KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
			// The reader approval number is written trimmed, and only when it holds non-whitespace
			// text.
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				NewPackage(scheinData, FieldKey.KarteLesegeraete_Zulassungs_Nr,
							container.KVK.ReaderApprovalNumber.Trim());
			}
			if (container.KVK.LastRead.HasValue)
			{
				foundReadDate = true;
				NewPackage(scheinData, FieldKey.Datum_Letztes_Stecken, 
							container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// If the card has no valid-from date but was read and has a CDM version, the fixed
			// string in defaultValidFromDate is written instead.
			if (container.KVK.ValidFrom.HasValue)
			{
				NewPackage(scheinData, FieldKey.gueltig_von,
							container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else if (foundReadDate && !string.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				string defaultValidFromDate = "20111001";
				NewPackage(scheinData, FieldKey.gueltig_von, defaultValidFromDate);
			}
			if (container.KVK.ValidUntil.HasValue)
			{
				NewPackage(scheinData, FieldKey.gueltig_bis,
							container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// A seven-character IK gets "10" in front and becomes nine characters. Any other
			// length, and an empty or null value, is passed on unchanged.
			string tempIKNumber = container.KVK.IK;
			if (!string.IsNullOrEmpty(tempIKNumber)
				&& tempIKNumber.Length == 7)
			{
				tempIKNumber = "10" + tempIKNumber;
			}
			NewPackage(scheinData, FieldKey.Kostentraeger,
						tempIKNumber);
			// The original insurer name is written only for a card that was read. It is trimmed
			// and cut to 45 characters.
			if (foundReadDate)
			{
				string tempVersicherungsExt = container.KVK.OriginalKVName;
				if (!string.IsNullOrWhiteSpace(tempVersicherungsExt))
				{
					if (tempVersicherungsExt.Trim().Length > 45)
					{
						NewPackage(scheinData, FieldKey.VersicherungsExtension,
									tempVersicherungsExt.Trim().Substring(0, 45));
					}
					else
					{
						NewPackage(scheinData, FieldKey.VersicherungsExtension,
							tempVersicherungsExt.Trim());
					}
				}
			}
			// The special-group and DMP codes are written as the integer values of their enums,
			// and skipped when Undefined.
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
			{
				NewPackage(scheinData, FieldKey.BesPersonengruppe,
							((int)container.KVK.BesPersonengruppe).ToString());
			}
			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
			{
				NewPackage(scheinData, FieldKey.DMPKennzeichen,
							((int)container.KVK.DmpKennzeichen).ToString());
			}
			NewPackage(scheinData, FieldKey.GebuehrOrdnung,
						GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.Abrechnungsgebiet,
						AbrechnungsGebietToString(container.Schein.FK4122));
			if (container.Schein.FK4123 != PersonenKreis.Undefined)
			{
				NewPackage(scheinData, FieldKey.Personenkreis,
							PersonenKreisToString(container.Schein.FK4123));
			}
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are removed from the case number, so "12-34-5" becomes "12345".
				string tempCaseId = container.Schein.FK4124.Replace("-", "");
				NewPackage(scheinData, FieldKey.Fallnummer,
							tempCaseId);
			}
			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.Zuzahlung_Ausgeschlossen, "1");
			}
			// The sub-group is always written, as the last field of the 4000 block.
			NewPackage(scheinData, FieldKey.ScheinUntergruppe, 
						ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Generates the 3000 Patient and KVK packages to the scheinData.
		/// </summary>
		/// <param name="container">The Schein container.</param>
		/// <param name="scheinData">The schein data that the packages are added to.</param>
		private static void Parse3000(
									KVKScheinContainer container,
									PackageData scheinData)
		{
			// Also holds the name, address and membership fields. Name and FirstName are read with
			// .Length and no null check, so both must be set.
			KVK kvkData = container.KVK;
			// save schein number as string
			string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// Despite its name, this pattern matches only a string of 6 to 12 digits, such as
			// "1234567".
			const string ALPHABETIC_START_NUMERIC_REMAINDER = @"^\d{6,12}$";
			// Matches one uppercase letter followed by exactly nine digits, such as "A123456789".
			const string ALPHABET_START_NUMERIC_REMAINDER = @"^[A-Z]\d{9}$";
			// Set when an eGK version field is written. Later it causes country code "D" to be
			// written when the card has no country codes.
			bool dualValidFrom = false;

			// The patient number goes to PatientenID, and the Schein id goes to PatientenNr.
			NewOptionalPackage(scheinData, FieldKey.PatientenID, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.PatientenNr, scheinId);
			if (!string.IsNullOrEmpty(kvkData.NameAffix) && kvkData.NameAffix.Trim().Length > 0)
			{
				// Text over 20 characters is cut to 20 without trimming. Shorter text is trimmed.
				// The same pattern is used for the title and, with other limits, for the address
				// fields.
				if (kvkData.NameAffix.Length > 20)
				{
					NewPackage(scheinData, FieldKey.NachnamenZusatz, kvkData.NameAffix.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.NachnamenZusatz, kvkData.NameAffix.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvkData.Vorsatzwort) && kvkData.Vorsatzwort.Trim().Length > 0)
			{
				if (kvkData.Vorsatzwort.Length > 20)
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort);
				}
			}
			// Names longer than 45 characters are cut to 45. Names that fit are written without
			// trimming.
			if (kvkData.Name.Length > 45)
			{
				NewPackage(scheinData, FieldKey.Nachnamen, kvkData.Name.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Nachnamen, kvkData.Name);
			}
			if (kvkData.FirstName.Length > 45)
			{
				NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName.Substring(0, 45));
			}
			else
			{
				NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName);
			}
			NewPackage(scheinData, FieldKey.Geburtsdatum, kvkData.DateOfBirthForADT(true));
			if (!string.IsNullOrEmpty(kvkData.Title) && kvkData.Title.Trim().Length > 0)
			{
				if (kvkData.Title.Length > 20)
				{
					NewPackage(scheinData, FieldKey.KV_Titel, kvkData.Title.Substring(0, 20));
				}
				else
				{
					NewPackage(scheinData, FieldKey.KV_Titel, kvkData.Title.Trim());
				}
			}

			// Builds "Name, FirstName" for the exception messages below. If one part is empty, the
			// other part is used alone, with no comma.
			string tempPatientName = string.Empty;
			if (!string.IsNullOrEmpty(kvkData.Name))
			{
				tempPatientName = kvkData.Name;
			}
			if (!string.IsNullOrEmpty(kvkData.FirstName))
			{
				if (tempPatientName.Length > 0)
				{
					tempPatientName += ", ";
				}
				tempPatientName += kvkData.FirstName;
			}
			// Three cases. Without a membership id, only a 6 to 12 digit historical number is
			// written. With a defined card type, the id must be a letter plus nine digits. With an
			// undefined card type, the id must be 6 to 12 digits. A non-matching id throws.
			if (string.IsNullOrEmpty(kvkData.MembershipID))
			{
				if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber) &&
					Regex.IsMatch(kvkData.HistoricalKVKNumber, ALPHABETIC_START_NUMERIC_REMAINDER))
				{
					NewPackage(scheinData, FieldKey.KVNr, kvkData.HistoricalKVKNumber);
				}
			}
			else if (kvkData.CardType != KVKCardType.Undefined)
			{
				if (Regex.IsMatch(kvkData.MembershipID, ALPHABET_START_NUMERIC_REMAINDER))
				{
					NewPackage(scheinData, FieldKey.neueKV_Nr, kvkData.MembershipID);
					// The version code is the CardType enum value minus one.
					int tempMembershipType = (int)kvkData.CardType;
					tempMembershipType--;
					if (kvkData.LastRead.HasValue)
					{
						// The eGK version is written only for sub-groups other than
						// Direktabrechnung, Budgetschein and BergwerkUndSeefahrer, and only when
						// FixCDMVersion returns text.
						if (container.Schein.FK4239 != ScheinUntergruppe.Direktabrechnung
							&& container.Schein.FK4239 != ScheinUntergruppe.Budgetschein
							&& container.Schein.FK4239 != ScheinUntergruppe.BergwerkUndSeefahrer)
						{
							string tempVersion = FixCDMVersion(kvkData.CDMVersion, false);
							if (!string.IsNullOrEmpty(tempVersion))
							{
								NewPackage(scheinData, FieldKey.EGKGultigVersion, tempVersion);
								dualValidFrom = true;
							}
						}

						if (string.IsNullOrEmpty(kvkData.ReaderApprovalNumber))
						{
							if (container.Schein.FK4239 != ScheinUntergruppe.Direktabrechnung
								&& container.Schein.FK4239 != ScheinUntergruppe.Budgetschein
								&& container.Schein.FK4239 != ScheinUntergruppe.BergwerkUndSeefahrer)
							{
								// For the other sub-groups, the code is clamped to the range 1 to
								// 2. An enum value of 1 gives 0, which becomes 1. A value of 4
								// gives 3, which becomes 2. The three excluded sub-groups get the
								// unclamped value.
								if (tempMembershipType <= 0)
								{
									tempMembershipType = 1;
								}
								if (tempMembershipType > 2)
								{
									tempMembershipType = 2;
								}
								NewPackage(scheinData, FieldKey.neueKV_GueltigVersion, tempMembershipType.ToString());
							}
							else
							{
								NewPackage(scheinData, FieldKey.neueKV_GueltigVersion, tempMembershipType.ToString());
							}
						}
						else
						{
							// The version code is "0" when a reader approval number exists or when
							// the card was never read.
							NewPackage(scheinData, FieldKey.neueKV_GueltigVersion, "0");
						}
					}
					else
					{
						NewPackage(scheinData, FieldKey.neueKV_GueltigVersion, "0");
					}
				}
				else
				{
					// A defined card type with an id that is not a letter plus nine digits stops
					// the whole Schein. The message names the id and the patient.
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, tempPatientName));
				}

				// With a valid new id, a 6 to 12 digit historical number is also written as KVNr.
				if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber)
					&& Regex.IsMatch(kvkData.HistoricalKVKNumber, ALPHABETIC_START_NUMERIC_REMAINDER))
				{
					NewPackage(scheinData, FieldKey.KVNr, kvkData.HistoricalKVKNumber);
				}
			}
			else
			{
				// Without a card type, the membership id itself must be 6 to 12 digits.
				if (Regex.IsMatch(kvkData.MembershipID, ALPHABETIC_START_NUMERIC_REMAINDER))
				{
					NewPackage(scheinData, FieldKey.KVNr, kvkData.MembershipID);
				}
				else
				{
					throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, tempPatientName));
				}
			}
			// The street is cut to 46 characters, the house number to 9 and the address supplement
			// to 40. Only values that fit are trimmed.
			if (!string.IsNullOrEmpty(kvkData.StreetOhneHN) && !string.IsNullOrEmpty(kvkData.StreetOhneHN.Trim()))
			{
				if (kvkData.StreetOhneHN.Length > 46)
				{
					NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvkData.Hausnummer) && !string.IsNullOrEmpty(kvkData.Hausnummer.Trim()))
			{
				if (kvkData.Hausnummer.Length > 9)
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Substring(0, 9));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvkData.AnschriftZusatz) && !string.IsNullOrEmpty(kvkData.AnschriftZusatz.Trim()))
			{
				if (kvkData.AnschriftZusatz.Length > 40)
				{
					NewPackage(scheinData, FieldKey.AnschriftZusatz, kvkData.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.AnschriftZusatz, kvkData.AnschriftZusatz.Trim());
				}
			}
			// VerifyZipCodeAndSubstitution may change the substitute through ref. The substitute
			// is used only for FK4106 Ktab.Kvk and non-blank text; otherwise the card's zip code
			// is used when non-empty.
			string zipCodeSubstitute = kvkData.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvkData, container.Schein, ref zipCodeSubstitute);
			if (!string.IsNullOrEmpty(zipCodeSubstitute) && !string.IsNullOrEmpty(zipCodeSubstitute.Trim()) && container.Schein.FK4106 == Ktab.Kvk)
			{
				NewPackage(scheinData, FieldKey.PLZ, zipCodeSubstitute.Trim());
			}
			else if (!string.IsNullOrEmpty(kvkData.ZipCode))
			{
				NewPackage(scheinData, FieldKey.PLZ, kvkData.ZipCode);
			}
			// When the card has no country code, "D" is written only if an eGK version was written
			// above and the PO-box country code is blank too.
			if (!string.IsNullOrEmpty(kvkData.WLC) && !string.IsNullOrEmpty(kvkData.WLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.WohnortLaendercode, kvkData.WLC.Trim());
			}
			else if (dualValidFrom)
			{
				if (string.IsNullOrEmpty(kvkData.PostfachWLC) || string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
				{
					NewPackage(scheinData, FieldKey.WohnortLaendercode, "D");
				}
			}
			if (!string.IsNullOrEmpty(kvkData.City))
			{
				if (kvkData.City.Length > 40)
				{
					NewPackage(scheinData, FieldKey.Ort, kvkData.City.Substring(0,40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Ort, kvkData.City);
				}
			}
			if (!string.IsNullOrEmpty(kvkData.PostfachZipCode) && !string.IsNullOrEmpty(kvkData.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, FieldKey.Postleitzahl, kvkData.PostfachZipCode.Trim());
			}
			if (!string.IsNullOrEmpty(kvkData.PostfachCity) && !string.IsNullOrEmpty(kvkData.PostfachCity.Trim()))
			{
				if (kvkData.PostfachCity.Length > 40)
				{
					NewPackage(scheinData, FieldKey.PostfachOrt, kvkData.PostfachCity.Substring(0, 40));
				}
				else
				{
					NewPackage(scheinData, FieldKey.PostfachOrt, kvkData.PostfachCity.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvkData.Postfach) && !string.IsNullOrEmpty(kvkData.Postfach.Trim()))
			{
				// CleanPostfachString prepares the PO-box text, which is then cut to 8 characters.
				string tempPostfach = CleanPostfachString(kvkData.Postfach);
				if (tempPostfach.Length > 8)
				{
					NewPackage(scheinData, FieldKey.Postfach, tempPostfach.Substring(0, 8));
				}
				else
				{
					NewPackage(scheinData, FieldKey.Postfach, tempPostfach.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvkData.PostfachWLC) && !string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.PostfachWLC, kvkData.PostfachWLC.Trim());
			}
			// A card WOP of one or two characters is written trimmed. Otherwise, a CDM version
			// comparing at or above "5.2.0" writes _EgkKV.
			if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim())
				&& container.KVK.WOP.Trim().Length <= 2)
			{
				NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP.Trim());
			}
			else if (!string.IsNullOrEmpty(container.KVK.CDMVersion)
				&& CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.WOP, _EgkKV);
			}
			// Primary, Dependent and Reference map to "1", "3" and "5". Any other insurant type
			// writes no field.
			switch (kvkData.InsurantType)
			{
				case InsurantTypes.Primary:
					NewPackage(scheinData, FieldKey.VersichertenartSN, "1");
					break;
				case InsurantTypes.Dependent:
					NewPackage(scheinData, FieldKey.VersichertenartSN, "3");
					break;
				case InsurantTypes.Reference:
					NewPackage(scheinData, FieldKey.VersichertenartSN, "5");
					break;
			}
			// Female, Male and Diverse map to "W", "M" and "X". Every other gender value,
			// including an unset one, writes "U".
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.Geschlecht, "W");
					break;
				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.Geschlecht, "M");
					break;
				case GenderDef.Diverse:
					NewPackage(scheinData, FieldKey.Geschlecht, "X");
					break;
				default:
					NewPackage(scheinData, FieldKey.Geschlecht, "U");
					break;
			}
		}
		#endregion KVDT 4.21 Helper Methods
	}
}
