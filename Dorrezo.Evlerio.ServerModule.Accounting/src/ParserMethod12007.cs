/*
 * Builds the PackageData trees for a KVDT accounting export: header and control packages, the
 * practice package, and one package per Schein of types 0101 to 0104. A parser creates a
 * PackageData, sets its Type and fills it through NewPackage with field-key/value pairs.
 * NewPackage returns a SubPackageData, so nested fields can be hung under a parent: services under
 * a visit date, modifiers under a service, and details under a diagnosis. Before adding their
 * type-specific fields, the Schein parsers run ParseCommonPackages, which writes patient and card
 * data, Schein metadata, services, diagnoses and permanent diagnoses, in that order. Optional
 * values are mostly written only when non-empty, and dates use the invariant culture so the digits
 * do not depend on the server locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Parser used for the KVDT format handled here; each override of AbstractParserMethod yields
	/// the package for one record kind, and the shared private helpers produce the field blocks
	/// common to every Schein type.
	/// </summary>
	internal class ParserMethod12007 : AbstractParserMethod
	{
		#region Public Members
		public ParserMethod12007(AccountingConfig config, CostCenter costCenter)
			: base(config, costCenter)
		{
		}
		#endregion

		#region constants
		/// <summary>
		/// Value written as the flag for FK3108, when the card is not an eGK, and for FK4206, when
		/// FK4202 is set.
		/// </summary>
		private const string _EgkFlag = "1";
		#endregion

		#region Implementation of AbstractParserMethod

		#region Header methods

		/// <summary>
		/// The ADT9 package carries only its type and no fields.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			PackageData packageData = new PackageData();
			packageData.Type                     = PackageDataType.Adt9;

			return packageData;
		}

		/// <summary>
		/// Mandatory header fields are written unconditionally, even if empty, while FK0125,
		/// FK0111, FK0131 and FK0132 are skipped when null or empty.
		/// </summary>
		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			PackageData packageData = new PackageData();
			packageData.Type                     = PackageDataType.Adt0;

			NewPackage(packageData, FieldKey.FK0101_KBVNr, adt0Info.KbvNumber);
			NewPackage(packageData, FieldKey.FK9212_SoftwarehausName, adt0Info.FK9212);
			// The receiver is derived from the cost center's BSNR by a base-class helper rather
			// than taken from adt0Info.
			NewPackage(packageData, FieldKey.FK9102_Empfaenger, GetEmpfaenger9102FromBSNR());
			NewPackage(packageData, FieldKey.FK0102_SoftwareHerstellerName, adt0Info.Fk0102);
			NewPackage(packageData, FieldKey.FK0121_SoftwareHerstellerStrasse, adt0Info.Fk0121);
			NewPackage(packageData, FieldKey.FK0122_SoftwareHerstellerPostleitzahl, adt0Info.Fk0122);
			NewPackage(packageData, FieldKey.FK0123_SoftwareHerstellerCity, adt0Info.Fk0123);
			NewPackage(packageData, FieldKey.FK0124_SoftwareHerstellerKommunikation, adt0Info.Fk0124);
			if (!String.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(packageData, FieldKey.FK0125_SoftwareHerstellerFaxnummer, adt0Info.Fk0125);
			}
			if (!String.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(packageData, FieldKey.FK0111_SoftwareHerstellerCompany, adt0Info.Fk0111);
			}
			NewPackage(packageData, FieldKey.FK0126_SoftwareNameProdukt, adt0Info.Fk0126);
			NewPackage(packageData, FieldKey.FK0127_SoftwareVersionRelease, adt0Info.Fk0127);
			NewPackage(packageData, FieldKey.FK0128_SoftwareVersionStand, adt0Info.Fk0128);
			NewPackage(packageData, FieldKey.FK0129_SoftwareRegistriereungsnummer, adt0Info.Fk0129);
			NewPackage(packageData, FieldKey.FK0130_GKVSystemZugelassenAb, adt0Info.Fk0130);
			if (!String.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(packageData, FieldKey.FK0131_ZugelassenBis, adt0Info.Fk0131);
			}
			NewPackage(packageData, FieldKey.FK0103_VerteilungErstellungDatum, adt0Info.Fk0103);
			if (!String.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(packageData, FieldKey.FK0132_GDT, adt0Info.Fk0132);
			}
			// Today's date as ddMMyyyy, so the value changes if the same export is produced on
			// another day.
			NewPackage(packageData, FieldKey.FK0469_Arrangement, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(packageData, FieldKey.FK0476_ZusatzInformationQuartal, CurrentAccountingConfig.Quartal.ToString());

			return packageData;
		}
		#endregion

		#region Control methods

		/// <summary>
		/// destEncodingSign goes into the sender field and containedPackages into FK0473; both are
		/// passed through unchanged.
		/// </summary>
		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData packageData = new PackageData();
			packageData.Type                 = PackageDataType.Con0;
			// Today's date in ddMMyyyy, formatted invariantly like the ADT0 header date.
			NewPackage(packageData, FieldKey.FK0466_Arrangement, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(packageData, FieldKey.FK0468_Sender, destEncodingSign);
			NewPackage(packageData, FieldKey.FK0473_Inhakt, containedPackages);
			return packageData;
		}

		/// <summary>
		/// The CON9 package carries only its type and no fields.
		/// </summary>
		internal override PackageData ParseCon9()
		{
			PackageData packageData = new PackageData();
			packageData.Type                 = PackageDataType.Con9;
			return packageData;
		}
		#endregion

		#region Praxis methods

		/// <summary>
		/// Name, BSNR, phone and the organisation address are always written; fax and email are
		/// added only when present.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Prax;

			NewPackage(packageData, FieldKey.FK0020_Identifikationsnummer, CurrentCostCenter.BSNR);
			// The practice type code comes from the base-class PraxisType helper.
			NewPackage(packageData, FieldKey.FK0021_Praxistyp, PraxisType());
			NewPackage(packageData, FieldKey.FK0022_Praxisbezeichnung, CurrentCostCenter.Name);
			NewPackage(packageData, FieldKey.FK0024_PraxisStrasse, CurrentCostCenter.Organisation.Street);
			NewPackage(packageData, FieldKey.FK0034_PraxisPostleitzahl, CurrentCostCenter.Organisation.Postcode);
			NewPackage(packageData, FieldKey.FK0035_PraxisCity, CurrentCostCenter.Organisation.City);
			NewPackage(packageData, FieldKey.FK0027_PraxisKomunikation, CurrentCostCenter.Phone);
			if (!String.IsNullOrEmpty(CurrentCostCenter.Fax))
			{
				NewPackage(packageData, FieldKey.FK0028_PraxisFaxnummer, CurrentCostCenter.Fax);
			}
			if (!String.IsNullOrEmpty(CurrentCostCenter.Email))
			{
				NewPackage(packageData, FieldKey.FK0036_PraxisEmailAdresse, CurrentCostCenter.Email);
			}

			return packageData;
		}
		#endregion

		#region GKV methods

		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			return null;
		}

		/// <summary>
		/// Adds FK4243 from the NotfallSchein after the common blocks.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0104;

			// The Schein is cast with as and read straight away, so the container must hold a
			// NotfallSchein.
			NotfallSchein notfall = container.Schein as NotfallSchein;
			NewPackage(scheinData, FieldKey.FK4243_Behandlungsfall, notfall.FK4243);

			return scheinData;
		}

		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			return null;
		}

		/// <summary>
		/// After the common blocks, adds the Schein creation date, the optional delivery date, each
		/// non-empty FK4209 entry, FK4218 if set, and one FK4309 per FK4233 period.
		/// </summary>
		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0103;

			// The Schein is cast with as and then dereferenced, so the container must hold a
			// BelegaerztlicheBehandlung.
			BelegaerztlicheBehandlung ba = container.Schein as BelegaerztlicheBehandlung;
			NewPackage(scheinData, FieldKey.FK4259_BaBegruendung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.FK4288_BASchwangerschaft, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			foreach (String result in ba.FK4209)
			{
				if (!String.IsNullOrEmpty(result))
					NewPackage(scheinData, FieldKey.FK4291_BASchwangerschaft, result);
			}
			if (!String.IsNullOrEmpty(ba.FK4218))
				NewPackage(scheinData, FieldKey.FK4298_BASchwangerschaft, ba.FK4218);
			foreach (FK4233 userDef in ba.FK4233)
			{
				// Each period becomes one 16-character value: from-date then to-date, both
				// ddMMyyyy with no separator.
				NewPackage(scheinData, FieldKey.FK4309_BAUserDef, userDef.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + userDef.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			return scheinData;

		}

		/// <summary>
		/// Always adds the creation date and, if the patient has one, the delivery date; all other
		/// referral fields are added only when the Schein is an Ueberweisung.
		/// </summary>
		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0102;

			NewPackage(scheinData, FieldKey.FK4259_BaBegruendung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

			Ueberweisung ub = container.Schein as Ueberweisung;
			if (null != ub)
			{
				// Both bounds must be set; a half-open range writes nothing, and the value is the
				// from-date followed by the to-date in ddMMyyyy.
				if (ub.FK4125Von.HasValue && ub.FK4125Bis.HasValue)
				{
					NewPackage(scheinData, FieldKey.FK4277_ArztnummerZuUeberweisenden, ub.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ub.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}
			}
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.FK4288_BASchwangerschaft, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			// For a non-referral Schein the package ends here, after the common blocks, the
			// creation date and the optional delivery date.
			if (null == ub)
			{
				return scheinData;
			}
			foreach (String result in ub.FK4209)
			{
				if (!String.IsNullOrEmpty(result))
					NewPackage(scheinData, FieldKey.FK4291_BASchwangerschaft, result);
			}
			if (!String.IsNullOrEmpty(ub.FK4217))
			{
				NewPackage(scheinData, FieldKey.FK4297_Diagnosengruppe, ub.FK4217);
			}
			if (!String.IsNullOrEmpty(ub.FK4218))
				NewPackage(scheinData, FieldKey.FK4298_BASchwangerschaft, ub.FK4218);
			if (!String.IsNullOrEmpty(ub.FK4219))
			{
				NewPackage(scheinData, FieldKey.FK4299_ZusatzangabenHilfsmittel, ub.FK4219);
			}
			if (!String.IsNullOrEmpty(ub.FK4220))
			{
				NewPackage(scheinData, FieldKey.FK4300_ZusatzangabenHeilmittelInhalieren, ub.FK4220);
			}
			// FK4301 is written only for the HeilmittelUeberweisung subgroup, mapping
			// DiagnostikTherapie to 4, Genehmigung to 1, Folgeverordnung to 2 and
			// FolgeverordnungLangfristig to 3; any other FK4221 value writes no FK4301.
			if (ub.FK4239 == Beo.ScheinManagement.ScheinUntergruppe.HeilmittelUeberweisung)
			{
				switch (ub.FK4221)
				{
					case UeberweisungsArt.DiagnostikTherapie:
						NewPackage(scheinData, FieldKey.FK4301_ZusatzangabenHeilmittelUeberweisungsscheine, "4");
						break;
					case UeberweisungsArt.Genehmigung:
						NewPackage(scheinData, FieldKey.FK4301_ZusatzangabenHeilmittelUeberweisungsscheine, "1");
						break;
					case UeberweisungsArt.Folgeverordnung:
						NewPackage(scheinData, FieldKey.FK4301_ZusatzangabenHeilmittelUeberweisungsscheine, "2");
						break;
					case UeberweisungsArt.FolgeverordnungLangfristig:
						NewPackage(scheinData, FieldKey.FK4301_ZusatzangabenHeilmittelUeberweisungsscheine, "3");
						break;
				}
			}
			if (!String.IsNullOrEmpty(ub.FK4229))
			{
				NewPackage(scheinData, FieldKey.FK4307_KuerzelUeberweisung, ub.FK4229);
			}

			// The psychotherapy fields are added by the base-class helper only when FK4234 is set.
			if (ub.FK4234)
			{
				ParsePsychoTherapy0102(ub, scheinData);
			}

			return scheinData;
		}

		/// <summary>
		/// Works like Parse0102 without the early return: when the Schein is not an
		/// AmbulanteBehandlung, only the creation date and delivery date follow the common blocks.
		/// </summary>
		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();

			this.ParseCommonPackages(container, scheinData);

			scheinData.Type = PackageDataType.Schein0101;
			NewPackage(scheinData, FieldKey.FK4259_BaBegruendung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

			AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;
			if (null != ab)
			{
				// Written only when both period bounds are present, as from-date plus to-date in
				// ddMMyyyy.
				if (ab.FK4125Bis.HasValue && ab.FK4125Von.HasValue)
				{
					NewPackage(scheinData, FieldKey.FK4277_ArztnummerZuUeberweisenden, ab.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ab.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				}
			}
			if (container.Patient.DayOfDelivery.HasValue)
			{
				NewPackage(scheinData, FieldKey.FK4288_BASchwangerschaft, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			if (null != ab && ab.FK4234)
			{
				ParsePsychoTherapy0101(ab, scheinData);
			}

			// FK4236 set adds FK4311 with the value 1; otherwise the field is left out.
			if (null != ab && ab.FK4236)
			{
				NewPackage(scheinData, FieldKey.FK4311_SprechstundenBedarf, "1");
			}

			return scheinData;
		}
		#endregion
		#endregion

		#region Common methods

		/// <summary>
		/// The call order fixes the field order in the Schein package: patient and card data,
		/// Schein and insurance metadata, services, diagnoses, then permanent diagnoses.
		/// </summary>
		private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
		{
			Parse3000(container, scheinData);
			Parse4000(container, scheinData);
			Parse5000(container, scheinData);
			Parse6000(container, scheinData);
			Parse3670(container, scheinData);
		}

		/// <summary>
		/// Writes one FK3673 entry per permanent diagnosis and nests its details beneath it.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PermanentScheinDiagnosis result in container.PermanentDiagnoses)
			{
				SubPackageData kategorieSubpackage = NewPackage(scheinData, FieldKey.FK3673_Kategorie, result.PermanentDiagnosis.FK3673);
				// FK3674 is written for every permanent diagnosis, with no KeineAngabe check,
				// unlike FK6003 in Parse6000.
				NewPackage(kategorieSubpackage, FieldKey.FK3674_DEffektiv, DiagnosticSurenessToString(result.FK3674));
				if (result.FK3675 != SideLocalization.KeineAngabe)
				{
					NewPackage(kategorieSubpackage, FieldKey.FK3675_SeitenLokalisation, SideLocalizationToString(result.FK3675));
				}
				// Empty or null nomenclature texts and codes are skipped, so the lists may contain
				// blanks without producing empty fields.
				foreach (string pkv in result.FK3676)
				{
					if (!String.IsNullOrEmpty(pkv))
					{
						NewPackage(kategorieSubpackage, FieldKey.FK3676_StrukturiertesDatenelementNomenklaturtext, pkv);
					}
				}
				foreach (string kode in result.FK3677)
				{
					if (!String.IsNullOrEmpty(kode))
					{
						NewPackage(kategorieSubpackage, FieldKey.FK3677_StrukturiertesDatenelementNomenklaturkode, kode);
					}
				}
			}
		}

		/// <summary>
		/// Writes one FK6001 entry per diagnosis of the Schein and nests its sureness, side and
		/// nomenclature entries beneath it.
		/// </summary>
		private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (ScheinDiagnosis result in container.Diagnoses)
			{
				SubPackageData schluesselSubpackage = NewPackage(scheinData, FieldKey.FK6001_DiagnoseThesaurus, result.CustomDiagnosis.Diagnosis.FK6001);
				// Sureness is written only when it is not KeineAngabe and is a named
				// DiagnosticSureness member, so an out-of-range number cast to the enum is
				// dropped.
				if (result.FK6003 != DiagnosticSureness.KeineAngabe && Enum.IsDefined(typeof(DiagnosticSureness), result.FK6003))
				{
					NewPackage(schluesselSubpackage, FieldKey.FK6003_DxEffektiv, DiagnosticSurenessToString(result.FK6003));
				}
				// A side localisation of KeineAngabe produces no FK6004 field.
				if (result.FK6004 != SideLocalization.KeineAngabe)
				{
					NewPackage(schluesselSubpackage, FieldKey.FK6004_SeitenLokalisation, SideLocalizationToString(result.FK6004));
				}
				foreach (string pkv in result.FK6006)
				{
					if (!String.IsNullOrEmpty(pkv))
					{
						NewPackage(schluesselSubpackage, FieldKey.FK6006_StrukturiertesDatenelementNomenklaturtext, pkv);
					}
				}
				foreach (string kode in result.FK6008)
				{
					if (!String.IsNullOrEmpty(kode))
					{
						NewPackage(schluesselSubpackage, FieldKey.FK6008_StrukturiertesDatenelementsNomenklaturkode, kode);
					}
				}
			}
		}

		/// <summary>
		/// Groups services by visit: one FK5001 entry per visit date, one FK5002 entry under it per
		/// service, and that service's additional details under the FK5002 entry.
		/// </summary>
		private void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PatientVisit patientVisit in container.Leistung.Keys)
			{
				SubPackageData subpackage = NewPackage(scheinData, FieldKey.FK5001_LeistungDatum, patientVisit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				foreach (Leistung leistung in container.Leistung[patientVisit])
				{
					SubPackageData subSubpackage = NewPackage(subpackage, FieldKey.FK5002_Leistung, leistung.FK5001);
					// A factor is written only for quantities 2 to 99, left-padded to two digits,
					// so 5 becomes "05"; a quantity of 1, or of 100 and above, writes no factor.
					if (leistung.Quantity > 1 && leistung.Quantity < 100)
						NewPackage(subSubpackage, FieldKey.FK5020_Faktor, (leistung.Quantity).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));

					// These two subpackages and two lists collect details that cannot be written
					// in the loop order; they are attached after the loop.
					SubPackageData leistungstextPkg = null;
					SubPackageData behandlungsgrundGeradeGrundpauschaleSubPkg = null;
					var plzList = new List<LeistungsZusatz>();
					var plzExtendedList = new List<LeistungsZusatz>();
					foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
					{
						switch (zusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.FK_5025:
								NewPackage(subSubpackage, FieldKey.FK5018_UnspezifischeParameter2, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5009:
								NewPackage(subSubpackage, FieldKey.FK5003_UnspezifischeParameter, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5036:
								NewPackage(subSubpackage, FieldKey.FK5022_UnspezifischeParameter3, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5017:
								// The FK5011 value is left out for BTMScheinArztpraxis Scheine.
								if (container.Schein.ScheinType != ScheinType.BTMScheinArztpraxis)
									NewPackage(subSubpackage, FieldKey.FK5011_WegegeldPrivatarztScheinnummer, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5018:
								NewPackage(subSubpackage, FieldKey.FK5012_WegegeldPrivatarzt, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5008:
								NewPackage(subSubpackage, FieldKey.FK5010_WegegeldAbrechnungsnummerDerUeberweisendenStelle, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5026:
								NewPackage(subSubpackage, FieldKey.FK5019_WegegeldEntfernungInKm, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5019:
								NewPackage(subSubpackage, FieldKey.FK5013_WegegeldPreisProEinheit, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5037:
								NewPackage(subSubpackage, FieldKey.FK5023_UnspezifischeParameter4, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5023:
								NewPackage(subSubpackage, FieldKey.FK5021_AbgerechneterTageswert, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5021:
								// Created with a null parent and hung under the FK5026 text
								// package after the loop, so it is kept only if the same service
								// also has an FK_5020 detail.
								behandlungsgrundGeradeGrundpauschaleSubPkg = NewPackage(null, FieldKey.FK5016_BehandlungsGrundzurGrundAbrechnungGeradeGrundpauschale, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5038:
								NewPackage(subSubpackage, FieldKey.FK5024_Leistungspunktzahl, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5012:
								NewPackage(subSubpackage, FieldKey.FK5006_HilfsmittelAbgabedatum, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5016:
								NewPackage(subSubpackage, FieldKey.FK5009_Aufnahmedatum, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5034:
								NewPackage(subSubpackage, FieldKey.FK5027_BehandlungsAbschlussDatum, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5035:
								// PLZ details are gathered first so that each can be paired with
								// its matching FK_5041 detail after the loop.
								plzList.Add(zusatz);
								break;
							case GnrZusatzangabe.FK_5015:
								NewPackage(subSubpackage, FieldKey.FK5008_Entlassungsdatum, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5024:
								NewPackage(subSubpackage, FieldKey.FK5017_UnspezifischeParameter1, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5013:
								// Duration is left-padded to three digits, so "45" becomes "045";
								// longer values are not cut.
								NewPackage(subSubpackage, FieldKey.FK5007_Dauer, zusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.FK_5011:
								NewPackage(subSubpackage, FieldKey.FK5005_Hilfsmittelentgelt, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5006:
								NewPackage(subSubpackage, FieldKey.FK5014_Diagnosegruppe, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5002:
								NewPackage(subSubpackage, FieldKey.FK5004_HilfsmittelAenderungverordnung, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5020:
								// Created with a null parent and appended to the service only
								// after the loop, so the text follows every detail written inside
								// the switch.
								leistungstextPkg = NewPackage(null, FieldKey.FK5026_LeistungsText, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.FK_5041:
								plzExtendedList.Add(zusatz);
								break;
							case GnrZusatzangabe.FK_5040:
								// FK5029 is left out for BTMErmaechtigterArztKH Scheine.
								if (container.Schein.ScheinType != ScheinType.BTMErmaechtigterArztKH)
									NewPackage(subSubpackage, FieldKey.FK5029_AbrechnungsnummerPersonal, zusatz.Zusatztext);
								break;

						}
					}
					// Attachment order makes the service's children: switch-written details, then
					// the text package with its nested FK5016, then the PLZ packages.
					if (null != leistungstextPkg)
						subSubpackage.SubPackages.AddLast(leistungstextPkg);
					if (null != behandlungsgrundGeradeGrundpauschaleSubPkg && null != leistungstextPkg)
						leistungstextPkg.SubPackages.AddLast(behandlungsgrundGeradeGrundpauschaleSubPkg);

					// Each FK_5035 value gets an FK5025 entry and takes the first FK_5041 value
					// with the same GroupPosition as a nested FK5030. The matched entry is
					// removed, so it is used at most once. Example: PLZ positions 1 and 2 with
					// extended positions 2 and 1 pair 1 with list index 1; after that removal, 2
					// pairs with index 0.
					foreach (LeistungsZusatz plz in plzList)
					{
						SubPackageData plzPackage = NewPackage(subSubpackage, FieldKey.FK5025_PLZRechnung, plz.Zusatztext);
						for (int i = 0; i < plzExtendedList.Count; i++)
						{
							if (plz.GroupPosition == plzExtendedList[i].GroupPosition)
							{
								NewPackage(plzPackage, FieldKey.FK5030_BayernPLZ, plzExtendedList[i].Zusatztext);
								plzExtendedList.RemoveAt(i);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the Schein and cost-bearer fields; FK4101, FK4103, FK4106, FK4109, FK4121, FK4122
		/// and FK4216 are always written, the rest only when set.
		/// </summary>
		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			NewPackage(scheinData, FieldKey.FK4101_ScheinId, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.FK4103_Versichertennummer, container.KVK.VKNR);

			NewPackage(scheinData, FieldKey.FK4106_KennzeichenVersichertenId, KtabToString(container.Schein.FK4106));
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
			{
				NewPackage(scheinData, FieldKey.FK4107_BereitstellendeStationApprobationsnummer, container.KVK.ReaderApprovalNumber);
			}
			if (container.KVK.LastRead.HasValue)
			{
				NewPackage(scheinData, FieldKey.FK4108_BereitstellendeStationZeitstempel, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}

			if (container.KVK.ValidUntil.HasValue)
			{
				// The card expiry keeps only a two-digit month followed by a two-digit year
				// (MMyy).
				NewPackage(scheinData, FieldKey.FK4110_KartenverfallsdatumMonatJahr, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
			}
			if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
			{
				NewPackage(scheinData, FieldKey.FK4112_BisherigerVersichertenstatus, container.KVK.OldVersichertenstatus);
			}
			if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
			{
				NewPackage(scheinData, FieldKey.FK4113_BisherigerVersichertenstatusergaenzung, container.KVK.Statusergaenzung);
			}
			// An IK longer than seven characters loses its first two, so a nine-character IK is
			// written as its last seven; an IK of seven or fewer, or an empty one, is written
			// unchanged.
			String ik = container.KVK.IK;
			if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
				ik = ik.Substring(2);
			NewPackage(scheinData, FieldKey.FK4109_KostentraegerabrechnungsbereichIK, ik);

			NewPackage(scheinData, FieldKey.FK4121_GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.FK4122_AbrechnungsgebietKVD, AbrechnungsGebietToString(container.Schein.FK4122));

			// KeinPersonenkreis means no special group, so no FK4123 field is written.
			if (container.Schein.FK4123 != PersonenKreis.KeinPersonenkreis)
			{
				NewPackage(scheinData, FieldKey.FK4123_BesondererPersonenkreis, PersonenKreisToString(container.Schein.FK4123));
			}

			if (!String.IsNullOrEmpty(container.Schein.FK4124))
			{
				NewPackage(scheinData, FieldKey.FK4124_Kostentraegerkennung, container.Schein.FK4124);
			}

			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.FK4206_VerordnungsBlattSonderkennzeichen, _EgkFlag);
			}

			NewPackage(scheinData, FieldKey.FK4216_Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
		}

		/// <summary>
		/// Writes the patient and insurance-card fields, then the insurance holder's fields if the
		/// Schein has a holder.
		/// </summary>
		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;
			// The Schein id, formatted invariantly, is the value written under FK3103 below.
			String scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

			NewPackage(scheinData, FieldKey.FK3101_Statuskennzeichen, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.FK3103_Ausstellungsdatum, scheinId);

			// Any card type other than EGK is flagged in FK3108.
			if (kvk.CardType != KVKCardType.EGK)
			{
				NewPackage(scheinData, FieldKey.FK3108_KennzeichenAusstellergrundKartenersatz, _EgkFlag);
			}
			if (!String.IsNullOrEmpty(kvk.NameAffix))
			{
				NewPackage(scheinData, FieldKey.FK3116_Namenszusatz, kvk.NameAffix);
			}

			NewPackage(scheinData, FieldKey.FK3119_Name, kvk.Name);
			NewPackage(scheinData, FieldKey.FK3121_Vorname, kvk.FirstName);
			// The dots are removed from the birth date as stored, so "01.02.1990" becomes
			// "01021990".
			NewPackage(scheinData, FieldKey.FK3110_Geburtsdatum, kvk.DateOfBirth.Replace(".", String.Empty));

			if (!String.IsNullOrEmpty(kvk.Title))
			{
				NewPackage(scheinData, FieldKey.FK3120_Titel, kvk.Title);
			}
			if (!String.IsNullOrEmpty(kvk.MembershipID))
			{
				NewPackage(scheinData, FieldKey.FK3122_KonfessionellerZusatz, kvk.MembershipID);
			}
			if (!String.IsNullOrEmpty(kvk.Street))
			{
				NewPackage(scheinData, FieldKey.FK3162_Strasse, kvk.Street);
			}
			// The substitute postcode is used only when it is non-empty and the cost-bearer table
			// is KtabD; in every other case ZipCode is written, even if empty.
			if (!String.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.KtabD)
			{
				NewPackage(scheinData, FieldKey.FK3164_Postleitzahl, kvk.ZipCodeSubstitute);
			}
			else
			{
				NewPackage(scheinData, FieldKey.FK3164_Postleitzahl, kvk.ZipCode);
			}
			if (!String.IsNullOrEmpty(kvk.WLC))
			{
				NewPackage(scheinData, FieldKey.FK3166_Wohnsitzlaendercode, kvk.WLC);
			}
			if (!String.IsNullOrEmpty(kvk.City))
			{
				NewPackage(scheinData, FieldKey.FK3165_Wohnort, kvk.City);
			}

			// Only FamilyMember (1), Pensioner (3) and Retiree (5) produce FK3153; any other
			// insurant type writes no field.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.FamilyMember:
					NewPackage(scheinData, FieldKey.FK3153_Versichertenart, "1");
					break;
				case InsurantTypes.Pensioner:
					NewPackage(scheinData, FieldKey.FK3153_Versichertenart, "3");
					break;
				case InsurantTypes.Retiree:
					NewPackage(scheinData, FieldKey.FK3153_Versichertenart, "5");
					break;
			}

			// Gender maps to Male 1, Female 2 and Unknown 0; any other value writes no FK3170.
			switch (container.Patient.Gender)
			{
				case GenderDef.Female:
					NewPackage(scheinData, FieldKey.FK3170_Geschlecht, "2");
					break;
				case GenderDef.Male:
					NewPackage(scheinData, FieldKey.FK3170_Geschlecht, "1");
					break;
				case GenderDef.Unknown:
					NewPackage(scheinData, FieldKey.FK3170_Geschlecht, "0");
					break;
			}

			// The WOP is written only when it is exactly two characters long.
			if (null != kvk.WOP && kvk.WOP.Length == 2)
			{
				NewPackage(scheinData, FieldKey.FK3104_WOP, kvk.WOP);
			}

			// Each holder field is optional and written only when non-empty; the holder's birth
			// date has its dots removed like the patient's.
			if (null != container.Schein.InsuranceHolder)
			{
				InsuranceHolder ih = container.Schein.InsuranceHolder;
				if (!String.IsNullOrEmpty(ih.NameAffix))
				{
					NewPackage(scheinData, FieldKey.FK3145_NameZusatzKV, ih.NameAffix);
				}
				if (!String.IsNullOrEmpty(ih.Name))
				{
					NewPackage(scheinData, FieldKey.FK3146_NameKV, ih.Name);
				}
				if (!String.IsNullOrEmpty(ih.FirstName))
				{
					NewPackage(scheinData, FieldKey.FK3147_VornameKV, ih.FirstName);
				}
				if (!String.IsNullOrEmpty(ih.BirthDate))
				{
					NewPackage(scheinData, FieldKey.FK3148_GeburtsdatumKV, ih.BirthDate.Replace(".", String.Empty));
				}
				if (!String.IsNullOrEmpty(ih.Title))
				{
					NewPackage(scheinData, FieldKey.FK3151_TitelKV, ih.Title);
				}
				if (!String.IsNullOrEmpty(ih.Address))
				{
					NewPackage(scheinData, FieldKey.FK3150_AnzeigegNameKVPatWohnsitzlaendCode, ih.Address);
				}
				if (!String.IsNullOrEmpty(ih.ZipCode))
				{
					NewPackage(scheinData, FieldKey.FK3152_PostleitzahlKVPatWohnsitzlaendCode, ih.ZipCode);
				}
				if (!String.IsNullOrEmpty(ih.City))
				{
					NewPackage(scheinData, FieldKey.FK3154_AnzeigeordnerInhaltKVPatWohnortWohnsitzCode, ih.City);
				}
			}
		}
		#endregion
	}
}
