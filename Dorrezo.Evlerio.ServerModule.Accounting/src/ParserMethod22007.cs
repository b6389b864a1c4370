/*
 * Builds the tree of KVDT package records for one accounting run: control packages (ADT0, ADT9,
 * CON0, CON9), the practice package PRAX, and one package per Schein of types 0101 to 0104. Each
 * Parse method creates a PackageData, and the inherited NewPackage helper hangs field-key/value
 * children under it, so the order of the calls is the order in which fields are added. Every
 * Schein package first gets the shared patient, card, service and diagnosis fields from
 * ParseCommonPackages and then the fields of its own type. Dates use the invariant culture in
 * ddMMyyyy form, and most optional fields are skipped when empty.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using GnrZusatzangabe = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe;
using LeistungsZusatz = Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
  /// <summary>
  /// Parser for the KVDT record layout, working on the AccountingConfig and CostCenter handed to
  /// the base class and read back through CurrentAccountingConfig and CurrentCostCenter.
  /// </summary>
  internal class ParserMethod22007 : AbstractParserMethod
  {
    /// <summary>
    /// Value written to FK3004 whenever the card type is not the enum default; no other value is
    /// ever written for that key.
    /// </summary>
    private const string _EgkFlag = "1";

    public ParserMethod22007(AccountingConfig config, CostCenter costCenter)
      : base(config, costCenter)
    {
    }

    /// <summary>
    /// The ADT9 package carries only its type and no fields.
    /// </summary>
    internal override PackageData ParseAdt9()
    {
      return new PackageData { Type = PackageDataType.ADT9 };
    }

    /// <summary>
    /// The fields are emitted in a fixed order. FK0125, FK0111, FK0131 and FK0132 are added only
    /// when non-empty, while every other field is added even if its value is empty.
    /// </summary>
    internal override PackageData ParseAdt0(Adt0Information adt0Info)
    {
      var result = new PackageData();
      result.Type = PackageDataType.ADT0;
      NewPackage(result, FieldKey.FK0105, adt0Info.KbvNumber);
      NewPackage(result, FieldKey.FK9212, adt0Info.FK9212);
      NewPackage(result, FieldKey.FK9102, GetEmpfaenger9102FromBSNR());
      NewPackage(result, FieldKey.FK0102, adt0Info.Fk0102);
      NewPackage(result, FieldKey.FK0121, adt0Info.Fk0121);
      NewPackage(result, FieldKey.FK0122, adt0Info.Fk0122);
      NewPackage(result, FieldKey.FK0123, adt0Info.Fk0123);
      NewPackage(result, FieldKey.FK0124, adt0Info.Fk0124);
      if (!string.IsNullOrEmpty(adt0Info.Fk0125))
      {
        NewPackage(result, FieldKey.FK0125, adt0Info.Fk0125);
      }

      if (!string.IsNullOrEmpty(adt0Info.Fk0111))
      {
        NewPackage(result, FieldKey.FK0111, adt0Info.Fk0111);
      }

      NewPackage(result, FieldKey.FK0126, adt0Info.Fk0126);
      NewPackage(result, FieldKey.FK0127, adt0Info.Fk0127);
      NewPackage(result, FieldKey.FK0128, adt0Info.Fk0128);
      NewPackage(result, FieldKey.FK0129, adt0Info.Fk0129);
      NewPackage(result, FieldKey.FK0130, adt0Info.Fk0130);
      if (!string.IsNullOrEmpty(adt0Info.Fk0131))
      {
        NewPackage(result, FieldKey.FK0131, adt0Info.Fk0131);
      }

      NewPackage(result, FieldKey.FK0103, adt0Info.Fk0103);
      if (!string.IsNullOrEmpty(adt0Info.Fk0132))
      {
        NewPackage(result, FieldKey.FK0132, adt0Info.Fk0132);
      }

      // FK9115 takes today's date at call time, as day, month and four-digit year with no
      // separators, so running the export on another day changes this field.
      NewPackage(
        result, FieldKey.FK9115, DateTime.Today.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      // FK9204 is the configured quarter in its ToString form, so its format depends on the
      // Quartal type.
      NewPackage(
        result,
        FieldKey.FK9204,
        CurrentAccountingConfig.Quartal.ToString());

      return result;
    }

    /// <summary>
    /// The values of FK9106 and FK9132 are passed in unchanged; FK9103 is today's date in ddMMyyyy
    /// form.
    /// </summary>
    internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
    {
      var packageData = new PackageData
      {
        Type = PackageDataType.CON0
      };

      NewPackage(
        packageData,
        FieldKey.FK9103,
        DateTime.Today.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      NewPackage(packageData, FieldKey.FK9106, destEncodingSign);
      NewPackage(packageData, FieldKey.FK9132, containedPackages);

      return packageData;
    }

    internal override PackageData ParseCon9()
    {
      var packageData = new PackageData
      {
        Type = PackageDataType.CON9
      };

      return packageData;
    }

    /// <summary>
    /// Writes the cost center's BSNR, type, name, street, postcode, city and phone. Phone is
    /// written even when empty.
    /// </summary>
    internal override PackageData ParsePrax()
    {
      var result = new PackageData();
      result.Type = PackageDataType.PRAX;
      NewPackage(result, FieldKey.FK0201, CurrentCostCenter.BSNR);
      NewPackage(result, FieldKey.FK0202, PraxisType());
      NewPackage(result, FieldKey.FK0203, CurrentCostCenter.Name);
      NewPackage(result, FieldKey.FK0205, CurrentCostCenter.Organisation.Street);
      NewPackage(result, FieldKey.FK0215, CurrentCostCenter.Organisation.Postcode);
      NewPackage(result, FieldKey.FK0216, CurrentCostCenter.Organisation.City);
      NewPackage(result, FieldKey.FK0208, CurrentCostCenter.Phone);
      // Fax (FK0209) and email (FK0218) are optional and left out when null or empty.
      if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
      {
        NewPackage(result, FieldKey.FK0209, CurrentCostCenter.Fax);
      }

      if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
      {
        NewPackage(result, FieldKey.FK0218, CurrentCostCenter.Email);
      }

      return result;
    }

    /// <summary>
    /// Returns null, so this parser produces no BESA package.
    /// </summary>
    internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
    {
      return null;
    }

    /// <summary>
    /// Returns null, so this parser produces no RVSA package.
    /// </summary>
    internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
    {
      return null;
    }

    /// <summary>
    /// Adds the common fields first and then FK4243 from the Schein, which is read as a
    /// NotfallSchein.
    /// </summary>
    internal override PackageData Parse0104(KVKScheinContainer container)
    {
      var result = new PackageData();
      ParseCommonPackages(container, result);
      result.Type = PackageDataType.S0104;

      var schein = container.Schein as NotfallSchein;
      NewPackage(result, FieldKey.FK4243, schein.FK4243);

      return result;
    }

    /// <summary>
    /// Type 0103 Schein: common fields, creation date as FK4102, then delivery date and the
    /// 0103-specific lists from the Schein read as BelegaerztlicheBehandlung.
    /// </summary>
    internal override PackageData Parse0103(KVKScheinContainer container)
    {
      var result = new PackageData();
      ParseCommonPackages(container, result);
      result.Type = PackageDataType.S0103;

      var schein = container.Schein as BelegaerztlicheBehandlung;
      NewPackage(
        result, FieldKey.FK4102, container.Schein.CreationDate.ToString(
          "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));

      // FK4206 comes from the patient record, not the Schein, and is written only when a delivery
      // date is set.
      if (container.Patient.DayOfDelivery.HasValue)
      {
        NewPackage(
          result, FieldKey.FK4206,
          container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      // Each non-empty FK4209 entry becomes its own FK4209 field, so two non-empty lines produce
      // two repeated fields.
      foreach (var item in schein.FK4209)
      {
        if (!string.IsNullOrEmpty(item))
        {
          NewPackage(result, FieldKey.FK4209, item);
        }
      }

      if (!string.IsNullOrEmpty(schein.FK4218))
      {
        NewPackage(result, FieldKey.FK4218, schein.FK4218);
      }

      // Each FK4233 period is written as one 16-character value, the start date in ddMMyyyy
      // followed directly by the end date, with no separator.
      foreach (var line in schein.FK4233)
      {
        NewPackage(
          result, FieldKey.FK4233, line.FK4233Von.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture)
          + line.FK4233Bis.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      return result;
    }

    /// <summary>
    /// Type 0102 Schein. If the Schein is not an Ueberweisung, only the common fields, FK4102 and
    /// FK4206 are written, and all Ueberweisung-specific fields are skipped.
    /// </summary>
    internal override PackageData Parse0102(KVKScheinContainer container)
    {
      var result = new PackageData();
      ParseCommonPackages(container, result);
      result.Type = PackageDataType.S0102;
      NewPackage(
        result, FieldKey.FK4102, container.Schein.CreationDate.ToString(
          "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));

      var schein = container.Schein as Ueberweisung;
      // FK4125 is written only when both Von and Bis are set; a lone start or end date produces
      // nothing. The value is both ddMMyyyy dates joined into 16 characters.
      if (schein != null && schein.FK4125Von != null)
      {
        if (schein.FK4125Bis != null)
        {
          NewPackage(
            result, FieldKey.FK4125,
            schein.FK4125Von.Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture)
            + schein.FK4125Bis.Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
        }
      }

      if (container.Patient.DayOfDelivery.HasValue)
      {
        NewPackage(
          result, FieldKey.FK4206,
          container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      // Early return after the fields that need no Ueberweisung, so every access to schein below
      // runs only on a non-null instance.
      if (schein == null)
      {
        return result;
      }

      foreach (var item in schein.FK4209)
      {
        if (!string.IsNullOrEmpty(item))
        {
          NewPackage(result, FieldKey.FK4209, item);
        }
      }

      if (!string.IsNullOrEmpty(schein.FK4217))
      {
        NewPackage(result, FieldKey.FK4217, schein.FK4217);
      }

      if (!string.IsNullOrEmpty(schein.FK4218))
      {
        NewPackage(result, FieldKey.FK4218, schein.FK4218);
      }

      if (!string.IsNullOrEmpty(schein.FK4219))
      {
        NewPackage(result, FieldKey.FK4219, schein.FK4219);
      }

      if (!string.IsNullOrEmpty(schein.FK4220))
      {
        NewPackage(result, FieldKey.FK4220, schein.FK4220);
      }

      // FK4221 is written only for the Facharzt subgroup, with V mapped to "4", E to "1", P to "2"
      // and A to "3". Any other UeberweisungsArt value writes no FK4221 at all.
      if (schein.FK4239 == ScheinUntergruppe.Facharzt)
      {
        switch (schein.FK4221)
        {
          case UeberweisungsArt.V:
            NewPackage(result, FieldKey.FK4221, "4");
            break;
          case UeberweisungsArt.E:
            NewPackage(result, FieldKey.FK4221, "1");
            break;
          case UeberweisungsArt.P:
            NewPackage(result, FieldKey.FK4221, "2");
            break;
          case UeberweisungsArt.A:
            NewPackage(result, FieldKey.FK4221, "3");
            break;
        }
      }

      if (!string.IsNullOrEmpty(schein.FK4229))
      {
        NewPackage(result, FieldKey.FK4229, schein.FK4229);
      }

      // When FK4234 is set, the psychotherapy fields are appended by ParsePsychoTherapy0102 after
      // every other 0102 field.
      if (schein.FK4234)
      {
        ParsePsychoTherapy0102(schein, result);
      }

      return result;
    }

    /// <summary>
    /// Type 0101 Schein: common fields and FK4102, then the optional FK4125, FK4206, psychotherapy
    /// and FK4236 fields. The fields from the Schein are read only when it is an
    /// AmbulanteBehandlung.
    /// </summary>
    internal override PackageData Parse0101(KVKScheinContainer container)
    {
      var result = new PackageData();
      ParseCommonPackages(container, result);
      result.Type = PackageDataType.S0101;
      NewPackage(
        result, FieldKey.FK4102, container.Schein.CreationDate.ToString(
          "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));

      var schein = container.Schein as AmbulanteBehandlung;
      // Like Parse0102, FK4125 needs both dates and is their two ddMMyyyy strings joined together.
      if (schein != null)
      {
        if (schein.FK4125Bis != null)
        {
          if (schein.FK4125Von != null)
          {
            NewPackage(
              result, FieldKey.FK4125, schein.FK4125Von.Value.ToString(
                "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture)
              + schein.FK4125Bis.Value.ToString(
                "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
          }
        }
      }

      if (container.Patient.DayOfDelivery != null)
      {
        NewPackage(
          result, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString(
            "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      // Psychotherapy fields come before FK4236, so the two checks keep this order in the output.
      if (schein != null
        && schein.FK4234)
      {
        ParsePsychoTherapy0101(schein, result);
      }

      // FK4236 is a flag field: "1" when set, and left out otherwise.
      if (schein != null
        && schein.FK4236)
      {
        NewPackage(result, FieldKey.FK4236, "1");
      }

      return result;
    }

    /// <summary>
    /// Appends the fields shared by every Schein type in this order: patient and card (3000),
    /// Schein and insurance data (4000), services per visit (5000), diagnoses (6000) and permanent
    /// diagnoses (3670). The type-specific fields added by each caller come after all of these.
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
    /// Each permanent diagnosis becomes an FK3673 package whose sureness, optional side and
    /// non-empty FK3676 and FK3677 lines are nested under it rather than under the Schein.
    /// </summary>
    private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
    {
      foreach (var item in container.PermanentDiagnoses)
      {
        // NewPackage returns the created package, which then serves as the parent for this
        // diagnosis's child fields.
        var packageData = NewPackage(scheinData, FieldKey.FK3673, item.PermanentDiagnosis.FK3673);
        NewPackage(packageData, FieldKey.FK3674, DiagnosticSurenessToString(item.FK3674));
        // Side localization none means no side is given, so FK3675 is left out.
        if (item.FK3675 != SideLocalization.none)
        {
          NewPackage(packageData, FieldKey.FK3675, SideLocalizationToString(item.FK3675));
        }

        foreach (var line in item.FK3676)
        {
          if (!string.IsNullOrEmpty(line))
          {
            NewPackage(packageData, FieldKey.FK3676, line);
          }
        }

        foreach (var line in item.FK3677)
        {
          if (!string.IsNullOrEmpty(line))
          {
            NewPackage(packageData, FieldKey.FK3677, line);
          }
        }
      }
    }

    /// <summary>
    /// Each diagnosis becomes an FK6001 package with its detail fields nested below it.
    /// </summary>
    private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
    {
      foreach (var item in container.Diagnoses)
      {
        var packageData = NewPackage(scheinData, FieldKey.FK6001, item.CustomDiagnosis.Diagnosis.FK6001);
        // FK6003 is skipped both for none and for any integer that is not a declared
        // DiagnosticSureness member, so a value cast from bad data never reaches
        // DiagnosticSurenessToString.
        if (item.FK6003 != DiagnosticSureness.none && Enum.IsDefined(typeof(DiagnosticSureness), item.FK6003))
        {
          NewPackage(packageData, FieldKey.FK6003, DiagnosticSurenessToString(item.FK6003));
        }

        if (item.FK6004 != SideLocalization.none)
        {
          NewPackage(packageData, FieldKey.FK6004, SideLocalizationToString(item.FK6004));
        }

        foreach (var line in item.FK6006)
        {
          if (!string.IsNullOrEmpty(line))
          {
            NewPackage(packageData, FieldKey.FK6006, line);
          }
        }

        foreach (var line in item.FK6008)
        {
          if (!string.IsNullOrEmpty(line))
          {
            NewPackage(packageData, FieldKey.FK6008, line);
          }
        }
      }
    }

    /// <summary>
    /// Builds a three-level tree: one FK5000 package per visit, one FK5001 package per service
    /// under it, and the service's additional details under the FK5001 package, some of them nested
    /// one level deeper.
    /// </summary>
    private void Parse5000(KVKScheinContainer container, PackageData scheinData)
    {
      // Iterates the visit keys of the Leistung dictionary, and each visit's services are read
      // back through the same key.
      foreach (var visit in container.Leistung.Keys)
      {
        var packageData5000 = NewPackage(
          scheinData, FieldKey.FK5000, visit.VisitStarts.ToString(
            "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
        foreach (var leistung in container.Leistung[visit])
        {
          // Every service gets an FK5001 package, whatever additional details it has.
          var packageData5001 = NewPackage(packageData5000, FieldKey.FK5001, leistung.FK5001);
          // Quantity is written only from 2 to 99, padded to two digits: 3 becomes "03". A
          // quantity of 1, or of 100 and more, writes no FK5005.
          if (leistung.Quantity > 1 && leistung.Quantity < 100)
          {
            NewPackage(
              packageData5001, FieldKey.FK5005,
              leistung.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'));
          }

          // Alle Zusatzangaben durchlaufen, einige musste in zwischenpakete ausgelagert werden
          SubPackageData packageData5021 = null;
          // Holders for details that must sit under another detail rather than directly under
          // FK5001. If a type appears more than once, only the last one is kept.
          SubPackageData packageData5020 = null;
          SubPackageData packageData5042 = null;
          SubPackageData packageData5043 = null;
          // Z5035 and Z5041 details are collected first and paired by GroupPosition after the
          // loop, because a Z5041 can come before its Z5035.
          var converterPakete = new List<LeistungsZusatz>();
          var zusatzangabenMitZusatztexte = new List<LeistungsZusatz>();
          foreach (var leistungsZusatzangabe in leistung.Zusatzangaben)
          {
            switch (leistungsZusatzangabe.Zusatzangabe)
            {
              case GnrZusatzangabe.Z5025:
                NewPackage(packageData5001, FieldKey.FK5025, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5009:
                NewPackage(packageData5001, FieldKey.FK5009, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5036:
                NewPackage(packageData5001, FieldKey.FK5036, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5017:
                // For a Laborpauschale Schein the Z5017 detail is dropped.
                if (container.Schein.ScheinType != ScheinType.Laborpauschale)
                {
                  NewPackage(packageData5001, FieldKey.FK5017, leistungsZusatzangabe.Zusatztext);
                }

                break;
              case GnrZusatzangabe.Z5018:
                NewPackage(packageData5001, FieldKey.FK5018, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5008:
                NewPackage(packageData5001, FieldKey.FK5008, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5026:
                NewPackage(packageData5001, FieldKey.FK5026, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5019:
                NewPackage(packageData5001, FieldKey.FK5019, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5037:
                NewPackage(packageData5001, FieldKey.FK5037, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5023:
                NewPackage(packageData5001, FieldKey.FK5023, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5021:
                // FK5021, FK5043, FK5020 and FK5042 are created with a null parent here and are
                // linked into the tree only by the AddLast calls after the loop.
                packageData5021 = NewPackage(null, FieldKey.FK5021, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5043:
                packageData5043 = NewPackage(null, FieldKey.FK5043, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5038:
                NewPackage(packageData5001, FieldKey.FK5038, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5012:
                NewPackage(packageData5001, FieldKey.FK5012, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5016:
                NewPackage(packageData5001, FieldKey.FK5016, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5034:
                NewPackage(packageData5001, FieldKey.FK5034, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5035:
                converterPakete.Add(leistungsZusatzangabe);
                break;
              case GnrZusatzangabe.Z5015:
                NewPackage(packageData5001, FieldKey.FK5015, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5024:
                NewPackage(packageData5001, FieldKey.FK5024, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5013:
                // Z5013 text is left-padded with zeros to three characters, so "7" becomes "007";
                // longer text is kept unchanged.
                NewPackage(packageData5001, FieldKey.FK5013, leistungsZusatzangabe.Zusatztext.PadLeft(3, '0'));
                break;
              case GnrZusatzangabe.Z5011:
                NewPackage(packageData5001, FieldKey.FK5011, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5006:
                NewPackage(packageData5001, FieldKey.FK5006, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5002:
                NewPackage(packageData5001, FieldKey.FK5002, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5020:
                packageData5020 = NewPackage(null, FieldKey.FK5020, leistungsZusatzangabe.Zusatztext);
                break;
              case GnrZusatzangabe.Z5041:
                zusatzangabenMitZusatztexte.Add(leistungsZusatzangabe);
                break;
              case GnrZusatzangabe.Z5040:
                // For a Sonographie Schein the Z5040 detail is dropped.
                if (container.Schein.ScheinType != ScheinType.Sonographie)
                {
                  NewPackage(packageData5001, FieldKey.FK5040, leistungsZusatzangabe.Zusatztext);
                }

                break;
              case GnrZusatzangabe.Z5042:
                packageData5042 = NewPackage(null, FieldKey.FK5042, leistungsZusatzangabe.Zusatztext);
                break;
            }
          }

          // FK5020 and FK5042 are appended after all directly attached details, so they come last
          // under FK5001 whatever order the details had.
          if (packageData5020 != null)
          {
            packageData5001.SubPackages.AddLast(packageData5020);
          }

          // FK5021 goes only under FK5020; a Z5021 without a Z5020 is not written at all. FK5043
          // under FK5042 below follows the same rule.
          if (packageData5021 != null && packageData5020 != null)
          {
            packageData5020.SubPackages.AddLast(packageData5021);
          }

          if (packageData5042 != null)
          {
            packageData5001.SubPackages.AddLast(packageData5042);
          }

          if (packageData5043 != null && packageData5042 != null)
          {
            packageData5042.SubPackages.AddLast(packageData5043);
          }

          // Each Z5035 becomes an FK5035 package under FK5001. It receives at most one FK5041
          // child, taken from the first collected Z5041 with the same GroupPosition.
          foreach (var item in converterPakete)
          {
            var packageData5035 = NewPackage(packageData5001, FieldKey.FK5035, item.Zusatztext);
            for (int k = 0; k < zusatzangabenMitZusatztexte.Count; k++)
            {
              var zusatz = zusatzangabenMitZusatztexte[k];
              if (item.GroupPosition == zusatz.GroupPosition)
              {
                NewPackage(packageData5035, FieldKey.FK5041, zusatz.Zusatztext);
                // Removing the matched entry stops a second Z5035 with the same GroupPosition from
                // getting the same text. Example: two Z5035 at position 1 and one Z5041 at
                // position 1 leave the second FK5035 without a child, and unmatched Z5041 entries
                // are never written.
                zusatzangabenMitZusatztexte.RemoveAt(k);
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Writes the Schein and card insurance fields. FK4101, FK4104, FK4106, FK4111, FK4121, FK4122
    /// and FK4239 are always written, and the others only when present.
    /// </summary>
    private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
    {
      NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));
      NewPackage(scheinData, FieldKey.FK4104, container.KVK.VKNR);
      NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106));

      if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
      {
        NewPackage(scheinData, FieldKey.FK4108, container.KVK.ReaderApprovalNumber);
      }

      if (container.KVK.LastRead.HasValue)
      {
        NewPackage(
          scheinData,
          FieldKey.FK4109,
          container.KVK.LastRead.Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      // The card validity is written in MMyy form, month and two-digit year, unlike the
      // eight-digit dates elsewhere.
      if (container.KVK.ValidUntil.HasValue)
      {
        NewPackage(
          scheinData,
          FieldKey.FK4110,
          container.KVK.ValidUntil.Value.ToString("MMyy", System.Globalization.CultureInfo.InvariantCulture));
      }

      if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
      {
        NewPackage(scheinData, FieldKey.FK4112, container.KVK.OldVersichertenstatus);
      }

      if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
      {
        NewPackage(scheinData, FieldKey.FK4113, container.KVK.Statusergaenzung);
      }

      // Only IK values longer than 7 characters lose their first two characters. Shorter ones, and
      // null or empty values, go to FK4111 unchanged.
      var ik = container.KVK.IK;
      if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
      {
        // Das IK ist bei einigen in der Datenbank 12-stellig drin; im Standard ist aber ein 10-stelliges IK vorgesehen. Die ersten zwei Ziffern sind optional. Nun schneidet man diese Ziffern ab.
        ik = ik.Substring(2);
      }

      NewPackage(scheinData, FieldKey.FK4111, ik);
      NewPackage(scheinData, FieldKey.FK4121, GebOrdToString(container.Schein.FK4121));
      NewPackage(scheinData, FieldKey.FK4122, AbrechnungsGebietToString(container.Schein.FK4122));

      // The enum default of PersonenKreis counts as not set, so FK4123 is left out.
      if (container.Schein.FK4123 != default(PersonenKreis))
      {
        NewPackage(scheinData, FieldKey.FK4123, PersonenKreisToString(container.Schein.FK4123));
      }

      if (!string.IsNullOrEmpty(container.Schein.FK4124))
      {
        NewPackage(scheinData, FieldKey.FK4124, container.Schein.FK4124);
      }

      // FK4202 is a flag written as "1" only when true.
      if (container.Schein.FK4202)
      {
        NewPackage(scheinData, FieldKey.FK4202, "1");
      }

      NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
    }

    /// <summary>
    /// Writes the patient and card fields, then the insurance holder's fields when a holder is set
    /// on the Schein.
    /// </summary>
    private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
    {
      var kvk = container.KVK;

      // Gesamtpaket 3000
      var scheinId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);

      // FK3000 is the patient number and FK3003 the Schein id, both as invariant-culture strings.
      NewPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
      NewPackage(scheinData, FieldKey.FK3003, scheinId);

      // Any card type other than the enum default sets FK3004 to the constant flag, and the
      // default writes nothing.
      if (kvk.CardType != default(KVKCardType))
      {
        NewPackage(scheinData, FieldKey.FK3004, _EgkFlag);
      }

      if (!string.IsNullOrEmpty(kvk.NameAffix))
      {
        NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix);
      }

      NewPackage(scheinData, FieldKey.FK3101, kvk.Name);
      NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName);
      // Dots are stripped from the birth date, so a dd.mm.yyyy value becomes eight digits. Any
      // other format passes through apart from the dots.
      NewPackage(scheinData, FieldKey.FK3103, kvk.DateOfBirth.Replace(".", string.Empty));
      if (!string.IsNullOrEmpty(kvk.Title))
      {
        NewPackage(scheinData, FieldKey.FK3104, kvk.Title);
      }

      if (!string.IsNullOrEmpty(kvk.MembershipID))
      {
        NewPackage(scheinData, FieldKey.FK3105, kvk.MembershipID);
      }

      if (!string.IsNullOrEmpty(kvk.Street))
      {
        NewPackage(scheinData, FieldKey.FK3107, kvk.Street);
      }

      // Exactly one FK3112 is written: the substitute when it is non-empty and FK4106 is
      // Ktab.None, and otherwise the card zip code, even if that is empty.
      if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.None)
      {
        // Bei Grün soll die Postleitzahl aus dem Adresstext verwendet werden (FK4106 = 0).
        NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCodeSubstitute);
      }
      else
      {
        NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCode);
      }

      if (!string.IsNullOrEmpty(kvk.WLC))
      {
        NewPackage(scheinData, FieldKey.FK3114, kvk.WLC);
      }

      if (!string.IsNullOrEmpty(kvk.City))
      {
        NewPackage(scheinData, FieldKey.FK3113, kvk.City);
      }

      // Mitglied maps to "1", FamilienVersicherte to "3" and RentnerVersicherte to "5". Any other
      // insurant type writes no FK3108.
      switch (kvk.InsurantType)
      {
        case InsurantTypes.Mitglied:
          // K-Schein
          NewPackage(scheinData, FieldKey.FK3108, "1");
          break;
        case InsurantTypes.FamilienVersicherte:
          // F-Schein
          NewPackage(scheinData, FieldKey.FK3108, "3");
          break;
        case InsurantTypes.RentnerVersicherte:
          // R-Schein
          NewPackage(scheinData, FieldKey.FK3108, "5");
          break;
      }

      // Female maps to "2", Male to "1" and Diverse to "0"; any other gender value writes no
      // FK3110.
      switch (container.Patient.Gender)
      {
        case GenderDef.Female:
          NewPackage(scheinData, FieldKey.FK3110, "2");
          break;
        case GenderDef.Male:
          NewPackage(scheinData, FieldKey.FK3110, "1");
          break;
        case GenderDef.Diverse:
          NewPackage(scheinData, FieldKey.FK3110, "0");
          break;
      }

      // WOP is written only when it is exactly two characters long. Null or any other length
      // leaves FK3116 out.
      if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
      {
        NewPackage(scheinData, FieldKey.FK3116, container.KVK.WOP);
      }

      // Famileinzugehörig
      if (container.Schein.InsuranceHolder != null)
      {
        // Each holder field is written only when non-empty, and the holder's birth date loses its
        // dots in the same way as the patient's.
        var holder = container.Schein.InsuranceHolder;

        if (!string.IsNullOrEmpty(holder.NameAffix))
        {
          NewPackage(scheinData, FieldKey.FK3200, holder.NameAffix);
        }

        if (!string.IsNullOrEmpty(holder.Name))
        {
          NewPackage(scheinData, FieldKey.FK3201, holder.Name);
        }

        if (!string.IsNullOrEmpty(holder.FirstName))
        {
          NewPackage(scheinData, FieldKey.FK3202, holder.FirstName);
        }

        if (!string.IsNullOrEmpty(holder.BirthDate))
        {
          NewPackage(scheinData, FieldKey.FK3203, holder.BirthDate.Replace(".", string.Empty));
        }

        if (!string.IsNullOrEmpty(holder.Title))
        {
          NewPackage(scheinData, FieldKey.FK3206, holder.Title);
        }

        if (!string.IsNullOrEmpty(holder.Address))
        {
          NewPackage(scheinData, FieldKey.FK3205, holder.Address);
        }

        if (!string.IsNullOrEmpty(holder.ZipCode))
        {
          NewPackage(scheinData, FieldKey.FK3207, holder.ZipCode);
        }

        if (!string.IsNullOrEmpty(holder.City))
        {
          NewPackage(scheinData, FieldKey.FK3209, holder.City);
        }
      }
    }
  }
}
