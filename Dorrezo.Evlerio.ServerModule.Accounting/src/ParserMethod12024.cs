/*
 * Turns accounting data into KVDT record packages. Each Parse method creates a PackageData, sets
 * its Type and adds fields keyed by FieldKey; NewPackage returns the new SubPackageData so further
 * fields can be nested beneath it. Parse0101 to Parse0104 first run ParseCommonPackages, which
 * writes patient and card data (3000), schein data (4000), services (5000) and diagnoses (6000,
 * 3670) into the same package, and then add the fields of their schein type. The ADT0, ADT9, CON0,
 * CON9, Besa and Rvsa packages are built from the configuration, the cost center and the schein
 * list. The class keeps no state of its own beyond constants and reads CurrentAccountingConfig and
 * CurrentCostCenter from its base class.
 */
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{

	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Dorrezo.Evlerio.Beo;
	using Dorrezo.Evlerio.Beo.Common;
	using Dorrezo.Evlerio.Beo.Diagnoses;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
	using Dorrezo.Evlerio.Beo.Phr;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Beo.RoundRobin;
	using Dorrezo.Evlerio.Beo.ScheinManagement;
	using Dorrezo.Evlerio.Beo.Accounting;
	using Dorrezo.Evlerio.Beo.Accounting.KVDT;
	using Dorrezo.Evlerio.DataExchange.Xdt;
	using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
	using Dorrezo.Evlerio.Services.PropertyService.Common;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Dal.RoundRobin;
	using Dorrezo.Common.Util;
	using Dorrezo.Common.Data;
	using Dorrezo.Common.DataContainer;

	#endregion

	/// <summary>
	/// Represents a parser for the KVDT quarter 12024.
	/// </summary>
	internal class ParserMethod12024 : AbstractParserMethod
	{
		#region Fields and Constants

		/// <summary>
		/// Quarter handed to ParseBSNRs0201 in ParseBesa. It is fixed for this class and does not
		/// follow CurrentAccountingConfig.Quartal, which ParseAdt0 writes as the settlement period.
		/// </summary>
		const string _quarterString = "12024";
		const string _EgkFlag = "1";
		/// <summary>
		/// Two-digit default for the 4179 and 4180 markers and the WOP fallback. It is also the
		/// numeric format string for those markers, so an enum value of 4 is written as "04".
		/// </summary>
		const string _EgkKV = "00";

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="ParserMethod12024"/> class.
		/// </summary>
		/// <param name="config">The Accounting configuration.</param>
		/// <param name="costCenter">The cost center.</param>
		public ParserMethod12024(
			AccountingConfig config,
			CostCenter costCenter)
			: base(config, costCenter)
		{ }

		#endregion

		#region Private methods

		#region Parsing methods

		#region Parse ADT0

		/// <summary>
		/// Parses the adt9 package.
		/// </summary>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseAdt9()
		{
			// Only the type is set; this package carries no fields.
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Adt9;
			return packageData;
		}

		/// <summary>
		/// Parses the information for the ADT0 package and creates the data.
		/// </summary>
		/// <param name="adt0Info">the information for the adt0</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData adt0 = new PackageData();

			adt0.Type = PackageDataType.Adt0;

			// The unconditional fields are added whatever their adt0Info value. 0125, 0111, 0131
			// and 0132 are added only when they hold text.
			NewPackage(adt0, FieldKey.KBVVersion, adt0Info.KbvNumber);
			NewPackage(adt0, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR(true));
			NewPackage(adt0, FieldKey.SoftwareId9212, adt0Info.FK9212);

			NewPackage(adt0, FieldKey.Fk0102, adt0Info.Fk0102);
			NewPackage(adt0, FieldKey.Fk0121, adt0Info.Fk0121);
			NewPackage(adt0, FieldKey.Fk0122, adt0Info.Fk0122);
			NewPackage(adt0, FieldKey.Fk0123, adt0Info.Fk0123);
			NewPackage(adt0, FieldKey.Fk0124, adt0Info.Fk0124);
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(adt0, FieldKey.Fk0125, adt0Info.Fk0125);
			}

			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(adt0, FieldKey.Fk0111, adt0Info.Fk0111);
			}

			NewPackage(adt0, FieldKey.Fk0126, adt0Info.Fk0126);
			NewPackage(adt0, FieldKey.Fk0127, adt0Info.Fk0127);
			NewPackage(adt0, FieldKey.Fk0128, adt0Info.Fk0128);
			NewPackage(adt0, FieldKey.Fk0129, adt0Info.Fk0129);
			NewPackage(adt0, FieldKey.Fk0130, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(adt0, FieldKey.Fk0131, adt0Info.Fk0131);
			}

			NewPackage(adt0, FieldKey.Fk0103, adt0Info.Fk0103);

			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(adt0, FieldKey.Fk0132, adt0Info.Fk0132);
			}

			// Generation date is today's local date as eight digits, year then month then day. It
			// is formatted with the invariant culture so the digits do not depend on the server
			// culture.
			NewPackage(adt0, FieldKey.GenerationDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// The settlement period comes from the configured quarter, not from the fixed quarter
			// constant used by ParseBesa.
			NewPackage(adt0, FieldKey.SettlementPeriodStart, CurrentAccountingConfig.Quartal.ToString());

			NewOptionalPackage(adt0, FieldKey.NewCopyFlag, adt0Info.FK9250);
			NewOptionalPackage(adt0, FieldKey.FileSignatureFlag, adt0Info.FK9251);
			return adt0;
		}

		/// <summary>
		/// Parses the information for the CON0 Def1 Format and creates the data.
		/// </summary>
		/// <param name="destEncodingSign">the destination encoding</param>
		/// <param name="containedPackages">contained packages</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData con0 = new PackageData();
			con0.Type = PackageDataType.Con0;
			// Same date format as the ADT0 generation date. destEncodingSign and containedPackages
			// are written unchecked, as the caller passes them.
			NewPackage(con0, FieldKey.ProductionDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage(con0, FieldKey.DestinationEncoding, destEncodingSign);
			NewPackage(con0, FieldKey.ContainedPackages, containedPackages);
			return con0;
		}

		/// <summary>
		/// Parses the information for the Con9.
		/// </summary>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseCon9()
		{
			// As in ParseAdt9, only the type is set.
			PackageData con9 = new PackageData();
			con9.Type = PackageDataType.Con9;
			return con9;
		}

		/// <summary>
		/// Parses the <code>PraxisInformation</code> record type into the associated package.
		/// </summary>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParsePrax()
		{
			// No practice package is built; callers receive null.
			return null;
		}

		/// <summary>
		/// Parses the BSNRS from the given scheincontainers.
		/// </summary>
		/// <param name="scheine">the scheine to get the bsnrs from.</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			var besa = new PackageData();

			besa.Type = PackageDataType.Besa;
			// The 0201 entries are built for the fixed quarter constant, then the 0213 entries
			// from the same scheine; both go into one Besa package.
			ParseBSNRs0201(besa, scheine, new Quarter(_quarterString));
			ParseBSNRs0213(besa, scheine);

			return besa;
		}

		/// <summary>
		/// Parses the BSNRS and LaNRS from the given scheincontainers for RoundRobin certificates.
		/// </summary>
		/// <param name="scheine">the scheine to get the bsnrs from.</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			// Outer keys are BSNRs taken from the scheine for the current cost center. With an
			// empty result no database context is opened and the method returns null, so an Rvsa
			// package exists only when at least one BSNR was found.
			Dictionary<string, Dictionary<string, long>> ret = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

			PackageData rvsa = null;
			if (ret.Count > 0)
			{
				using (DbContext dataContext = new DbContext())
				{
					RoundRobinData roundRobinData = new RoundRobinData(dataContext);

					// idOut is a one-element array passed to GetRVCertificates; a new one is
					// created before the per-cost-center call below.
					long[] idOut = new long[] { 0 };
					// Certificates fetched with cost center id 0. Their distinct GOP codes,
					// collected in rvGOPs, decide isMultiSchein.
					List<RVCertificate> globalRVCertificates = roundRobinData.GetRVCertificates(0, "", idOut, DateTime.MinValue);
					List<string> rvGOPs = new List<string>();
					foreach (RVCertificate rvCertificate in globalRVCertificates)
					{
						if (!rvGOPs.Contains(rvCertificate.GOP))
						{
							rvGOPs.Add(rvCertificate.GOP);
						}
					}

					//multi schein check
					bool isMultiSchein = false;
					// isMultiSchein becomes true as soon as any Leistung in any schein has an
					// FK5001 code found in rvGOPs; the three breaks leave all loops at the first
					// match. The flag is computed once and applies to every BSNR below. Example:
					// GOPs "A" and "B" with services "X" then "B" give true at the second service.
					foreach (KVKScheinContainer kvkScheinContainer in scheine)
					{
						foreach (List<Leistung> leistungList in kvkScheinContainer.Leistung.Values)
						{
							foreach (Leistung leistung in leistungList)
							{
								if (rvGOPs.Contains(leistung.FK5001))
								{
									isMultiSchein = true;
									break;
								}
							}

							if (isMultiSchein)
							{
								break;
							}
						}

						if (isMultiSchein)
						{
							break;
						}
					}

					// From here on a package is always returned, even if every BSNR gets
					// Multischein "0".
					rvsa = new PackageData();
					rvsa.Type = PackageDataType.Rvsa;

					foreach (KeyValuePair<string, Dictionary<string, long>> kvp in ret)
					{
						// Each BSNR must resolve to a cost center found here. One that does not
						// ends the whole method with the exception in the else branch; it is not
						// skipped.
						CostCenter cc = FindCostCenterByBSNR(kvp.Key);
						if (cc != null)
						{
							SubPackageData bsnrPackage = NewPackage(rvsa, FieldKey.RvBSNR9201, kvp.Key);

							// Settings are read per cost center from its RoundRobin property
							// container, with defaults false, 0 and empty. RV_Materials is a
							// '|'-separated list of flags indexed by material id minus one, so
							// "1|0|1" enables materials 1 and 3. An empty setting splits into one
							// empty entry and enables none.
							IPropertyContainer propContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
							bool rvParticipation = propContainer.GetBoolean("RV_Participation", false);
							long unittype = propContainer.GetInt64("RV_UnitUse", 0);
							string[] materials = propContainer.GetString("RV_Materials", string.Empty).Split('|');

							// Multischein "1" with details is written only when the cost center
							// participates and at least one service matched a GOP. Every other
							// case writes "0" under the BSNR.
							if (rvParticipation && isMultiSchein)
							{
								SubPackageData multiSGroup = NewPackage(bsnrPackage, FieldKey.RvMultischein9203, "1");

								idOut = new long[] { 0 };
								// Certificates for this cost center. When the list is null or
								// empty, the Multischein "1" entry stays without unit or analyte
								// children.
								List<RVCertificate> ccRVCertificates = roundRobinData.GetRVCertificates(cc.ID, "", idOut, DateTime.MinValue);

								if (ccRVCertificates != null && ccRVCertificates.Count > 0)
								{
									//einheiten
									SubPackageData egs = NewPackage(multiSGroup, FieldKey.RvEinheitl9204, unittype.ToString());
									// The unit group 9204 is written with the unit use setting
									// even when it is 0. Its 9205 units with 9206 lot are added
									// only when the setting is nonzero, one for each certificate
									// of Typ 2 whose material flag is "1". For example, MaterialID
									// 3 checks materials[2].
									if (unittype != 0)
									{
										for (int i = 0; i < ccRVCertificates.Count; i++)
										{
											//material
											if (ccRVCertificates[i].Typ == 2 && materials.Length - 1 >= ccRVCertificates[i].MaterialID - 1 && materials[ccRVCertificates[i].MaterialID - 1] == "1")
											{
												NewPackage(NewPackage(egs, FieldKey.RvEinheit9205, ccRVCertificates[i].Unittyp), FieldKey.RvLot9206, ccRVCertificates[i].Manufacturer);
											}
										}
									}

									// Every certificate gets a 9207 analyte with a 9208 type,
									// whether or not its material is enabled.
									for (int i = 0; i < ccRVCertificates.Count; i++)
									{
										// rvcType stays 0 when the material flag is not "1".
										// Otherwise it is the certificate's Typ, except that Typ 2
										// with unit use 0 is also written as 0. Example: unit use
										// 0 with an enabled Typ 2 gives "0"; unit use 1 with an
										// enabled Typ 2 gives "2".
										long rvcType = 0;
										long materialkey = ccRVCertificates[i].MaterialID - 1;
										if (materials.Length - 1 >= materialkey && materials[materialkey] == "1")
										{
											if (unittype == 0 && ccRVCertificates[i].Typ == 2)
											{
												rvcType = 0;
											}
											else
											{
												rvcType = ccRVCertificates[i].Typ;
											}
										}
										NewPackage(NewPackage(multiSGroup, FieldKey.RvAnalyt9207, ccRVCertificates[i].AnalytID), FieldKey.RvTyp9208, rvcType.ToString());
									}
								}
							}
							else
							{
								NewPackage(bsnrPackage, FieldKey.RvMultischein9203, "0");
							}
						}
						else
						{
							throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
						}
					}
				}
			}
			return rvsa;
		}

		/// <summary>
		/// Parses the <code>Notfallschein</code> record type into the associated package.
		/// </summary>
		/// <param name="container">the scheincontainer</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			// All four schein parsers write the common packages first, then set Type, then add the
			// type-specific fields.
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Adt0104;

			// A schein of another class leaves notfall null, so the package holds only the common
			// fields.
			NotfallSchein notfall = container.Schein as NotfallSchein;
			if (notfall != null)
			{
				// 4125 needs both ends of the period; a start without an end adds nothing. The
				// value is the two eight-digit dates joined, start first, giving sixteen digits.
				if (notfall.FK4125Von.HasValue)
				{
					if (notfall.FK4125Bis.HasValue)
					{
						NewPackage(scheinData, FieldKey.TreatmentPeriodOfCare4125, notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (notfall != null)
			{
				NewOptionalPackage(scheinData, FieldKey.Fk4126, notfall.FK4126);

				// 4243 is added for every NotfallSchein, whatever its value.
				NewPackage(scheinData, FieldKey.Fk4243, notfall.FK4243);
			}
			return scheinData;
		}

		/// <summary>
		/// Parses the <code>BelegaerztlicheBehandlung</code> record type into the associated package.
		/// </summary>
		/// <param name="container">the scheincontainer</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Adt0103;

			// schein is null when the schein is not a BelegaerztlicheBehandlung. The ordination
			// and delivery dates below are still added before the early return.
			BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
			// 4219 is the schein creation date as eight digits and is written for any schein class
			// reaching this method.
			NewPackage(scheinData, FieldKey.OrdinationDate4219, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			if (schein != null)
				NewOptionalPackage(scheinData, FieldKey.Fk4126, schein.FK4126);

			// 4244 uses the patient's delivery date and is added only when that date has a value.
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.DateOfBirth4244, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (schein == null)
			{
				return scheinData;
			}

			// For the ambulatory operation subgroup, the contact numbers go to AddTo with a limit
			// of 60, and 4218 with its 4243 child is written even when FK4218 is empty. Other
			// subgroups write no contact numbers and write 4218 only when it has text.
			if (schein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSAmbulanteOperation31)
			{
				AddTo(scheinData, FieldKey.FaxNumber4212, schein.FK4205, 60);
				AddTo(scheinData, FieldKey.PhoneNumberPractice4218, schein.FK4207, 60);
				AddTo(scheinData, FieldKey.PhoneNumberPatient4219, schein.FK4208, 60);
				NewPackage(NewPackage(scheinData, FieldKey.GOAFee4218, schein.FK4218), FieldKey.GOAFee4243, schein.FK4242);
			}
			else if (!string.IsNullOrEmpty(schein.FK4218))
			{
				NewPackage(NewPackage(scheinData, FieldKey.GOAFee4218, schein.FK4218), FieldKey.GOAFee4243, schein.FK4242);
			}

			// Each FK4233 entry becomes its own 4233 field of sixteen digits, start date then end
			// date. An empty list adds none.
			foreach (FK4233 k in schein.FK4233)
			{
				// 4233 XDT Pflichtfeld
				string value = k.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + k.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
				NewPackage(scheinData, FieldKey.Treatmentperiod4233, value);
			}

			// After the early return schein is never null here; the flag is added only when FK4204
			// is true.
			if (schein != null)
			{
				if (schein.FK4204) // 4204 genehmigungsverfahren eingehalten
				{
					// 4265 kennzeichengenehmigungsverfahren
					NewPackage(scheinData, FieldKey.FlagNorms4265, "1");
				}
			}
			return scheinData;
		}

		/// <summary>
		/// Parses the <code>Ueberweisung</code> record type into the associated package.
		/// </summary>
		/// <param name="container">the scheincontainer</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Adt0102;

			// The creation date is written before the class check, so a schein that is not an
			// Ueberweisung still gets 4219.
			NewPackage(scheinData, FieldKey.OrdinationDate4219, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Ueberweisung uSchein = container.Schein as Ueberweisung;
			if (uSchein != null)
			{
				// 4125 requires both dates; the value is start and end joined as sixteen digits.
				if (uSchein.FK4125Von.HasValue)
				{
					if (uSchein.FK4125Bis.HasValue)
					{
						NewPackage(scheinData, FieldKey.TreatmentPeriodOfCare4125, uSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + uSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (uSchein != null)
				NewOptionalPackage(scheinData, FieldKey.Fk4126, uSchein.FK4126);

			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.DateOfBirth4244, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// Everything after this point needs an Ueberweisung. Other schein classes return with
			// the common fields, 4219 and possibly 4244.
			if (uSchein == null)
			{
				return scheinData;
			}

			// Subgroups 21 and 27 always pass the fax value to AddTo and null-check only the phone
			// values. Every other subgroup null-checks all three. Each value goes through AddTo
			// with a limit of 60.
			if (uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpUeberweisung21)
			{
				AddTo(scheinData, FieldKey.FaxNumber4212, uSchein.FK4205, 60);
				if (uSchein.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPractice4218, uSchein.FK4207, 60);
				}

				if (uSchein.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPatient4219, uSchein.FK4208, 60);
				}
			}
			else if (uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpKonsil27)
			{
				AddTo(scheinData, FieldKey.FaxNumber4212, uSchein.FK4205, 60);
				if (uSchein.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPractice4218, uSchein.FK4207, 60);
				}

				if (uSchein.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPatient4219, uSchein.FK4208, 60);
				}
			}
			else
			{
				if (uSchein.FK4205 != null)
				{
					AddTo(scheinData, FieldKey.FaxNumber4212, uSchein.FK4205, 60);
				}

				if (uSchein.FK4207 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPractice4218, uSchein.FK4207, 60);
				}

				if (uSchein.FK4208 != null)
				{
					AddTo(scheinData, FieldKey.PhoneNumberPatient4219, uSchein.FK4208, 60);
				}
			}

			// 4226 is used only when it has text and at least one of FK4242 or FK4249 has text.
			// Its child is 4243 when FK4242 is set, otherwise 4250. Without that, 4218 with a 4243
			// child is written when FK4218 has text, else a 4219 field from FK4219. Example:
			// FK4226 set, FK4242 blank and FK4249 set give 4226 with a 4250 child.
			if (!string.IsNullOrWhiteSpace(uSchein.FK4226) && (!string.IsNullOrWhiteSpace(uSchein.FK4242) || !string.IsNullOrWhiteSpace(uSchein.FK4249)))
			{
				SubPackageData planedTreatmentOrExportationPackage = NewPackage(scheinData, FieldKey.TreatmentDateExportationDate4226, uSchein.FK4226);
				if (!string.IsNullOrWhiteSpace(uSchein.FK4242))
				{
					NewPackage(planedTreatmentOrExportationPackage, FieldKey.GOAFee4243, uSchein.FK4242);
				}
				else if (!string.IsNullOrWhiteSpace(uSchein.FK4249))
				{
					NewPackage(planedTreatmentOrExportationPackage, FieldKey.AlternateGOAFee4250, uSchein.FK4249);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(uSchein.FK4218))
				{
					NewPackage(NewPackage(scheinData, FieldKey.GOAFee4218, uSchein.FK4218), FieldKey.GOAFee4243, uSchein.FK4242);
				}
				else
				{
					NewPackage(scheinData, FieldKey.ManualGOAFee4219, uSchein.FK4219);
				}
			}

			// 4220 is added only when it has text.
			if (!string.IsNullOrEmpty(uSchein.FK4220))
			{
				NewPackage(scheinData, FieldKey.TreatmentReferenceInfo4220, uSchein.FK4220);
			}

			// The ordination type, the surgery date replacement and 4229 are written only for
			// subgroups 27 and 28.
			if (uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpKonsil27 || uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpAmbulanteOperation28)
			{
				// Values outside the four listed kinds write no 4221.
				switch (uSchein.FK4221)
				{
					case UeberweisungsArt.VerhandlJEckpunktBzwZahnarztpraxenKZV_VaeTraeger4:
						NewPackage(scheinData, FieldKey.TypeOfOrdination4221, "4");
						break;
					case UeberweisungsArt.AnOperierendenrMitEDV_Equipment1:
						NewPackage(scheinData, FieldKey.TypeOfOrdination4221, "1");
						break;
					case UeberweisungsArt.AnOperierendenOhne_EDV_Equipment2:
						NewPackage(scheinData, FieldKey.TypeOfOrdination4221, "2");
						break;
					// Kind 3 is written as "1" for subgroup 28 and as "3" for subgroup 27.
					case UeberweisungsArt.AnOperierendenZahnarztVaeTraeger3:
						if (uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpAmbulanteOperation28)
						{
							NewPackage(scheinData, FieldKey.TypeOfOrdination4221, "1");
						}
						else
						{
							NewPackage(scheinData, FieldKey.TypeOfOrdination4221, "3");
						}

						break;
				}

				// Follows the 4226 rule: when 4225 has text and 4241 or 4248 is set, 4225 gets a
				// 4241 child, or a 4248 child if 4241 is blank. Otherwise 4217 with a 4241 child
				// is added if FK4217 has text.
				if (uSchein.FK4239 == ScheinUntergruppe.ScheinuntergruppePSPraeOpKonsil27)
				{
					if (!string.IsNullOrWhiteSpace(uSchein.FK4225) && (!string.IsNullOrWhiteSpace(uSchein.FK4241) || !string.IsNullOrWhiteSpace(uSchein.FK4248)))
					{
						SubPackageData replacementForTheSurgeryDate = NewPackage(scheinData, FieldKey.ReplacementForTheSurgeryDate4225, uSchein.FK4225);
						if (!string.IsNullOrWhiteSpace(uSchein.FK4241))
						{
							NewPackage(replacementForTheSurgeryDate, FieldKey.SubstitutionNumber4241, uSchein.FK4241);
						}
						else if (!string.IsNullOrWhiteSpace(uSchein.FK4248))
						{
							NewPackage(replacementForTheSurgeryDate, FieldKey.AlternateNumber4248, uSchein.FK4248);
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(uSchein.FK4217))
						{
							NewPackage(NewPackage(scheinData, FieldKey.GOANumber4217, uSchein.FK4217), FieldKey.SubstitutionNumber4241, uSchein.FK4241);
						}
					}
				}

				if (!string.IsNullOrEmpty(uSchein.FK4229))
				{
					NewPackage(scheinData, FieldKey.SubstitutionNumber4229, uSchein.FK4229);
				}
			}

			// Psychotherapy data is parsed only when FK4234 is set; ParsePsychoTherapy then always
			// writes the 4235 flag.
			if (uSchein.FK4234)
			{
				ParsePsychoTherapy(uSchein.FK4235, scheinData);
			}

			if (uSchein != null)
			{
				// uSchein is never null here; the flag follows FK4204.
				if (uSchein.FK4204) // 4204 genehmigungsverfahren eingehalten
				{
					// 4265 kennzeichengenehmigungsverfahren
					NewPackage(scheinData, FieldKey.FlagNorms4265, "1");
				}
			}
			return scheinData;
		}

		/// <summary>
		/// Parses the <code>AmbulanteBehandlung</code> record type into the associated package.
		/// </summary>
		/// <param name="container">the scheincontainer</param>
		/// <returns>A finished PackageData.</returns>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Adt0101;

			// As in Parse0102, 4219 is written before the schein class is checked.
			NewPackage(scheinData, FieldKey.OrdinationDate4219, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

			AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;
			if (schein != null)
			{
				// 4125 is added only when both dates are present, as sixteen digits, start then
				// end.
				if (schein.FK4125Bis.HasValue)
				{
					if (schein.FK4125Von.HasValue)
					{
						NewPackage(scheinData, FieldKey.TreatmentPeriodOfCare4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}
			}

			if (schein != null)
				NewOptionalPackage(scheinData, FieldKey.Fk4126, schein.FK4126);

			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.DateOfBirth4244, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			// Psychotherapy, 4269 and 4265 are each written only for an AmbulanteBehandlung that
			// has the matching flag set.
			if (schein != null)
			{
				if (schein.FK4234)
				{
					ParsePsychoTherapy(schein.FK4235, scheinData);
				}
			}

			if (schein != null)
			{
				if (schein.FK4236) //4236 logopedische Behandlung
				{
					//4269 logopedische Behandlung
					NewPackage(scheinData, FieldKey.FlagLogopedicTreatment4269, "1");
				}
			}

			if (schein != null)
			{
				if (schein.FK4204) // 4204 genehmigungsverfahren eingehalten
				{
					// 4265 kennzeichengenehmigungsverfahren
					NewPackage(scheinData, FieldKey.FlagNorms4265, "1");
				}
			}
			return scheinData;
		}

		/// <summary>Parses the Anerkennungsbescheid of a Psychotherapeutische Behandlung.</summary>
		/// <param name="anerkennungsBescheidDatums"> The Datums.</param>
		/// <param name="scheinData"> The Scheindata.</param>
		protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			// One 4235 flag "1" is added per call, even for an empty list. Each FK4235 entry then
			// becomes an expert date field nested beneath it.
			SubPackageData schein35 = NewPackage(scheinData, FieldKey.PsychoTherapyFlag4235, "1");
			foreach (FK4235 procedureValue in anerkennungsBescheidDatums)
			{
				SubPackageData schein35Schein = NewPackage(schein35, FieldKey.PsychoTherapyExpertDateField4235, procedureValue.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				// 4299 is added only when not blank, and 4247 only when it has a value.
				if (!string.IsNullOrWhiteSpace(procedureValue.FK4299))
				{
					NewPackage(schein35Schein, FieldKey.PsychoTherapyApplicationFormVersion4299, procedureValue.FK4299);
				}

				if (procedureValue.FK4247 != null)
				{
					NewPackage(schein35Schein, FieldKey.PsychoTherapyExpertValidUntil4247, procedureValue.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}

				// Entries with a non-empty FK4244 list go to ParseBewilligteLeistung. All others,
				// including those with a null list, go to ParseNewPTFields, so each entry takes
				// exactly one of the two paths.
				if (procedureValue.FK4244 != null && procedureValue.FK4244.Count > 0)
				{
					ParseBewilligteLeistung(procedureValue, schein35Schein);
				}
				else
				{
					ParseNewPTFields(procedureValue, schein35Schein);
				}
			}
		}

		#endregion

		#region Package parsers

		/// <summary>Parses the common schein packages (3000, 5000, 4000, 6000 and 3670) out of the schein.</summary>
		/// <param name="container">The container.</param>
		/// <param name="scheinData">The schein data.</param>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			// The cost center's AKR flag is read once and passed to both diagnosis parsers. When
			// it is true, only diagnoses marked IsAbrechnungsrelevant are written.
			bool AKRAktiv = ((CostCenterBase)this.CurrentCostCenter).AKR_Aktiv;
			// The calls run in the order 3000, 4000, 5000, 6000, 3670 for every schein.
			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData, AKRAktiv);
			Parse3670(container, scheinData, AKRAktiv);
		}

		/// <summary>Parses the 3670 packages (aka pre-existing diagnoses).</summary>
		/// <param name="container">The container.</param>
		/// <param name="scheinData">The schein data.</param>
		/// <param name="AKRAktiv">if set to <c>true</c> [AKR aktiv].</param>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
			{
				// With AKR inactive every permanent diagnosis is written; with AKR active only the
				// billing-relevant ones are.
				if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
				{
					SubPackageData p3670 = NewPackage(scheinData, FieldKey.PreexistingIcd, diagnosis.PermanentDiagnosis.FK3673);
					// Unlike 6003 below, the qualification is always written here. The
					// localization is skipped for SideLocalization.Keine.
					NewPackage(p3670, FieldKey.PreexistingIcdQualification, DiagnosticSurenessToString(diagnosis.FK3674));
					if (diagnosis.FK3675 != SideLocalization.Keine)
					{
						NewPackage(p3670, FieldKey.PreexistingIcdLocalization, SideLocalizationToString(diagnosis.FK3675));
					}

					// Free texts go through AddTo with a limit of 60.
					AddTo(p3670, FieldKey.PreexistingIcdFreeInterpretation, diagnosis.FK3676, 60);
					AddTo(p3670, FieldKey.PreexistingIcdFreeICD, diagnosis.FK3677, 60);
				}
			}
		}

		/// <summary>Parses the 6000 packages (the diagnoses data).
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="scheinData">The schein data.</param>
		/// <param name="AKRAktiv">if set to <c>true</c> [AKR aktiv].</param>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
		{
			foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
			{
				if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
				{
					// Each diagnosis gives one ICD field. Qualification, localization and free
					// texts are nested beneath it.
					SubPackageData p6000 = NewPackage(scheinData, FieldKey.DiagnosisIcd, diagnosis.CustomDiagnosis.Diagnosis.FK6001);
					// 6003 Gesichertheit der Diagnose - optional, aber der wert 0 ist ungueltig
					if (diagnosis.FK6003 != DiagnosticSureness.Default && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
					{
						NewPackage(p6000, FieldKey.DiagnosisIcdQualification, DiagnosticSurenessToString(diagnosis.FK6003));
					}

					// 6004 Seitenlokalisation - optional, aber der wert 0 ist ungueltig
					if (diagnosis.FK6004 != SideLocalization.Keine)
					{
						NewPackage(p6000, FieldKey.DiagnosisIcdLocalization, SideLocalizationToString(diagnosis.FK6004));
					}

					// Free interpretation and free ICD text go through AddTo with a limit of 60,
					// as for 3670.
					AddTo(p6000, FieldKey.DiagnosisIcdFreeInterpretation, diagnosis.FK6006, 60);
					AddTo(p6000, FieldKey.DiagnosisIcdFreeICD, diagnosis.FK6008, 60);
				}
			}
		}

		/// <summary>Parses the 5000 packages (the LeistungsData).</summary>
		/// <param name="container">The container.</param>
		/// <param name="scheinData">The schein data.</param>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PatientVisit pv in container.Leistung.Keys)
			{
				// One group per PatientVisit key, dated with the visit start as eight digits. Each
				// Leistung of that visit becomes a nested code field p4608.
				SubPackageData p5000 = NewPackage(scheinData, FieldKey.PriceTag, pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				foreach (Leistung leistung in container.Leistung[pv])
				{
					SubPackageData p4608 = NewPackage(p5000, FieldKey.Gnr, leistung.FK5001);

#region FK5049 - 5098
					// The multiplicator is written only for quantities 2 to 999, padded to three
					// digits, so 5 becomes "005". A quantity of 1, or of 1000 and more, writes
					// none.
					if (leistung.Quantity > 1 && leistung.Quantity < 1000)
					{
						NewPackage(p4608, FieldKey.Multiplicator, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
					}

					// These hold subpackages built with a null parent. They are attached to p4608
					// only after all Zusatzangaben have been read. If a kind occurs twice, the
					// later value replaces the earlier one.
					SubPackageData p5099 = null,
						p5113 = null,
						p5120 = null,
						p5139 = null,
						p5140 = null,
						p5116 = null;

					// addendaGroupPositions and addendum5040 are paired by GroupPosition after the
					// loop.
					List<LeistungsZusatz> addendaGroupPositions = new List<LeistungsZusatz>();
					List<LeistungsZusatz> addendum5040 = new List<LeistungsZusatz>();

					SubPackageData p5070 = null;
					SubPackageData p5071 = null;

					SubPackageData p5072 = null;
					SubPackageData p5073 = null;

					// Both values are written only under p5099 and only when the Leistung has an
					// ASVNr.
					string ambOpReplacementNumber = null;
					string ambOpReplacementDate = null;

					// Kinds read through GetAllZusatztexteForZusatz are skipped when blank. The
					// same kinds are no-ops in the switch below, so they are not written twice.
					// Ersatzkennzeichen, Befundtext and BegruendungKostenerstattung are held back
					// and used only as children of p5099, p5070 and p5071.
					string replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.Ersatzkennzeichen, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						p5116 = NewPackage((SubPackageData)null, FieldKey.DAZ, replacementDisplayText);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.OperationsHinweisAllgemeinanaesthesie, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						// Operation hints, modifier and eye finding text are passed to
						// AddChunkedDataToPackage with a limit of 60.
						AddChunkedDataToPackage(p4608, FieldKey.Description, replacementDisplayText, 60);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.OperationsHinweisRegionalanaesthesie, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						AddChunkedDataToPackage(p4608, FieldKey.Description2, replacementDisplayText, 60);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.Modifikator, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						AddChunkedDataToPackage(p4608, FieldKey.Modifier, replacementDisplayText, 60);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.Augenbefundmitteilung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						AddChunkedDataToPackage(p4608, FieldKey.EyeFinding, replacementDisplayText, 60);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.Befundtext, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						p5072 = NewPackage((SubPackageData)null, FieldKey.ResultTextAnimpfungen, replacementDisplayText);
					}

					replacementDisplayText = GetAllZusatztexteForZusatz(GnrZusatzangabe.BegruendungKostenerstattung, leistung.Zusatzangaben);
					if (!string.IsNullOrEmpty(replacementDisplayText) && !string.IsNullOrEmpty(replacementDisplayText.Trim()))
					{
						p5073 = NewPackage((SubPackageData)null, FieldKey.OADClaimReasonCost4945Freetext, replacementDisplayText);
					}

					foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
					{
						switch (zusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.FacharztSpezialist:
								// Several kinds pass through ReverseDate before writing; the
								// others are written as entered.
								NewPackage(p4608, FieldKey.SpecialDate, ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.TelefonischeFallenentscheidung:
								NewPackage(p4608, FieldKey.KVConsensus4936, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Kontraktadresse:
								// The contract address is dropped for Storno scheine.
								if (container.Schein.ScheinType != ScheinType.Storno)
								{
									NewPackage(p4608, FieldKey.ContractAddress4928, zusatz.Zusatztext);
								}

								break;
							case GnrZusatzangabe.Uhrzeit:
								NewPackage(p4608, FieldKey.Time4929, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Varizellenantikoerperstatus:
								NewPackage(p4608, FieldKey.VaccinationVaricellatoxicAntikoerperstatus4935, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.InfektionKomplikation:
								NewPackage(p4608, FieldKey.InfectionComplication4938, ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.MontagsdiagnoseFreitext:
								NewPackage(p4608, FieldKey.MondayDiagnosis4926, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.InfektionsIdentifikationsummer:
								NewPackage(p4608, FieldKey.InfectionIdentificationSummery4924, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Pathohistologischenbefundung:
								NewPackage(p4608, FieldKey.PathologicalReportExtracts3937, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LymphknotenStationaeresVerfahren:
								p5120 = NewPackage((SubPackageData)null, FieldKey.LymphNodeLocalRegionExtirpationStationary4940, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Preiszusatz:
								p5140 = NewPackage((SubPackageData)null, FieldKey.Lv5041Wert1Text4943, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ArztIdentifikationsnummerMTAnmeldenummer:
								p5099 = NewPackage((SubPackageData)null, FieldKey.DetailsForInjection4930, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ImpfungOhneReaktion:
								NewPackage(p4608, FieldKey.VaccinationWithoutReaction3934, ReverseDate(zusatz.Zusatztext));
								break;
							case GnrZusatzangabe.ImpfungsmodellSonstige:
								addendaGroupPositions.Add(zusatz);
								break;
							case GnrZusatzangabe.ImpfungsmodellEarly:
								NewPackage(p4608, FieldKey.VaccinationEarly4925, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ErsetzendeFachgruppennummer:
								// The replacing specialist group number is left-padded to three
								// digits, so "7" becomes "007".
								NewPackage(p4608, FieldKey.AlternativSpecialism4927, zusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.MontagSonnabendPlus:
								NewPackage(p4608, FieldKey.TimetypNonBusinessDayIndicators4931, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.GNRBezogen:
								NewPackage(p4608, FieldKey.TimetypEntryIndicator4932, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.NotdienstgebuehrenRe:
								NewPackage(p4608, FieldKey.AadhKennungRegularBusinessIndicator4933, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Operationshinweis:
								p5113 = NewPackage((SubPackageData)null, FieldKey.OperationDescription4931, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ArzidentEbene2:
								addendum5040.Add(zusatz);
								break;
							case GnrZusatzangabe.ArzidentEbene3:
								NewPackage(p4608, FieldKey.Lv5041Wert4942, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Durchlaesslitteralgroesse:
								p5139 = NewPackage((SubPackageData)null, FieldKey.PsychoTherapyVersionOfTPTemplate4940, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ArzidentEbene1:
								// Empty text for ArzidentEbene1 and KostenerstattungsfaktorEbene2
								// is replaced by a fixed six-digit value.
								p5070 = NewPackage((SubPackageData)null, FieldKey.Lv5070Wert1Text4950, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.KostenerstattungsfaktorEbene2:
								p5071 = NewPackage((SubPackageData)null, FieldKey.Lv5071Wert2Text4951, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Preiszusatzrechnung:
								ambOpReplacementNumber = zusatz.Zusatztext;
								break;
							case GnrZusatzangabe.TelefonischeFallenentscheidungStrahlentherapie:
								ambOpReplacementDate = zusatz.Zusatztext;
								break;
							case GnrZusatzangabe.GutachtenErforderlich:
								NewPackage(p4608, FieldKey.FkBegruendung4954, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Fk4214:
								// 4214 goes on the schein package, not on the service. It is
								// written only for Korrektur scheine, only with non-empty text,
								// and only once per schein: a later Leistung finds the existing
								// field and adds nothing.
								if (container.Schein.ScheinType == ScheinType.Korrektur)
								{
									if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.Fk4214) && !string.IsNullOrEmpty(zusatz.Zusatztext))
									{
										string date4214 = DateUtils.ReverseDate(zusatz.Zusatztext, false);
										NewPackage(scheinData, FieldKey.Fk4214, date4214);
									}
								}

								break;

							// genulled oder "not in xslt"
							case GnrZusatzangabe.Alternative:
								break;
							case GnrZusatzangabe.Leitsymptomatik:
								break;
							case GnrZusatzangabe.MontagsdiagnoseKeyTab:
								break;
							case GnrZusatzangabe.Modifikator:
								break;
							case GnrZusatzangabe.Ersatzkennzeichen:
								break;
							case GnrZusatzangabe.SegmentauslassungFuer:
								break;
							case GnrZusatzangabe.OperationsHinweisAllgemeinanaesthesie:
								break;
							case GnrZusatzangabe.OperationsHinweisRegionalanaesthesie:
								break;
							case GnrZusatzangabe.TerminmeldungAn:
								break;
							case GnrZusatzangabe.Front:
								break;
							case GnrZusatzangabe.Back:
								break;
							case GnrZusatzangabe.Rechnungsempfaenger:
								break;
							case GnrZusatzangabe.Sequenzierung:
								break;
							case GnrZusatzangabe.ReleaseVersion:
								break;
							case GnrZusatzangabe.WeiterbildungsberechtigtenLaufendeNr:
								break;
							case GnrZusatzangabe.Freitext:
								break;
							case GnrZusatzangabe.Augenbefundmitteilung:
								break;
							case GnrZusatzangabe.LaborkostenUpdate:
								break;
							case GnrZusatzangabe.Befundtext:
								break;
							case GnrZusatzangabe.BegruendungKostenerstattung:
								break;
						}
					}

					// The attachment order is fixed: p5099, p5113, p5139, p5070, p5071, then the
					// dose groups, then BSNR and LANR. A held-back child such as p5116 or p5120 is
					// dropped when its parent kind was not present.
					if (p5099 != null)
					{
						if (p5116 != null)
						{
							AddChunkedDataToPackage(p5099, FieldKey.DAZ, p5116.Value, 60);
						}

						// ASVNr, replacement number and replacement date must all be present; if
						// any is missing, none of them is written.
						if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(ambOpReplacementNumber) && !string.IsNullOrEmpty(ambOpReplacementDate))
						{
							NewPackage(p5099, FieldKey.AmbOpReplacementNumber, ambOpReplacementNumber);
							NewPackage(p5099, FieldKey.AmbOpReplacementDate, ambOpReplacementDate);
						}

						p4608.SubPackages.AddLast(p5099);
					}

					if (p5113 != null)
					{
						if (p5120 != null)
						{
							p5113.SubPackages.AddLast(p5120);
						}

						p4608.SubPackages.AddLast(p5113);
					}

					if (p5139 != null)
					{
						if (p5140 != null)
						{
							p5139.SubPackages.AddLast(p5140);
						}

						p4608.SubPackages.AddLast(p5139);
					}

					if (p5070 != null)
					{
						if (p5072 != null)
						{
							AddChunkedDataToPackage(p5070, FieldKey.ResultTextAnimpfungen, p5072.Value, 60);
						}

						p4608.SubPackages.AddLast(p5070);
					}

					if (p5071 != null)
					{
						if (p5073 != null)
						{
							AddChunkedDataToPackage(p5071, FieldKey.OADClaimReasonCost4945Freetext, p5073.Value, 60);
						}

						p4608.SubPackages.AddLast(p5071);
					}

					// Each ImpfungsmodellSonstige addendum becomes a dose field. The first
					// ArzidentEbene2 addendum with the same GroupPosition becomes its detail and
					// is removed, so it cannot pair twice. Example: two dose entries at position 1
					// and one detail at position 1 give the detail only to the first.
					foreach (LeistungsZusatz justAText in addendaGroupPositions)
					{
						SubPackageData p5105 = NewPackage(p4608, FieldKey.DoseRecoidNumber4940, justAText.Zusatztext);

						for (int i = 0; i < addendum5040.Count; i++)
						{
							if (justAText.GroupPosition == addendum5040[i].GroupPosition)
							{
								NewPackage(p5105, FieldKey.DoseDetails4944, addendum5040[i].Zusatztext);
								addendum5040.RemoveAt(i);
								break;
							}
						}
					}

					// The BSNR is resolved before the branch because both paths can write it.
					string bsnr = GetBSNRForLeistung(leistung);
					// For regular, Korrektur and PVS regular scheine, a hospital IK replaces the
					// BSNR and a hospital pseudo LANR replaces the LANR when set. Every other
					// schein type writes the BSNR and LANR.
					if (container.Schein.ScheinType == ScheinType.Regular || container.Schein.ScheinType == ScheinType.Korrektur || container.Schein.ScheinType == ScheinType.PVSRegular)
					{
						if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
						{
							NewPackage(p4608, FieldKey.HospitalIkaNumber4957, leistung.IKNrASVHospital);
						}
						else
						{
							NewPackage(p4608, FieldKey.TmtBSNR4950, bsnr);
						}

						if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
						{
							NewPackage(p4608, FieldKey.HospitalPseudonumberPhysicianNumber4958, leistung.PseudoLANRHospital);
						}
						else
						{
							NewPackage(p4608, FieldKey.TmtLANR4951, leistung.Lanr);
						}
					}
					else
					{
						NewPackage(p4608, FieldKey.TmtBSNR4950, bsnr);
						NewPackage(p4608, FieldKey.TmtLANR4951, leistung.Lanr);
					}

					// 4953 is added only when the Leistung has an ASVNr.
					if (!string.IsNullOrEmpty(leistung.ASVNr))
					{
						NewPackage(p4608, FieldKey.AmbOpId4953, leistung.ASVNr);
					}

#endregion
				}
			}
		}

		/// <summary>Parses the common package 4000 which holds all Schein information.
		/// </summary>
		/// <param name="container">the schein container</param>
		/// <param name="scheinData">packagin xdt</param>
		private void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// Set once the card's last read date is known. It gates the 4181 fallback and the
			// insurer name.
			bool cardDataPresent = false;

			// The quarter comes from the schein's FK4101, formatted with the invariant culture.
			NewPackage(scheinData, FieldKey.QuarterJjjjq, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.KvNumber, container.KVK.VKNR);

			// 4106 Ktab
			NewPackage(scheinData, FieldKey.KTabField, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

			// Gueltig fuer Lesegeraetenummer, z.b. eGK der 2. Generation
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
			{
				// The approval number is written trimmed; blank values add nothing.
				NewPackage(scheinData, FieldKey.CardReaderApprovalReference, container.KVK.ReaderApprovalNumber.Trim());
			}

			if (container.KVK.LastRead != null)
			{
				cardDataPresent = true;
				NewPackage(scheinData, FieldKey.LastReadDate, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if (container.KVK.ValidFrom != null)
			{
				// When ValidFrom is missing but card data is present and a CDM version is known, a
				// fixed date is written instead. When neither applies, no 4181 is added.
				NewPackage(scheinData, FieldKey.ValidFrom4181, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			else if (cardDataPresent && !string.IsNullOrEmpty(container.KVK.CDMVersion))
			{
				string val = "20111001";
				NewPackage(scheinData, FieldKey.ValidFrom4181, val);
			}

			if (container.KVK.ValidUntil != null)
			{
				NewPackage(scheinData, FieldKey.ExpiryDate4167, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			string ikNumber = container.KVK.IK;
			// A seven-character IK gets "10" prefixed, so "1234567" becomes "101234567". Other
			// lengths, or an empty value, are written as they are.
			if (!string.IsNullOrEmpty(ikNumber) && ikNumber.Length == 7)
			{
				ikNumber = "10" + ikNumber;
			}

			NewPackage(scheinData, FieldKey.IKNumberHealthInsurance4168, ikNumber);

			// 4182 insurence name
			if (cardDataPresent)
			{
				var kasse = container.KVK.OriginalKVName;

				if (!string.IsNullOrWhiteSpace(kasse))
				{
					// The insurer name is trimmed and cut to 45 characters. It is skipped when
					// blank or when the card was never read.
					NewPackage(scheinData, FieldKey.InsuranceName4182, kasse.Trim().Length > 45 ? kasse.Trim().Substring(0, 45) : kasse.Trim());
				}
			}

			string sectionMarkerKVK = _EgkKV;

			if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
			{
				// A special person group is written as its enum value in two digits, so 4 becomes
				// "04"; none keeps "00". The DMP marker below follows the same rule.
				int personGroup = (int)container.KVK.BesPersonengruppe;
				sectionMarkerKVK = personGroup.ToString(_EgkKV);
			}

			// 4179 is a Ktab with 3 possible values
			NewPackage(scheinData, FieldKey.InsuranceGroupCodePatient4179, sectionMarkerKVK);
			string dmpMarkerKVK = _EgkKV;

			if (container.KVK.DmpKennzeichen != DMPKennzeichen.Ohne)
			{
				int kvkMarker = (int)container.KVK.DmpKennzeichen;
				dmpMarkerKVK = kvkMarker.ToString(_EgkKV);
			}

			// 4180 is a Ktab with possible 3 values
			NewPackage(scheinData, FieldKey.DMPCode4180, dmpMarkerKVK);

			// 4173 Ktab 0
			NewPackage(scheinData, FieldKey.DoctorInformationFlag4173, GebOrdToString(container.Schein.FK4121));

			// 4174 Ktab 1 KB = ambulantes Arzt oder MKG
			NewPackage(scheinData, FieldKey.OccupationDistrict4174, AbrechnungsGebietToString(container.Schein.FK4122));

			// 4175 is added only when the person group is not Default.
			if (container.Schein.FK4123 != PersonenKreis.Default)
			{
				// 4175 Ktab 2
				NewPackage(scheinData, FieldKey.PhysicianPersonnelDetails4175, PersonenKreisToString(container.Schein.FK4123));
			}

			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				// Hyphens are removed, so "12-34" becomes "1234".
				string v = container.Schein.FK4124.Replace("-", "");

				// 4176
				NewPackage(scheinData, FieldKey.ScheinId4176, v);
			}

			if (container.Schein.FK4202)
			{ // 4202 gesetzlich versichert
				// 4185 flag fuer gesetzlich versichert
				NewPackage(scheinData, FieldKey.FlagMandatoryInsurance4185, "1");
			}

			// 4215 Scheinuntergruppe
			NewPackage(scheinData, FieldKey.ScheinuntergruppeField4215, ScheinSubGroupToString(container.Schein.FK4239));

			// 4160 carries the enum's integer value. It is skipped when there is no value, when
			// the value is unspecified, or when the value is
			// no-contact-due-to-concurrent-office-hours. Code and contact date are added only for
			// the ZALVINIA-type kinds listed below.
			if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.NichtSpezifiziert && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.KeineKontaktaufnahmeWegenGleichzeitigerSprechstunde)
			{
				// 4160 VermittlungsArt
				SubPackageData p4160 = NewPackage(scheinData, FieldKey.VermittlungsArtField4160, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

				// Code and contact date are added only for these four kinds, and only when set.
				// The info text below is added for any kind that gets written.
				if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZSS_ServiceApp || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_ServiceApp_Fortsetzung || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.KontaktaufnahmeDurchPatientenbuero)
				{
					if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
					{
						NewPackage(p4160, FieldKey.VermittlungsCode4171, container.Schein.VermittlungsCode4114);
					}

					if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
					{
						NewPackage(p4160, FieldKey.DatumKontaktAufnahmeZALVINIA4172, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
					}
				}

				// The info text is passed to AddChunkedDataToPackage with a limit of 60.
				if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
				{
					AddChunkedDataToPackage(p4160, FieldKey.InfoPatientenbuero4162, container.Schein.InfoVermittlungsArt4105, 60);
				}
			}
		}

		/// <summary>Parses the common package 3000 (which holds all relevant customer information).
		/// </summary>
		/// <param name="container">the KVK container</param>
		/// <param name="scheinData">packaging xdt</param>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;

			// The schein id is written as the system schein id 3102.
			string packageIdentifier = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			// Old membership numbers are six to twelve digits. New ones are one capital letter
			// followed by nine digits, for example "A123456789".
			string valCheckOld = @"^\d{6,12}$";
			string valCheckNew = @"^[A-Z]\d{9}$"; // this will be the new format
			// skip records that eGK card data with a CDM version was written. It later decides the
			// 3226 default.
			bool skip = false;

			// 3101 customerNumber
			NewOptionalPackage(scheinData, FieldKey.PatientCaseNumber3101, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewOptionalPackage(scheinData, FieldKey.SystemScheinID3102, packageIdentifier);

			// 3109 title
			if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
			{
				// Name affix, prefix and title are skipped when blank and cut to 20 characters
				// when longer.
				NewPackage(scheinData, FieldKey.PatientNameAffix3109, kvk.NameAffix.Length > 20 ? kvk.NameAffix.Substring(0, 20) : kvk.NameAffix.Trim());
			}

			// 3127 birthname
			if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.PatientIdentityFrontierWord3127, kvk.Vorsatzwort.Length > 20 ? kvk.Vorsatzwort.Substring(0, 20) : kvk.Vorsatzwort);
			}

			// 3110 Family name
			NewPackage(scheinData, FieldKey.PatientSurname3110, kvk.Name.Length > 45 ? kvk.Name.Substring(0, 45) : kvk.Name);

			// 3111 Given Name
			NewPackage(scheinData, FieldKey.PatientFirstName3111, kvk.FirstName.Length > 45 ? kvk.FirstName.Substring(0, 45) : kvk.FirstName);

			// 3103 Birthday
			NewPackage(scheinData, FieldKey.PatientBirthDay3103, kvk.DateOfBirthForADT(true));

			// 3112 Academic Title
			if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
			{
				NewPackage(scheinData, FieldKey.PatientAcademicTitle3112, kvk.Title.Length > 20 ? kvk.Title.Substring(0, 20) : kvk.Title.Trim());
			}

			// patName is "Name, FirstName", or whichever part exists, and is used only in the
			// exception messages below.
			string patName = string.Empty;
			if (!string.IsNullOrEmpty(kvk.Name))
			{
				patName = kvk.Name;
			}

			if (!string.IsNullOrEmpty(kvk.FirstName))
			{
				if (patName.Length > 0)
				{
					patName += ", ";
				}

				patName += kvk.FirstName;
			}

			// 3106 insurance id
			if (!string.IsNullOrEmpty(kvk.MembershipID))
			{
				// With a card type set, a new-format number goes to 3120 and an old-format number
				// to 3119. Without a card type only the old format is accepted. Any other format
				// throws an exception that names the patient. A value equal to the listed fixed
				// number, compared ignoring case, skips the new-format branch and must pass the
				// old-format check.
				if (kvk.CardType != KVKCardType.Keine)
				{
					if (Regex.IsMatch(kvk.MembershipID, valCheckNew) && string.Compare(kvk.MembershipID, "T555558879", true) != 0)
					{ // egk
						NewPackage(scheinData, FieldKey.EGKNumber3120, kvk.MembershipID); // Versichertonummer ist die gleiche wie KVNR
						if (kvk.LastRead != null)
						{
							// The CDM version is written only when the card was read and
							// FixCDMVersion returns text.
							string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
							if (!string.IsNullOrEmpty(cdmVersion))
							{
								NewPackage(scheinData, FieldKey.CDMVersion3013, cdmVersion);
								skip = true;
							}
						}

						if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
						{
							// One container is chosen from the VSDM update list for the card's
							// quarter. If none is chosen, no 3114 is written.
							eGKVSDMData data = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
							if (data != null)
							{
								// The update time is written as fourteen digits, year to second,
								// followed by the status. The error code is added only when above
								// 0, and the checksum only when not blank.
								SubPackageData p3114 = NewPackage(scheinData, FieldKey.VSDUpdateDate3114, data.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
								NewPackage(p3114, FieldKey.VSDUpdateStatus3115, data.StatusVSDUpdate.ToString());
								if (data.ErrorCodeVSDUpdate > 0)
								{
									NewPackage(p3114, FieldKey.VSDUpdateError3116, data.ErrorCodeVSDUpdate.ToString());
								}

								if (!string.IsNullOrWhiteSpace(data.CheckSumVSDUpdate))
								{
									NewPackage(p3114, FieldKey.VSDUpdateChecksum3117, data.CheckSumVSDUpdate);
								}
							}
						}}
					else if (Regex.IsMatch(kvk.MembershipID, valCheckOld))
					{ // kvk
						NewPackage(scheinData, FieldKey.KvkNumber3119, kvk.MembershipID);
					}
					else
					{
						throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patName));
					}}
				else
				{
					if (Regex.IsMatch(kvk.MembershipID, valCheckOld))
					{ // kvk
						NewPackage(scheinData, FieldKey.KvkNumber3119, kvk.MembershipID);}
					else
					{
						throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patName));
					}
				}
			}

			// 3107 street
			if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
			{
				// Street is cut to 46 characters, house number to 9 and address supplement to 40.
				// Values within the limit are trimmed.
				NewPackage(scheinData, FieldKey.StreetAddress3121, kvk.StreetOhneHN.Length > 46 ? kvk.StreetOhneHN.Substring(0, 46) : kvk.StreetOhneHN.Trim());
			}

			// 3108 street number
			if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
			{
				NewPackage(scheinData, FieldKey.StreetNumber3123, kvk.Hausnummer.Length > 9 ? kvk.Hausnummer.Substring(0, 9) : kvk.Hausnummer.Trim());
			}

			// 3115
			if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
			{
				NewPackage(scheinData, FieldKey.AddressSupplement3129, kvk.AnschriftZusatz.Length > 40 ? kvk.AnschriftZusatz.Substring(0, 40) : kvk.AnschriftZusatz.Trim());
			}

			// 3113 PLZ
			string zipCode = kvk.ZipCodeSubstitute;
			// zipCode may be changed by VerifyZipCodeAndSubstitution. It is used only when
			// non-blank and the schein's FK4106 is that one Ktab value. Otherwise the card's
			// ZipCode is written untrimmed when not empty.
			VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);
			if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.Ausstellungsdatum_beim_Anlegen_eines_OWiKo_Verfahrens_mit_Beweisbeschluss_0)
			{
				NewPackage(scheinData, FieldKey.ZipCode3225, zipCode.Trim());}
			else if (!string.IsNullOrEmpty(kvk.ZipCode))
			{
				NewPackage(scheinData, FieldKey.ZipCode3225, kvk.ZipCode);
			}

			// 3226 wohnort lang
			if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
			{
				// Without a WLC, the "D" default is written only when skip was set and no post
				// office box WLC exists.
				NewPackage(scheinData, FieldKey.WLCStreetOrPostOfficeBox3226, kvk.WLC.Trim());}
			else if (skip)
			{ // if the data is from a ecard, then we dont deliver a wlc and the default is set to D
				if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
				{
					NewPackage(scheinData, FieldKey.WLCStreetOrPostOfficeBox3226, "D");
				}
			}

			// 3112 cityname
			if (!string.IsNullOrEmpty(kvk.City))
			{
				// The city is cut to 40 characters.
				NewPackage(scheinData, FieldKey.CityName3224, kvk.City.Length > 40 ? kvk.City.Substring(0, 40) : kvk.City);
			}

			// 3350 postkastenplz
			if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
			{
				NewPackage(scheinData, FieldKey.PostOfficeBoxZipCode3230, kvk.PostfachZipCode.Trim());
			}

			// 3226 stadt des postfachs
			if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
			{
				NewPackage(scheinData, FieldKey.PostOfficeBoxCity3231, kvk.PostfachCity.Length > 40 ? kvk.PostfachCity.Substring(0, 40) : kvk.PostfachCity.Trim());
			}

			// 3227 postfach number => Fakt: Postfachnummer nur numerisch
			if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
			{
				// The post box number is cleaned by CleanPostfachString, then cut to 8 characters.
				string post = CleanPostfachString(kvk.Postfach);
				NewPackage(scheinData, FieldKey.PostOfficeBoxNumber3232, post.Length > 8 ? post.Substring(0, 8) : post.Trim());
			}

			// 3240 Wohnort lang
			if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
			{
				NewPackage(scheinData, FieldKey.WLCPostOfficeBox3233, kvk.PostfachWLC.Trim());
			}

			// 3247 WOP at the patient insurance record
			if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
			{
				// The WOP is written when it is one or two characters after trimming. Otherwise a
				// CDM version of at least 5.2.0 per CompareCDMVersion writes "00"; lower or
				// missing versions write nothing.
				NewPackage(scheinData, FieldKey.WOP3228, container.KVK.WOP.Trim());
			}
			else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.WOP3228, _EgkKV);
			}

			// 4102 1= mandatory
			switch (kvk.InsurantType)
			{
				// Other insurant types write no 4102.
				case InsurantTypes.Mitglied:
					NewPackage(scheinData, FieldKey.PatientInsuranceRelationship4102, "1");
					break;
				case InsurantTypes.Familienversicherte:
					NewPackage(scheinData, FieldKey.PatientInsuranceRelationship4102, "3");
					break;
				case InsurantTypes.Rentner:
					NewPackage(scheinData, FieldKey.PatientInsuranceRelationship4102, "5");
					break;
			}

			// 3110 female or male code
			switch (container.Patient.Gender)
			{
				// Sex is the last field written. Every case returns, and any other value writes
				// "U".
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.PatientSex3101, "W");
					return;
				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.PatientSex3101, "M");
					return;
				case GenderDef.Transgender:
					NewPackage(scheinData, FieldKey.PatientSex3101, "X");
					return;
				case GenderDef.Diverse:
					NewPackage(scheinData, FieldKey.PatientSex3101, "D");
					return;
				default:
					NewPackage(scheinData, FieldKey.PatientSex3101, "U");
					return;
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
