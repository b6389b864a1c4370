/*
 * Turns accounting data for one billing run into KVDT package trees: header and trailer records
 * (ADT0, CON0, CON9, ADT9), practice-level records (BESA, RVSA) and one record per case form (0101
 * to 0104). Every case method first calls ParseCommonPackages, which appends card and address
 * data, case and insurer data, services, diagnoses and permanent diagnoses in that fixed order.
 * The method then sets the record type and adds the fields specific to its form. Fields are
 * appended through the base-class helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage, so the order of calls is the order of fields in each package.
 * NewPackage returns the child it creates, which lets nested fields hang below their parent. The
 * cost center and accounting configuration given to the constructor are read through
 * CurrentCostCenter and CurrentAccountingConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using PackageData = Dorrezo.Evlerio.DataExchange.Xdt.PackageData;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
  /// <summary>
  /// KVDT parser whose per-record methods are overrides called by the surrounding export. Each call
  /// builds and returns a fresh PackageData, so the only state calls share is the configuration and
  /// cost center passed to the constructor.
  /// </summary>
  internal class ParserMethod22016 : AbstractParserMethod
  {
    #region Constants

    private const string _EgkFlag = "1";
    /// <summary>
    /// Sent as the addressing-suffix field in Parse3000 when the card carries no usable short WOP
    /// value but its CDM version reaches the threshold checked there.
    /// </summary>
    private const string _EgkKV = "00";

    #endregion

    #region Constructor

    /// <summary>
    /// Holds no state of its own. Both arguments go to the base class, and every parse method reads
    /// them back through CurrentAccountingConfig and CurrentCostCenter.
    /// </summary>
    public ParserMethod22016(AccountingConfig config, CostCenter costCenter)
      : base(config, costCenter)
    {
    }

    #endregion

    #region ParseADT Methods

    /// <summary>
    /// The ADT9 trailer carries no fields, so only the type is set.
    /// </summary>
    internal override PackageData ParseAdt9()
    {
      return new PackageData { Type = PackageDataType.ADT9 };
    }

    #endregion

    #region ParseADT0

    /// <summary>
    /// Copies the practice header fields from adt0Info in the fixed order of the ADT0 record.
    /// Email, title, prefix word and serial number are added only when non-empty. Every other field
    /// is added even when its value is empty. The creation date is always today, and the quarter
    /// comes from the accounting configuration.
    /// </summary>
    internal override PackageData ParseAdt0(Adt0Information adt0Info)
    {
      PackageData packageData = new PackageData
      {
        Type = PackageDataType.ADT0
      };

      // Kbv Version
      NewPackage(packageData, FieldKey.Version, adt0Info.KbvNumber);
      //Empfaenger-Feld
      NewPackage(packageData, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR(true));
      //Anmeldejahr des Datenträgers
      NewPackage(packageData, FieldKey.Anmeldejahr, adt0Info.FK9212);
      //Name
      NewPackage(packageData, FieldKey.Name, adt0Info.Fk0102);
      //Strasse
      NewPackage(packageData, FieldKey.StrassePraxisName, adt0Info.Fk0121);
      //Plz/Ort
      NewPackage(packageData, FieldKey.PlzOrt, adt0Info.Fk0122);
      //Telefonnummer
      NewPackage(packageData, FieldKey.Telefonnummer, adt0Info.Fk0123);
      //Telefaxnummer
      NewPackage(packageData, FieldKey.Telefaxnummer, adt0Info.Fk0124);
      //Email
      if (!string.IsNullOrEmpty(adt0Info.Fk0125))
        NewPackage(packageData, FieldKey.Email, adt0Info.Fk0125);

      //Titel
      if (!string.IsNullOrEmpty(adt0Info.Fk0111))
        NewPackage(packageData, FieldKey.Titel, adt0Info.Fk0111);
      
      //BSNR
      NewPackage(packageData, FieldKey.BSNR, adt0Info.Fk0126);

      //LANR
      NewPackage(packageData, FieldKey.LANR, adt0Info.Fk0127);

      //Fachgruppe
      NewPackage(packageData, FieldKey.Fachgruppe, adt0Info.Fk0128);

      //Zusatzaufstellung
      NewPackage(packageData, FieldKey.Zusatzaufstellung, adt0Info.Fk0129);

      //Ort der Übermittlung
      NewPackage(packageData, FieldKey.OrtDerUebermittlung, adt0Info.Fk0130);

      //Vorsatzwort
      if (!string.IsNullOrEmpty(adt0Info.Fk0131))
        NewPackage(packageData, FieldKey.Vorsatzwort, adt0Info.Fk0131);

      //KV
      NewPackage(packageData, FieldKey.KV, adt0Info.Fk0103);

      //Serialnummer
      if (!string.IsNullOrEmpty(adt0Info.Fk0132))
        NewPackage(packageData, FieldKey.Seriennummer_der_PVS, adt0Info.Fk0132);
      
      //Datum
      NewPackage(packageData, FieldKey.Datum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      //Abrechnungs-Quartal
      NewPackage(packageData, FieldKey.AbrechnungsquartalAbrechnungszeitraum, CurrentAccountingConfig.Quartal.ToString());

      // Test flag or manufacturer identification. It goes through the optional helper, not through
      // NewPackage.
      NewOptionalPackage(packageData, FieldKey.TestkennzeichenIdentifikationsnummerDestellers, adt0Info.FK9250);

      return packageData;
    }

    #endregion

    #region ParseCON0

    /// <summary>
    /// Opens the container record. The creation date is today as yyyyMMdd, and the encoding sign
    /// and the list of contained record types are passed through unchanged.
    /// </summary>
    internal override PackageData ParseCon0(String destEncodingSign, String containedPackages)
    {
      PackageData packageData = new PackageData
                                  {
                                    Type = PackageDataType.CON0
                                  };
      NewPackage(packageData, FieldKey.DatumDerErstellung, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
      NewPackage(packageData, FieldKey.ZeichensatzDerDatei, destEncodingSign);
      NewPackage(packageData, FieldKey.IdentifikationsnummerSatzbeschreibung, containedPackages);

      return packageData;
    }

    #endregion

    #region ParseCON9

    /// <summary>
    /// Container trailer without fields.
    /// </summary>
    internal override PackageData ParseCon9()
    {
      return new PackageData { Type = PackageDataType.CON9 };
    }

    #endregion

    /// <summary>
    /// No practice record is produced by this parser, and callers receive null instead of a
    /// package.
    /// </summary>
    internal override PackageData ParsePrax()
    {
      return null;
    }

    #region ParseBESA

    /// <summary>
    /// Every BSNR field is filled by the shared ParseBSNRs0201 from the given scheine. The third
    /// argument is passed as null here.
    /// </summary>
    internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
    {
      PackageData packageData = new PackageData
      {
        Type = PackageDataType.BESA
      };
      ParseBSNRs0201(packageData, scheine, null);
      return packageData;
    }

    #endregion

    #region ParseRVSA

    /// <summary>
    /// Returns null unless at least one BSNR was found and at least one billed service uses a GOP
    /// that appears in any round-robin certificate. Otherwise it returns an RVSA package with one
    /// BSNR entry per BSNR found. Each entry holds the participation flag and, for participants,
    /// the unit count, the selected unit types and one analyte entry per certificate of that cost
    /// center.
    /// </summary>
    internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
    {
      // Ermitteln der verwendeten BSNRs sowie aller möglichen genutzen LaNr
      // LaNrs beziehen sich auf den uns bekannten Mandanten und übergreifend die BSNR, leider nicht übergreifend über alle möglichen BSNRs
      Dictionary<string, Dictionary<string, long>> BSNRsLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
      PackageData RVSA = null;

      // es werden nur RoundRobin Satzarten gesendet wenn mind. eine BSNR ermittelt wurde
      if (BSNRsLaNrs.Count > 0)
      {
        // One context serves both certificate queries and is disposed when the block ends.
        using (DbContext ctx = new DbContext())
        {
          // sind überhaupt RV Zertifikate vorhanden
          RoundRobinData data = new RoundRobinData(ctx);
          long[] CertificateIDOut = new long[1];
          // Cost center 0 with an empty filter loads the certificate list used only to collect
          // GOPs. The one-element array is handed to the query, and its content is not read
          // afterwards.
          List<RVCertificate> RVCertificates = data.GetRVCertificates(0, String.Empty, CertificateIDOut, DateTime.MinValue);

          List<string> GOPs = new List<string>();
          foreach (RVCertificate rvCert in RVCertificates)
          {
            if (!GOPs.Contains(rvCert.GOP))
              GOPs.Add(rvCert.GOP);
          }

          // Wenn auch nur eine Leistung eine GOP aus der RVCertificates Liste hat, dann die RVSA senden ansonsten nicht.
          // Wenn irgendwo RoundRobin benötigt wird, muss RVSA gesendet werden, das ist in den Richtlinien so beschrieben!!!
          bool SendRVSA = false;
          // The three nested breaks stop the scan at the first matching service. One match is
          // enough to require the RVSA.
          foreach (KVKScheinContainer cont in scheine)
          {
            foreach (List<Leistung> leistungList in cont.Leistung.Values)
            {
              foreach (Leistung leistung in leistungList)
              {
                if (GOPs.Contains(leistung.FK5001))
                {
                  SendRVSA = true;
                  break;
                }
              }

              if (SendRVSA) break;
            }

            if (SendRVSA) break;
          }

          // Leistungen mit GOPs aus dem RV Zertifikat gefunden, RVSA senden
          if (SendRVSA)
          {
            RVSA = new PackageData { Type = PackageDataType.RVSA };

            // für jeden Mandanten die Daten senden
            foreach (KeyValuePair<string, Dictionary<string, long>> BSNRLaNr in BSNRsLaNrs)
            {
              // A BSNR whose cost center cannot be found aborts the whole export with the
              // privilege exception below. No partial RVSA is returned.
              CostCenter CC = FindCostCenterByBSNR(BSNRLaNr.Key);
              if (CC != null)
              {
                
                // Methoden-Forderungs-Bogen sowie RoundRobin sind nur noch für den Teilnehmer wichtig.
                // Forschungs und Repräsentanten KVs nutzen nur das RVZertifikat in der RVSA!!!

                SubPackageData subpackage = NewPackage(RVSA, FieldKey.BSNR_RVSA, BSNRLaNr.Key);

                //sind alle für RV notwendigen Daten(RV-Participation, MethodenUnittyp, Geräte) vorhanden
                IPropertyContainer myPC = PropertyServiceProvider.PropertyService.GetPropertyContainer(CC.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);

                // Round-robin settings of the cost center come from its property container under
                // the RoundRobin path. The defaults are: not participating, 0 unit types, and no
                // selected materials.
                bool rvPa = myPC.GetBoolean("RV_Participation", false);
                long rvUU = myPC.GetInt64("RV_UnitUse", 0);
                // Pipe-separated flags, indexed by material ID minus one; "1" marks a material as selected.
                String[] rvMaterials = myPC.GetString("RV_Materials", string.Empty).Split('|');

                //Die Abteilung hat die Vorraussetzung zur Teilnahme an "RV"
                if (rvPa)
                {
                  // The per-BSNR flag "1" becomes the parent of every further participant field.
                  // Non-participants get only "0" further down.
                  SubPackageData asubpackage = NewPackage(subpackage, FieldKey.RVKennzeichen, "1");

                  //Materialen aus der Datenbank holen
                  Int64[] CCCertificateIDOut = new long[1];
                  // Certificates are now loaded for this cost center only, on the shared context.
                  // When none exist, the participant entry keeps just its flag.
                  List<RVCertificate> RVCerti = new RoundRobinData(ctx).GetRVCertificates(CC.ID, String.Empty, CCCertificateIDOut, DateTime.MinValue);
                  if (RVCerti != null && RVCerti.Count > 0)
                  {
                    // A unit count of 0 marks the kit procedure without devices. The count is
                    // still sent, but no unit types are listed below it.
                    if (rvUU == 0)
                    {
                      // Kit-Verfahren  -> Gerätelos
                      NewPackage(asubpackage, FieldKey.Anzahl_der_Unittypen_fuer_RV, rvUU.ToString());
                    }
                    else
                    {
                      SubPackageData UnitSubPackage = NewPackage(asubpackage, FieldKey.Anzahl_der_Unittypen_fuer_RV, rvUU.ToString());
                      for (int pAnalyt = 0; pAnalyt < RVCerti.Count; pAnalyt++)
                      {
                        // ist die Materialie ausgewählt, dann die Daten verwenden
                        if (RVCerti[pAnalyt].Typ == 2 && RVCerti[pAnalyt].MaterialID <= rvMaterials.Length && rvMaterials[RVCerti[pAnalyt].MaterialID - 1] == "1")
                        {
                          NewPackage(
                            NewPackage(UnitSubPackage, FieldKey.UnittypFuerRV,
                                       RVCerti[pAnalyt].Unittyp), FieldKey.HersteArztengNrUnittyp,
                            RVCerti[pAnalyt].Manufacturer);
                        }
                      }
                    }

                    // Every certificate gets an analyte entry, selected or not. Materialmodul is 0
                    // for unselected materials and for type 2 certificates in the kit procedure,
                    // and the certificate type otherwise. With "1|0|1" and unit count 0:
                    // MaterialID 2 type 1 gives "0", MaterialID 3 type 1 gives "1", and MaterialID
                    // 3 type 2 gives "0".
                    for (int pAnalyt = 0; pAnalyt < RVCerti.Count; pAnalyt++)
                    {
                      long UnitTyp = 0;
                      if (RVCerti[pAnalyt].MaterialID <= rvMaterials.Length && rvMaterials[RVCerti[pAnalyt].MaterialID - 1] == "1")
                      {
                        // Kit-Verfahren, die UnitTypen auf 0 setzen
                        if (rvUU == 0 && RVCerti[pAnalyt].Typ == 2)
                          UnitTyp = 0;
                        else
                          //normal verfahren
                          UnitTyp = RVCerti[pAnalyt].Typ;
                      }

                      NewPackage(NewPackage(asubpackage, FieldKey.AnalytID, RVCerti[pAnalyt].AnalytID), FieldKey.Materialmodul, UnitTyp.ToString());
                    }
                  }
                }
                //Die Abteilung hat nicht die Vorraussetzung zur Teilnahme an "RV"
                else
                {
                  NewPackage(subpackage, FieldKey.RVKennzeichen, "0");
                }
              }
              else
              {
                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
              }
            }
          }
        }
      }

      return RVSA;
    }

    #endregion

    #region Parse0104

    /// <summary>
    /// Emergency case record. The common blocks come first, then the treatment period, the
    /// reduction release and the side localization, which are taken only from a NotfallSchein.
    /// </summary>
    internal override PackageData Parse0104(KVKScheinContainer container)
    {
      PackageData scheinData = new PackageData();
   
      // Type is set after the common blocks. Neither ParseCommonPackages nor its callees read it.
      ParseCommonPackages(container, scheinData);

      scheinData.Type = PackageDataType.S0104;

      NotfallSchein notfall = container.Schein as NotfallSchein;
      if (notfall != null)
      {
        // The period is sent only when both ends exist, as two yyyyMMdd values joined into one
        // 16-digit string. A form with only a start date sends nothing.
        if (notfall.FK4125Von.HasValue)
        {
          if (notfall.FK4125Bis.HasValue)
          {
            NewPackage(scheinData, FieldKey.BehandlungVom4125BisDatum,
                       String.Format("{0}{1}", notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                     notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
          }
        }
      }

      // Kuerzungs-Freigabe eines Vorerkrankungsfalls
      if (notfall != null)
      {
        NewOptionalPackage(scheinData, FieldKey.KuerzungsFreigabe, notfall.FK4126);
        // Sent whenever the form is a NotfallSchein, even with an empty FK4243, because NewPackage
        // is used here rather than the optional helper.
        NewPackage(scheinData, FieldKey.Seitenlokalisation_4250, notfall.FK4243);
      }
      
      return scheinData;
    }

    #endregion

    #region ParseS0103

    /// <summary>
    /// Inpatient attending-physician record. The issue date, reduction release and delivery date
    /// come first. When the form is not a BelegaerztlicheBehandlung, the method returns after them
    /// without any subgroup fields.
    /// </summary>
    internal override PackageData Parse0103(KVKScheinContainer container)
    {
      PackageData scheinData = new PackageData();

      ParseCommonPackages(container, scheinData);

      scheinData.Type = PackageDataType.S0103;

      BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;

      // Uses the base Schein, so the issue date is sent even when the cast above yields null.
      NewPackage(scheinData, FieldKey.Ausstellungsdatum_4209, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      // Kuerzungs-Freigabe eines Vorerkrankungsfalls
      if (schein != null)
        NewOptionalPackage(scheinData, FieldKey.KuerzungsFreigabe, schein.FK4126);

      if (container.Patient.DayOfDelivery.HasValue)
        NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      if (schein == null)
      {
        return scheinData;
      }


      // For the 116B emergency subgroup, the three referral text lists are always added, with 60
      // passed to AddTo as its limit argument. The exception rule and its side-localization child
      // are also added even when FK4218 is empty. Other subgroups add the exception only when
      // FK4218 has text.
      if (schein.FK4239 == ScheinUntergruppe.Notfallbelegarztgruppe116B)
      {
        // FK4203/FK3202 Ueberweisungs-/Fachinterpretationsvorgaenge 
        AddTo(scheinData, FieldKey.UeberweisungsFachinterpretationsvorgaenge, (List<string>)schein.FK4205, 60);

        // FK4207/3204 BegruendungVersorgungsgrad
        AddTo(scheinData, FieldKey.BegruendungVersorgungsgrad, (List<string>)schein.FK4207, 60);

        // FK4208/3205 Ueberweisungsgruende der vorhergehenden Arztpraxen
        AddTo(scheinData, FieldKey.Ueberweisungsgrundeder_vorhergehenden_Arztpraxen, (List<string>)schein.FK4208, 60);

        // Ausnahmen 116B
        NewPackage(
          NewPackage(scheinData, FieldKey.Ausnahmeregelungfuer92_Sprechstunde, schein.FK4218),
          FieldKey.SeitenlokalisationZahlenblockSeite2, schein.FK4242);
      }
      else if (!string.IsNullOrEmpty(schein.FK4218))
      {
        // Ausnahmen Depression
        NewPackage(NewPackage(scheinData, FieldKey.Ausnahmeregelungfuer92_Sprechstunde, schein.FK4218), FieldKey.SeitenlokalisationZahlenblockSeite2, schein.FK4242);
      }

      // Each pre-referral validity period becomes its own field, holding the start and end dates
      // as yyyyMMdd joined into 16 digits.
      foreach (FK4233 fk4233 in schein.FK4233)
        NewPackage(scheinData, FieldKey.GeltungsdauerderVorueberweisungvom_auf_Datum_4212,
          fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      // The §85 reduction flag is sent only as "1". A false value adds no field.
      if (schein != null && schein.FK4204)
        NewPackage(scheinData, FieldKey.Kuerzungnach_85_SGB_V, "1");

      return scheinData;
    }

    #endregion

    #region ParseS0102

    /// <summary>
    /// Referral record. The common blocks, issue date, treatment period, reduction release and
    /// delivery date come first. A form that is not an Ueberweisung ends there. Otherwise the
    /// subgroup decides which referral texts, exception fields and referral-kind code follow.
    /// </summary>
    internal override PackageData Parse0102(KVKScheinContainer container)
    {
      PackageData scheinData = new PackageData();

      ParseCommonPackages(container, scheinData);

      scheinData.Type = PackageDataType.S0102;

      NewPackage(scheinData, FieldKey.Ausstellungsdatum_4209,
                 container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      Ueberweisung schein = container.Schein as Ueberweisung;
      if (schein != null)
      {
        if (schein.FK4125Von.HasValue)
        {
          if (schein.FK4125Bis.HasValue)
          {
            NewPackage(scheinData, FieldKey.BehandlungVom4125BisDatum,
                       String.Format("{0}{1}", schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                     schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
          }
        }
      }
      //kuerzungFreigabe
      if (schein != null)
        NewOptionalPackage(scheinData, FieldKey.KuerzungsFreigabe, schein.FK4126);

      if (container.Patient.DayOfDelivery.HasValue)
        NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      if (schein == null)
      {
        return scheinData;
      }

      // The two named subgroups add FK4205 directly. All other subgroups add each of the three
      // lists only when it is present.
      if (schein.FK4239 == ScheinUntergruppe.UeberweisungOhneZuzahlung2110)
      {
        AddTo(scheinData, FieldKey.UeberweisungsFachinterpretationsvorgaenge, (List<string>)schein.FK4205, 60);
        if (schein.FK4207 != null)
        {
          AddTo(scheinData, FieldKey.BegruendungVersorgungsgrad, (List<string>)schein.FK4207, 60);
        }
        if (schein.FK4208 != null)
        {
          AddTo(scheinData, FieldKey.Ueberweisungsgrundeder_vorhergehenden_Arztpraxen, (List<string>)schein.FK4208, 60);
        }
      }
      else if (schein.FK4239 == ScheinUntergruppe.TherapieAenderungPsychViolence2110)
      {
        AddTo(scheinData, FieldKey.UeberweisungsFachinterpretationsvorgaenge, (List<string>)schein.FK4205, 60);
        if (schein.FK4207 != null)
        {
          AddTo(scheinData, FieldKey.BegruendungVersorgungsgrad, (List<string>)schein.FK4207, 60);
        }
        if (schein.FK4208 != null)
        {
          AddTo(scheinData, FieldKey.Ueberweisungsgrundeder_vorhergehenden_Arztpraxen, (List<string>)schein.FK4208, 60);
        }
      }
      else
      {
        if (schein.FK4205 != null)
        {
          AddTo(scheinData, FieldKey.UeberweisungsFachinterpretationsvorgaenge, (List<string>)schein.FK4205, 60);
        }
        if (schein.FK4207 != null)
        {
          AddTo(scheinData, FieldKey.BegruendungVersorgungsgrad, (List<string>)schein.FK4207, 60);
        }
        if (schein.FK4208 != null)
        {
          AddTo(scheinData, FieldKey.Ueberweisungsgrundeder_vorhergehenden_Arztpraxen, (List<string>)schein.FK4208, 60);
        }
      }

      // The exception for the consultation rule, with its side localization as a child, takes
      // precedence. Only when FK4218 is empty is the prevention exception sent, and it is sent
      // even if FK4219 is empty.
      if (!string.IsNullOrEmpty(schein.FK4218))
      {
        NewPackage(NewPackage(scheinData, FieldKey.Ausnahmeregelungfuer92_Sprechstunde, schein.FK4218), FieldKey.SeitenlokalisationZahlenblockSeite2, schein.FK4242);
      }
      else
      {
        NewPackage(scheinData, FieldKey.AusnahmeregelungPraeventionFrueherkennung, schein.FK4219);
      }

      if (!string.IsNullOrEmpty(schein.FK4220))
      {
        NewPackage(scheinData, FieldKey.SonstigeAusnahmefaelle, schein.FK4220);
      }
      // The referral-kind code, the target state with its side localization and the
      // expert-procedure exception are written only for these two subgroups.
      if (schein.FK4239 == ScheinUntergruppe.TherapieAenderungPsychViolence2110 || schein.FK4239 == ScheinUntergruppe.VoruntersuchungFreieLlek2110)
      {

        // UeberweisungZum maps to "4", InnerhalbGueltigkeit to "1" and PruefungAufKostenuebernahme
        // to "2". ErstVeranlassung maps to "1" for the examination subgroup and to "3" for the
        // therapy-change subgroup. Any other value adds no field.
        switch (schein.FK4221)
        {
          case UeberweisungsArt.UeberweisungZum_4233:
            NewPackage(scheinData, FieldKey.ArtUeberweisungsvorgang, "4");
            break;
          case UeberweisungsArt.UeberweisungInnerhalbGueltigkeit:
            NewPackage(scheinData, FieldKey.ArtUeberweisungsvorgang, "1");
            break;
          case UeberweisungsArt.PruefungAufKostenuebernahme:
            NewPackage(scheinData, FieldKey.ArtUeberweisungsvorgang, "2");
            break;
          case UeberweisungsArt.ErstVeranlassung:
            if (schein.FK4239 == ScheinUntergruppe.VoruntersuchungFreieLlek2110)
            {
              NewPackage(scheinData, FieldKey.ArtUeberweisungsvorgang, "1");
            }
            else
            {
              NewPackage(scheinData, FieldKey.ArtUeberweisungsvorgang, "3");
            }
            break;
        }

        if (!string.IsNullOrEmpty(schein.FK4217))
        {
          NewPackage(NewPackage(scheinData, FieldKey.SollzustandKapitelKVR, schein.FK4217), FieldKey.SeitenlokalisationZahlenblock, schein.FK4241);
        }

        // Ausnahmen „Gutachterliches Verfahren“
        if (!string.IsNullOrEmpty(schein.FK4229))
        {
          NewPackage(scheinData, FieldKey.AusnahmeGutachterlicheVerfahrenPTV2110, schein.FK4229);
        }
      }

      // Psychotherapieverfahren
      if (schein.FK4234)
        ParsePsychoTherapy(schein.FK4235, scheinData);

      if (schein != null && schein.FK4204)
        NewPackage(scheinData, FieldKey.Kuerzungnach_85_SGB_V, "1");

      return scheinData;
    }

    #endregion

    #region Parse0101

    /// <summary>
    /// Outpatient record. It adds the common blocks, issue date, treatment period, reduction
    /// release and delivery date. For an AmbulanteBehandlung it also adds psychotherapy,
    /// acupuncture and the §85 reduction when their flags are set.
    /// </summary>
    internal override PackageData Parse0101(KVKScheinContainer container)
    {
      PackageData scheinData = new PackageData();

      ParseCommonPackages(container, scheinData);

      scheinData.Type = PackageDataType.S0101;

      NewPackage(scheinData, FieldKey.Ausstellungsdatum_4209,
                 container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;
      if (schein != null)
      {
        // The period needs both FK4125Bis and FK4125Von, just as in the other record types, even
        // though the checks here run in the opposite order.
        if (schein.FK4125Bis.HasValue)
        {
          if (schein.FK4125Von.HasValue)
            NewPackage(scheinData, FieldKey.BehandlungVom4125BisDatum,
                       String.Format("{0}{1}", schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                     schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
        }
      }

      //kuerzungFreigabe
      if (schein != null)
        NewOptionalPackage(scheinData, FieldKey.KuerzungsFreigabe, schein.FK4126);

      if (container.Patient.DayOfDelivery.HasValue)
        NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

      // Psychotherapieverfahren
      if (schein != null && schein.FK4234)
        ParsePsychoTherapy(schein.FK4235, scheinData);

      if (schein != null && schein.FK4236)
        NewPackage(scheinData, FieldKey.Akupunktur, "1");

      if (schein != null && schein.FK4204)
        NewPackage(scheinData, FieldKey.Kuerzungnach_85_SGB_V, "1");

      return scheinData;
    }

    #endregion

    #region ParsePsychoTherapy

    /// <summary>
    /// Writes the psychotherapy flag "1" and nests under it one recognition-date field per entry.
    /// Each date gets its receipt date, when known, and then the approved services added by
    /// ParseBewilligteLeistung under that same date field. An empty list leaves the flag without
    /// children.
    /// </summary>
    protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
    {
      SubPackageData psychoTherapie = NewPackage(scheinData, FieldKey.PsychotherapieKennzeichen, "1");

      foreach (FK4235 anerkDatum in anerkennungsBescheidDatums)
      {
        SubPackageData subPackageDataAnerkDatum =
          NewPackage(psychoTherapie, FieldKey.DatumDerAnerkennung, anerkDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

        if (anerkDatum.FK4247.HasValue)
          NewPackage(subPackageDataAnerkDatum, FieldKey.DatumDesErhalts, anerkDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

        ParseBewilligteLeistung(anerkDatum, subPackageDataAnerkDatum);
      }
    }

    #endregion

    #region ParseCommonPackages

    /// <summary>
    /// The fixed order gives every case record the same layout: patient and card, case and insurer,
    /// services, diagnoses, permanent diagnoses. Reordering these calls reorders the output fields.
    /// The AKR setting of the current cost center is read once and decides which diagnoses pass the
    /// filters.
    /// </summary>
    private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
    {
      bool aKRAktiv = CurrentCostCenter.AKR_Aktiv;

      Parse3000(container, scheinData);
      Parse4000(container, scheinData);
      Parse5000(container, scheinData);
      Parse6000(container, scheinData, aKRAktiv);
      Parse3670(container, scheinData, aKRAktiv);
    }

    #endregion

    #region Parse3670

    /// <summary>
    /// With AKR off, every permanent diagnosis is written. With AKR on, only those flagged as
    /// billing-relevant are written. Sureness is always written. Side localization is skipped when
    /// it is None, and the date and system-name lists go through AddTo with 60 as its limit
    /// argument.
    /// </summary>
    private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
    {
      foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
      {
        if (!AKRAktiv || diag.IsAbrechnungsrelevant)
        {
          SubPackageData dataSet3670;
          dataSet3670 = NewPackage(scheinData, FieldKey.PermanenteDiagnosen, diag.PermanentDiagnosis.FK3673);
          NewPackage(dataSet3670, FieldKey.GesichertheitPermanenteDiagnose, DiagnosticSurenessToString(diag.FK3674));

          if (diag.FK3675 != SideLocalization.None)
            NewPackage(dataSet3670, FieldKey.SeitenlokalisationPermanenteDiagnose, SideLocalizationToString(diag.FK3675));

          AddTo(dataSet3670, FieldKey.PermanentDatumAssignment, diag.FK3676, 60);
          AddTo(dataSet3670, FieldKey.PermanentSystembezeichnungAssignment, diag.FK3677, 60);
        }
      }
    }

    #endregion

    #region Parse6000

    /// <summary>
    /// Uses the same AKR filter as the permanent diagnoses. Sureness is written only when it is not
    /// None and is a defined enum value, so an out-of-range number stored in FK6003 is dropped
    /// rather than converted.
    /// </summary>
    private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
    {
      foreach (ScheinDiagnosis diag in container.Diagnoses)
      {
        if (!AKRAktiv || diag.IsAbrechnungsrelevant)
        {
          SubPackageData dataSet6000 = NewPackage(scheinData, FieldKey.Diagnosen,
                                                  diag.CustomDiagnosis.Diagnosis.FK6001);
          if (diag.FK6003 != DiagnosticSureness.None &&
              Enum.IsDefined(typeof (DiagnosticSureness), diag.FK6003))
          {
            NewPackage(dataSet6000, FieldKey.GesichertheitDiagnose, DiagnosticSurenessToString(diag.FK6003));
          }
          if (diag.FK6004 != SideLocalization.None)
            NewPackage(dataSet6000, FieldKey.SeitenlokalisationDiagnose, SideLocalizationToString(diag.FK6004));

          AddTo(dataSet6000, FieldKey.DatumAssignment, diag.FK6006, 60);
          AddTo(dataSet6000, FieldKey.SystembezeichnungAssignment, diag.FK6008, 60);
        }
      }
    }

    #endregion

    #region Parse5000


    /// <summary>
    /// Writes one service-day field per patient visit, dated by the visit start, and under it one
    /// GOP field per service. Each GOP field gets its factor, text add-ons, simple add-ons, grouped
    /// sub-blocks, PPVMA pairs, BSNR, LANR and optional ASV number.
    /// </summary>
    private void Parse5000(KVKScheinContainer container, PackageData scheinData)
    {
      SubPackageData dataSet5000;
      SubPackageData dataSet5012;
      SubPackageData dataSet5020;
      SubPackageData dataSet5021;
      SubPackageData dataSet5070;
      SubPackageData dataSet5071;
      SubPackageData dataSet5100;

      foreach (PatientVisit pv in container.Leistung.Keys)
      {
        dataSet5000 = NewPackage(scheinData, FieldKey.Leistungstag, pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        foreach (Leistung leistung in container.Leistung[pv])
        {
          SubPackageData tempLeistung = NewPackage(dataSet5000, FieldKey.Gop, leistung.FK5001);

          //Faktor (bei Leistungsmehrfachkennzeichen)
          if (leistung.Quantity > 1 && leistung.Quantity < 100)
          {
            // A factor is sent only for quantities 2 to 99, padded to two digits: 5 gives "05" and
            // 12 gives "12". Quantity 1 or 100 and above adds no factor.
            NewPackage(tempLeistung, FieldKey.Faktor, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
          }

          // The holders are reset for each service, so grouped blocks never carry over from the
          // previous GOP.
          dataSet5012 = null;
          dataSet5020 = null;
          dataSet5021 = null;
          dataSet5070 = null;
          dataSet5071 = null;
          dataSet5100 = null;

          List<LeistungsZusatz> tempLstZusatz = new List<LeistungsZusatz>();
          List<LeistungsZusatz> tempLeistungsPos = new List<LeistungsZusatz>();

          SubPackageData leistgZwischStart = null;
          SubPackageData leistgZwischStop = null;

          SubPackageData matDerModulUnitTyp = null;
          SubPackageData matDerModulGeraet = null;

          // GetAllZusatztexteForZusatz combines every add-on of one kind into one text.
          // Whitespace-only results are skipped. The side localization is kept aside because it is
          // attached only below a material-cost block further down.
          String tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Seitenlokalisation, leistung.Zusatzangaben);

          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            dataSet5100 = NewPackage((SubPackageData)null, FieldKey.Seitenlokalisation, tempStr);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungsfaktorspezifischesMengenfeld, leistung.Zusatzangaben);

          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            AddChunkedDataToPackage(tempLeistung, FieldKey.Mengenfeld, tempStr, 60);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.KommentarMemo, leistung.Zusatzangaben);

          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            AddChunkedDataToPackage(tempLeistung, FieldKey.Kommentar, tempStr, 60);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.ImpfungErklaerungsuebernahme, leistung.Zusatzangaben);
          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            AddChunkedDataToPackage(tempLeistung, FieldKey.ImpfungErklaerungsuebernahme, tempStr, 60);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Begruendung, leistung.Zusatzangaben);
          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            AddChunkedDataToPackage(tempLeistung, FieldKey.Begruendung, tempStr, 60);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Uhrzeit, leistung.Zusatzangaben);
          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            // Start and stop times are built without a parent. They end up in the output only if a
            // mediation-from or mediation-to block exists to receive them.
            leistgZwischStart = NewPackage((SubPackageData)null, FieldKey.LeistungZwischenStart, tempStr);
          }

          tempStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.UhrzeitBis, leistung.Zusatzangaben);
          if (!String.IsNullOrEmpty(tempStr) && !String.IsNullOrEmpty(tempStr.Trim()))
          {
            leistgZwischStop = NewPackage((SubPackageData)null, FieldKey.LeistungZwischenStopp, tempStr);
          }

          // Simple add-ons are appended to the GOP field in the order they appear. Add-ons that
          // form groups are stored in the holders instead, so a repeated kind keeps only its last
          // occurrence. The PPVMA value and count add-ons are collected for pairing after the
          // loop.
          foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
          {
            switch (zusatz.Zusatzangabe)
            {
              case GnrZusatzangabe.Freigabe:
                // ReverseDate converts the stored text before it is sent, as with FreigabeAb and
                // TerminAm.
                NewPackage(tempLeistung, FieldKey.Freigabe, ReverseDate(zusatz.Zusatztext));
                break;

              case GnrZusatzangabe.FreigabeBis:
                NewPackage(tempLeistung, FieldKey.FreigabeBis, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.Zuschlag:
                if (container.Schein.ScheinType != ScheinType.Neonatologische_Versorgung)
                { //wird hier nicht verwendet ansonsten Prüffehler
                  NewPackage(tempLeistung, FieldKey.Zuschlag, zusatz.Zusatztext);
                }
                break;

              case GnrZusatzangabe.Pauschale:
                NewPackage(tempLeistung, FieldKey.Pauschale, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.AnzahlSpezifischesMengenfeld:
                NewPackage(tempLeistung, FieldKey.AnzahlLeistung, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.FreigabeAb:
                NewPackage(tempLeistung, FieldKey.FreigabeAb, ReverseDate(zusatz.Zusatztext));
                break;

              case GnrZusatzangabe.Diagnosetext:
                NewPackage(tempLeistung, FieldKey.Diagnosentext, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.Kreuzfeld4:
                NewPackage(tempLeistung, FieldKey.MaterialDerModul, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.GoNummernZusatz:
                NewPackage(tempLeistung, FieldKey.GoNummernZusatz, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.ChiffreGnrAusSummenpauschale2:
                dataSet5021 = NewPackage((SubPackageData)null, FieldKey.ChiffreGnrAusSummenpauschale2, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.MasseinheitMaterial:
                matDerModulGeraet = NewPackage((SubPackageData)null, FieldKey.MasseinheitMaterial, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.Sachkosten:
                dataSet5012 = NewPackage((SubPackageData)null, FieldKey.Sachkosten, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.TerminAm:
                NewPackage(tempLeistung, FieldKey.LeistungZwischenDatum, ReverseDate(zusatz.Zusatztext));
                break;

              case GnrZusatzangabe.PpvmaWert:
                tempLstZusatz.Add(zusatz);
                break;

              case GnrZusatzangabe.GnrZusatzkennzeichen:
                NewPackage(tempLeistung, FieldKey.GnrZusatzkennzeichen, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.ProzentDerLeistung:
                // Pads the percentage to three digits, so "5" becomes "005" and "50" becomes
                // "050".
                NewPackage(tempLeistung, FieldKey.ProzentDerLeistung, zusatz.Zusatztext.PadLeft(3, '0'));
                break;

              case GnrZusatzangabe.UmUhrzeit:
                NewPackage(tempLeistung, FieldKey.UmUhrzeit, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.ArtDerUntersuchung:
                NewPackage(tempLeistung, FieldKey.ArtDerUntersuchung, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.ChiffreGnrAusSummenpauschale1:
                dataSet5020 = NewPackage((SubPackageData)null, FieldKey.ChiffreGnrAusSummenpauschale1, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.PpvmaAnzahl:
                tempLeistungsPos.Add(zusatz);
                break;

              case GnrZusatzangabe.PatientennummerFek:
                NewPackage(tempLeistung, FieldKey.PatientennummerFek, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.MengenangabeMaterial:
                matDerModulUnitTyp = NewPackage((SubPackageData)null, FieldKey.MengenangabeMaterial, zusatz.Zusatztext);
                break;

              case GnrZusatzangabe.LeistungMediationVom:
                // Empty mediation times are sent as "999999" rather than left out.
                dataSet5070 = NewPackage((SubPackageData)null, FieldKey.LeistungMediationVon, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                break;
              case GnrZusatzangabe.LeistungMediationBis:
                dataSet5071 = NewPackage((SubPackageData)null, FieldKey.LeistungMediationBis, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                break;

              // These kinds produce no field in this switch. Some of them were already written
              // above from their combined texts. Kinds with no case at all, such as the two time
              // add-ons, also fall through without output.
              case GnrZusatzangabe.NotwendigAbStar1200:
              case GnrZusatzangabe.NotwendigAbStar130:
              case GnrZusatzangabe.NotwendigAbStar800:
              case GnrZusatzangabe.PflegestufeAusKzv:
              case GnrZusatzangabe.Seitenlokalisation:
              case GnrZusatzangabe.FreitextArztInfoMemo:
              case GnrZusatzangabe.Kartellnummer:
              case GnrZusatzangabe.LeistungsfaktorspezifischesMengenfeld:
              case GnrZusatzangabe.KommentarMemo:
              case GnrZusatzangabe.ImpfungErklaerungsuebernahme:
              case GnrZusatzangabe.PruefungsnotwendingkeitAerztlGutachterverfahren:
              case GnrZusatzangabe.Begruendung:
              case GnrZusatzangabe.GutachtenAerztlGutachterverfahrenAls:
              case GnrZusatzangabe.PfadsignierungstextPpvmaVersion4:
              case GnrZusatzangabe.EpikriseAntragOdrAngebundeneLeistung:
              case GnrZusatzangabe.QualifikationsebenenLehrstufe:
              case GnrZusatzangabe.EmpfaengerDesBriefes:
              case GnrZusatzangabe.Kilometer:
              case GnrZusatzangabe.Multiplikator:
              case GnrZusatzangabe.Chargennummer:
                break;
            }
          }

          // Grouped blocks are attached in this fixed order: material costs, lump-sum code 1,
          // material quantity, mediation from, mediation to. The second lump-sum code, the
          // material unit and the side localization appear only when their parent block exists.
          if (dataSet5012 != null)
          {
            if (dataSet5100 != null)
            {
              AddChunkedDataToPackage(dataSet5012, FieldKey.Seitenlokalisation, dataSet5100.Value, 60);
            }

            tempLeistung.SubPackages.AddLast(dataSet5012);
          }

          if (dataSet5020 != null)
          {
            if (dataSet5021 != null) dataSet5020.SubPackages.AddLast(dataSet5021);
            tempLeistung.SubPackages.AddLast(dataSet5020);
          }

          if (matDerModulUnitTyp != null)
          {
            if (matDerModulGeraet != null) matDerModulUnitTyp.SubPackages.AddLast(matDerModulGeraet);
            tempLeistung.SubPackages.AddLast(matDerModulUnitTyp);
          }

          if (dataSet5070 != null)
          {
            if (leistgZwischStart != null)
            {
              AddChunkedDataToPackage(dataSet5070, FieldKey.LeistungZwischenStart, leistgZwischStart.Value, 60);
            }
            tempLeistung.SubPackages.AddLast(dataSet5070);
          }

          if (dataSet5071 != null)
          {
            if (leistgZwischStop != null) AddChunkedDataToPackage(dataSet5071, FieldKey.LeistungZwischenStopp, leistgZwischStop.Value, 60);
            tempLeistung.SubPackages.AddLast(dataSet5071);
          }

          // Each PPVMA value takes the count from the first unused count add-on with the same
          // GroupPosition. That count is removed so no other value can claim it. For values at
          // positions 1 and 2 and counts at 2 and 1, value 1 gets the count from position 1. A
          // value without a matching count gets no count.
          foreach (LeistungsZusatz zusatz in tempLstZusatz)
          {
            SubPackageData ppvmawert = NewPackage(tempLeistung, FieldKey.PpvmaWert, zusatz.Zusatztext);

            for (int i = 0; i < tempLeistungsPos.Count; i++)
            {
              if (zusatz.GroupPosition == tempLeistungsPos[i].GroupPosition)
              {
                NewPackage(ppvmawert, FieldKey.Anzahl, tempLeistungsPos[i].Zusatztext);
                tempLeistungsPos.RemoveAt(i);
                break;
              }
            }
          }

          // Every service ends with its BSNR from GetBSNRForLeistung and its LANR. These fields
          // are written after all add-ons.
          String tempBSNR = GetBSNRForLeistung(leistung);
          NewPackage(tempLeistung, FieldKey.BSNR_9001, tempBSNR);
          NewPackage(tempLeistung, FieldKey.LANR_5099, leistung.Lanr);

          if (!string.IsNullOrEmpty(leistung.ASVNr))
          {
            NewPackage(tempLeistung, FieldKey.ASVNr, leistung.ASVNr);
          }

        }
      }
    }

    #endregion

    #region Parse4000

    /// <summary>
    /// Writes the case and insurer block: quarter, VKNR, billing key, card-reading data, validity,
    /// IK, insurer name, person-group and DMP flags, fee schedule, billing area, referrer data, §87
    /// reduction and subgroup. Here fixedCommunity simply means the card has a last-read date.
    /// </summary>
    private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
    {
      bool fixedCommunity = false;
      NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
      NewPackage(scheinData, FieldKey.KVKVertragskassenNummer, container.KVK.VKNR);
      // The billing key is derived from the form's FK4106 together with the card's special person
      // group, DMP flag and last-read date.
      NewPackage(scheinData, FieldKey.AbrechnungsSchluessel, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.DmpKennzeichen, container.KVK.LastRead));

      if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
      {
        NewPackage(scheinData, FieldKey.ReaderApprovalNumber, container.KVK.ReaderApprovalNumber.Trim());
      }

      if (container.KVK.LastRead.HasValue)
      {
        fixedCommunity = true;
        NewPackage(scheinData, FieldKey.LastRead, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
      }

      // Version 5.1.0 hat fehlende Pflichtfelder gemeldet. Augenscheinlich sind die KVKs bei Version 3.x.x nie abgelesen worden.
      // Wenn das gelesene Datum des letzen Einlesen des KVKs == 0 ist dann entweder die Karte nicht abgelesen worden oder die CDMVersion < 5.x.x
      // In diesem Fall muss die GültigkeitQuartal vom 01.10.2011 gesendet werden, weil wenn eine neue KVK vorgelegt wird und das vom nicht unterstützte
      // Lesegeraet nicht gelesen wird und im Backend die "max" - Gültigkeit gesetzt wird, muss davon ausgegangen werden können das die Karte nicht mehr hier
      // abgerechnet wurde und da war in der Regel noch Version 3.x.x aktiv!

      String GültigkeitQuartal;
      // ValidFrom wins when present. Otherwise a card that was read and reports a CDM version gets
      // the fixed validity date in the next branch. A card with neither gets no validity field.
      if (container.KVK.ValidFrom.HasValue)
      {
        GültigkeitQuartal = container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        NewPackage(scheinData, FieldKey.GueltigkeitQuartal, GültigkeitQuartal);
      }
      else if (fixedCommunity && !String.IsNullOrEmpty(container.KVK.CDMVersion))
      {
        GültigkeitQuartal = "20111001";
        NewPackage(scheinData, FieldKey.GueltigkeitQuartal, GültigkeitQuartal);
      }

      if (container.KVK.ValidUntil.HasValue)
      {
        NewPackage(scheinData, FieldKey.GueltigkeitBis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
      }

      string ik = container.KVK.IK;
      // A 7-digit IK gets the prefix "10", so "1234567" becomes "101234567". Other lengths pass
      // unchanged.
      if (!string.IsNullOrEmpty(ik) && ik.Length == 7) ik = "10" + ik;
      NewPackage(scheinData, FieldKey.KostentraegerKenn10_IK, ik);

      if (fixedCommunity)
      {
        // The insurer name from the card is sent only for read cards, trimmed and cut to 45
        // characters.
        string insurerName = container.KVK.OriginalKVName;
        if (!String.IsNullOrWhiteSpace(insurerName))
        {
          if (insurerName.Trim().Length > 45)
          {
            NewPackage(scheinData, FieldKey.KT_NAM, insurerName.Trim().Substring(0, 45));
          }
          else
          {
            NewPackage(scheinData, FieldKey.KT_NAM, insurerName.Trim());
          }
        }
      }

      if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
      {
        // Both enum flags are sent as their numeric value, and only when they differ from their
        // none or no-participation value.
        NewPackage(scheinData, FieldKey.BesonderePersonengruppe, ((int)container.KVK.BesPersonengruppe).ToString());
      }

      if (container.KVK.DmpKennzeichen != DMPKennzeichen.KeineTeilnahme)
      {
        NewPackage(scheinData, FieldKey.DMP_Kennzeichen, ((int)container.KVK.DmpKennzeichen).ToString());
      }

      NewPackage(scheinData, FieldKey.GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));
      NewPackage(scheinData, FieldKey.AbrechnungsGebiet, AbrechnungsGebietToString(container.Schein.FK4122));

      if (container.Schein.FK4123 != PersonenKreis.None)
      {
        NewPackage(scheinData, FieldKey.EinweiserKennzeichen, PersonenKreisToString(container.Schein.FK4123));
      }

      if (!string.IsNullOrEmpty(container.Schein.FK4124))
      {
        // Dashes are removed from the referrer number, so "123-456-789" is sent as "123456789".
        string loanr = container.Schein.FK4124.Replace("-", "");
        NewPackage(scheinData, FieldKey.EinweiserLANR, loanr);
      }

      if (container.Schein.FK4202)
      {
        NewPackage(scheinData, FieldKey.Kuerzungnach_87_SGB_V, "1");
      }

      NewPackage(scheinData, FieldKey.UntergruppeNachAbrechnungsordnung, ScheinSubGroupToString(container.Schein.FK4239));
    }

    #endregion

    #region Parse3000

    /// <summary>
    /// Writes the patient block: numbers, name parts, birth date, insurance number or ID, card
    /// generation, address, post box, WOP fields, person group and sex. Text fields are cut to
    /// their field length. It throws when the membership ID does not fit the format required by the
    /// card type.
    /// </summary>
    private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
    {
      KVK kvk = container.KVK;
      String betriebsStattenSchein = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

      // The first pattern accepts only 6 to 12 digits. The second accepts one uppercase letter
      // followed by nine digits, such as "A123456789".
      String nurNummern = "^\\d{6,12}$";
      String imDmpGueltigeKeyCompatible = "^[A-Z]\\d{9}$";

      // Here fixedCommunity becomes true only when an EFO value is written. It later decides
      // whether "D" is sent as the WOP.
      bool fixedCommunity = false;
      //0 ist Pflichtfeld!!!
      NewOptionalPackage(scheinData, FieldKey.PatientNr, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
      NewOptionalPackage(scheinData, FieldKey.BetriebsstaettenNr, betriebsStattenSchein);

      if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
      {
        // The length is measured before trimming. An affix longer than 20 characters is cut to its
        // first 20 untrimmed characters, and a shorter one is trimmed. Title, street, house
        // number, address suffix and post box city follow the same rule.
        if (kvk.NameAffix.Length > 20)
        {
          NewPackage(scheinData, FieldKey.Namensanhang, kvk.NameAffix.Substring(0, 20));
        }
        else
        {
          NewPackage(scheinData, FieldKey.Namensanhang, kvk.NameAffix.Trim());
        }
      }

      if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
      {
        if (kvk.Vorsatzwort.Length > 20)
        {
          NewPackage(scheinData, FieldKey.PatientVorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
        }
        else
        {
          NewPackage(scheinData, FieldKey.PatientVorsatzwort, kvk.Vorsatzwort);
        }
      }

      if (kvk.Name.Length > 45)
      {
        NewPackage(scheinData, FieldKey.Nachname, kvk.Name.Substring(0, 45));
      }
      else
      {
        NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
      }

      if (kvk.FirstName.Length > 45)
      {
        NewPackage(scheinData, FieldKey.Vorname_Initial, kvk.FirstName.Substring(0, 45));
      }
      else
      {
        NewPackage(scheinData, FieldKey.Vorname_Initial, kvk.FirstName);
      }

      NewPackage(scheinData, FieldKey.AdresseGeburtsdatum, kvk.DateOfBirthForADT(true));

      if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
      {
        if (kvk.Title.Length > 20)
        {
          NewPackage(scheinData, FieldKey.PatientTitel, kvk.Title.Substring(0, 20));
        }
        else
        {
          NewPackage(scheinData, FieldKey.PatientTitel, kvk.Title.Trim());
        }
      }

      // Konstruieren Namensfeld
      String nameFeld = String.Empty;
      // Builds "Name, FirstName", or whichever part exists, only for the exception messages below.
      if (!String.IsNullOrEmpty(kvk.Name))
      {
        nameFeld = kvk.Name;
      }

      if (!String.IsNullOrEmpty(kvk.FirstName))
      {
        if (nameFeld.Length > 0)
        {
          nameFeld += ", ";
        }

        nameFeld += kvk.FirstName;
      }

      // Without a membership ID, only a historical card number of 6 to 12 digits is sent. Without
      // one, no insurance number is sent at all and nothing is thrown.
      if (String.IsNullOrEmpty(kvk.MembershipID))
      {
        if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, nurNummern))
        {
          NewPackage(scheinData, FieldKey.KrankenversichertenNummer, kvk.HistoricalKVKNumber);
        }
      }
      else if (kvk.CardType != KVKCardType.GKV_Kassenkarte)
      {
        if (Regex.IsMatch(kvk.MembershipID, imDmpGueltigeKeyCompatible))
        {
          //Pflicht
          NewPackage(scheinData, FieldKey.KrankenversichertenID, kvk.MembershipID);

          // The card generation is the card-type enum value minus one. For ordinary subgroups it
          // is clamped to 1 or 2: value 1 gives 0 and is raised to 1, and value 4 gives 3 and is
          // lowered to 2. The three referral subgroups send the unclamped value. A reader approval
          // number or an unread card sends "0".
          int kVKCardtype = (int)kvk.CardType;
          //Pflicht
          kVKCardtype--;

          if (kvk.LastRead.HasValue)
          {
            if (container.Schein.FK4239 != ScheinUntergruppe.UeberweisungOhneZuzahlung2110 &&
                container.Schein.FK4239 != ScheinUntergruppe.TherapieAenderungPsychViolence2110 &&
                container.Schein.FK4239 != ScheinUntergruppe.VoruntersuchungFreieLlek2110)
            {
              // The referral subgroups listed here never send an EFO value, so they also never set
              // fixedCommunity.
              String efoWert = FixCDMVersion(kvk.CDMVersion, false);
              if (!String.IsNullOrEmpty(efoWert))
              {
                NewPackage(scheinData, FieldKey.EFO, efoWert);
                fixedCommunity = true;
              }
            }
            

            if (String.IsNullOrEmpty(kvk.ReaderApprovalNumber))
            {
              if (container.Schein.FK4239 != ScheinUntergruppe.UeberweisungOhneZuzahlung2110 &&
                  container.Schein.FK4239 != ScheinUntergruppe.TherapieAenderungPsychViolence2110 &&
                  container.Schein.FK4239 != ScheinUntergruppe.VoruntersuchungFreieLlek2110)
              {
                //Cannot be 0		
                if (kVKCardtype <= 0)
                {
                  kVKCardtype = 1;
                }

                //Cannot be 3
                if (kVKCardtype > 2)
                {
                  kVKCardtype = 2;
                }

                NewPackage(scheinData, FieldKey.EGKGeneration, kVKCardtype.ToString());
              }
              else
              {
                NewPackage(scheinData, FieldKey.EGKGeneration, kVKCardtype.ToString());
              }
            }
            else
            {
              NewPackage(scheinData, FieldKey.EGKGeneration, "0");
            }
          }
          else
          {
            NewPackage(scheinData, FieldKey.EGKGeneration, "0");
          }
        }
        else
        {
          throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, nameFeld));
        }

        // For card IDs, the historical number is sent in addition to the ID when it is 6 to 12
        // digits.
        if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, nurNummern))
        {
          NewPackage(scheinData, FieldKey.KrankenversichertenNummer, kvk.HistoricalKVKNumber);
        }
      }
      else if (Regex.IsMatch(kvk.MembershipID, nurNummern))
      {
        //Pflicht
        NewPackage(scheinData, FieldKey.KrankenversichertenNummer, kvk.MembershipID);
      }
      else
      {
        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, nameFeld));
      }

      // Pflicht ^^
      if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
      {
        if (kvk.StreetOhneHN.Length > 46)
        {
          NewPackage(scheinData, FieldKey.StrassenName, kvk.StreetOhneHN.Substring(0, 46));
        }
        else
        {
          NewPackage(scheinData, FieldKey.StrassenName, kvk.StreetOhneHN.Trim());
        }
      }

      if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
      {
        if (kvk.Hausnummer.Length > 9)
        {
          NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
        }
        else
        {
          NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
        }
      }

      if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
      {
        if (kvk.AnschriftZusatz.Length > 40)
        {
          NewPackage(scheinData, FieldKey.AnschriftenZusatz, kvk.AnschriftZusatz.Substring(0, 40));
        }
        else
        {
          NewPackage(scheinData, FieldKey.AnschriftenZusatz, kvk.AnschriftZusatz.Trim());
        }
      }

      // Pflicht!
      // 09.07.2008 sendet die begruendeten ZipCodeSubstitute
      String zipCodeSubstitute = kvk.ZipCodeSubstitute;
      // The substitute ZIP code is checked and may be replaced by reference before it is used. It
      // is sent only when it is not blank and the form has no FK4106 value. Otherwise the card ZIP
      // code is sent when present.
      VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeSubstitute);

      if (!String.IsNullOrWhiteSpace(zipCodeSubstitute) && container.Schein.FK4106 == Ktab.None)
      {
        NewPackage(scheinData, FieldKey.Postleitzahl, zipCodeSubstitute.Trim());
      }
      else if (!string.IsNullOrEmpty(kvk.ZipCode))
      {
        NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
      }

      // Without a WOP value on the card, "D" is sent only when an EFO value was written and there
      // is no post box WOP either.
      if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
      {
        NewPackage(scheinData, FieldKey.WOP, kvk.WLC.Trim());
      }
      else if (fixedCommunity)
      {
        if (string.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
        {
          NewPackage(scheinData, FieldKey.WOP, "D");
        }
      }

      // Pflicht
      if (!string.IsNullOrEmpty(kvk.City))
      {
        if (kvk.City.Length > 40)
        {
          NewPackage(scheinData, FieldKey.WohnOrt, kvk.City.Substring(0, 40));
        }
        else
        {
          NewPackage(scheinData, FieldKey.WohnOrt, kvk.City);
        }
      }

      if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
      {
        NewPackage(scheinData, FieldKey.PostfachPLZ, kvk.PostfachZipCode.Trim());
      }

      if (!string.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
      {
        if (kvk.PostfachCity.Length > 40) NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Substring(0, 40));
        else NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Trim());
      }

      if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
      {
        // CleanPostfachString runs before the 8-character cut, so the length limit applies to the
        // cleaned text.
        String TmpPostFach = CleanPostfachString(kvk.Postfach);

        if (TmpPostFach.Length > 8)
        {
          NewPackage(scheinData, FieldKey.Postfach, TmpPostFach.Substring(0, 8));
        }
        else
        {
          NewPackage(scheinData, FieldKey.Postfach, TmpPostFach.Trim());
        }
      }

      if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
      {
        NewPackage(scheinData, FieldKey.PostfachWOP, kvk.PostfachWLC.Trim());
      }

      // The card's WOP value becomes the addressing suffix only when it is 1 or 2 characters after
      // trimming. Otherwise cards whose CDM version compares at or above the given threshold get
      // the class constant.
      if (!string.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
      {
        NewPackage(scheinData, FieldKey.AdressierungsZusatz, container.KVK.WOP.Trim());
      }
      else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && (CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0))
      {
        NewPackage(scheinData, FieldKey.AdressierungsZusatz, _EgkKV);
      }


      //Pflicht
      switch (kvk.InsurantType)
      {
        case InsurantTypes.Mitglied:
          NewPackage(scheinData, FieldKey.PersonenGruppe, "1");
          break;
        case InsurantTypes.FamilienVersicherter:
          NewPackage(scheinData, FieldKey.PersonenGruppe, "3");
          break;
        case InsurantTypes.Rentner:
          NewPackage(scheinData, FieldKey.PersonenGruppe, "5");
          break;
      }

      //Pflicht
      switch (container.Patient.Gender)
      {
        case GenderDef.Female: NewPackage(scheinData, FieldKey.Geschlecht, "W"); break;
        case GenderDef.Male: NewPackage(scheinData, FieldKey.Geschlecht, "M"); break;
        case GenderDef.Diverse: NewPackage(scheinData, FieldKey.Geschlecht, "X"); break;
        default: NewPackage(scheinData, FieldKey.Geschlecht, "U"); break;
      }
    }

    #endregion
  }
}
