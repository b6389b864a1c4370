/*
 * Builds the package trees for a quarterly billing data export, one PackageData per record kind,
 * by overriding the record hooks of AbstractParserMethod and using its static helpers. Header,
 * container start and end, and test records take their values from the caller or the current
 * accounting config. The Schein records 0101 to 0104 each start with ParseCommonPackages, which
 * appends patient, card, services, diagnoses and permanent diagnoses in that order, and then add
 * the fields of their own Schein subtype. Values become strings on the way: dates as yyyyMMdd in
 * invariant culture, codes padded with zeros, free texts cut to fixed lengths. Because packages
 * are appended as they are created, the order of the calls is the order of the fields in the
 * output. The RVSA record also reads certificates from the database and settings per cost center,
 * and an unusable insurance number or an unreachable cost center stops the whole run with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Concrete parser for one record layout; each override fills a fresh PackageData, and the
	/// static helpers NewPackage, AddTo and AddChunkedDataToPackage attach values as children of a
	/// package or sub-package.
	/// </summary>
	internal class ParserMethod12021 : AbstractParserMethod
	{
		/// <summary>
		/// Fixed quarter that ParseBesa passes to ParseBSNRs0201, whatever quarter the current
		/// accounting config holds.
		/// </summary>
		private const string _quarterString = "12021";

		private const string _EgkFlag = "1";
		/// <summary>
		/// Used in two ways: as the default two-digit value "00" for person group, DMP flag and
		/// residence region, and as the numeric format string that pads an enum's integer to two
		/// digits, so 4 becomes "04" while 12 stays "12".
		/// </summary>
		private const string _EgkKV = "00";
	
	

		/// <summary>
		/// Initialisierung der Felder, die in allen Abrechnungen die gleichen Werte haben
		/// </summary>
		/// <param name="config">Vorbelegungen für die Abrechnungsdaten</param>
		public ParserMethod12021(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
		{
		}

		#region Parse ADT9
		/// <summary>
		/// The test request record carries no fields; only its package type is set.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
            return (new PackageData()
            {
				Type = PackageDataType.TestRequest
			});
		}
		#endregion

		#region Parse ADT0
		/// <summary>
		/// Header record built from the caller's Adt0Information plus the receiver derived by
		/// GetEmpfaenger9102FromBSNR. The config id, physician code, test id and vendor
		/// certification are added only when non-empty, while every other field is passed to
		/// NewPackage unconditionally, so a blank source value still reaches the helper.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData adt0Data = new PackageData();
			adt0Data.Type = PackageDataType.HeaderSection;
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.SenderID, adt0Info.KbvNumber);
            AbstractParserMethod.NewPackage(adt0Data, FieldKey.ReceiverID, GetEmpfaenger9102FromBSNR(true));
            AbstractParserMethod.NewPackage(adt0Data, FieldKey.SoftwareProductId, adt0Info.FK9212);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.PracticeOrHospitalName, adt0Info.Fk0102);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.AboName, adt0Info.Fk0121);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.AboPostalCode, adt0Info.Fk0122);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.AboCity, adt0Info.Fk0123);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.AboStreet, adt0Info.Fk0124);
			if (!String.IsNullOrEmpty(adt0Info.Fk0125))
			{
				AbstractParserMethod.NewPackage(adt0Data, FieldKey.AboConfigurationId, adt0Info.Fk0125);
			}
			if (!String.IsNullOrEmpty(adt0Info.Fk0111))
			{
				AbstractParserMethod.NewPackage(adt0Data, FieldKey.PhysicianCodeNumber, adt0Info.Fk0111);
			}
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.FachgruppenNummer, adt0Info.Fk0126);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.SoftwareName, adt0Info.Fk0127);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.SoftWareHersteller, adt0Info.Fk0128);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.SoftwareVersion, adt0Info.Fk0129);
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.SoftwareRelease, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				AbstractParserMethod.NewPackage(adt0Data, FieldKey.TestID, adt0Info.Fk0131);
			}
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.ProductID, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				AbstractParserMethod.NewPackage(adt0Data, FieldKey.VendorCertification, adt0Info.Fk0132);
			}
			// DateTime.Today formatted with the invariant culture always gives an eight-digit
			// date, whatever the server's locale.
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.DateOfCreation, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			AbstractParserMethod.NewPackage(adt0Data, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
			// These two fields go through NewOptionalPackage instead of NewPackage, which leaves
			// the handling of an absent value to that helper.
			AbstractParserMethod.NewOptionalPackage(adt0Data, FieldKey.ErrorCode, adt0Info.FK9250);
            AbstractParserMethod.NewOptionalPackage(adt0Data, FieldKey.Program_Logic, adt0Info.FK9251);

            return (adt0Data);
		}

		#endregion
		
		#region Parse CON0
		/// <summary>
		/// Opens a container set; the encoding mark and the list of contained packages are passed
		/// through unchanged, and only the creation date is computed here.
		/// </summary>
		internal override PackageData ParseCon0(String destEncodingSign, String containedPackages)
		{

			PackageData con0Data = new PackageData();
			con0Data.Type = PackageDataType.StartContainerSet;
			AbstractParserMethod.NewPackage(con0Data, FieldKey.DateOfCreationOfTransmittedFile, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			AbstractParserMethod.NewPackage(con0Data, FieldKey.DestinationEncodingMark, destEncodingSign);
			AbstractParserMethod.NewPackage(con0Data, FieldKey.ContainedPackagesList, containedPackages);
            return (con0Data);
		}
		#endregion

		#region Parse CON9
		/// <summary>
		/// Closing record that pairs with the set opened by ParseCon0; like the test request it
		/// holds only its type.
		/// </summary>
		internal override PackageData ParseCon9()
		{
            return (new PackageData()
            {
				Type = PackageDataType.EndContainerSet
			});
		}
		#endregion

		#region Parse PRAX
		/// <summary>
		/// This layout produces no practice record, so callers receive null here instead of a
		/// package.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}
		#endregion

		#region Parse BESA
		/// <summary>
		/// ParseBSNRs0201 runs before ParseBSNRs0213 on the same package, so the 0201 entries come
		/// before the 0213 entries in the summary.
		/// </summary>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			PackageData fields = new PackageData();
			fields.Type = PackageDataType.SummaryOfPhysicianBsnr;
			ParseBSNRs0201(fields, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(fields, scheine);
			return fields;
		}
		#endregion
		#region Parse RVSA
		/// <summary>
		/// Pakete für Zertifikate
		/// </summary>
		/// <param name="scheine">Scheindaten</param>
		/// <returns>Paketdaten</returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// GetBSNRLaNr groups the Scheine of the current cost center by BSNR; only the keys of
			// the outer dictionary are used below. With no keys, no database connection is opened
			// and the method returns null.
			var bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

			PackageData scheinData = null;
			if (bsnrLaNrs.Count > 0)
			{
				using (DbContext dbConnection = new DbContext())
				{
					long[] ids = new long[1];
					// This first query, with the fixed arguments shown, only supplies the GOP
					// numbers that any certificate refers to; Contains keeps each GOP once even
					// when several certificates share it.
					List<Beo.RoundRobin.RVCertificate> certificates = new RoundRobinData(dbConnection).GetRVCertificates(0, "",
					 ids, DateTime.MinValue);
					List<String> bsnrzextbsnrs = new List<String>();

					// ermittle alle gerade aktuellen aktiven GOP bzw Nummern aus diversen RundenbezogenenVertraegen.
					foreach (Beo.RoundRobin.RVCertificate cert in certificates)
					{
						if (!bsnrzextbsnrs.Contains(cert.GOP))
						{
							bsnrzextbsnrs.Add(cert.GOP);
						}
					}

					// finde ueberhaupt Leistungen drin, mit den entsprechenden GOP Nummern
					bool enthalteneGOPs = false;
					foreach (KVKScheinContainer container in scheine)
					{
						foreach (List<Leistung> leistungen in container.Leistung.Values)
						{
							foreach (Leistung leistung in leistungen)
							{
								if (bsnrzextbsnrs.Contains(leistung.FK5001))
								{
									enthalteneGOPs = true;
									break;
								}
							}
							if (enthalteneGOPs)
							{
								break;
							}
						}
						if (enthalteneGOPs)
						{
							break;
						}
					}

					// The package is created only after BSNRs were found, so an empty BSNR map
					// yields null and never an empty certificate record.
					scheinData = new PackageData();
					scheinData.Type = PackageDataType.RatingSummaryDocCert;
					foreach (KeyValuePair<String, Dictionary<String, Int64>> kvp in bsnrLaNrs)
					{
						// Every BSNR must map to a cost center the current user can reach; a
						// single miss stops the whole export with InsufficientPrivilegesException
						// instead of skipping that BSNR.
						Security.CostCenter cc = FindCostCenterByBSNR(kvp.Key);
						if (cc == null)
						{
							throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
						}

						SubPackageData VertragBlock = AbstractParserMethod.NewPackage(scheinData, FieldKey.CertificateHolder, kvp.Key);
						// Settings are read per cost center: participation, unit use count, and a
						// '|'-separated list of material flags in which position n belongs to
						// material ID n. Example: "1|0|1" splits to ["1","0","1"], so IDs 1 and 3
						// count as selected and ID 2 does not. A missing setting gives an empty
						// string, which splits to one empty entry, so no material is selected.
						IPropertyContainer rvProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
						Boolean participation = rvProperties.GetBoolean("RV_Participation", false);
						Int64 unitUsages = rvProperties.GetInt64("RV_UnitUse", 0);
						String[] materialien = rvProperties.GetString("RV_Materials", string.Empty).Split('|');

						// "1" is written only when the cost center takes part and at least one
						// billed service uses a certificate GOP; if either is false the holder
						// block gets "0" and nothing else.
						if (participation && enthalteneGOPs)
						{
							SubPackageData verzertvorhanden = AbstractParserMethod.NewPackage(VertragBlock, FieldKey.ParticipationFlag, "1");

							long[] parentids = new long[1];
							List<Beo.RoundRobin.RVCertificate> cccertificates = new RoundRobinData(dbConnection).GetRVCertificates(cc.ID, "",
							 parentids, DateTime.MinValue);
							// With participation but no certificates for this cost center, the
							// flag "1" stands alone, without unit use or certificate entries.
							if (cccertificates != null && cccertificates.Count > 0)
							{
								// A unit use of 0 is written as "0" without children; any other
								// count gets one unit type entry, with its manufacturer nested
								// below, for each type-2 certificate whose material flag is "1".
								if (unitUsages == 0)
								{
									AbstractParserMethod.NewPackage(verzertvorhanden, FieldKey.UnitUse, unitUsages.ToString());
								}
								else
								{
									SubPackageData verzertie = AbstractParserMethod.NewPackage(verzertvorhanden, FieldKey.UnitUse, unitUsages.ToString());
									for (int i = 0; i < cccertificates.Count; i++)
									{
										if (cccertificates[i].Typ == 2 && cccertificates[i].MaterialID <= materialien.Length && materialien[cccertificates[i].MaterialID - 1] == "1")
										{
											AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(verzertie, FieldKey.Unittype, cccertificates[i].Unittyp), FieldKey.Manufacturer, cccertificates[i].Manufacturer);
										}
									}
								}
								// Every certificate of the cost center gets an ID entry with a
								// type child, selected or not. The type is 0 when the material is
								// not selected, and also for type-2 certificates when unit use is
								// 0. Example: a type-2 certificate with a selected material gives
								// "0" at unit use 0 and "2" at unit use 3; with flag "0" it gives
								// "0" at any unit use.
								for (int i = 0; i < cccertificates.Count; i++)
								{
									long typ = 0;
									if (cccertificates[i].MaterialID <= materialien.Length && materialien[cccertificates[i].MaterialID - 1] == "1")
									{
										if (unitUsages == 0 && cccertificates[i].Typ == 2)
										{
											typ = 0;
										}
										else
										{
											typ = cccertificates[i].Typ;
										}
									}

									AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(verzertvorhanden, FieldKey.RatingSummaryDocCertID, cccertificates[i].AnalytID), FieldKey.RatingSummaryDocTyp, typ.ToString());
								}
							}
						}
						else
						{
							AbstractParserMethod.NewPackage(VertragBlock, FieldKey.ParticipationFlag, "0");
						}
					}
				}
			}
			return scheinData;
		}
		#endregion Parse RVSA

		#region Parse 0104
		/// <summary>
		/// Emergency Schein: after the common packages, the validity range and FK4126/FK4243 are
		/// added only when the Schein is a NotfallSchein; for any other Schein class only the
		/// common packages remain.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.EmergencyTreatment;

			Beo.ScheinManagement.NotfallSchein schein = container.Schein as Beo.ScheinManagement.NotfallSchein;
			if (schein != null)
			{
				// Both dates go into one field, start followed by end, 16 characters in all (for
				// example yyyyMMddyyyyMMdd); if either date is missing the field is left out
				// entirely.
				if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (schein != null)
			{
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.P4126, schein.FK4126);
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4243, schein.FK4243);
			}
			return scheinData;
		}
		#endregion

		#region Parse 0103
		/// <summary>
		/// Creation date and delivery date are written for every Schein passed in, but all subtype
		/// fields need a BelegaerztlicheBehandlung, and the early return below ends the record
		/// after the delivery date when the cast fails.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.ConsultationSchein;

			Beo.ScheinManagement.BelegaerztlicheBehandlung schein = container.Schein as Beo.ScheinManagement.BelegaerztlicheBehandlung;
			AbstractParserMethod.NewPackage(scheinData, FieldKey.CreationDateOfPrescription, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			if (schein != null)
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.P4126, schein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4190, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (schein == null)
			{
				return scheinData;
			}
			// The co-treatment subgroup always writes its three texts through AddTo and the
			// P4180/P4217 pair; other subgroups write that pair only when FK4218 is non-empty and
			// skip the texts.
			if (schein.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
			{
				AbstractParserMethod.AddTo(scheinData, FieldKey.P4167, schein.FK4205, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				AbstractParserMethod.AddTo(scheinData, FieldKey.P4169, schein.FK4207, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				AbstractParserMethod.AddTo(scheinData, FieldKey.P4170, schein.FK4208, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(scheinData, FieldKey.P4180, schein.FK4218), FieldKey.P4217, schein.FK4242);
			}
			else
			{
				if(!string.IsNullOrEmpty(schein.FK4218))
				{
					AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(scheinData, FieldKey.P4180, schein.FK4218), FieldKey.P4217, schein.FK4242);
				}
			}


			// One P4191 field per FK4233 entry, each holding its start and end date joined into 16
			// characters.
			foreach (FK4233 transporType in schein.FK4233)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4191, transporType.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + transporType.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// The flag field appears only when FK4204 is set; when it is false the field is left
			// out rather than written as "0".
			if(schein != null && schein.FK4204)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4135, "1");
			}
			return scheinData;
		}
		#endregion

		#region Parse 0102
		/// <summary>
		/// Referral Schein: like 0103, the creation date and delivery date are written before the
		/// Ueberweisung cast is checked, and the early return below ends the record there when it
		/// fails. The rest chooses texts by subgroup, picks one of three referrer forms, adds the
		/// referral type code for F6 and F7, and ends with the optional psychotherapy block and
		/// flag.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.VerordnungsSchein;

			AbstractParserMethod.NewPackage(scheinData, FieldKey.CreationDateOfPrescription, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Beo.ScheinManagement.Ueberweisung schein = container.Schein as Beo.ScheinManagement.Ueberweisung;
			if (schein != null)
			{
				if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (schein != null)
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.P4126, schein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4190, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if (schein == null)
			{
				return scheinData;
			}
			// F2 and F6 pass FK4205 to AddTo without a null check, while the remaining subgroups
			// skip it when null; FK4207 and FK4208 are null-checked in every branch.
			if (schein.FK4239 == ScheinUntergruppe.F2)
			{
				AbstractParserMethod.AddTo(scheinData, FieldKey.P4167, schein.FK4205, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				if (schein.FK4207 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4169, schein.FK4207, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
				if (schein.FK4208 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4170, schein.FK4208, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
			}
			else if (schein.FK4239 == ScheinUntergruppe.F6)
			{
				AbstractParserMethod.AddTo(scheinData, FieldKey.P4167, schein.FK4205, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				if (schein.FK4207 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4169, schein.FK4207, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
				if (schein.FK4208 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4170, schein.FK4208, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
			}
			else
			{
				if (schein.FK4205 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4167, schein.FK4205, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
				if (schein.FK4207 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4169, schein.FK4207, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
				if (schein.FK4208 != null)
				{
					AbstractParserMethod.AddTo(scheinData, FieldKey.P4170, schein.FK4208, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
			}

			// Exactly one referrer form is chosen. The P4196 block needs FK4226 plus FK4242 or
			// FK4249, with FK4242 taking precedence; failing that, P4180/P4217 is used when FK4218
			// is set; otherwise P4181 is written from FK4219 without any check. Example: FK4226
			// set, FK4242 blank and FK4249 set gives P4196 with an FK4249 child.
			if (!string.IsNullOrWhiteSpace(schein.FK4226) && (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
			{
				SubPackageData package = AbstractParserMethod.NewPackage(scheinData, FieldKey.P4196, schein.FK4226);
				if (!string.IsNullOrWhiteSpace(schein.FK4242))
				{
					AbstractParserMethod.NewPackage(package, FieldKey.P4217, schein.FK4242);
				}
				else if (!string.IsNullOrWhiteSpace(schein.FK4249))
				{
					AbstractParserMethod.NewPackage(package, FieldKey.FK4249, schein.FK4249);
				}
			}
			else if (!string.IsNullOrEmpty(schein.FK4218))
			{
				AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(scheinData, FieldKey.P4180, schein.FK4218), FieldKey.P4217, schein.FK4242);
			}
			else
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4181, schein.FK4219);
			}
			if (!string.IsNullOrEmpty(schein.FK4220))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4182, schein.FK4220);
			}
			

			// Only F6 and F7 get a P4183 code: Krankenhausarzt gives "4", Aerztlich "1",
			// Psychotherapeutisch "2", and PsychologischePsychotherapeuten "1" under F7 but "3"
			// under F6. Any other referral kind writes no code.
			if (schein.FK4239 == ScheinUntergruppe.F6 || schein.FK4239 == ScheinUntergruppe.F7)
			{
				switch (schein.FK4221)
				{
					case UeberweisungsArt.Krankenhausarzt:
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P4183, "4");
						break;
					case UeberweisungsArt.Aerztlich:
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P4183, "1");
						break;
					case UeberweisungsArt.Psychotherapeutisch:
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P4183, "2");
						break;
					case UeberweisungsArt.PsychologischePsychotherapeuten:
						if (schein.FK4239 == ScheinUntergruppe.F7)
						{
							AbstractParserMethod.NewPackage(scheinData, FieldKey.P4183, "1");
						}
						else
						{
							AbstractParserMethod.NewPackage(scheinData, FieldKey.P4183, "3");
						}
						break;
				}


				// For F6 only, a second party follows the same pattern as the referrer above:
				// FK4225 is the parent, FK4241 is preferred over FK4248, and P4177/P4216 is the
				// fallback when FK4217 is set. With none of these set, nothing is written.
				if (schein.FK4239 == ScheinUntergruppe.F6)
				{
					if (!string.IsNullOrWhiteSpace(schein.FK4225) && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
					{
						SubPackageData package = AbstractParserMethod.NewPackage(scheinData, FieldKey.P4185, schein.FK4225);
						if (!string.IsNullOrWhiteSpace(schein.FK4241))
						{
							AbstractParserMethod.NewPackage(package, FieldKey.P4216, schein.FK4241);
						}
						else if (!string.IsNullOrWhiteSpace(schein.FK4248))
						{
							AbstractParserMethod.NewPackage(package, FieldKey.P4223, schein.FK4248);
						}
					}
					else if (!string.IsNullOrEmpty(schein.FK4217))
					{
						AbstractParserMethod.NewPackage(AbstractParserMethod.NewPackage(scheinData, FieldKey.P4177, schein.FK4217), FieldKey.P4216, schein.FK4241);
					}
				}

				// FK4229 is added for both F6 and F7 when it is non-empty.
				if (!string.IsNullOrEmpty(schein.FK4229))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P4187, schein.FK4229);
				}
			}

			// ParsePsychoTherapy appends to the same scheinData, so its block comes after all
			// referral fields and before the P4135 flag.
			if (schein.FK4234)
			{
				ParsePsychoTherapy(schein.FK4235, scheinData);
			}

			if(schein != null && schein.FK4204)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4135, "1");
            }

			return scheinData;
		}
		#endregion

		#region Parse 0101
		/// <summary>
		/// Treatment Schein: every subtype field is guarded by its own AmbulanteBehandlung null
		/// check, so for any other Schein class only the common packages, the creation date and the
		/// delivery date are written. FK4234 adds the psychotherapy block, FK4236 adds P4210 "1"
		/// and FK4204 adds P4135 "1", in that order.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.BehandlungsSchein;


			AbstractParserMethod.NewPackage(scheinData, FieldKey.CreationDateOfPrescription, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Beo.ScheinManagement.AmbulanteBehandlung schein = container.Schein as Beo.ScheinManagement.AmbulanteBehandlung;
			if (schein != null)
			{
				if (schein.FK4125Bis.HasValue && schein.FK4125Von.HasValue)
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (schein != null)
				AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.P4126, schein.FK4126);
			if (container.Patient.DayOfDelivery.HasValue)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4190, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (schein != null && schein.FK4234)
			{
				ParsePsychoTherapy(schein.FK4235, scheinData);
			}

			if (schein != null && schein.FK4236)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4210, "1");
			}
			if (schein != null && schein.FK4204)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4135, "1");
			}
			return scheinData;
		}
		#endregion

		#region Parse 3710, 5710, 9710 psychotherapeutische Behandlung
		/// <summary>
		/// Psychologische- oder psychiatrische Behandlung
		/// </summary>
		/// <param name="anerkennungsBescheidDatums"></param>
		/// <param name="scheinData"></param>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{

			// The P4265 marker "1" is written once, even when the list is empty. Each FK4235 entry
			// then becomes a P4266 date block, with FK4299 and P4267 nested under it when present.
			SubPackageData fk4265Block = AbstractParserMethod.NewPackage(scheinData, FieldKey.P4265, "1");
			foreach (FK4235 abDatum in anerkennungsBescheidDatums)
			{
				SubPackageData abDatumBlock = AbstractParserMethod.NewPackage(fk4265Block, FieldKey.P4266, abDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if(!string.IsNullOrWhiteSpace(abDatum.FK4299))
                {
                    AbstractParserMethod.NewPackage(abDatumBlock, FieldKey.FK4299, abDatum.FK4299);
                }
				if (abDatum.FK4247 != null)
				{
					AbstractParserMethod.NewPackage(abDatumBlock, FieldKey.P4267, ((DateTime)abDatum.FK4247).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}

				// start neue Struktur anhand der bewilligtem Leistungen
				// ersetzt die alte Struktur aber zurückwärtskompatibel.
				if (abDatum.FK4244 != null && abDatum.FK4244.Count > 0)
				{
					// An entry with at least one FK4244 item goes through ParseBewilligteLeistung;
					// an entry whose FK4244 is null or empty goes through ParseNewPTFields, so
					// each entry uses exactly one of the two.
					ParseBewilligteLeistung(abDatum, abDatumBlock);
				}
				else
				{
					ParseNewPTFields(abDatum, abDatumBlock);
				}
			}
		}
		#endregion

		#region private Methoden zum Zusammenstellen einzelner Pakete

		/// <summary>
		/// The five steps append in a fixed order: patient, Schein and card, services, diagnoses,
		/// then permanent diagnoses; changing the order changes the field order of every Schein
		/// record. The AKR flag is read once from the current cost center and shared by both
		/// diagnosis steps.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			Boolean AKRAktiv = CurrentCostCenter.AKR_Aktiv;

			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, AKRAktiv);
			Parse3670(container, scheinData, AKRAktiv);
		}

		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, Boolean AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
			{
				// With AKR off, every permanent diagnosis is written; with AKR on, only those
				// marked IsAbrechnungsrelevant. A side localization left at its default value is
				// left out, and the two texts are passed to AddTo under the diagnosis block.
				if ((!AKRAktiv) || (AKRAktiv && diagnosis.IsAbrechnungsrelevant))
				{
					SubPackageData fk3673Block = AbstractParserMethod.NewPackage(scheinData, FieldKey.P3673, diagnosis.PermanentDiagnosis.FK3673);
					AbstractParserMethod.NewPackage(fk3673Block, FieldKey.P3674, AbstractParserMethod.DiagnosticSurenessToString(diagnosis.FK3674));
					if (diagnosis.FK3675 != SideLocalization.PutHere_DefaultValue)
					{
						AbstractParserMethod.NewPackage(fk3673Block, FieldKey.P3675, AbstractParserMethod.SideLocalizationToString(diagnosis.FK3675));
					}
					AbstractParserMethod.AddTo(fk3673Block, FieldKey.P3676, diagnosis.FK3676, AbstractParserMethod.STANDARD_CHUNK_SIZE);
					AbstractParserMethod.AddTo(fk3673Block, FieldKey.P3677, diagnosis.FK3677, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
			}
		}

		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, Boolean AKRAktiv)
		{
			foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
			{
				if (!AKRAktiv || (AKRAktiv && diagnosis.IsAbrechnungsrelevant))
				{
					SubPackageData fk6001Block = AbstractParserMethod.NewPackage(scheinData, FieldKey.P6001, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

					// Diagnostic sureness is written only when it is not the default and is a
					// defined enum member, so an out-of-range integer cast into the enum is left
					// out instead of being formatted.
					if (diagnosis.FK6003 != DiagnosticSureness.PutHere_DefaultValue && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
					{
						AbstractParserMethod.NewPackage(fk6001Block, FieldKey.P6002, AbstractParserMethod.DiagnosticSurenessToString(diagnosis.FK6003));
					}

					if (diagnosis.FK6004 != Beo.Diagnoses.SideLocalization.PutHere_DefaultValue)
					{
						AbstractParserMethod.NewPackage(fk6001Block, FieldKey.P6003, AbstractParserMethod.SideLocalizationToString(diagnosis.FK6004));
					}

					AbstractParserMethod.AddTo(fk6001Block, FieldKey.P6004, diagnosis.FK6006, AbstractParserMethod.STANDARD_CHUNK_SIZE);
					AbstractParserMethod.AddTo(fk6001Block, FieldKey.P6005, diagnosis.FK6008, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}
			}
		}

		/// <summary>
		/// Each visit key becomes one P5099 block dated from VisitStarts, and its services are
		/// nested under it; the visits appear in the dictionary's enumeration order.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (Beo.Phr.PatientVisit visit in container.Leistung.Keys)
			{
				SubPackageData fk5099Block =
					 AbstractParserMethod.NewPackage(scheinData, FieldKey.P5099, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				foreach (Beo.Leistungsvergabe.Leistung leistung in container.Leistung[visit])
				{
					SubPackageData fk5000Block = AbstractParserMethod.NewPackage(fk5099Block, FieldKey.P5000, leistung.FK5001);

					#region Leistung Quantity
					// Quantity is written only from 2 to 999 and padded to three digits: 5 gives
					// "005" and 42 gives "042", while 1 writes nothing and 1000 or more is left
					// out.
					if (leistung.Quantity > 1 && leistung.Quantity < 1000)
					{
						AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5004, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
					}
					#endregion

					// These packages are created without a parent and attached to fk5000Block only
					// after the loop, some of them only under another package, so children can be
					// nested correctly whatever order the additional entries come in.
					SubPackageData billingInformationPackage = null;
					SubPackageData specialDiceTrayOrPersonalisedProduct = null;
					SubPackageData templateInformationPackageOrPatientTable = null;
					SubPackageData referenceNumberPackage = null;
					SubPackageData ueberweisungsleistungsPackage = null;
					SubPackageData referenceNumberRelatedServicePackage = null;

					List<LeistungsZusatz> punktzahlUmsaetze = new List<LeistungsZusatz>();

					List<LeistungsZusatz> umsaetze = new List<LeistungsZusatz>();

					SubPackageData dateOfTreatmentFromExtraEBM = null;
					SubPackageData dateOfTreatmentUntilExtraEBM = null;
					SubPackageData htmlOrXmlFormOrPdf = null;
					SubPackageData urlToExaminationSite = null;

					String seriennummerOfDevice = null;
					String typBezeichnungOfDevice = null;

					#region Leistung Zusatzangaben

					// Laterality text is kept only for nesting under the manufacturer package;
					// without a Manufacturer entry it is not written at all. Here and below, text
					// that is only whitespace counts as absent.
					String zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Laterality, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						specialDiceTrayOrPersonalisedProduct = AbstractParserMethod.NewPackage(null, FieldKey.P5041, zusatzangabe);
					}

					// DiceTray, DiceTray2, Model and AdhesiveMaterial are written at once in
					// chunks; they reappear in the switch's empty cases so the loop below does not
					// add them a second time.
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.DiceTray, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						AbstractParserMethod.AddChunkedDataToPackage(fk5000Block, FieldKey.P5044, zusatzangabe, AbstractParserMethod.STANDARD_CHUNK_SIZE);
					}
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.DiceTray2, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						AbstractParserMethod.AddChunkedDataToPackage(fk5000Block, FieldKey.P5045, zusatzangabe, AbstractParserMethod.STANDARD_CHUNK_SIZE);
					}
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Model, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						AbstractParserMethod.AddChunkedDataToPackage(fk5000Block, FieldKey.P5039, zusatzangabe, AbstractParserMethod.STANDARD_CHUNK_SIZE);

					}
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.AdhesiveMaterial, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						AbstractParserMethod.AddChunkedDataToPackage(fk5000Block, FieldKey.P5059, zusatzangabe, AbstractParserMethod.STANDARD_CHUNK_SIZE);
					}

					// The HTML/XML form and the URL are held back in the same way and appear only
					// nested under the AlarmNumber2 and AlarmNumber3 packages; without those
					// parents they are dropped.
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.HTMLorXMLForm, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						htmlOrXmlFormOrPdf = AbstractParserMethod.NewPackage(null, FieldKey.HTMLorXMLFormOrPdf, zusatzangabe);
					}
					zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.URLToExaminationSite, leistung.Zusatzangaben);
					if (!String.IsNullOrEmpty(zusatzangabe) && !String.IsNullOrEmpty(zusatzangabe.Trim()))
					{
						urlToExaminationSite = AbstractParserMethod.NewPackage(null, FieldKey.URLorXMLFormOrPdfToExaminationSite, zusatzangabe);
					}

					// The remaining entries are handled in list order. Direct fields are appended
					// to fk5000Block at once, so their output order follows the list. Held-back
					// kinds overwrite their variable, so when one kind occurs twice only the last
					// entry is kept.
					foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
					{
						switch (zusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.DateAdapter:
								// Date texts for adapter, accident marker and accident date pass
								// through ReverseDate before they are written.
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5034, AbstractParserMethod.ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.BGNr:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5038, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Eye:
								// Eye entries are left out for BVG__Art_611 Scheine and written
								// for all other Schein types.
								if (container.Schein.ScheinType != Beo.ScheinManagement.ScheinType.BVG__Art_611)
								{
									AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5011, zusatz.Zusatztext);
								}
								break;
							case GnrZusatzangabe.Side:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5012, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.TreatmentTime:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5003, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.UnfallKnzSteuerungElement:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5025, AbstractParserMethod.ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.UnfallNr:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5020, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Tariff:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5040, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ErrorCodeForService:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5023, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ReferenceNumber:
								referenceNumberPackage = AbstractParserMethod.NewPackage(null, FieldKey.P5022, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ReferenceNumberRelatedService:
								referenceNumberRelatedServicePackage = AbstractParserMethod.NewPackage(null, FieldKey.P5024, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Manufacturer:
								billingInformationPackage = AbstractParserMethod.NewPackage(null, FieldKey.P5028, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DateOfAccident:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5035, AbstractParserMethod.ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.UnfallOrBVU:
								punktzahlUmsaetze.Add(zusatz);
								break;
							case GnrZusatzangabe.CenterNr:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5014, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.StaffelLeistung:
								// The staggered service value is padded to three digits, "7"
								// giving "007"; texts of three or more characters stay as they
								// are.
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5010, zusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.ServiceType:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5017, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Umrechnungsfaktoren:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5030, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.PromotionInformation:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5021, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.SheetNr:
								templateInformationPackageOrPatientTable = AbstractParserMethod.NewPackage(null, FieldKey.P5046, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DeviceNr:
								umsaetze.Add(zusatz);
								break;
							case GnrZusatzangabe.ConfigurationID:
								AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5029, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.InstructionsDataFromReferral:
								ueberweisungsleistungsPackage = AbstractParserMethod.NewPackage(null, FieldKey.P5050, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AlarmNumber2:
								// An empty text for AlarmNumber2 or AlarmNumber3 is replaced by
								// "999999", so these packages always hold a value.
								dateOfTreatmentFromExtraEBM = AbstractParserMethod.NewPackage(null, FieldKey.DateOfTreatmentFromExtraEBM, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.AlarmNumber3:
								dateOfTreatmentUntilExtraEBM = AbstractParserMethod.NewPackage(null, FieldKey.DateOfTreatmentUntilExtraEBM, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.SerialnumberOfDevice:
								seriennummerOfDevice = zusatz.Zusatztext;
								break;
							case GnrZusatzangabe.TypnameOfDevice:
								typBezeichnungOfDevice = zusatz.Zusatztext;
								break;
							// These kinds are either written before the loop or not exported.
							// Kinds named in no case also pass through the switch without output.
							case GnrZusatzangabe.GebraeuchlicheWegstrecke:
							case GnrZusatzangabe.ColorationZusaetze:
							case GnrZusatzangabe.Registrierungssymbol:
							case GnrZusatzangabe.Model:
							case GnrZusatzangabe.AnzahlRegistrierungen:
							case GnrZusatzangabe.Laterality:
							case GnrZusatzangabe.BeginnOfClaim:
							case GnrZusatzangabe.DiceTray:
							case GnrZusatzangabe.DiceTray2:
							case GnrZusatzangabe.MedicalServicesNonPhysician:
							case GnrZusatzangabe.SubstitutionServices:
							case GnrZusatzangabe.CommentField:
							case GnrZusatzangabe.Alarmnumber1:
							case GnrZusatzangabe.StatusOfReading:
							case GnrZusatzangabe.UrlOfReading:
							case GnrZusatzangabe.DBNr:
							case GnrZusatzangabe.Price:
							case GnrZusatzangabe.AdhesiveMaterial:
							case GnrZusatzangabe.FormNr:
							case GnrZusatzangabe.HTMLorXMLForm:
							case GnrZusatzangabe.URLToExaminationSite:
								// werden bewusst nicht uebernommen
								break;

						}
					}

					// The manufacturer package collects the laterality text and, for ASV services
					// with both a serial number and a type name, the device fields, and only then
					// is appended as the last of the direct fields so far.
					if (billingInformationPackage != null)
					{
						if (specialDiceTrayOrPersonalisedProduct != null)
						{
							AbstractParserMethod.AddChunkedDataToPackage(billingInformationPackage, FieldKey.P5041, specialDiceTrayOrPersonalisedProduct.Value, AbstractParserMethod.STANDARD_CHUNK_SIZE);
						}

						if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(seriennummerOfDevice) && !string.IsNullOrEmpty(typBezeichnungOfDevice))
						{
							Boolean isExcludedGop = false;
							int gopNumber = 0;
							// GOPs from 88500 to 88699 never carry device data. Example: FK5001
							// "88550" is excluded, while "88700" or a code that is not numeric
							// keeps the device fields.
							if (!string.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out gopNumber) && gopNumber >= 88500 && gopNumber <= 88699)
							{
								isExcludedGop = true;
							}
							if (!isExcludedGop)
							{
								AbstractParserMethod.NewPackage(billingInformationPackage, FieldKey.SeriennummerOfDevice, seriennummerOfDevice);
								AbstractParserMethod.NewPackage(billingInformationPackage, FieldKey.TypNameOfDevice, typBezeichnungOfDevice);
							}
						}

						fk5000Block.SubPackages.AddLast(billingInformationPackage);
					}

					// A reference number is written only inside the sheet number package, and a
					// related-service reference only inside the referral instruction package;
					// without their parent they are not written.
					if (templateInformationPackageOrPatientTable != null)
					{
						if (referenceNumberPackage != null)
						{
							templateInformationPackageOrPatientTable.SubPackages.AddLast(referenceNumberPackage);
						}
						fk5000Block.SubPackages.AddLast(templateInformationPackageOrPatientTable);
					}
					if (ueberweisungsleistungsPackage != null)
					{
						if (referenceNumberRelatedServicePackage != null)
						{
							ueberweisungsleistungsPackage.SubPackages.AddLast(referenceNumberRelatedServicePackage);
						}
						fk5000Block.SubPackages.AddLast(ueberweisungsleistungsPackage);
					}
					if (dateOfTreatmentFromExtraEBM != null)
					{
						if (htmlOrXmlFormOrPdf != null)
						{
							AbstractParserMethod.AddChunkedDataToPackage(dateOfTreatmentFromExtraEBM, FieldKey.HTMLorXMLFormOrPdf, htmlOrXmlFormOrPdf.Value, AbstractParserMethod.STANDARD_CHUNK_SIZE);
						}
						fk5000Block.SubPackages.AddLast(dateOfTreatmentFromExtraEBM);
					}
					if (dateOfTreatmentUntilExtraEBM != null)
					{
						if (urlToExaminationSite != null)
						{
							AbstractParserMethod.AddChunkedDataToPackage(dateOfTreatmentUntilExtraEBM, FieldKey.URLorXMLFormOrPdfToExaminationSite, urlToExaminationSite.Value, AbstractParserMethod.STANDARD_CHUNK_SIZE);
						}
						fk5000Block.SubPackages.AddLast(dateOfTreatmentUntilExtraEBM);
					}

					// Each UnfallOrBVU value opens a P5032 block and takes the first DeviceNr with
					// the same GroupPosition as its P5016 child; removing the match means a
					// DeviceNr is used at most once. Example: point values in groups 1 and 2 with
					// device numbers in groups 2 and 1, so group 1 takes umsaetze[1] and group 2
					// then takes umsaetze[0]. Device numbers left unmatched are not written.
					foreach (LeistungsZusatz punktwert in punktzahlUmsaetze)
					{
						SubPackageData fk5004Block = AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5032, punktwert.Zusatztext);
						for (int i = 0; i < umsaetze.Count; i++)
						{
							if (punktwert.GroupPosition == umsaetze[i].GroupPosition)
							{
								AbstractParserMethod.NewPackage(fk5004Block, FieldKey.P5016, umsaetze[i].Zusatztext);
								umsaetze.RemoveAt(i);
								break;
							}
						}
					}
					#endregion
					#region Leistung BSNR und LANR

					// The service's own BSNR comes from the base helper and may differ from the
					// Schein's; LANR is taken straight from the service.
					String bsnrForLeistung = GetBSNRForLeistung(leistung);

					// For the two inpatient lump-sum Schein types and quarterly billing, the ASV
					// hospital IK replaces P5005 and the pseudo LANR replaces P5006; each is
					// checked on its own, so one may be replaced while the other is not.
					if (container.Schein.ScheinType == Beo.ScheinManagement.ScheinType.Zusatzpauschale_Stationaer || container.Schein.ScheinType == Beo.ScheinManagement.ScheinType.Hauptpauschale_Stationaer || container.Schein.ScheinType == Beo.ScheinManagement.ScheinType.Quartalsabrechnung)
					{
						if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
						{
							AbstractParserMethod.NewPackage(fk5000Block, FieldKey.ParticipationKrankenhausIkNumberASV, leistung.IKNrASVHospital);
						}
						else
						{
							AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5005, bsnrForLeistung);
						}
						if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
						{
							AbstractParserMethod.NewPackage(fk5000Block, FieldKey.ParticipationKrankenhausLANRASV, leistung.PseudoLANRHospital);
						}
						else
						{
							AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5006, leistung.Lanr);
						}
					}
					else
					{
						AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5005, bsnrForLeistung);
						AbstractParserMethod.NewPackage(fk5000Block, FieldKey.P5006, leistung.Lanr);
					}

					// The ASV team number is added after BSNR and LANR for any Schein type
					// whenever the service carries one.
					if (!string.IsNullOrEmpty(leistung.ASVNr))
					{
						AbstractParserMethod.NewPackage(fk5000Block, FieldKey.ParticipationASVTeamNumber, leistung.ASVNr);
					}

					#endregion
				}
			}
		}

		/// <summary>
		/// Schein and insurance card fields. Whether the card was read decides several fallbacks
		/// below, and card enums are turned into two-digit codes through _EgkKV.
		/// </summary>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			Boolean atLeastOneIsRead = false;
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4103, container.KVK.VKNR);
			// KtabToString gets the card kind together with the person group and the last read
			// date, so the same card kind can give different codes.
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4106, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4107, container.KVK.ReaderApprovalNumber.Trim());
			}
			// atLeastOneIsRead is true only when the card has a read date; it enables the
			// validity-start fallback and the original insurer name below.
			if (container.KVK.LastRead != null)
			{
				atLeastOneIsRead = true;
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4108, ((DateTime)container.KVK.LastRead).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (container.KVK.ValidFrom != null)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4122, ((DateTime)container.KVK.ValidFrom).ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			}
			else if (atLeastOneIsRead && !string.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				// Used only when ValidFrom is missing, the card was read and a CDM version is
				// known; unread cards, or cards without a CDM version, get no P4122 at all.
				String lastDayOfQuarter = "20111001";
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4122, lastDayOfQuarter);
			}

			if (container.KVK.ValidUntil != null)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4109, ((DateTime)container.KVK.ValidUntil).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			String IK = container.KVK.IK;
			// A seven-character IK gets the prefix "10", so "1234567" becomes "101234567"; other
			// lengths stay as they are, and a null or empty IK is passed on as is.
			if (!string.IsNullOrEmpty(IK) && IK.Length == 7)
			{
				IK = "10" + IK;
			}
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4110, IK);

			if (atLeastOneIsRead)
			{
				// The original insurer name is trimmed and cut to 45 characters, and it is written
				// only for cards that were read and only when the name is not blank.
				String originalValidKVTextLong = container.KVK.OriginalKVName;
				if (!string.IsNullOrWhiteSpace(originalValidKVTextLong))
				{
					if (originalValidKVTextLong.Trim().Length > 45)
					{
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P4124, originalValidKVTextLong.Trim().Substring(0, 45));
					}
					else
					{
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P4124, originalValidKVTextLong.Trim());
					}
				}
			}

			// Person group and DMP flag both fall back to "00" at their default; other values
			// become their two-digit integer, such as "04".
			String bpg = _EgkKV;
			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Default)
			{
				bpg = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
			}
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4121, bpg);

			String dmp = _EgkKV;
			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Default)
			{
				dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
			}
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4123, dmp);

			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4115, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
			AbstractParserMethod.NewPackage(scheinData, FieldKey.P4116, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));

			if (container.Schein.FK4123 != PersonenKreis.Undefined)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.FK4123, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
			}
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are stripped from the stored text, so a yyyy-MM-dd value becomes
				// yyyyMMdd.
				string date = container.Schein.FK4124.Replace("-", "");
				AbstractParserMethod.NewPackage(scheinData, FieldKey.FK4124, date);
			}
			if (container.Schein.FK4202)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P4131, "1");
			}

			AbstractParserMethod.NewPackage(scheinData, FieldKey.FK4239, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));

			// A null or undefined mediation type writes nothing; otherwise P4102 holds the enum's
			// integer, and the contact fields and the info text are nested under it.
			if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.undefiniert)
			{
				SubPackageData fk4102Block = AbstractParserMethod.NewPackage(scheinData, FieldKey.P4102, ((int)container.Schein.VermittlungsArt4103).ToString());

				// ZALVINIA contact code and contact date are written only for Schein quarters from Q3
				// 2020 on, only for the three mediation types listed, and only when both the code
				// and the date are present.
				if (new Quarter(container.Schein.FK4101) >= new Quarter(QuarterIndex.Quarter3, 2020))
				{
					if ((container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Termin_Vermittlung_112 ||
						 container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Telematik_Terminservice_Stelle ||
						 container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Hausarzt_Vermittlung) &&
						!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
					{
						AbstractParserMethod.NewPackage(fk4102Block, FieldKey.ZalviniaKontaktCode, container.Schein.VermittlungsCode4114);
						AbstractParserMethod.NewPackage(fk4102Block, FieldKey.ZalviniaDatumKontaktAufnahme, ((DateTime)container.Schein.DatumKontaktAufnahmeZALVINIA4115).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}

				// The free text on the mediation type is written in chunks under the P4102 block,
				// not directly on the Schein.
				if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
				{
					AbstractParserMethod.AddChunkedDataToPackage(fk4102Block, FieldKey.P4112, container.Schein.InfoVermittlungsArt4105, AbstractParserMethod.STANDARD_CHUNK_SIZE);
				}

			}
		}

		/// <summary>
		/// Patient fields from the card. Texts are cut to fixed lengths, the insurance number is
		/// checked against two formats, and the read state found here decides whether the country
		/// falls back to "D".
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;

			String scheinNummer = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// Old-style numbers are 6 to 12 digits only; new-style numbers are one capital letter
			// followed by nine digits, such as "A123456789".
			String oldKVNrRegEx = @"^\d{6,12}$";
			String newKVNrRegEx = @"^[A-Z]\d{9}$";
			Boolean patientIsRead = false;

			AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			AbstractParserMethod.NewOptionalPackage(scheinData, FieldKey.FK3003, scheinNummer);

			// Nachsatzwort
			if (!string.IsNullOrEmpty(container.KVK.NameAffix) && container.KVK.NameAffix.Trim().Length > 0)
			{
				// The length is measured before trimming: a text longer than 20 characters keeps
				// its first 20 characters without trimming, while a shorter one is trimmed. The
				// prefix word below follows the same cut but is written untrimmed when short.
				if (container.KVK.NameAffix.Length > 20)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3019, container.KVK.NameAffix.Substring(0, 20));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3019, container.KVK.NameAffix.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				if (kvk.Vorsatzwort.Length > 20)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3031, kvk.Vorsatzwort.Substring(0, 20));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3031, kvk.Vorsatzwort);
				}

			}


			// Surname and first name are cut to 45 characters but are not checked for null or
			// blank.
			if (kvk.Name.Length > 45)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3011, kvk.Name.Substring(0, 45));
			}
			else
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3011, kvk.Name);
			}

			if (kvk.FirstName.Length > 45)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3012, kvk.FirstName.Substring(0, 45));
			}
			else
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3012, kvk.FirstName);
			}

			AbstractParserMethod.NewPackage(scheinData, FieldKey.P3013, kvk.DateOfBirthForADT(true));

			if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				if (kvk.Title.Length > 20)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3018, kvk.Title.Substring(0, 20));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3018, kvk.Title.Trim());
				}
			}

			// patname, such as "Name, FirstName", is built only for the exception message when the
			// insurance number is rejected.
			String patname = String.Empty;
			if (!string.IsNullOrEmpty(kvk.Name))
			{
				patname = kvk.Name;
			}
			if (!string.IsNullOrEmpty(kvk.FirstName))
			{
				if (patname.Length > 0)
					patname += ", ";
				patname += kvk.FirstName;
			}

			if (!string.IsNullOrEmpty(kvk.MembershipID))
			{

				// For a known card type, a new-style number gets P3010 plus CDM and VSDM data, an
				// old-style number gets P3035, and anything else throws. An unknown card type
				// accepts only the old style.
				if (kvk.CardType != KVKCardType.Unknown)
				{
					if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, newKVNrRegEx))
					{
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P3010, kvk.MembershipID);

						// The CDM version is written only for read cards, and patientIsRead turns
						// true only when FixCDMVersion returns text; that flag later allows the
						// country fallback "D".
						if (kvk.LastRead != null)
						{
							String formatedCdmVersion = AbstractParserMethod.FixCDMVersion(kvk.CDMVersion, false);
							if (!String.IsNullOrEmpty(formatedCdmVersion))
							{
								AbstractParserMethod.NewPackage(scheinData, FieldKey.P3015, formatedCdmVersion);
								patientIsRead = true;
							}
						}
						if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
						{
							// The best VSDM entry for the card's quarter is chosen; its timestamp
							// is written as yyyyMMddHHmmss with the status below it, the error
							// code only when above 0 and the checksum only when not blank.
							eGKVSDMData eGKVSDMUpdateData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
							if (eGKVSDMUpdateData != null)
							{
								SubPackageData fk3016 = AbstractParserMethod.NewPackage(scheinData, FieldKey.P3016, eGKVSDMUpdateData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
								AbstractParserMethod.NewPackage(fk3016, FieldKey.P3017, eGKVSDMUpdateData.StatusVSDUpdate.ToString());
								if (eGKVSDMUpdateData.ErrorCodeVSDUpdate > 0)
								{
									AbstractParserMethod.NewPackage(fk3016, FieldKey.FK3012, eGKVSDMUpdateData.ErrorCodeVSDUpdate.ToString());
								}
								if (!string.IsNullOrWhiteSpace(eGKVSDMUpdateData.CheckSumVSDUpdate))
								{
									AbstractParserMethod.NewPackage(fk3016, FieldKey.FK3013, eGKVSDMUpdateData.CheckSumVSDUpdate);
								}
							}
						}
					}
					else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, oldKVNrRegEx))
					{
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P3035, kvk.MembershipID);
					}
					else
					{
						// A membership ID matching neither format aborts the whole run with a
						// plain Exception that names the number and the patient.
						throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patname));
					}

				}
				else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, oldKVNrRegEx))
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3035, kvk.MembershipID);
				}
				else
				{
					throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patname));
				}
			}

			// Street, house number and address addition are cut to 46, 9 and 40 characters. As
			// with the name affix, a cut value keeps its spaces while a shorter one is trimmed.
			if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				if (kvk.StreetOhneHN.Length > 46)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3037, kvk.StreetOhneHN.Substring(0, 46));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3037, kvk.StreetOhneHN.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				if (kvk.Hausnummer.Length > 9)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3039, kvk.Hausnummer.Substring(0, 9));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3039, kvk.Hausnummer.Trim());
				}
			}

			if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				if (kvk.AnschriftZusatz.Length > 40)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3045, kvk.AnschriftZusatz.Substring(0, 40));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3045, kvk.AnschriftZusatz.Trim());
				}
			}

			// VerifyZipCodeAndSubstitution may replace zip through ref. The result is used only
			// for Ktab.istCDMKarte Scheine; otherwise the plain ZipCode is written when it is
			// non-empty.
			String zip = kvk.ZipCodeSubstitute;
			AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zip);
			if (!string.IsNullOrEmpty(zip) && !string.IsNullOrEmpty(zip.Trim()) && container.Schein.FK4106 == Ktab.istCDMKarte)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3042, zip.Trim());
			}
			else if (!string.IsNullOrEmpty(kvk.ZipCode))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3042, kvk.ZipCode);
			}

			// Without a residence country, a read card gets "D", but only when no post-box country
			// is set either.
			if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3044, kvk.WLC.Trim());
			}
			else
			{
				if (patientIsRead)
				{
					//ohne Wohnsitzland Land Feld bei Postfachdaten
					if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
					{
						AbstractParserMethod.NewPackage(scheinData, FieldKey.P3044, "D");
					}
				}
			}

			// City is cut to 40 characters, but it is neither trimmed nor checked for blanks; the
			// post-box city below trims when it is short.
			if (!string.IsNullOrEmpty(kvk.City))
			{
				if (kvk.City.Length > 40)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3043, kvk.City.Substring(0, 40));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3043, kvk.City);
				}
			}

			if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{

				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3049, kvk.PostfachZipCode.Trim());
			}
			if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				if (kvk.PostfachCity.Length > 40)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3050, kvk.PostfachCity.Substring(0, 40));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3050, kvk.PostfachCity.Trim());
				}

			}
			// The post-box text is cleaned by CleanPostfachString before being cut to 8
			// characters.
			if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				string posti = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
				if (posti.Length > 8)
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3051, posti.Substring(0, 8));
				}
				else
				{
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3051, posti.Trim());
				}
			}
			if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3052, kvk.PostfachWLC.Trim());
			}

			// A trimmed residence region of one or two characters is written as is; failing that,
			// cards with CDM version 5.2.0 or later get "00", and older or unknown versions get
			// nothing.
			if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3046, container.KVK.WOP.Trim());
			}
			else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				AbstractParserMethod.NewPackage(scheinData, FieldKey.P3046, _EgkKV);
			}

			// Insured types map to "1", "3" and "5"; any other value writes no P3038.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.Hauptversicherter:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3038, "1");
					break;

				case InsurantTypes.Vollangehoeriger:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3038, "3");
					break;

				case InsurantTypes.SonstigerAngehoeriger:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3038, "5");
					break;
			}

			// Gender maps to "W", "M", "X" and "D", and every value not listed, including unset,
			// becomes "U", so P3040 is always written.
			switch (container.Patient.Gender)
			{
				case GenderDef.weiblich:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3040, "W");
					break;

				case GenderDef.männlich:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3040, "M");
					break;

				case GenderDef.divers:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3040, "X");
					break;

				case GenderDef.unbestimmt:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3040, "D");
					break;

				default:
					AbstractParserMethod.NewPackage(scheinData, FieldKey.P3040, "U");
					break;
			}
		}

		#endregion
	}
}
