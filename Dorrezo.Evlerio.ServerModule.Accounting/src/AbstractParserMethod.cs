using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.ComponentModel;
using Dorrezo.Common.Util;
using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Dal.Telematik;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	using Dorrezo.Evlerio.Beo.Accounting.KVDT;

	abstract class AbstractParserMethod
	{
		private CostCenter _CostCenter;
		private AccountingConfig _AccountingConfig;

		internal abstract PackageData ParseCon0(string destEncodingSign, string containedPackages);
		internal abstract PackageData ParseCon9();
		internal abstract PackageData ParseAdt0(Adt0Information adt0Info);
		internal abstract PackageData ParseAdt9();
		internal abstract PackageData ParsePrax();
		internal abstract PackageData ParseBesa(List<KVKScheinContainer> scheine);
		internal abstract PackageData ParseRvsa(List<KVKScheinContainer> scheine);
		internal abstract PackageData Parse0101(KVKScheinContainer container);
		internal abstract PackageData Parse0102(KVKScheinContainer container);
		internal abstract PackageData Parse0103(KVKScheinContainer container);
		internal abstract PackageData Parse0104(KVKScheinContainer container);

		public AbstractParserMethod(AccountingConfig config, CostCenter costCenter)
		{
			_AccountingConfig = config;
			_CostCenter = costCenter;
		}

		internal CostCenter CurrentCostCenter
		{
			get { return _CostCenter; }
		}

		internal AccountingConfig CurrentAccountingConfig
		{
			get { return _AccountingConfig; }
		}

		// Verbindliche Kennung für die Kassenpratzis 1
		protected static string PraxisType() { return "1"; }

		protected static string SideLocalizationToString(SideLocalization sideLocalization)
		{
			switch (sideLocalization)
			{
				case SideLocalization.Bilateral:
					return "B";
				case SideLocalization.Left:
					return "L";
				case SideLocalization.Right:
					return "R";
				default:
					return null;
			}
		}

		protected static string DiagnosticSurenessToString(DiagnosticSureness diagnosticSureness)
		{
			switch (diagnosticSureness)
			{
				case DiagnosticSureness.Exclusion:
					return "A";
				case DiagnosticSureness.Established:
					return "G";
				case DiagnosticSureness.Suspected:
					return "V";
				case DiagnosticSureness.Uncertain:
					return "Z";
				default:
					return null;
			}
		}

		protected static string ScheinSubGroupToString(ScheinUntergruppe scheinUntergruppe)
		{
			switch (scheinUntergruppe)
			{
				case ScheinUntergruppe.Dummy_0:
					return "00";
				case ScheinUntergruppe.Nachschein_20:
					return "20";
				case ScheinUntergruppe.Nachschein_21:
					return "21";
				case ScheinUntergruppe.Nachschein_23:
					return "23";
				case ScheinUntergruppe.Nachschein_24:
					return "24";
				case ScheinUntergruppe.Nachschein_26:
					return "26";
				case ScheinUntergruppe.Nachschein_27:
					return "27";
				case ScheinUntergruppe.Nachschein_28:
					return "28";
				case ScheinUntergruppe.Folgeschein_30:
					return "30";
				case ScheinUntergruppe.Folgeschein_31:
					return "31";
				case ScheinUntergruppe.Folgeschein_32:
					return "32";
				case ScheinUntergruppe.Arztfallschein_41:
					return "41";
				case ScheinUntergruppe.Arztfallschein_42:
					return "42";
				case ScheinUntergruppe.Arztfallschein_43:
					return "43";
				case ScheinUntergruppe.Arztfallschein_44:
					return "44";
				case ScheinUntergruppe.Arztfallschein_45:
					return "45";
				case ScheinUntergruppe.Arztfallschein_46:
					return "46";
				default:
					return null;
			}
		}

		protected static void ParsePsychoTherapy0101(AmbulanteBehandlung ab, PackageData scheinData)
		{
			ParsePsychoTherapy0101(ab, scheinData, false);
		}

		protected static void ParsePsychoTherapy0101(AmbulanteBehandlung ab, PackageData scheinData, bool reverseDate)
		{
			// The approval dates are appended as children of a single procedure entry fixed to
			// "1". With reverseDate false the format is ddMMyyyy, otherwise yyyyMMdd.
			SubPackageData psychoDate = NewPackage(scheinData, FieldKey.KZverfahren, "1");
			string formatting = reverseDate ? "yyyyMMdd" : "ddMMyyyy";
			foreach (FK4235 fk4235 in ab.FK4235)
				NewPackage(psychoDate, FieldKey.AnerkennungsbescheidDatum, fk4235.FK4235Value.ToString(
					formatting, CultureInfo.InvariantCulture));
		}

		protected static void ParsePsychoTherapy0102(Ueberweisung ueb, PackageData scheinData)
		{
			ParsePsychoTherapy0102(ueb, scheinData, false);
		}

		protected static void ParsePsychoTherapy0102(Ueberweisung ueb, PackageData scheinData, bool reverseDate)
		{
			SubPackageData psychoDate = NewPackage(scheinData, FieldKey.KZverfahren, "1");
			string formatting = reverseDate ? "yyyyMMdd" : "ddMMyyyy";
			foreach (FK4235 fk4235 in ueb.FK4235)
				NewPackage(psychoDate, FieldKey.AnerkennungsbescheidDatum, fk4235.FK4235Value.ToString(
					formatting, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Parst den Inhalt des übergebenen Scheines lanr daten in besaData hinein
		/// </summary>
		/// <param name="besaData">XDT-Containerklasse für den aktuell bearbeiteten BSNR-Block</param>
		/// <param name="scheine">Die zuparsenden Quartalsscheine</param>
		/// <remarks>Angepasst für Befüllung der Abrechnungskonfigurationsübersicht</remarks>
		protected Dictionary<SubPackageData, CareProvider> ParseLANRs0212(PackageData besaData, List<KVKScheinContainer> scheine)
		{
			// Liste der LANRs, die im Block vorkommen
			_AccountingConfig.LANRs = null;
			List<string> lanrsItems = new List<string>();

			SubPackageData currentLanrBlock = null;
			Dictionary<SubPackageData, CareProvider> blocks = new Dictionary<SubPackageData, CareProvider>();

			foreach (KVKScheinContainer container in scheine)
			{
				foreach (PatientVisit visitForLeistungen in container.Leistung.Keys)
				{

					foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in container.Leistung[visitForLeistungen])
					{
						// Each LANR is written only once for all Scheine, in order of first
						// appearance.
						if (!lanrsItems.Contains(leistung.Lanr))
						{
							lanrsItems.Add(leistung.Lanr);
							currentLanrBlock = NewPackage(besaData, FieldKey.LANR, leistung.Lanr);
							// When no care provider of the current user carries the LANR, the
							// provider is looked up by the service's CareProviderId. A failed
							// lookup makes the Name access throw.
							CareProvider careProvider = FindCareProviderByLANR(leistung.Lanr);
							if (careProvider == null)
							{
								careProvider = CareProvider.FindByID(leistung.CareProviderId);
							}
							NewPackage(currentLanrBlock, FieldKey.NachnameOderArztbezeichnung, careProvider.Name);

							blocks.Add(currentLanrBlock, careProvider);

						}
					}
				}
			}

			// Merke LANR-Blöcke
			_AccountingConfig.LANRs = lanrsItems.ToArray();

			return blocks;
		}

		/// <summary>
		/// Parses BSNR Block lines into the XDT data container.
		/// </summary>
		/// <param name="besaData">The XDT-Exchange container class to add the entries to.</param>
		/// <param name="scheine">Die zuparsenden Quartalsscheine</param>
		/// <param name="quarterToUse">BSNR 6 (4/2020): Add stuff depending on the quarter date when it was created.</param>
		protected void ParseBSNRs0201(PackageData besaData, List<KVKScheinContainer> scheine, Quarter quarterToUse = null)
		{
			// Dictionary<BSNR, Dictionary<LANR, CareProviderID (Id of the arzt of the LANR)>>
			Dictionary<string, Dictionary<string, long>> bsnrLanrMapping = new Dictionary<string, Dictionary<string, long>>();

			foreach (KVKScheinContainer container in scheine)
			{
				foreach (PatientVisit visitForLeistungen in container.Leistung.Keys)
				{
					foreach (Leistung lei in container.Leistung[visitForLeistungen])
					{
						// The BSNR is taken from NBSNR first, then from AdditionalInfos. As in
						// GetBSNRForLeistung, an empty AdditionalInfos.Bsnr is replaced by the
						// cost center's BSNR here.
						string bsnr;
						if (!string.IsNullOrEmpty(lei.NBSNR))
							bsnr = lei.NBSNR;
						else if (lei.AdditionalInfos != null && !string.IsNullOrEmpty(lei.AdditionalInfos.Bsnr))
							bsnr = lei.AdditionalInfos.Bsnr;
						else
							bsnr = (CurrentCostCenter as CostCenterBase).BSNR;

						if (!bsnrLanrMapping.ContainsKey(bsnr))
							bsnrLanrMapping.Add(bsnr, new Dictionary<string, long>());

						if (!bsnrLanrMapping[bsnr].ContainsKey(lei.Lanr))
						{
							// The first CareProviderId seen for each LANR within a BSNR is kept.
							bsnrLanrMapping[bsnr].Add(lei.Lanr, lei.CareProviderId);
						}
					}
				}
			}

			// The check for no cost centers runs after the mapping is built, so an unauthorised
			// user fails before anything is written.
			if (World.Instance.CurrentUser.CostCenters.Length == 0) throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
			foreach (CostCenter cc in World.Instance.CurrentUser.CostCenters)
			{
				// Only BSNRs that belong to the current user's cost centers and their annexes are
				// written. BSNRs used by services but belonging to neither are silently dropped.
				if (bsnrLanrMapping.ContainsKey(cc.BSNR))
				{
					WriteBSNRPackage(besaData, cc, bsnrLanrMapping[cc.BSNR], quarterToUse);
					// If the costcenter has any annex costcenters, than write them too!
					if (cc.HasAnnexes())
					{
						foreach (CostCenterAnnex cca in cc.CostCenterAnnexes)
						{
							if (bsnrLanrMapping.ContainsKey(cca.BSNR))
								WriteBSNRPackage(besaData, cca, bsnrLanrMapping[cca.BSNR], quarterToUse);
						}
					}
				}
			}
		}

		/// <summary>Extract in order to write annex blocks.</summary>
		protected void WriteBSNRPackage(PackageData besaData, CostCenterBase tmpCC, Dictionary<string, long> careProvidersOfBSNR, Quarter quarterToUse = null)
		{
			SubPackageData bsnr = NewPackage(besaData, FieldKey.BetriebsstattenNr, tmpCC.BSNR);
			NewPackage(bsnr, FieldKey.BSBezeichnung, tmpCC.Name);

			foreach (CareProvider cp in tmpCC.CareProviders)
			{
				foreach (var item in cp.CareProviderNumbers.Items)
				{
					// A LANR is written only if it appears in the services for this BSNR. It is
					// written once per care provider that lists it.
					if (careProvidersOfBSNR.ContainsKey(item))
					{
						// Numbers of the form 555555, two digits, then a digit from 1 to 9 are
						// written as LANR-KH instead of LANR.
						WriteLanrPackage(bsnr, item, cp, _rxASVDummyMatch.IsMatch(item));
					}
				}
			}
			// Street, postcode, city and phone are always written, even when empty; fax and email
			// are written only when present.
			NewPackage(bsnr, FieldKey.StrassenAngabeBS, string.Format("{0} {1}", tmpCC.Street, tmpCC.HouseNumber));
			NewPackage(bsnr, FieldKey.PLZ, tmpCC.PostCode);
			NewPackage(bsnr, FieldKey.WohnortBS, tmpCC.City);
			NewPackage(bsnr, FieldKey.BSTelekommunikation, tmpCC.Phone);
			if (!string.IsNullOrEmpty(tmpCC.Fax))
				NewPackage(bsnr, FieldKey.BSTelefax, tmpCC.Fax);
			if (!string.IsNullOrEmpty(tmpCC.Email))
				NewPackage(bsnr, FieldKey.BSEmailadresse, tmpCC.Email);

			// BSNR 6 start (4/2020): Konnektortypen-Information
			if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q4, 2020))
			{
				List<ConnectorMetadata> allVersions = new List<ConnectorMetadata>();
				using (DbContext dbCtx = new DbContext())
				{
					TI_DataAccess tiDa = new TI_DataAccess(dbCtx);
					List<ConnectorConfiguration> configurations = tiDa.GetAllConnectorConfigurations();
					if (!configurations.IsNullOrEmpty())
					{
						foreach (ConnectorConfiguration config in configurations)
						{
							if (string.IsNullOrEmpty(config.ConnectorProductVersion) == false)
							{
								ConnectorMetadata connectorMetadata = new ConnectorMetadata();
								connectorMetadata.ConnectorProductVersion = config.ConnectorProductVersion;
								connectorMetadata.ConnectorProductName = config.ConnectorProductName;
								connectorMetadata.ConnectorCertificateExpiryDate = config.CertificateExpiryDate;
								if (string.IsNullOrEmpty(connectorMetadata.ConnectorProductVersion) == false && string.IsNullOrEmpty(connectorMetadata.ConnectorProductName) == false)
								{
									if (connectorMetadata.ConnectorCertificateExpiryDate.HasValue)
									{
										allVersions.Add(connectorMetadata);
									}
								}
							}
						}
					}
				}
				if (allVersions.Count > 0)
				{
					ConnectorMetadata bestVersionMetadata = FindBestMatchingMetadata(allVersions);
					if (bestVersionMetadata != null)
					{
						SubPackageData konnektorPackage = NewPackage(bsnr, FieldKey.KonnektortypenUndVertragsinformationen, bestVersionMetadata.ConnectorProductVersion);

						// BSNR 6 start (4/2023): Neue Konnektortypen-Information (Ab 2/2023): Konnektor-Softwareversion mit Gültigkeitsdatum des EXT-Zertifikats 
						if (quarterToUse >= new Quarter(QuarterIndex.Q3, 2022))
						{
							NewPackage(konnektorPackage, FieldKey.GueltigkeitsdatumEXTAuthCert, bestVersionMetadata.ConnectorCertificateExpiryDate.Value.ToString("yyyyMMdd"));
						}

						// BSNR 6 start (4/2025): Konnektorproduktname. Mehr als 60 Zeichen werden auf mehrere Zeilen aufgeteilt.
						if (quarterToUse >= new Quarter(QuarterIndex.Q2, 2023))
						{
							if (bestVersionMetadata.ConnectorProductName.Length > 60)
							{
								AddChunkedDataToPackage(konnektorPackage, FieldKey.KonnektortypenUndVertragsinformationenKonnektorproduktname, bestVersionMetadata.ConnectorProductName, 60);
							}
							else
							{
								NewPackage(konnektorPackage, FieldKey.KonnektortypenUndVertragsinformationenKonnektorproduktname, bestVersionMetadata.ConnectorProductName);
							}						
						}
					}
				}
			}

			// BSNR 5 start (2/2021): New Telematikstrukturdaten für jede Betriebsstätte
			if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q2, 2021))
			{
				// Diese Logik habe ich in dieser Form aus Dorrezo.Evlerio.Common.TelematikHelper.AddVersion1UndVersion2Unterstuetzung übernommen
				IPropertyContainer propertyContainer = ServiceRuntime.PropertyService.GetPropertyContainer(tmpCC.ID, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
				bool ePA_v1_0 = propertyContainer.GetBoolean("ePA_1_0", true);
				bool ePA_v2_0 = propertyContainer.GetBoolean("ePA_2_0", false);
				bool ePA_v3_0 = false;
				// BSNR 5 start (4/2022): Neue Version 2 der ePA
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q4, 2022))
				{
					// Auf ePA 2.0 folgt ePA 3.0
					if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q3, 2024))
					{
						ePA_v3_0 = propertyContainer.GetBoolean("ePA_3_0", false);
					}
					// The application code is "11" when ePA 3.0 is on, otherwise "2" when 2.0 is
					// on, otherwise "0". The status is "1" if any ePA version is active; note that
					// ePA 1.0 defaults to true.
					string ePAValue = ePA_v3_0 ? "11" : (ePA_v2_0 ? "2" : "0");
					string ePAStatus = (ePA_v3_0 | ePA_v2_0 | ePA_v1_0) ? "1" : "0";
					// Ab 3/2025 wird nur noch ePA 3.0 gemeldet
					if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q3, 2025))
					{
						ePAValue = "11";
						ePAStatus = ePA_v3_0 ? "1" : "0";
					}
					NewPackage(
						NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, ePAValue),
						FieldKey.Status_ePA_TIFind, ePAStatus);
				}
				else
				{
					// Before Q4/2022 code "0" is written, and only the ePA 1.0 flag decides the
					// status.
					NewPackage(
						NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "0"),
						FieldKey.Status_ePA_TIFind, ePA_v1_0 ? "1" : "0");
				}
				// BSNR 5 end
				// BSNR 5 start (3/2022): eRP
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q1, 2022))
				{
					// The eRP entry always carries application code "1". Only its status comes
					// from the "eRP" property.
					SubPackageData eRPPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "1"); // Zwingend mit 1 belegt sein
					bool eRp = propertyContainer.GetBoolean("eRP", true); // Default hier auf True setzen, weil das "TI_ERZEUGE_ERP_EINTRAG" in der Kasse immer auf 1 steht
					NewPackage(eRPPackage, FieldKey.Status_ePA_TIFind, eRp ? "1" : "0");
				}
				// BSNR 5 start (4/2022): nfdm und eMP
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q4, 2022))
				{
					SubPackageData nfdmPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "3");
					bool nfdm = propertyContainer.GetBoolean("NFDM", false);
					NewPackage(nfdmPackage, FieldKey.Status_ePA_TIFind, nfdm ? "1" : "0");

					SubPackageData eMPPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "4");
					bool emp = propertyContainer.GetBoolean("eMP", false);
					NewPackage(eMPPackage, FieldKey.Status_ePA_TIFind, emp ? "1" : "0");
				}
				// BSNR 5 start (4/2023): Pseudo Tag EBZ KIM / eAU / eAB> Manuelles ankreuzen nicht mehr erforderlich
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q4, 2023))
				{
					SubPackageData kimPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "5");
					bool kim = propertyContainer.GetBoolean("KIM", true); // Default hier auf True setzen, weil das "TI_ERZEUGE_KIM_EBZ_EINTRAG" in der Kasse immer auf 1 steht
					NewPackage(kimPackage, FieldKey.Status_ePA_TIFind, kim ? "1" : "0");

					SubPackageData eauPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "6");
					bool eau = propertyContainer.GetBoolean("eAU", true); // Default hier auf True setzen, weil das "TI_ERZEUGE_EAU_EBZ_EINTRAG" in der Kasse immer auf 1 steht
					NewPackage(eauPackage, FieldKey.Status_ePA_TIFind, eau ? "1" : "0");

					SubPackageData eabPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "7");
					bool eab = propertyContainer.GetBoolean("eAB", true); // Default hier auf True setzen, weil das "TI_ERZEUGE_EAB_EBZ_EINTRAG" in der Kasse immer auf 1 steht
					NewPackage(eabPackage, FieldKey.Status_ePA_TIFind, eab ? "1" : "0");
				
					SubPackageData ktPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "8");
					bool kt = propertyContainer.GetBoolean("KTvorhanden", true); // Default hier auf True setzen, weil das "TI_KARTENTERMINAL_VORHANDEN" in der Kasse immer auf 1 steht
					NewPackage(ktPackage, FieldKey.Status_ePA_TIFind, kt ? "1" : "0");

					SubPackageData smcbPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "9");
					bool smcb = propertyContainer.GetBoolean("SMCBvorhanden", true); // Default hier auf True setzen, weil das "TI_KARTENTERMINAL_VORHANDEN" in der Kasse immer auf 1 steht
					NewPackage(smcbPackage, FieldKey.Status_ePA_TIFind, smcb ? "1" : "0");

					SubPackageData hbaPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "10");
					bool hba = propertyContainer.GetBoolean("HBAvorhanden", true); // Default hier auf True setzen, weil das "TI_KARTENTERMINAL_VORHANDEN" in der Kasse immer auf 1 steht
					NewPackage(hbaPackage, FieldKey.Status_ePA_TIFind, hba ? "1" : "0");
				}
				// BSNR 5 start (2/2025): eVDGA Abgleich der Konfigurationsvariablen - Einfaches Pseudoupdate für BSNR
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q3, 2025))
				{
					SubPackageData vdgaPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "12");
					bool vdga = propertyContainer.GetBoolean("eVDGA", true); 
					NewPackage(vdgaPackage, FieldKey.Status_ePA_TIFind, vdga ? "1" : "0");
				}

				// BSNR 5 start (4/2025): Neuer Eintrag für TIM
				if (quarterToUse != null && quarterToUse >= new Quarter(QuarterIndex.Q1, 2026))
				{
					SubPackageData vdgaPackage = NewPackage(bsnr, FieldKey.Anwendung_AnwendungStatus, "13");
					bool vdga = propertyContainer.GetBoolean("TIM", true);
					NewPackage(vdgaPackage, FieldKey.Status_ePA_TIFind, vdga ? "1" : "0");
				}
			}
		}

		private ConnectorMetadata FindBestMatchingMetadata(List<ConnectorMetadata> metadata)
		{
			if (metadata.IsNullOrEmpty())
			{
				return null;
			}

			if (metadata.Count == 1)
			{
				return metadata[0];
			}

			// After sorting, the last entry counts as newest. Among entries with the same product
			// version (compared case-insensitively), the one whose certificate expires earliest is
			// preferred. If no other entry shares the newest entry's version, the newest entry is
			// returned.
			metadata.Sort(new ConnectorMetadataComparer());
			ConnectorMetadata newest = metadata[metadata.Count - 1];
			ConnectorMetadata oldest = null;
			for (int i=metadata.Count-2; i >= 0; i--)
			{
				ConnectorMetadata data = metadata[i];
				if (string.Compare(data.ConnectorProductVersion, newest.ConnectorProductVersion, true) != 0)
				{
					continue;
				}

				// The caller only passes entries with an expiry date, so Value is safe here. An
				// entry with the same version and the same expiry date as newest is not chosen.
				if (data.ConnectorCertificateExpiryDate.Value < newest.ConnectorCertificateExpiryDate.Value)
				{
					if (oldest != null)
					{
						if (data.ConnectorCertificateExpiryDate.Value < oldest.ConnectorCertificateExpiryDate.Value)
						{
							oldest = data;
						}
					}
					else
					{
						oldest = data;
					}
				}
			}

			if (oldest == null)
			{
				return newest;
			}

			return oldest;
		}

		/// <summary>Extract in order to write annex blocks.
		/// Added new lanrs for asv numbers
		/// </summary>
		protected void WriteLanrPackage(SubPackageData bsnr, string lanr, CareProvider bscp, bool isPseudoLANRKH)
		{
			// LANR or LANR-KH
			FieldKey FieldKeyforLANR = isPseudoLANRKH ? FieldKey.LanrKh : FieldKey.LANR;
			// Ärzte
			SubPackageData cpPackage = NewPackage(bsnr, FieldKeyforLANR, lanr);
			NewOptionalPackage(cpPackage, FieldKey.ArztTitelObsolete, bscp.Titel);
			NewOptionalPackage(cpPackage, FieldKey.ArztVornameObsolete, bscp.Vorname);
			NewOptionalPackage(cpPackage, FieldKey.ArztNamenszusatzObsolete, bscp.Namenszusatz);
			NewPackage(cpPackage, FieldKey.NachnameOderArztbezeichnung, bscp.Name);

			//asv numbers added zero to one (0..1)
			List<CareProviderASVNumberData> ASVNumbers = bscp.CareProviderNumbers.ASVNumbersForLANR(lanr);
			if (ASVNumbers != null && ASVNumbers.Count > 0)
			{
				foreach (CareProviderASVNumberData ASVNumber in ASVNumbers)
				{
					NewPackage(cpPackage, FieldKey.ASVTeamNr, ASVNumber.ASVTeamNumber);
				}
			}
		}
		
		/// <summary>
		/// Parst den Inhalt des übergebenen Scheines lanr daten in besaData hinein
		/// </summary>
		/// <param name="besaData">XDT-Containerklasse für den aktuell bearbeiteten BSNR-Block</param>
		/// <param name="scheine">Die zuparsenden Quartalsscheine</param>
		protected void ParseBSNRs0213(PackageData besaData, List<KVKScheinContainer> scheine)
		{
		}

		/// <summary>
		/// Zerlegt den string einer SubPackageData in Zeilen der Länge chunkLength
		/// </summary>
		/// <param name="data2Split"></param>
		/// <param name="chunkLength"></param>
		/// <returns>Liste von SubPackageData der maximalen Länge chunkLength</returns>
		protected List<SubPackageData> SplitSubPackageDataInChunks(SubPackageData data2Split, int chunkLength)
		{
			List<SubPackageData> splittedSubPackages = new List<SubPackageData>();
			// Values whose trimmed length fits within chunkLength are returned as the original
			// package, untrimmed. Longer values are trimmed and cut into pieces; for example, 130
			// characters with chunkLength 60 give pieces of 60, 60 and 10.
			if (data2Split.Value.Trim().Length > chunkLength)
			{
				string remainingString = data2Split.Value.Trim();
				while (remainingString.Length >= chunkLength)
				{
					string chunkedString = remainingString.Substring(0, chunkLength);
					// The chunks are created without a parent; the caller attaches them.
					SubPackageData newSubPackage = NewPackage((SubPackageData)null, data2Split.Field, chunkedString);
					splittedSubPackages.Add(newSubPackage);
					if (remainingString.Length > chunkLength)
						remainingString = remainingString.Substring(chunkLength);
					else
						remainingString = "";
				}
				if (remainingString.Length > 0)
				{
					SubPackageData newSubPackage = NewPackage((SubPackageData)null, data2Split.Field, remainingString);
					splittedSubPackages.Add(newSubPackage);
				}
			}
			else
			{
				splittedSubPackages.Add(data2Split);
			}
			return splittedSubPackages;
		}

		/// <summary>
		/// Wohlklingend wie sein sollte findet das Ding die Kostenstelle die BSNR verwendet
		/// </summary>
		/// <param name="bsnr"></param>
		/// <returns>CostCenter mit dieser BSNR oder null</returns>
		protected CostCenter FindCostCenterByBSNR(string bsnr)
		{
			CostCenter foundCC = null;
			foreach (CostCenter cc in World.Instance.CurrentUser.CostCenters)
			{
				if (cc.BSNR == bsnr)
				{
					foundCC = cc;
					break;
				}
			}
			return foundCC;
		}

		/// <summary>
		/// Wohlklingend wie sein sollte findet das Ding die Kostenstelle die NBSNR verwendet
		/// </summary>
		/// <param name="nbsnr"></param>
		/// <returns>CostCenter mit dieser NBSNR oder null</returns>
		protected CostCenterAnnex FindCostCenterAnnexByNBSNR(string nbsnr)
		{
			CostCenterAnnex foundCC = null;
			foreach (CostCenterAnnex cc in World.Instance.CurrentUser.Organisation.CostCenterAnnexes)
			{
				if (cc.BSNR == nbsnr)
				{
					foundCC = cc;
					break;
				}
			}
			return foundCC;
		}

		/// <summary>
		/// Wohlklingend wie sein sollte findet das Ding den Doktor des Benutzers über die LANR
		/// </summary>
		/// <param name="lanr">Die Lanr zu der der Doktor gesucht werden soll</param>
		/// <returns>CareProvider with given lanr or null</returns>
		private CareProvider FindCareProviderByLANR(string lanr)
		{
			CareProvider foundDoctor = null;
			foreach (CareProvider doctor in World.Instance.CurrentUser.CareProviders)
			{
				if (doctor.CareProviderNumbers.Items.Contains(lanr))
				{
					foundDoctor = doctor;
					break;
				}
			}
			return foundDoctor;
		}

		protected virtual void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
		{
			ParsePsychoTherapy(anerkennungsBescheidDatums, scheinData, false);
		}

		protected virtual void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData, bool reverseDate)
		{
			SubPackageData psychoDate = NewPackage(scheinData, FieldKey.KZverfahren, "1");
			string formatting = reverseDate ? "yyyyMMdd" : "ddMMyyyy";
			foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
			{
				SubPackageData current = NewPackage(psychoDate, FieldKey.AnerkennungsbescheidDatum, fk4235.FK4235Value.ToString(
					formatting, CultureInfo.InvariantCulture));
				// Unlike the 0101 and 0102 variants, this one also writes the approved services
				// under each date.
				ParseBewilligteLeistung(fk4235, current);
			}
		}

		protected void ParseBewilligteLeistung(FK4235 fk4235, SubPackageData psychoDate)
		{
			if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
			{
				foreach (FK4244 item in fk4235.FK4244)
				{
					SubPackageData newpacke = NewPackage(psychoDate, FieldKey.Leistungsbezeichnung, item.FK4244Value);
					NewPackage(newpacke, FieldKey.GenehmigteSitzungen, item.FK4245.ToString());
					NewPackage(newpacke, FieldKey.AngewendeteSitzungen, item.FK4246.ToString());
				}
			}
		}

		protected void ParseNewPTFields(FK4235 fk4235, SubPackageData psychoDate)
		{
			// The statement is written only when FK4250 is true; only the first FK4251 entry is
			// used.
			if (fk4235.FK4250.HasValue && fk4235.FK4250.Value)
			{
				if (fk4235.FK4251 != null && fk4235.FK4251.Count > 0)
				{
					NewPackage(NewPackage(psychoDate, FieldKey.Art, "1"), FieldKey.Stellungnahme, fk4235.FK4251[0].ToString());
				}
			}
			// The preventive and psychotherapy session blocks are written only for counts above
			// zero; entries with empty descriptions are skipped.
			if (fk4235.FK4252 > 0)
			{
				NewPackage(psychoDate, FieldKey.AnzahlGenehmigteSitzungenPraeventiv, fk4235.FK4252.ToString());
				if (fk4235.Has4253())
				{
					if (fk4235.FK4253 != null && fk4235.FK4253.Count > 0)
					{
						foreach (FK4253 item in fk4235.FK4253)
						{
							if (!string.IsNullOrWhiteSpace(item.FK4253Value))
							{
								SubPackageData packagedata = NewPackage(psychoDate, FieldKey.LeistungsbezeichnungPraeventiv, item.FK4253Value);
								NewPackage(packagedata, FieldKey.AnzahlSitzungenPraeventiv, item.FK4254.ToString());
							}
						}
					}
				}
			}
			if (fk4235.FK4255 > 0)
			{
				NewPackage(psychoDate, FieldKey.AnzahlGenehmigteSitzungenPsychotherapie, fk4235.FK4255.ToString());
				if (fk4235.Has4256())
				{
					if (fk4235.FK4256 != null && fk4235.FK4256.Count > 0)
					{
						foreach (FK4256 item in fk4235.FK4256)
						{
							if (!string.IsNullOrWhiteSpace(item.FK4256Value))
							{
								SubPackageData packagedata = NewPackage(psychoDate, FieldKey.LeistungsbezeichnungPsychotherapie, item.FK4256Value);
								NewPackage(packagedata, FieldKey.AnzahlSitzungenPsychotherapie, item.FK4257.ToString());
							}
						}
					}
				}
			}
		}

		protected static string PersonenKreisToString(PersonenKreis personenKreis)
		{
			switch (personenKreis)
			{
				case PersonenKreis.PrivatAngestellteBradPflv:
					return "01";
				case PersonenKreis.PrivatAngestellteAndereBrad:
					return "02";
				case PersonenKreis.PrivatMitimmAK:
					return "03";
				case PersonenKreis.PrivatMitimmAKV:
					return "04";
				case PersonenKreis.PrivatRVAngestellte:
					return "05";
				case PersonenKreis.PrivatMitimmRVAK:
					return "06";
				case PersonenKreis.PrivatMitimmRVAKVAV:
					return "07";
				case PersonenKreis.PrivatMitimmABV:
					return "08";
				case PersonenKreis.PrivatMitimmABVMV:
					return "09";
				case PersonenKreis.PrivatMitimmAB:
					return "10";
				case PersonenKreis.PrivatMitimmABMV:
					return "11";
				case PersonenKreis.GesetzlKVBeitrZahlende:
					return "12";
				default:
					return null;
			}
		}

		protected static string AbrechnungsGebietToString(AbrechnungsGebiet abrechnungsGebiet)
		{
			switch (abrechnungsGebiet)
			{
				case AbrechnungsGebiet.Allgemeinmedizin:
					return "00";
				case AbrechnungsGebiet.AnaesthesiologiePainTherapie:
					return "01";
				case AbrechnungsGebiet.Augenheilkunde:
					return "02";
				case AbrechnungsGebiet.Chirurgie:
					return "03";
				case AbrechnungsGebiet.ChirurgieDerHand:
					return "04";
				case AbrechnungsGebiet.Gynaekologie:
					return "05";
				case AbrechnungsGebiet.HNO:
					return "06";
				case AbrechnungsGebiet.Haut:
					return "07";
				case AbrechnungsGebiet.Innere:
					return "08";
				case AbrechnungsGebiet.InternistischeAngiologieInnere:
					return "09";
				case AbrechnungsGebiet.KinderundJugendpsychiatrie:
					return "10";
				case AbrechnungsGebiet.Kinderheilkunde:
					return "11";
				case AbrechnungsGebiet.Neurochirurgie:
					return "12";
				case AbrechnungsGebiet.Neurologie:
					return "13";
				case AbrechnungsGebiet.Orhopaedie:
					return "14";
				case AbrechnungsGebiet.Orthopaedie_UnfallchirurgieOrthopaediePlus:
					return "15";
				default:
					return null;
			}
		}

		protected static string GebOrdToString(GebuehrenOrdnung gebuehrenOrdnung)
		{
			switch (gebuehrenOrdnung)
			{
				case GebuehrenOrdnung.BEMA:
					return "0";
				case GebuehrenOrdnung.BEMANZM:
					return "1";
				case GebuehrenOrdnung.GOAE:
					return "2";
				case GebuehrenOrdnung.GOAE_ZM:
					return "3";
				case GebuehrenOrdnung.GOAE825:
					return "4";

				default:
					return null;
			}
		}

		protected static string KtabToString(Ktab ktab)
		{
			// Defaults to no person group, no DMP mark and no read date, so only the K-Tab decides
			// the result.
			return KtabToString(ktab, BesonderePersonengruppe.Keine, DMPKennzeichen.Keine, null);
		}

		protected static string KtabToString(Ktab ktab, BesonderePersonengruppe besPgr, DateTime? LastRead)
		{
			// Special person groups decide the result before the K-Tab is looked at. For Helfer,
			// only Kein_K_Tab is decided here; other K-Tabs fall through to the K-Tab mapping. For
			// Keine, a read card gives "00".
			switch (besPgr)
			{
				case BesonderePersonengruppe.Sozial:
					return "00";
				case BesonderePersonengruppe.Helfer:
					if (ktab == Ktab.Kein_K_Tab)
						return "00";
					break;
				case BesonderePersonengruppe.IK_Reha:
					return "02";
				case BesonderePersonengruppe.Immanent:
				case BesonderePersonengruppe.Privat:
					return "01";
				case BesonderePersonengruppe.Keine:
					if (LastRead.HasValue)
						return "00";
					break;
				default:
					return null;
			}
			switch (ktab)
			{
				case Ktab.Kein_K_Tab:
					return "00";
				case Ktab.K_Tab_1:
					return "01";
				case Ktab.K_Tab_2:
					return "02";
				case Ktab.K_Tab_3:
					return "03";
				case Ktab.K_Tab_4:
					return "04";
				case Ktab.K_Tab_5:
					return "05";
				case Ktab.K_Tab_6:
					return "06";
				case Ktab.K_Tab_7:
					return "07";
				case Ktab.K_Tab_8:
					return "08";
				case Ktab.K_Tab_9:
					return "09";
				default:
					return null;
			}
		}

		protected static string KtabToString(Ktab ktab, BesonderePersonengruppe besPgr, DMPKennzeichen dmpKennz, DateTime? LastRead)
		{
			switch (besPgr)
			{
				case BesonderePersonengruppe.Sozial:
				case BesonderePersonengruppe.Helfer:
					return "00";
				case BesonderePersonengruppe.IK_Reha:
					return "02";
				case BesonderePersonengruppe.Immanent:
				case BesonderePersonengruppe.Privat:
					return "01";
				case BesonderePersonengruppe.Keine:
					break;
				default:
					return null;
			}
			// With no special person group, a DMP mark together with a read card gives "00"
			// whatever the K-Tab.
			if (dmpKennz != DMPKennzeichen.Keine && LastRead != null)
				return "00";

			switch (ktab)
			{
				case Ktab.Kein_K_Tab:
					return "00";
				case Ktab.K_Tab_1:
					return "01";
				case Ktab.K_Tab_2:
					return "02";
				case Ktab.K_Tab_3:
					return "03";
				case Ktab.K_Tab_4:
					return "04";
				case Ktab.K_Tab_5:
					return "05";
				case Ktab.K_Tab_6:
					return "06";
				case Ktab.K_Tab_7:
					return "07";
				case Ktab.K_Tab_8:
					return "08";
				case Ktab.K_Tab_9:
					return "09";
				default:
					return null;
			}
		}

		protected static SubPackageData NewPackage(PackageData packageData, FieldKey fieldKey, string value)
		{
			SubPackageData pd = new SubPackageData();
			{
				pd.Field = fieldKey;
				pd.Value = value;
			}

			// A null parent leaves the package detached, which SplitSubPackageDataInChunks relies
			// on.
			if (packageData != null)
				packageData.SubPackages.AddLast(pd);

			return pd;
		}

		protected static SubPackageData NewPackage(SubPackageData packageData, FieldKey fieldKey, string value)
		{
			SubPackageData pd = new SubPackageData();
			{
				pd.Field = fieldKey;
				pd.Value = value;
			}

			if (packageData != null)
				packageData.SubPackages.AddLast(pd);

			return pd;
		}

		/// <summary>
		/// Splits the value in pieces of a maximum length of chunkLength. Then the resulting pieces are added to the packageData.
		/// </summary>
		/// <param name="packageData">XDT-Containerklasse zum Hinzufügen von SubPacketen.</param>
		/// <param name="fieldKey">XDT-FeldSchluessel.</param>
		/// <param name="value">Der String, welcher in chunks zum packageData hinzugefügt wird.</param>
		/// <param name="chunkLength">Maximale Länge eines Chunk.</param>
		protected void AddChunkedDataToPackage(PackageData packageData, FieldKey fieldKey, string value, int chunkLength)
		{
			if (packageData == null) return;
			SubPackageData chunkPackage = new SubPackageData();
			{
				chunkPackage.Field = fieldKey;
				// Only Environment.NewLine sequences are replaced by spaces; a lone CR or LF stays
				// in the value.
				chunkPackage.Value = value.Replace(Environment.NewLine, " ");
			}

			List<SubPackageData> chunkedValues = SplitSubPackageDataInChunks(chunkPackage, chunkLength);
			foreach (SubPackageData cv in chunkedValues)
				packageData.SubPackages.AddLast(cv);
		}

		/// <summary>
		/// Splits the value in pieces of a maximum length of chunkLength. Then the resulting pieces are added to the packageData.
		/// </summary>
		/// <param name="packageData">XDT-Containerklasse zum Hinzufügen von SubPacketen.</param>
		/// <param name="fieldKey">XDT-FeldSchluessel.</param>
		/// <param name="value">Der String, welcher in chunks zum packageData hinzugefügt wird.</param>
		/// <param name="chunkLength">Maximale Länge eines Chunk.</param>
		protected void AddChunkedDataToPackage(SubPackageData packageData, FieldKey fieldKey, string value, int chunkLength)
		{
			if (packageData == null) return;
			SubPackageData chunkPackage = new SubPackageData();
			{
				chunkPackage.Field = fieldKey;
				chunkPackage.Value = value.Replace(Environment.NewLine, " ");
			}

			List<SubPackageData> chunkedValues = SplitSubPackageDataInChunks(chunkPackage, chunkLength);
			foreach (SubPackageData cv in chunkedValues)
				packageData.SubPackages.AddLast(cv);
		}

		protected string GetAllZusatztexteForZusatz(GnrZusatzangabe ZusatzangabenTyp, List<LeistungsZusatz> Leistungszusaetzeliste)
		{
			return GetAllZusatztexteForZusatz(ZusatzangabenTyp, Leistungszusaetzeliste, false);
		}

		/// <summary>
		/// GetAll... gibt den zusammenkonkatenierten String aller Zusätze mit Typ ZusatzangabenTyp der
		/// Liste LeistungsZusatzliste zurück.
		/// </summary>
		protected string GetAllZusatztexteForZusatz(GnrZusatzangabe ZusatzangabenTyp, List<LeistungsZusatz> Leistungszusaetzeliste, bool DoNotDeleteCR)
		{
			StringBuilder sbZusatztext = new StringBuilder();

			List<LeistungsZusatz> Leistungsatzliste = Leistungszusaetzeliste.FindAll(delegate(LeistungsZusatz item)
			{
				if (item.Zusatzangabe == ZusatzangabenTyp)
					return true;
				else
					return false;
			});

			if (Leistungsatzliste != null && Leistungsatzliste.Count > 0)
			{
				// Es muss nicht mehr geprüft werden, ob Zusätze [!Externe GNR] vorhanden sind, da es aktuell (31.03.2016)
				// anscheinend keine Zusätze mit externen GNR mehr gibt.
				// Stand (10.08.2016): Zusätze mit externen GNR können jetzt mit neuem GOÄ-Katalog ins kbs kommen und diese 
				// sollen in die Haupt-GNR Zeile dazu gespeichert werden. 
				foreach (LeistungsZusatz item in Leistungsatzliste)
				{
					// Whitespace-only additional texts are skipped. Unless DoNotDeleteCR is set,
					// only CRLF pairs are removed, with no separator added between texts.
					if (!string.IsNullOrEmpty(item.Zusatztext) && !string.IsNullOrEmpty(item.Zusatztext.Trim()))
					{
						if (DoNotDeleteCR)
							sbZusatztext.Append(item.Zusatztext);
						else
							sbZusatztext.Append(item.Zusatztext.Replace("\r\n", ""));
					}
				}
			}

			return sbZusatztext.ToString();
		}

		protected static SubPackageData NewOptionalPackage(PackageData packageData, FieldKey fieldKey, string value)
		{
			SubPackageData pd = new SubPackageData();
			{
				pd.Field = fieldKey;
				pd.Value = value;
			}

			// The package is always returned, but it is attached only when the value is non-empty.
			if (packageData != null && !string.IsNullOrEmpty(value))
				packageData.SubPackages.AddLast(pd);

			return pd;
		}

		protected static SubPackageData NewOptionalPackage(SubPackageData packageData, FieldKey fieldKey, string value)
		{
			SubPackageData pd = new SubPackageData();
			{
				pd.Field = fieldKey;
				pd.Value = value;
			}

			if (packageData != null && !string.IsNullOrEmpty(value))
				packageData.SubPackages.AddLast(pd);

			return pd;
		}

		internal static void AddTo(PackageData spData, FieldKey FieldKey, List<string> Values, int length)
		{
			foreach (var item in Values)
			{
				if (!string.IsNullOrEmpty(item))
				{
					SplitTo(spData, FieldKey, item, length);
				}
			}
		}
		internal static void AddTo(SubPackageData spData, FieldKey FieldKey, List<string> Values, int length)
		{
			foreach (var item in Values)
			{
				if (!string.IsNullOrEmpty(item))
				{
					SplitTo(spData, FieldKey, item, length);
				}
			}
		}

		internal static void SplitTo(PackageData spData, FieldKey FieldKey, string value, int length)
		{
			// Splitting depends on a fixed limit of 60, not on length. Values of 60 characters or
			// fewer are never split, even when length is smaller. Above 60 characters they are cut
			// into pieces of length; for example, 70 characters with length 40 give 40 and 30.
			if (value.Length > 60)
			{
				string bezeichnung = value;
				while (!string.IsNullOrEmpty(bezeichnung))
				{
					int i = bezeichnung.Length;
					if (i > length)
						i = length;
					NewPackage(spData, FieldKey, bezeichnung.Substring(0, i));
					if (length < bezeichnung.Length)
						bezeichnung = bezeichnung.Substring(length, bezeichnung.Length - length);
					else
						bezeichnung = String.Empty;
				}
			}
			else
			{
				NewPackage(spData, FieldKey, value);
			}
		}
		internal static void SplitTo(SubPackageData spData, FieldKey FieldKey, string value, int length)
		{
			if (value.Length > 60)
			{
				string bezeichnung = value;
				while (!string.IsNullOrEmpty(bezeichnung))
				{
					int i = bezeichnung.Length;
					if (i > length)
						i = length;
					NewPackage(spData, FieldKey, bezeichnung.Substring(0, i));
					if (length < bezeichnung.Length)
						bezeichnung = bezeichnung.Substring(length, bezeichnung.Length - length);
					else
						bezeichnung = String.Empty;
				}
			}
			else
			{
				NewPackage(spData, FieldKey, value);
			}
		}

		// BSNR 4 Start (6/2016): Es wird das neue PostCodeCleaningVerfahren implementiert. Dafür bekommt die Funktion den ganzen 
		// KVK-Record anstatt der PLZ und wird von aussen dahin übergeben.
		private static List<string> PLZs = null;

		private static Regex postfachREx = new Regex("postfach:?", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		private static Regex _rxASVDummyMatch = new Regex(@"^555555\d\d[1-9]$", RegexOptions.Compiled);

		protected static void VerifyZipCodeAndSubstitution(KVK scheinKvk, Schein scheinToUse, ref string Substitution)
		{
			// A card that has been read, or any K-Tab other than Kein_K_Tab, skips the postcode
			// check entirely. Only a read card also clears Substitution, so a K-Tab case keeps
			// whatever substitution it already had.
			if (scheinKvk.LastRead != null || scheinToUse.FK4106 != Ktab.Kein_K_Tab) 
			{
				if (scheinKvk.LastRead != null)
				{
					Substitution = null;
				}
				return;
			}

			// The postcode list is loaded once per process into a static field and is never
			// refreshed; without a lock, concurrent first calls can each load it.
			if (PLZs == null)
			{
				using (DbContext dbCtx = new DbContext())
				{
					DataAccessPatient da = new DataAccessPatient(dbCtx);
					PLZs = da.GetAllZipCodes();
				}
			}

			string country = scheinKvk.WLC;
			string plz = scheinKvk.ZipCode;
			string pfach = scheinKvk.PostfachZipCode;			
			long ccId = scheinKvk.CostCenterId;
			
			// We assume that the country is DE as fallback  value
			if (string.IsNullOrEmpty(country) ||
				string.Compare(country.ToUpper(), "D", StringComparison.InvariantCulture) == 0 ||
				string.Compare(country.ToUpper(), "DE", StringComparison.InvariantCulture) == 0 ||
				string.Compare(country.ToUpper(), "DEU", StringComparison.InvariantCulture) == 0
				)
			{
				if (!string.IsNullOrEmpty(plz))
				{
					// "99999" never counts as a valid German postcode, even when it appears in the
					// list. A valid card postcode clears Substitution so the card value is used.
					if (PLZs.Contains(plz) && string.Compare(plz, "99999", StringComparison.InvariantCulture)!=0)
					{
						if(Substitution != null)
						{
							Substitution = null;
						}
						return;
					}
					else if(!string.IsNullOrEmpty(Substitution) && PLZs.Contains(Substitution) && string.Compare(Substitution, "99999", StringComparison.InvariantCulture)!=0)
					{
						return;
					}
				}
				else if (!string.IsNullOrEmpty(pfach))
				{
					if (PLZs.Contains(pfach) && string.Compare(pfach, "99999", StringComparison.InvariantCulture)!=0)
					{
						if (Substitution != null)
						{
							Substitution = null;
						}
						return;
					}
					else if (!string.IsNullOrEmpty(Substitution) && PLZs.Contains(Substitution) && string.Compare(Substitution, "99999", StringComparison.InvariantCulture)!=0)
					{
						return;
					}
				}
				else if(!string.IsNullOrEmpty(Substitution) && PLZs.Contains(Substitution) && string.Compare(Substitution, "99999", StringComparison.InvariantCulture)!=0)
				{
					return;
				}

				// If neither the card nor the substitute gives a valid postcode, the postcode of
				// the cost center that owns the card is used. If that cost center is not among the
				// current user's cost centers, Substitution stays unchanged.
				foreach (CostCenter cc in World.Instance.CurrentUser.CostCenters)
				{
					if (cc.ID == ccId)
					{
						Substitution = cc.PostCode;
						return;
					}
				}
			}
			else // If the CardCountry != Germany
			{
				// For a foreign card, Substitution is always set to "99999". This condition holds
				// for every value, including one that is already "99999".
				if (string.IsNullOrWhiteSpace(Substitution) ||
					(!string.IsNullOrWhiteSpace(Substitution) && string.Compare(Substitution, "99999", StringComparison.InvariantCulture)!=0))
				{
					Substitution = "99999";
				}
				return;
			}
		}

		protected string GetEmpfaenger9102FromBSNR()
		{
			return GetEmpfaenger9102FromBSNR(false);
		}

		protected string GetEmpfaenger9102FromBSNR(bool Q12015OrNewer)
		{
			// Recipient code for the trailer comes from the first two digits of the cost center's
			// BSNR; a BSNR shorter than two characters throws, and a non-numeric prefix is
			// returned unchanged. Example: BSNR "53..." gives "55", "57..." gives "60", and
			// "08..." gives "17" only when Q12015OrNewer is set.
			string Empfaenger9102 = (CurrentCostCenter as CostCenterBase).BSNR.Substring(0, 2);
			int iEmpfaenger9102 = 0;

			if (int.TryParse(Empfaenger9102, out iEmpfaenger9102))
			{
				// Look if this is Q1 2015 or newer. if so: Use 17 instead of 5, 6, .. 16
				if (Q12015OrNewer && iEmpfaenger9102 > 5 && iEmpfaenger9102 < 17)
				{
					Empfaenger9102 = "17";
				}

				// Use 55 or 60 instead of 52, 53, 54 or 56, 57, 58, 59 respectively.
				if (iEmpfaenger9102 > 51 && iEmpfaenger9102 < 55)
				{
					iEmpfaenger9102 = 55;
					Empfaenger9102 = iEmpfaenger9102.ToString();
				}
				if (iEmpfaenger9102 > 55 && iEmpfaenger9102 < 60)
				{
					iEmpfaenger9102 = 60;
					Empfaenger9102 = iEmpfaenger9102.ToString();
				}
			}

			return Empfaenger9102;
		}

		/// <summary>
		/// Dreht das Datum in die andere Richtung.
		/// </summary>
		/// <param name="Date_ddMMyyy"></param>
		/// <returns></returns>
		protected string ReverseDate(string Date_ddMMyyy)
		{
			return DateUtils.ReverseDate(Date_ddMMyyy, false);
		}

		/// <summary>
		/// Gibt die BSNR zu einer Leistung zurück. Falls explizite BSNR gesetzt ist, wird sie verwendet, andernfalls die nächste.
		/// Ist zunächst keine BSNR vorhanden, wird die BSNR der Kostenstelle des aktuellen Benutzers verwendet.
		/// </summary>
		/// <param name="lei"></param>
		/// <returns></returns>
		protected string GetBSNRForLeistung(Leistung lei)
		{
			string lei_BSNR;

			if (!string.IsNullOrEmpty(lei.NBSNR))
				lei_BSNR = lei.NBSNR;
			else if (lei.AdditionalInfos != null)
				if (string.IsNullOrEmpty(lei.AdditionalInfos.Bsnr))
					lei_BSNR = (CurrentCostCenter as CostCenterBase).BSNR;
				else
					lei_BSNR = lei.AdditionalInfos.Bsnr;
			else
				lei_BSNR = (CurrentCostCenter as CostCenterBase).BSNR;

			return lei_BSNR;
		}

        /// <summary>
        /// Korrigiert eine Cardcdm und setzt sie ggf. auf Stand.
        /// </summary>
        protected static string FixCDMVersion(string cardCDM, bool FillUpEmptyCDM)
        {
            // Only versions from 5.x.x to 7.x.x, with minor digits 0 to 5, count as well-formed;
            // anything else falls into the empty-card branch.
            Regex reCDM = new Regex(@"^[5-7]\.[0-5]\.[0-5]$");

            if (!string.IsNullOrEmpty(cardCDM) && reCDM.IsMatch(cardCDM)) // Es gibt es und sie ist formal korrekt
            {
                int cardmajor = 0;
                int cardminor1 = 0;
                int cardminor2 = 0;

                // Digitaler Vergleich wenn möglich. Fallback auf String-Vergleich
                string[] cardCDMNumbers = cardCDM.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (cardCDMNumbers.Length == 3)
                {
                    if (int.TryParse(cardCDMNumbers[0], out cardmajor) && int.TryParse(cardCDMNumbers[1], out cardminor1) && int.TryParse(cardCDMNumbers[2], out cardminor2))
                    {
                        // A well-formed version with minor digit 0 or 1 is replaced by "5.2.0".
                        // The major check can never trigger because the pattern already requires 5
                        // or more.
                        if (cardmajor < 5 || cardminor1 < 2) // "Beschädigte" Karten, die die Praxis richtigstellen muss
                        {   // Current verwenden
                            return "5.2.0";
                        }
                        else  // Karte ist OK, also verwenden
                        {
                            return cardCDM;
                        }
                    }
                    else // Ersatzlösung für unerwarteten Zahlen
                    {
                        return cardCDM;
                    }
                }
                else  // Ersatzlösung für unerwartetes Zahlenformat, wie es regulär nicht vorkommen kann
                {
                    return cardCDM;
                }
            }
            else // Wenn wir keine Karte haben, ist es selten zwingend notwendig eine CDM-Version angeben zu müssen
            {
                if (FillUpEmptyCDM) // (06.01.2016) Für vorausgefüllte Krankenversichertennummer kann es notwendig sein. Im Schein-Modul besser nicht machen (Schmerzensgeld)
                {
                    return "5.2.0"; // Current
                }
                else // Ursprüngliches Verhalten, bei dem leer bleibt.
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Vergleicht Cardcdm und KBS-Aktuell-Versionsnummer, typsicher und mit fallback auf alphabetische Sortierung
        /// </summary>
        protected static int CompareCDMVersion(string cardCDM, string otherCDM)
        {
            Regex reCDM = new Regex(@"^[5-7]\.[0-5]\.[0-5]$");

            // Two well-formed versions are compared digit by digit. Otherwise the result is an
            // ordinal-culture string comparison, and an empty value sorts below a non-empty one.
            if (!string.IsNullOrEmpty(cardCDM) && !string.IsNullOrEmpty(otherCDM))
            {
                if (reCDM.IsMatch(cardCDM) && reCDM.IsMatch(otherCDM))
                {
                    int cardmajor = 0, cardminor1 = 0, cardminor2 = 0, othermajor = 0, otherminor1 = 0, otherminor2 = 0;
                    string[] cardCDMNumbers = cardCDM.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] otherCDMNumbers = otherCDM.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (int.TryParse(cardCDMNumbers[0], out cardmajor) && int.TryParse(cardCDMNumbers[1], out cardminor1) && int.TryParse(cardCDMNumbers[2], out cardminor2)
                        && int.TryParse(otherCDMNumbers[0], out othermajor) && int.TryParse(otherCDMNumbers[1], out otherminor1) && int.TryParse(otherCDMNumbers[2], out otherminor2))
                    {
                        // Vergleich X.Y.Z, höherwertige Stelle zuerst
                        if (cardmajor != othermajor)
                            return Math.Sign(cardmajor.CompareTo(othermajor));
                        if (cardminor1 != otherminor1)
                            return Math.Sign(cardminor1.CompareTo(otherminor1));
                        return Math.Sign(cardminor2.CompareTo(otherminor2));
                    }
                    else // User mixed up types
                    {   // Fallback auf String-Vergleich
                        return cardCDM.CompareTo(otherCDM);
                    }
                }
                else // User did not choose 'X.Y.Z'
                {   // Fallback auf String-Vergleich
                    return cardCDM.CompareTo(otherCDM);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(cardCDM) && string.IsNullOrEmpty(otherCDM))
                {   //equal
                    return 0;
                }
                else if (string.IsNullOrEmpty(cardCDM) && !string.IsNullOrEmpty(otherCDM))
                {   //FC1: lower
                    return -1;
                }
                else
                {   //FC2: greater
                    return 1;
                }
            }
        }

        /// <summary>
        /// Zum Entfernen des Wortes 'Postfach','Postfach:' vor der Postfachnummer.
        /// </summary>
        /// <param name="postFach"></param>
        /// <returns></returns>
        protected static string CleanPostfachString(string postFach)
        {
            if (string.IsNullOrEmpty(postFach))
            {
                return string.Empty;
            }
            else
            {
                string CleanedPostfach;

                // "Postfach" or "Postfach:" is removed anywhere in the string, in any case, and
                // the result is trimmed; the trim happens only when the word was found.
                if (postfachREx.IsMatch(postFach))
                {
                    CleanedPostfach = postfachREx.Replace(postFach, "").Trim();
                }
                else
                {
                    CleanedPostfach = postFach;
                }

                return CleanedPostfach;
            }
        }

        /// <summary>
        /// Wandelt eine Vermittlungscode in den Dashed format und gibt den Wert aus
        /// </summary>
        protected static string GetVermittlungsCodeWithHyphens(string VCode)
        {
            if (string.IsNullOrWhiteSpace(VCode))
                return null;

            VCode = GetVermittlungsCodeWithoutHyphens(VCode);

            StringBuilder CodeWithHyphens = new StringBuilder();
            // The code is grouped 4-4-rest. Example: "ABCD1234XY" gives "ABCD-1234-XY", and
            // "ABCD123" gives "ABCD-123". Codes of four characters or fewer give an empty string.
            // A code of exactly 8 characters gives "ABCD-1234".
            if (VCode.Length > 4)
            {
                CodeWithHyphens.Append(VCode.Substring(0, 4));
                CodeWithHyphens.Append("-");

                if (VCode.Length > 8)
                {
                    CodeWithHyphens.Append(VCode.Substring(4, 4));
                    CodeWithHyphens.Append("-");
                }

                if (VCode.Length >= 9)
                {
                    CodeWithHyphens.Append(VCode.Substring(8));
                }
                else
                {
                    CodeWithHyphens.Append(VCode.Substring(4));
                }
            }

            return CodeWithHyphens.ToString();
        }

        /// <summary>
        /// Wandelt eine Vermittlungscode in den Undashed format und gibt den Wert aus
        /// </summary>
        protected static string GetVermittlungsCodeWithoutHyphens(string VCode)
        {
            if (string.IsNullOrWhiteSpace(VCode))
                return null;

            // Every hyphen is removed; whitespace-only input gives null.
            if (VCode.Contains("-"))
            {
                // Remove the Hyphens
                return VCode.Replace("-", "");
            }
            else
            {
                return VCode;
            }
        }
    }
}
