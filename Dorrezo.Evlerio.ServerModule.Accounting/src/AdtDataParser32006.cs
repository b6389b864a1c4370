/*
 * Builds the PackageData trees that make up a KVDT billing file, using the accounting config, the
 * cost center and one container per patient Schein. The header and trailer builders (Con0/Con9,
 * Adt0/Adt9, Prax) fill fields from the Adt0 info, the cost center and today's date. Each
 * Parse01xx method first fills the fields shared by all Schein types through ParseCommonPackages
 * and then adds its type-specific fields. NewPackage returns a SubPackageData, and later calls use
 * it as the parent for nested fields such as diagnosis details or service additions. Many optional
 * values are skipped when they are empty or null, so no field is written for them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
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
	///     Diese Klasse ist zuständig für das Parsen der KVDT Packages <see cref="PackageData" />.
	///     Sie wird beim Erstellen einer KVDT Abrechnung benötigt.
	/// </summary>
	/// <seealso cref="Dorrezo.Evlerio.DataExchange.Xdt.PackageData" />
	/// <seealso cref="Dorrezo.Evlerio.Security.CostCenter" />
	[SuppressMessage("StyleCop.CSharp.DocumentationRules",
					 "SA1611:ElementParametersMustBeDocumented",
					 Justification = "Doumentation isn't necessary and would be only overload")]
	internal class AdtDataParser32006 : AbstractParserMethod
	{
		/// <summary>
		/// Only forwards both arguments to the base class. The methods below read them back through
		/// CurrentAccountingConfig and CurrentCostCenter.
		/// </summary>
		public AdtDataParser32006(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
		{
		}

		/// <summary>
		/// The Adt9 closing package carries only its type and no fields.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			return new PackageData
			{
				Type = PackageDataType.Adt9
			};
		}

		internal override PackageData ParseAdt0(Adt0Information adt0Info)
		{
			// Fields are added in the order of the calls, and some fields depend on the ones
			// before them. Fk0125, Fk0111, Fk0131 and Fk0132 are written only when they are
			// non-empty. The other Adt0 values are passed on whatever their content.
			PackageData package = new PackageData { Type = PackageDataType.Adt0 };
			NewPackage(package, FieldKey.KbvAdtVersion, adt0Info.KbvNumber);
			NewPackage(package, FieldKey.Generic480, adt0Info.FK9212);
			// The receiver value is taken from the base class helper, not from adt0Info.
			NewPackage(package, FieldKey.HealthInsuranceIK, GetEmpfaenger9102FromBSNR());
			NewPackage(package, FieldKey.PracticeName, adt0Info.Fk0102);
			NewPackage(package, FieldKey.PracticePhone, adt0Info.Fk0121);
			NewPackage(package, FieldKey.PracticeFax, adt0Info.Fk0122);
			NewPackage(package, FieldKey.PracticeEmail, adt0Info.Fk0123);
			NewPackage(package, FieldKey.PracticeWebsite, adt0Info.Fk0124);
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(package, FieldKey.PracticeWebsite1, adt0Info.Fk0125);
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(package, FieldKey.PracticeGln, adt0Info.Fk0111);
			}
			NewPackage(package, FieldKey.PracticeStreet, adt0Info.Fk0126);
			NewPackage(package, FieldKey.PracticePostcode, adt0Info.Fk0127);
			NewPackage(package, FieldKey.PracticeCity, adt0Info.Fk0128);
			NewPackage(package, FieldKey.PracticeHeadInput, adt0Info.Fk0129);
			NewPackage(package, FieldKey.PracticeHeadEmail, adt0Info.Fk0130);
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(package, FieldKey.PracticeOtherInput, adt0Info.Fk0131);
			}
			NewPackage(package, FieldKey.PracticeStreetAddress, adt0Info.Fk0103);
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(package, FieldKey.PracticeOtherEmail, adt0Info.Fk0132);
			}
			// Today's date uses the invariant culture and a fixed eight-digit day-month-year
			// layout, so the output does not depend on the server locale.
			NewPackage(package, FieldKey.Generic469, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			// The quarter comes from the accounting config, not from the Adt0 info, so it always
			// matches the billing run being built.
			NewPackage(package, FieldKey.Generic476, CurrentAccountingConfig.Quartal.ToString());
			return package;
		}

		internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
		{
			PackageData package = new PackageData { Type = PackageDataType.Con0 };
			// The container header gets today's date, the encoding sign and the list of contained
			// packages, all as the caller supplied them.
			NewPackage(package, FieldKey.Generic466, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			NewPackage(package, FieldKey.Generic468, destEncodingSign);
			NewPackage(package, FieldKey.Generic473, containedPackages);
			return package;
		}

		internal override PackageData ParseCon9()
		{
			return new PackageData
			{
				Type = PackageDataType.Con9
			};
		}

		internal override PackageData ParsePrax()
		{
			// The LANR field is filled from PraxisType() rather than from a cost center property.
			// Fax and email are optional and are skipped when empty.
			PackageData package = new PackageData { Type = PackageDataType.Prax };
			NewPackage(package, FieldKey.BSNR, CurrentCostCenter.BSNR);
			NewPackage(package, FieldKey.LANR, PraxisType());
			NewPackage(package, FieldKey.PraxisName, CurrentCostCenter.Name);
			NewPackage(package, FieldKey.PraxisStreet, CurrentCostCenter.Organisation.Street);
			NewPackage(package, FieldKey.PraxisPostcode, CurrentCostCenter.Organisation.Postcode);
			NewPackage(package, FieldKey.PraxisCity, CurrentCostCenter.Organisation.City);
			NewPackage(package, FieldKey.PraxisPhone, CurrentCostCenter.Phone);
			if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
			{
				NewPackage(package, FieldKey.PraxisFax, CurrentCostCenter.Fax);
			}
			if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
			{
				NewPackage(package, FieldKey.PraxisEmail, CurrentCostCenter.Email);
			}
			return package;
		}

		internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
		{
			return null;
		}

		internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
		{
			return null;
		}

		/// <summary>
		/// The shared fields are added first. The type is set afterwards, which does not change the
		/// fields already collected.
		/// </summary>
		internal override PackageData Parse0104(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.Sa0104;
			NotfallSchein scheinSpezific = container.Schein as NotfallSchein;
			// Field 3211 is read from the NotfallSchein cast of the Schein.
			NewPackage(scheinData, FieldKey.DoctorBillingService3211, scheinSpezific.FK4243);
			return scheinData;
		}

		internal override PackageData Parse0103(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.Sa0103;
			BelegaerztlicheBehandlung scheinSpezific = container.Schein as BelegaerztlicheBehandlung;
			// The Schein creation date goes into Generic159 in ddMMyyyy form. The patient's day of
			// delivery is added only when it has a value.
			NewPackage(scheinData, FieldKey.Generic159, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.Generic188, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			// Each non-empty FK4209 entry becomes its own Generic191 field, so several entries
			// produce repeated fields in list order.
			foreach (string fk4209 in scheinSpezific.FK4209)
			{
				if (!string.IsNullOrEmpty(fk4209))
				{
					NewPackage(scheinData, FieldKey.Generic191, fk4209);
				}
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4218))
			{
				NewPackage(scheinData, FieldKey.Generic198, scheinSpezific.FK4218);
			}
			// Each FK4233 period is written as one 16-character value: the "from" date in ddMMyyyy
			// followed directly by the "to" date.
			foreach (FK4233 fk4233 in scheinSpezific.FK4233)
			{
				NewPackage(scheinData, FieldKey.Generic209, fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			return scheinData;
		}

		internal override PackageData Parse0102(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.Sa0102;
			NewPackage(scheinData, FieldKey.Generic159, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			// A Schein that is not an Ueberweisung gets only the common fields and the creation
			// date, and the method returns early below.
			Ueberweisung scheinSpezific = container.Schein as Ueberweisung;
			if (scheinSpezific != null)
			{
				// The treatment period is written only when both the from and the to dates are
				// set. Its value is the two ddMMyyyy dates concatenated.
				if (scheinSpezific.FK4125Von != null)
				{
					if (scheinSpezific.FK4125Bis != null)
					{
						NewPackage(scheinData, FieldKey.TreatmentPeriod, scheinSpezific.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + scheinSpezific.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
			}
			if (scheinSpezific == null)
			{
				return scheinData;
			}
			foreach (string fk4209 in scheinSpezific.FK4209)
			{
				if (!string.IsNullOrEmpty(fk4209))
				{
					NewPackage(scheinData, FieldKey.Generic191, fk4209);
				}
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4217))
			{
				NewPackage(scheinData, FieldKey.Generic197, scheinSpezific.FK4217);
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4218))
			{
				NewPackage(scheinData, FieldKey.Generic198, scheinSpezific.FK4218);
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4219))
			{
				NewPackage(scheinData, FieldKey.Generic199, scheinSpezific.FK4219);
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4220))
			{
				NewPackage(scheinData, FieldKey.Generic200, scheinSpezific.FK4220);
			}
			// The referral kind (FK4221) is translated to a one-character code only for the
			// OverviaSpecial subgroup. FK4221 values other than the four listed ones add nothing.
			if (scheinSpezific.FK4239 == ScheinUntergruppe.OverviaSpecial)
			{
				switch (scheinSpezific.FK4221)
				{
					case UeberweisungsArt.BerichtVoruntersuchung:
						NewPackage(scheinData, FieldKey.Generic201, "4");
						break;
					case UeberweisungsArt.Nachschau:
						NewPackage(scheinData, FieldKey.Generic201, "1");
						break;
					case UeberweisungsArt.Mitbehandlung:
						NewPackage(scheinData, FieldKey.Generic201, "2");
						break;
					case UeberweisungsArt.Weiterbehandlung:
						NewPackage(scheinData, FieldKey.Generic201, "3");
						break;
				}
			}
			if (!string.IsNullOrEmpty(scheinSpezific.FK4229))
			{
				NewPackage(scheinData, FieldKey.Generic207, scheinSpezific.FK4229);
			}
			// The FK4234 flag switches on the psychotherapy fields, which the base class helper
			// appends to the same package.
			if (scheinSpezific.FK4234)
			{
				ParsePsychoTherapy0102(scheinSpezific, scheinData);
			}
			return scheinData;
		}

		internal override PackageData Parse0101(KVKScheinContainer container)
		{
			PackageData scheinData = new PackageData();
			ParseCommonPackages(container, scheinData);
			scheinData.Type = PackageDataType.Sa0101;
			NewPackage(scheinData, FieldKey.Generic159, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			// When the Schein is not an AmbulanteBehandlung, scheinSpezific is null. Only the
			// treatment period, psychotherapy and selective contract fields are skipped then, and
			// the day of delivery is still written.
			AmbulanteBehandlung scheinSpezific = container.Schein as AmbulanteBehandlung;
			if (scheinSpezific != null)
			{
				// Both ends of the treatment period must be set. The value is Von then Bis, each
				// formatted ddMMyyyy.
				if (scheinSpezific.FK4125Bis != null)
				{
					if (scheinSpezific.FK4125Von != null)
					{
						NewPackage(scheinData, FieldKey.TreatmentPeriod, scheinSpezific.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
						             + scheinSpezific.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
			}
			if (container.Patient.DayOfDelivery != null)
			{
				NewPackage(scheinData, FieldKey.Generic188, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			if (scheinSpezific != null && scheinSpezific.FK4234)
			{
				ParsePsychoTherapy0101(scheinSpezific, scheinData);
			}
			// The FK4236 flag is emitted as the fixed value "1".
			if (scheinSpezific != null && scheinSpezific.FK4236)
			{
				NewPackage(scheinData, FieldKey.SelectiveContractsCostUnitIdentifier, "1");
			}
			return scheinData;
		}

		/// <summary>
		/// The sections run in this order, so the output holds patient and insured data first, then
		/// card and billing data, visits with services, diagnoses, and finally permanent diagnoses.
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
		/// Each permanent diagnosis becomes an ICD code field. Its sureness, side, additions and
		/// localisations are nested as subfields below it.
		/// </summary>
		private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
		{
			foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
			{
				SubPackageData subPackage = NewPackage(scheinData, FieldKey.StatusAssessmentICD10GM,
				                                       diag.PermanentDiagnosis.FK3673);
				// Unlike regular diagnoses, the sureness of a permanent diagnosis is written
				// without checking for None.
				NewPackage(subPackage, FieldKey.PermanentDiagnosisSureness, DiagnosticSurenessToString(diag.FK3674));
				// The side is skipped when it is SideLocalization.None. Empty addition and
				// localisation strings are also skipped.
				if (diag.FK3675 != SideLocalization.None)
				{
					NewPackage(subPackage, FieldKey.PermanentDiagnosisSide, SideLocalizationToString(diag.FK3675));
				}
				foreach (string zusatz in diag.FK3676)
				{
					if (!string.IsNullOrEmpty(zusatz))
					{
						NewPackage(subPackage, FieldKey.PermanentDiagnosisAdditions, zusatz);
					}
				}
				foreach (string lok in diag.FK3677)
				{
					if (!string.IsNullOrEmpty(lok))
					{
						NewPackage(subPackage, FieldKey.PermanentDiagnosisLocalisation, lok);
					}
				}
			}
		}

		private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
		{
			// Each diagnosis gets its own ICD field, which becomes the parent for its detail
			// fields.
			foreach (ScheinDiagnosis diag in container.Diagnoses)
			{
				SubPackageData subPackage = NewPackage(scheinData, FieldKey.DiagnosisICD10GM, diag.CustomDiagnosis.Diagnosis.FK6001);
				// Sureness is written only for a real value: None is skipped, and so is any number
				// cast into the enum that is not one of its defined members.
				if (diag.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
				{
					NewPackage(subPackage, FieldKey.DiagnosisSureness, DiagnosticSurenessToString(diag.FK6003));
				}
				if (diag.FK6004 != SideLocalization.None)
				{
					NewPackage(subPackage, FieldKey.DiagnosisSide, SideLocalizationToString(diag.FK6004));
				}
				foreach (string zusatz in diag.FK6006)
				{
					if (!string.IsNullOrEmpty(zusatz))
					{
						NewPackage(subPackage, FieldKey.DiagnosisAdditionalAdditions, zusatz);
					}
				}
				foreach (string lok in diag.FK6008)
				{
					if (!string.IsNullOrEmpty(lok))
					{
						NewPackage(subPackage, FieldKey.Localisation, lok);
					}
				}
			}
		}

		private static void Parse5000(KVKScheinContainer container, PackageData scheinData)
		{
			// Each visit becomes one date field. Every Leistung of that visit is nested under it,
			// in the order the dictionary enumerates them.
			foreach (PatientVisit visit in container.Leistung.Keys)
			{
				SubPackageData fe3900 = NewPackage(scheinData, FieldKey.PatientVisited, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
				foreach (Leistung leistung in container.Leistung[visit])
				{
					SubPackageData fe3920 = NewPackage(fe3900, FieldKey.GnrPerformed, leistung.FK5001);
					// The quantity is written only from 2 to 99 and padded to two digits, so 5
					// becomes "05". A quantity of 1, and any value of 100 or more, writes no
					// field.
					if (leistung.Quantity > 1 && leistung.Quantity < 100)
					{
						NewPackage(fe3920, FieldKey.GnrQuantity, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
					}
					// Warning and sample identifier subpackages are collected during the loop and
					// attached after it. Group and local positions are also collected so they can
					// be paired afterwards.
					SubPackageData subMerk = null;
					SubPackageData subAusn = null;
					List<LeistungsZusatz> groupPosList = new List<LeistungsZusatz>();
					List<LeistungsZusatz> localPosList = new List<LeistungsZusatz>();
					foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
					{
						switch (zusatz.Zusatzangabe)
						{
							case GnrZusatzangabe.Remuneration:
								NewPackage(fe3920, FieldKey.GnrAmount, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.Unit:
								NewPackage(fe3920, FieldKey.GnrUnit, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.NumberOfEvents:
								NewPackage(fe3920, FieldKey.GnrEventAmount, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.EventIdentifier:
								// Event identifiers are left out for GESCHPR Scheine.
								if (container.Schein.ScheinType != ScheinType.GESCHPR)
								{
									NewPackage(fe3920, FieldKey.GnrEventId, zusatz.Zusatztext);
								}
								break;
							case GnrZusatzangabe.ITSerialNumber:
								NewPackage(fe3920, FieldKey.GnrSerialNumber, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LabReferenceBSNR:
								NewPackage(fe3920, FieldKey.GnrLabBsnr, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LabReferenceLANR:
								NewPackage(fe3920, FieldKey.GnrLabLanr, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LabQuickIdentifier:
								NewPackage(fe3920, FieldKey.GnrLabQuickIdentifier, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LabReferenceDate:
								NewPackage(fe3920, FieldKey.GnrLabReferenceDate, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LabReferenceId:
								NewPackage(fe3920, FieldKey.GnrLabReferenceId, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.SampleIdentifier:
								// Created with a null parent, so it is not linked through this
								// call. It is nested under the warning subpackage after the loop.
								subAusn = NewPackage(null, FieldKey.GnrSampleIdentifier, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.QuickAssayData:
								NewPackage(fe3920, FieldKey.GnrQuickAssayData, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.QuickAssayResult:
								NewPackage(fe3920, FieldKey.GnrQuickAssayResult, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.QuickAssayTime:
								NewPackage(fe3920, FieldKey.GnrQuickAssayTime, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ConsultingProvider:
								NewPackage(fe3920, FieldKey.GnrAdviceProvider, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.GroupPosition:
								groupPosList.Add(zusatz);
								break;
							case GnrZusatzangabe.RehaReferenceBSNR:
								NewPackage(fe3920, FieldKey.GnrRehaBsnr, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.DoseAmount:
								NewPackage(fe3920, FieldKey.GnrAmountDose, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.BodyHeight:
								// Body height is left-padded to three characters, so "75" becomes
								// "075". Longer values are kept as they are.
								NewPackage(fe3920, FieldKey.GnrBodyHeight, zusatz.Zusatztext.PadLeft(3, '0'));
								break;
							case GnrZusatzangabe.RadiologyReferenceBSNR:
								NewPackage(fe3920, FieldKey.GnrRadioBsnr, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.RadiologyReferenceLANR:
								NewPackage(fe3920, FieldKey.GnrRadioLanr, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.UsedPharmaceuticals:
								NewPackage(fe3920, FieldKey.GnrPharmaceuticals, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.ExtraItWarning:
								// Created with a null parent. It is attached to the Leistung after
								// the loop, so the last ExtraItWarning entry wins when there are
								// several.
								subMerk = NewPackage(null, FieldKey.AnaeExcBil, zusatz.Zusatztext);
								break;
							case GnrZusatzangabe.LocalPosition:
								localPosList.Add(zusatz);
								break;
							case GnrZusatzangabe.TransactionNumber:
								// Transaction numbers are left out for GESCHAQ Scheine.
								if (container.Schein.ScheinType != ScheinType.GESCHAQ)
								{
									NewPackage(fe3920, FieldKey.GnrTransactionNumber, zusatz.Zusatztext);
								}
								break;
						}
					}

					if (subMerk != null)
					{
						fe3920.SubPackages.AddLast(subMerk);
					}
					// The sample identifier is nested under the warning, so it appears in the
					// output only when a warning entry was also found for this Leistung.
					if (subAusn != null && subMerk != null)
					{
						subMerk.SubPackages.AddLast(subAusn);
					}

					// Each group position is paired with the first local position that has the
					// same GroupPosition. For example, groups 1 and 2 with locals 2 and 1 give
					// group 1 the second local and group 2 the first one.
					foreach (LeistungsZusatz merk in groupPosList)
					{
						SubPackageData leistungsPos = NewPackage(fe3920, FieldKey.GnrGroupId, merk.Zusatztext);
						for (int i = 0; i < localPosList.Count; i++)
						{
							if (merk.GroupPosition == localPosList[i].GroupPosition)
							{
								NewPackage(leistungsPos, FieldKey.GnrId, localPosList[i].Zusatztext);
								// Removing the matched local position means it cannot be used for
								// a second group. A group with no match gets a GnrGroupId without
								// a GnrId.
								localPosList.RemoveAt(i);
								break;
							}
						}
					}
				}
			}
		}

		private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
		{
			// FK4101 is formatted with the invariant culture. The card type is translated through
			// the base class helper.
			NewPackage(scheinData, FieldKey.Generic158, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.InsuranceContractNumber, container.KVK.VKNR);
			NewPackage(scheinData, FieldKey.CardType, KtabToString(container.Schein.FK4106));
			if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
			{
				NewPackage(scheinData, FieldKey.CardReaderApprovalNumber, container.KVK.ReaderApprovalNumber);
			}
			if (container.KVK.LastRead != null)
			{
				NewPackage(scheinData, FieldKey.CardDataRead, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
			}
			if (container.KVK.ValidUntil != null)
			{
				// The card's validity is written as month and two-digit year (MMyy), so only four
				// digits are emitted.
				NewPackage(scheinData, FieldKey.ValidUntilMonth, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
			}
			if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
			{
				NewPackage(scheinData, FieldKey.OldInsurantStatus, container.KVK.OldVersichertenstatus);
			}
			if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
			{
				NewPackage(scheinData, FieldKey.StatusSupplement, container.KVK.Statusergaenzung);
			}
			// IKs longer than seven characters lose their first two characters, so a nine-digit
			// "123456789" becomes "3456789". Shorter or empty IKs are written unchanged.
			string localIK = container.KVK.IK;
			if (!string.IsNullOrEmpty(localIK) && localIK.Length > 7)
			{
				localIK = localIK.Substring(2);
			}
			NewPackage(scheinData, FieldKey.InsuranceIK, localIK);
			NewPackage(scheinData, FieldKey.Generic173, GebOrdToString(container.Schein.FK4121));
			NewPackage(scheinData, FieldKey.BillingArea, AbrechnungsGebietToString(container.Schein.FK4122));
			// The person group is skipped for PersonenKreis.None. The Schein counter is skipped
			// when empty.
			if (container.Schein.FK4123 != PersonenKreis.None)
			{
				NewPackage(scheinData, FieldKey.BillingGroup, PersonenKreisToString(container.Schein.FK4123));
			}
			if (!string.IsNullOrEmpty(container.Schein.FK4124))
			{
				NewPackage(scheinData, FieldKey.ScheinCounter, container.Schein.FK4124);
			}
			// The FK4202 flag is written as the fixed value "1", and only when it is set.
			if (container.Schein.FK4202)
			{
				NewPackage(scheinData, FieldKey.NoAutomaticExemption, "1");
			}
			NewPackage(scheinData, FieldKey.Generic215, ScheinSubGroupToString(container.Schein.FK4239));
		}

		private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
		{
			KVK kvk = container.KVK;
			// Both the patient number and the Schein id are formatted with the invariant culture,
			// so the digits do not depend on the locale.
			string scheinIdStr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
			NewPackage(scheinData, FieldKey.PatientNumber, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
			NewPackage(scheinData, FieldKey.Generic77, scheinIdStr);
			if (!string.IsNullOrEmpty(kvk.NameAffix))
			{
				NewPackage(scheinData, FieldKey.NameAdditive, kvk.NameAffix);
			}
			NewPackage(scheinData, FieldKey.InsuranceName, kvk.Name);
			NewPackage(scheinData, FieldKey.InsuranceFamilyName, kvk.FirstName);
			// The dots are removed from the birth date, so a dd.MM.yyyy value becomes ddMMyyyy.
			NewPackage(scheinData, FieldKey.InsuranceBirthdate, kvk.DateOfBirth.Replace(".", string.Empty));
			if (!string.IsNullOrEmpty(kvk.Title))
			{
				NewPackage(scheinData, FieldKey.InsuranceTitle, kvk.Title);
			}
			if (!string.IsNullOrEmpty(kvk.MembershipID))
			{
				NewPackage(scheinData, FieldKey.InsuranceKvnr, kvk.MembershipID);
			}
			if (!string.IsNullOrEmpty(kvk.Street))
			{
				NewPackage(scheinData, FieldKey.InsuranceStreet, kvk.Street);
			}
			// The substitute postcode is used only when it is non-empty and the card type is
			// Normalversicherungskarte. Otherwise the regular ZipCode is written, even when it is
			// empty.
			if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Normalversicherungskarte)
			{
				NewPackage(scheinData, FieldKey.InsurancePostcode, kvk.ZipCodeSubstitute);
			}
			else
			{
				NewPackage(scheinData, FieldKey.InsurancePostcode, kvk.ZipCode);
			}
			if (!string.IsNullOrEmpty(kvk.WLC))
			{
				NewPackage(scheinData, FieldKey.InsuranceCountryIdentification, kvk.WLC);
			}
			if (!string.IsNullOrEmpty(kvk.City))
			{
				NewPackage(scheinData, FieldKey.InsuranceCity, kvk.City);
			}
			// InsurantType values other than these three write no insured-type field.
			switch (kvk.InsurantType)
			{
				case InsurantTypes.Pensioner:
					NewPackage(scheinData, FieldKey.InsuranceType, "1");
					break;

				case InsurantTypes.Contributor:
					NewPackage(scheinData, FieldKey.InsuranceType, "3");
					break;

				case InsurantTypes.Pensioneer:
					NewPackage(scheinData, FieldKey.InsuranceType, "5");
					break;
			}
			switch (container.Patient.Gender)
			{
				case GenderDef.MALE:
					NewPackage(scheinData, FieldKey.PatientGender, "2");
					break;

				case GenderDef.FEMALE:
					NewPackage(scheinData, FieldKey.PatientGender, "1");
					break;

				case GenderDef.UNKNOWN:
					NewPackage(scheinData, FieldKey.PatientGender, "0");
					break;
			}
			// The WOP value is written only when it has exactly two characters. A null value or
			// any other length is skipped.
			if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
			{
				NewPackage(scheinData, FieldKey.InsuranceCountryCode, container.KVK.WOP);
			}

			// The holder's fields are written only when a holder exists, each one only if it is
			// non-empty. The holder's birth date also loses its dots.
			if (container.Schein.InsuranceHolder != null)
			{
				InsuranceHolder holder = container.Schein.InsuranceHolder;
				if (!string.IsNullOrEmpty(holder.NameAffix))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonAdditive, holder.NameAffix);
				}
				if (!string.IsNullOrEmpty(holder.Name))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonName, holder.Name);
				}
				if (!string.IsNullOrEmpty(holder.FirstName))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonFamilyName, holder.FirstName);
				}
				if (!string.IsNullOrEmpty(holder.BirthDate))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonBirthdate, holder.BirthDate.Replace(".", string.Empty));
				}
				if (!string.IsNullOrEmpty(holder.Title))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonTitle, holder.Title);
				}
				if (!string.IsNullOrEmpty(holder.Address))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonStreet, holder.Address);
				}
				if (!string.IsNullOrEmpty(holder.ZipCode))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonPostcode, holder.ZipCode);
				}
				if (!string.IsNullOrEmpty(holder.City))
				{
					NewPackage(scheinData, FieldKey.CoveragePersonCity, holder.City);
				}
			}
		}
	}
}
