/*
 * Turns accounting data for quarter 3/2021 into nested packages of fields. Container frames
 * (Con0/Con9), header and trailer (Adt0/Adt9), a practice list (Besa), a round-robin record (Rvsa)
 * and one package per schein are each built here. Fields are added through the base helpers
 * NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage, and SubPackageData results
 * act as parents for nested fields. Every schein method (Parse0101 to Parse0104) first calls
 * ParseCommonPackages, which fills the same PackageData with the patient, schein, service and
 * diagnosis blocks, and then adds fields for its own schein kind. ParseRvsa is the only method
 * here that opens a DbContext and reads the property service, and it throws when a practice number
 * maps to no reachable cost center.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
   /// <summary>
   /// Builds the records for quarter 3/2021: header, closing, practice, round-robin and one record
   /// per schein. Every date is written as yyyyMMdd in the invariant culture.
   /// </summary>
   internal class ParserMethod32021 : AbstractParserMethod
   {
      //quartal 3-2021
      private const string _quarterString = "32021";
      /// <summary>
      /// _EgkKV is used both as the literal "00" and as the "00" format string that pads numbers to
      /// two digits.
      /// </summary>
      private const string _EgkFlag = "1";
      /// <summary>
      /// Besides the header summary's use, this value is the default for 4120 and 3278 in Parse4000
      /// and the WOP fallback in Parse3000.
      /// </summary>
      private const string _EgkKV = "00";

      #region Initializer
      /// <summary>
      /// Hands the configuration and cost center to the base class. No state of its own is kept
      /// here.
      /// </summary>
      public ParserMethod32021(AccountingConfig config, CostCenter costCenter)
         : base(config, costCenter)
      {
      }
      #endregion

      #region Methods to be Implemented
      /// <summary>
      /// The trailer carries no fields. Only its type is set.
      /// </summary>
      internal override PackageData ParseAdt9()
      {
         PackageData adt9 = new PackageData();
         //adt9
         adt9.Type = PackageDataType.Adt9;

         return adt9;
      }

      /// <summary>
      /// Maps adt0Info to header fields one by one. The receiver comes from
      /// GetEmpfaenger9102FromBSNR(true), and the quarter field comes from the configured
      /// accounting quarter, not from adt0Info.
      /// </summary>
      internal override PackageData ParseAdt0(Adt0Information adt0Info)
      {
         PackageData adt0 = new PackageData();
         //adt0
         adt0.Type = PackageDataType.Adt0;
         NewPackage(adt0, FieldKey.KbvPackageReference, adt0Info.KbvNumber);
         // The receiver value is derived by the base helper with its flag set to true, not read
         // from adt0Info.
         NewPackage(adt0, FieldKey.EmpfaengerBSNR, GetEmpfaenger9102FromBSNR(true));
         NewPackage(adt0, FieldKey.V0102Absender, adt0Info.FK9212);
         NewPackage(adt0, FieldKey.KDGruppenSchluessel, adt0Info.Fk0102);
         NewPackage(adt0, FieldKey.KZVAusrechnungQuartalVon, adt0Info.Fk0121);
         NewPackage(adt0, FieldKey.KZVAbrechnungQuartalBis, adt0Info.Fk0122);
         NewPackage(adt0, FieldKey.KZVAbrechnungsjahr, adt0Info.Fk0123);
         NewPackage(adt0, FieldKey.KZVAbrechnungsstelle, adt0Info.Fk0124);
         // Optional header fields are written only when non-empty. All others are always written,
         // even when empty.
         if (!String.IsNullOrEmpty(adt0Info.Fk0125))
         {
            NewPackage(adt0, FieldKey.KZVDTANummer, adt0Info.Fk0125);
         }
         if (!String.IsNullOrEmpty(adt0Info.Fk0111))
         {
            NewPackage(adt0, FieldKey.AbrechnungsArtInLKKZV, adt0Info.Fk0111);
         }
         NewPackage(adt0, FieldKey.Abrechnungsdatum, adt0Info.Fk0126);
         NewPackage(adt0, FieldKey.KDanlagekassenart, adt0Info.Fk0127);
         NewPackage(adt0, FieldKey.KDanlagekassennummer, adt0Info.Fk0128);
         NewPackage(adt0, FieldKey.KDanlagedatum, adt0Info.Fk0129);
         NewPackage(adt0, FieldKey.KDanlageuhrzeit, adt0Info.Fk0130);
         if (!String.IsNullOrEmpty(adt0Info.Fk0131))
         {
            NewPackage(adt0, FieldKey.KDAnlageDatum, adt0Info.Fk0131);
         }
         NewPackage(adt0, FieldKey.KDAnlageNummer, adt0Info.Fk0103);
         if (!String.IsNullOrEmpty(adt0Info.Fk0132))
         {
            NewPackage(adt0, FieldKey.KDAnlageUhrzeit, adt0Info.Fk0132);
         }
         // Today's date goes into this field as eight digits, yyyyMMdd.
         NewPackage(adt0, FieldKey.SenderSoftware, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
         // Uses the quarter from CurrentAccountingConfig. ParseBesa instead uses the fixed
         // _quarterString.
         NewPackage(adt0, FieldKey.KZVAbrechnungsstellenQuartal, CurrentAccountingConfig.Quartal.ToString());
         // The connector ID and KZV number go through NewOptionalPackage. The checks above use
         // explicit String.IsNullOrEmpty tests with NewPackage.
         NewOptionalPackage(adt0, FieldKey.KonnektorIdKZV, adt0Info.FK9250);
         NewOptionalPackage(adt0, FieldKey.KZVNummer, adt0Info.FK9251);

         return adt0;
      }

      /// <summary>
      /// The caller supplies the target encoding sign and the contained-package text. Today's date
      /// is formatted like the header date.
      /// </summary>
      internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
      {
         PackageData con0 = new PackageData();
         //con0
         con0.Type = PackageDataType.Con0;
         // KbvEnthaltenePakete receives today's date, and containedPackages goes into
         // KDPaketnummer two lines below.
         NewPackage(con0, FieldKey.KbvEnthaltenePakete, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
         NewPackage(con0, FieldKey.ZeichencodierungZiel, destEncodingSign);
         NewPackage(con0, FieldKey.KDPaketnummer, containedPackages);

         return con0;
      }

      /// <summary>
      /// The closing container record carries no fields. Only its type is set.
      /// </summary>
      internal override PackageData ParseCon9()
      {
         PackageData con9 = new PackageData();
         //con9
         con9.Type = PackageDataType.Con9;

         return con9;
      }

      /// <summary>
      /// Null means no practice record is built for this format.
      /// </summary>
      internal override PackageData ParsePrax()
      {
         // Existenz nur für XDT 4.2
         return null;
      }
      #endregion

      #region Methods for AHFScheine

      /// <summary>
      /// Both helpers append their blocks to the same package in this order: the 0201 block first,
      /// then the 0213 block.
      /// </summary>
      internal override PackageData ParseBesa(System.Collections.Generic.List<KVKScheinContainer> scheine)
      {
         PackageData besa = new PackageData();
         //besa
         besa.Type = PackageDataType.AHFBesa;

         // The practice list is built for the fixed quarter of this class, not the configured one.
         ParseBSNRs0201(besa, scheine, new Quarter(_quarterString));

         // Unlike ParseBSNRs0201, this call gets no quarter argument.
         ParseBSNRs0213(besa, scheine);

         return besa;
      }

      /// <summary>
      /// Collects the practice and LANR pairs from the scheine. For each practice it writes a 37343
      /// flag, and when the practice takes part and a round-robin GOP was billed, it writes
      /// unit-use, material and analyte children taken from that practice's certificates.
      /// </summary>
      internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
      {
         // When no practice/LANR pairs are found, no database work is done and null is returned.
         Dictionary<string, Dictionary<string, long>> bsnrLANrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

         // Declared outside the using block so the result survives disposal of the DbContext.
         PackageData rvsaPackage = null;

         if (bsnrLANrs.Count > 0)
         {
            // One DbContext serves the global certificate read and every per-practice read below.
            // It is disposed after the last practice, or when the exception below leaves the
            // block.
            using (DbContext dbContext = new DbContext())
            {
               //Alle GOP aus den Leistungen holen
               long[] providerHouseIds = new long[] { 0 };
               // Certificates are read with cost center 0 and provider house 0. The distinct GOPs
               // in this list decide whether any round-robin service was billed.
               List<RVCertificate> rvCertificates = new RoundRobinData(dbContext).GetRVCertificates(0, "", providerHouseIds, DateTime.MinValue);
               // Keeps each GOP once, even when several certificates share it.
               List<string> gops = new List<string>();
               foreach (RVCertificate rvCert in rvCertificates)
               {
                  if (!gops.Contains(rvCert.GOP))
                  {
                     gops.Add(rvCert.GOP);
                  }
               }

               // Abfrage, ob Runde Tische Leistung enthalten, wenn nicht nicht senden
               bool rvLeistungInScheinenContained = false;
               // Looks for the first service whose FK5001 is one of the certificate GOPs. Each
               // break leaves only its own loop, so the flag is checked again at each level to
               // leave all three.
               foreach (KVKScheinContainer scheinContainer in scheine)
               {
                  foreach (List<Leistung> leistungsList in scheinContainer.Leistung.Values)
                  {
                     foreach (Leistung leistung in leistungsList)
                     {
                        if (gops.Contains(leistung.FK5001))
                        {
                           rvLeistungInScheinenContained = true;
                           break;
                        }
                     }
                     if (rvLeistungInScheinenContained)
                     {
                        break;
                     }
                  }
                  if (rvLeistungInScheinenContained)
                  {
                     break;
                  }
               }

               // Created whenever pairs exist, even when no round-robin service was found. In that
               // case each practice gets 37343 = "0".
               rvsaPackage = new PackageData();
               rvsaPackage.Type = PackageDataType.Rvsa;

               foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLANr in bsnrLANrs)
               {
                  // Every practice number in the scheine must resolve to a cost center the current
                  // user can reach. Otherwise the whole export is stopped.
                  CostCenter cc = FindCostCenterByBSNR(bsnrLANr.Key);
                  // A null cost center throws, so the export stops at the first practice number
                  // that cannot be resolved. Practices handled before it are lost with the
                  // package.
                  if (cc != null)
                  {
                     SubPackageData bsnrPackage = NewPackage(rvsaPackage, FieldKey.V0261BSNretro, bsnrLANr.Key);  //01007
                     // Settings are read from the /RoundRobin/ container of the practice's cost
                     // center. Missing keys fall back to false, 0 and an empty string.
                     IPropertyContainer pContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                     //Daten nur mitsenden wenn die Einstellung in Amdin gesetzt ist und es Runden Tisch Leistungen in diesem Schein gibt
                     bool participation = pContainer.GetBoolean("RV_Participation", false);
                     long unitUse = pContainer.GetInt64("RV_UnitUse", 0);
                     // Splits the setting on '|'. Position n-1 holds the flag for MaterialID n,
                     // and "1" marks a selected material. An empty setting gives one empty entry,
                     // so no material counts as selected.
                     string[] materials = pContainer.GetString("RV_Materials", String.Empty).Split(new char[] { '|' });
                     if (participation && rvLeistungInScheinenContained)
                     {
                        // This 37343 package is the parent of every unit and analyte field written
                        // below for this practice.
                        SubPackageData validationPackage = NewPackage(bsnrPackage, FieldKey.V0261RVLeistungen, "1");  //37343

                        long[] providerHouseId = new long[] { 0 };
                        // This read passes the practice's cost center ID, so these certificates
                        // belong to one practice, unlike the global read above.
                        List<RVCertificate> rvBSNRCertificates = new RoundRobinData(dbContext).GetRVCertificates(cc.ID, "", providerHouseId, DateTime.MinValue);                  
                        // With no practice certificates, 37343 = "1" stays without children.
                        if (rvBSNRCertificates != null && rvBSNRCertificates.Count > 0)
                        {
                           //Analytanwendung prüfen
                           if (unitUse == 0)
                           {
                              // A unit use of 0 writes 37344 = "0" with no consumable children.
                              NewPackage(validationPackage, FieldKey.V0261DokuEinheit, unitUse.ToString());                       //37344
                           }
                           else
                           {
                              SubPackageData consumablePackage = NewPackage(validationPackage, FieldKey.V0261DokuEinheit, unitUse.ToString());   //37344
                              // Only type 2 certificates whose material flag is "1" add a 37347
                              // unit type, with the 37348 manufacturer nested under it. Example:
                              // MaterialID 2 with the setting "0|1" reads materials[1], which is
                              // "1", so the unit is added.
                              for (int i = 0; i < rvBSNRCertificates.Count; i++)
                              {
                                 //nur das zertifizierte Material anhängen
                                 if (rvBSNRCertificates[i].Typ == 2 && rvBSNRCertificates[i].MaterialID <= materials.Length && materials[rvBSNRCertificates[i].MaterialID - 1] == "1")
                                 {
                                    NewPackage(NewPackage(consumablePackage, FieldKey.V0261EinheitTyp, rvBSNRCertificates[i].Unittyp), FieldKey.V0261Hersteller, rvBSNRCertificates[i].Manufacturer);   //37347 + 37348
                                 }
                              }
                           }

                           //Analyte in Schein
                           for (int i = 0; i < rvBSNRCertificates.Count; i++)
                           {
                              //Analyte in Schein nur dann melden, wenn das Material gewählt ist
                              long typ = 0;
                              // Example: unitUse 3, Typ 2, MaterialID 1 and setting "1" give typ
                              // 2. With unitUse 0 the same certificate gives typ 0. With setting
                              // "0", typ stays 0 whatever unitUse is.
                              if (rvBSNRCertificates[i].MaterialID <= materials.Length && materials[rvBSNRCertificates[i].MaterialID - 1] == "1")
                              {
                                 // Every certificate yields a 37349 analyte, whether or not its
                                 // material is selected. The 37350 type is 0 when the material is
                                 // not selected, and also when unit use is 0 on a type 2
                                 // certificate. Otherwise it is the certificate's own Typ.
                                 if (unitUse == 0 && rvBSNRCertificates[i].Typ == 2)
                                 {
                                    typ = 0;
                                 }
                                 else
                                 {
                                    typ = rvBSNRCertificates[i].Typ;
                                 }
                              }
                              
                              // The 37350 type is nested under its 37349 analyte, and both sit
                              // under the 37343 package.
                              NewPackage(NewPackage(validationPackage, FieldKey.V0261Analyt, rvBSNRCertificates[i].AnalytID), FieldKey.V0261ZertifikatTyp, typ.ToString());    //37349 + 37350
                           }
                        }
                     }
                     else
                     {
                        // Written when the practice does not take part or no round-robin GOP
                        // appears in any schein. Neither case reads the practice certificates.
                        NewPackage(bsnrPackage, FieldKey.V0261RVLeistungen, "0");  //37343
                     }

                  }
                  else
                  {
                     // Thrown inside the using block, so the DbContext is disposed and no package
                     // is returned.
                     throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                  }
               }
            }
         }

         return rvsaPackage;
      }

      /// <summary>
      /// Fills the common blocks first and then sets the type. When the schein is not a
      /// NotfallSchein, the result holds only the common fields.
      /// </summary>
      internal override PackageData Parse0104(KVKScheinContainer container)
      {
         PackageData scheinData = new PackageData();
         ParseCommonPackages(container, scheinData);
         scheinData.Type = PackageDataType.AHFOrderToConstCenter;
         NotfallSchein formModelNotfall = container.Schein as NotfallSchein;
         if (formModelNotfall != null)
         {
            // The period is written only when both ends are set: 16 digits, from-date then
            // to-date, built the same way as in Parse0102.
            if (formModelNotfall.FK4125Von != null)
            {
               if (formModelNotfall.FK4125Bis != null)
               {
                  NewPackage(scheinData, FieldKey.V0102Ueberweisungsfrist, formModelNotfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + formModelNotfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
               }
            }
         }

         if (formModelNotfall == null)
         {
            return scheinData;
         }

         // The accident flag is written before the 4243 subgroup, which NewPackage writes without
         // any value check here.
         NewOptionalPackage(scheinData, FieldKey.V0102Unfallkennzeichen, formModelNotfall.FK4126);                                                //4126

         NewPackage(scheinData, FieldKey.V0104ScheinUntergruppe, formModelNotfall.FK4243);                                                    //4243
         return scheinData;
      }

      /// <summary>
      /// Writes the common blocks, then 4115 from the creation date and the delivery date, for any
      /// schein type. The remaining fields need a BelegaerztlicheBehandlung.
      /// </summary>
      internal override PackageData Parse0103(KVKScheinContainer container)
      {
         PackageData scheinData = new PackageData();
         ParseCommonPackages(container, scheinData);
         scheinData.Type = PackageDataType.AHFOrderToLab;
         BelegaerztlicheBehandlung belegBehandlung = container.Schein as BelegaerztlicheBehandlung;
         // The creation date is written before the type check, so it also appears for schein types
         // other than BelegaerztlicheBehandlung.
         NewPackage(scheinData, FieldKey.V0102V_DatumErsteL, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));             //4115
         if (belegBehandlung != null)
            NewOptionalPackage(scheinData, FieldKey.V0102Unfallkennzeichen, belegBehandlung.FK4126);                                                //4126

         // The delivery date is written only when the patient has one, and before the subtype
         // check, so other schein types get it too.
         if (container.Patient.DayOfDelivery != null)
         {
            NewPackage(scheinData, FieldKey.V0102_IKENTBD, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));       //4115
         }

         // Other schein types return here with the common fields, 4115 and the delivery date only.
         if (belegBehandlung == null)
         {
            return scheinData;
         }

         // For co-treatment by attending physicians, the ICD package is written even without an
         // FK4218 value. Other subgroups need a non-empty FK4218.
         if (belegBehandlung.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
         {
            // The three long texts are passed to AddTo with a limit of 60, with no null check in
            // this branch.
            AddTo(scheinData, FieldKey.V0102_LangtextZALVINIA, belegBehandlung.FK4205, 60);                                     //4205
            AddTo(scheinData, FieldKey.V0102_LangtextAuftrag, belegBehandlung.FK4207, 60);                                 //4207
            AddTo(scheinData, FieldKey.V0102_LangtextFragestellung, belegBehandlung.FK4208, 60);                             //4208
            // 4242 is nested under the 6001 package with no emptiness check of its own.
            NewPackage(NewPackage(scheinData, FieldKey.V0102ICDPaket, belegBehandlung.FK4218), FieldKey.V0102D_IG_TxtSchmerz, belegBehandlung.FK4242);  //6001,4242
         }
         else if (!String.IsNullOrEmpty(belegBehandlung.FK4218))
         {
            NewPackage(NewPackage(scheinData, FieldKey.V0102ICDPaket, belegBehandlung.FK4218), FieldKey.V0102D_IG_TxtSchmerz, belegBehandlung.FK4242);  //6001, 4242
         }

         // Each incapacity period is sent as 16 digits, from-date then to-date.
         foreach (FK4233 fk4233 in belegBehandlung.FK4233)
         {
            // Example: 1 March 2021 to 15 March 2021 gives "2021030120210315".
            NewPackage(scheinData, FieldKey.V0103AU_Zeitraum, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //4234
         }

         // This check always holds here, because the null case has already returned.
         if (belegBehandlung != null)
         {
            if (belegBehandlung.FK4204)
            {
               NewPackage(scheinData, FieldKey.V0102KennzeichenIGeL, "1");                                         //5006
            }
         }

         return scheinData;
      }

      /// <summary>
      /// Writes the common blocks, 4115 and the delivery date, then referral-specific fields: the
      /// period, long texts, diagnosis choice, referral type, urgency, psychotherapy and the IGeL
      /// flag. A non-Ueberweisung schein returns after the delivery date.
      /// </summary>
      internal override PackageData Parse0102(KVKScheinContainer container)
      {
        
         PackageData scheinData = new PackageData();
         ParseCommonPackages(container, scheinData);
         scheinData.Type = PackageDataType.AHFConsultationToKoop;
         NewPackage(scheinData, FieldKey.V0102V_DatumErsteL, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));    //4115
         Ueberweisung ueberweisung = container.Schein as Ueberweisung;

         if (ueberweisung != null)
         {
            if (ueberweisung.FK4125Von != null)
            {
               if (ueberweisung.FK4125Bis != null)
               {
                  // The referral period is sent as von then bis, 8 digits each and 16 in total,
                  // and only when both ends are set.
                  NewPackage(scheinData, FieldKey.V0102Ueberweisungsfrist, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4125
               }
            }
         }

         // The accident flag goes through NewOptionalPackage, like in the other schein methods.
         if (ueberweisung != null)
            NewOptionalPackage(scheinData, FieldKey.V0102Unfallkennzeichen, ueberweisung.FK4126);                                                //4126

         if (container.Patient.DayOfDelivery != null)
         {
            NewPackage(scheinData, FieldKey.V0102_IKENTBD, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));    //4115
         }

         // Any non-Ueberweisung schein stops here with the common fields, 4115 and the delivery
         // date.
         if (ueberweisung == null)
         {
            return scheinData;
         }

         // The first two branches are identical: 4205 is always passed to AddTo, while 4207 and
         // 4208 need to be non-null. The else branch also checks 4205 for null.
         if (ueberweisung.FK4239 == ScheinUntergruppe.Auftragsleistungen)
         {
            AddTo(scheinData, FieldKey.V0102_LangtextZALVINIA, ueberweisung.FK4205, 60);                                  //4205
            if (ueberweisung.FK4207 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextAuftrag, ueberweisung.FK4207, 60);                           //4207
            }
            if (ueberweisung.FK4208 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextFragestellung, ueberweisung.FK4208, 60);                     //4208
            }
         }
         else if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungLeistungsanforderung)
         {
            AddTo(scheinData, FieldKey.V0102_LangtextZALVINIA, ueberweisung.FK4205, 60);                                  //4205
            if (ueberweisung.FK4207 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextAuftrag, ueberweisung.FK4207, 60);                           //4207
            }
            if (ueberweisung.FK4208 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextFragestellung, ueberweisung.FK4208, 60);                     //4208
            }
         }
         else
         {
            if (ueberweisung.FK4205 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextZALVINIA, ueberweisung.FK4205, 60);                               //4205
            }

            if (ueberweisung.FK4207 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextAuftrag, ueberweisung.FK4207, 60);                           //4207
            }

            if (ueberweisung.FK4208 != null)
            {
               AddTo(scheinData, FieldKey.V0102_LangtextFragestellung, ueberweisung.FK4208, 60);                     //4208
            }
         }


         // Priority order: 4226 with 4242 or 4249 first, then the 6001 package from 4218, then the
         // closed 4219 field. Within 4226, 4242 wins over 4249.
         if (!String.IsNullOrWhiteSpace(ueberweisung.FK4226) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4242) || !String.IsNullOrWhiteSpace(ueberweisung.FK4249)))
         {
            // Example: 4226 "1" with 4242 "x" and 4249 "y" writes 4226 with only 4242 under it.
            // With 4242 blank, 4249 "y" is nested instead.
            SubPackageData validWithTreatmentPackage = NewPackage(scheinData, FieldKey.V0102KetnzIgGZuordnung, ueberweisung.FK4226);   //4226
            if (!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
            {
               NewPackage(validWithTreatmentPackage, FieldKey.V0102D_IG_TxtSchmerz, ueberweisung.FK4242);   //4242
            }
            else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
            {
               NewPackage(validWithTreatmentPackage, FieldKey.V0102IG_ICD_Zusatz, ueberweisung.FK4249);   //4249
            }
         }
         else if (!String.IsNullOrEmpty(ueberweisung.FK4218))
         {
            // 4242 is nested under the 6001 package without its own emptiness check, unlike the
            // 4226 branch above.
            NewPackage(NewPackage(scheinData, FieldKey.V0102ICDPaket, ueberweisung.FK4218), FieldKey.V0102D_IG_TxtSchmerz, ueberweisung.FK4242);  //6001, 4242
         }
         else
         {
            // The fallback writes 4219 with no emptiness check here, so it is reached whenever
            // 4226 and 4218 do not apply.
            NewPackage(scheinData, FieldKey.V0102_ICDGeschlossen, ueberweisung.FK4219);  //4219
         }

         // The free diagnosis text is independent of the branch chosen above.
         if (!String.IsNullOrEmpty(ueberweisung.FK4220))
         {
            NewPackage(scheinData, FieldKey.V0102DiagnoseText, ueberweisung.FK4220);  //4220
         }

         // Referral type 4221 and the urgency data are sent only for these two subgroups. Referral
         // types other than the four listed write no 4221.
         if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungLeistungsanforderung || ueberweisung.FK4239 == ScheinUntergruppe.EmpfaengerBehandlungsauftrag)
         {
            // Example: a Konsilanforderung on an EmpfaengerBehandlungsauftrag schein writes "1",
            // and the same request on UeberweisungLeistungsanforderung writes "3".
            switch (ueberweisung.FK4221)
            {
               case UeberweisungsArt.Zusatzweiterbehandlung:
                  NewPackage(scheinData, FieldKey.V0102ArtderUeberweisung, "4");    //4221
                  break;
               case UeberweisungsArt.Mitbehandlung:
                  NewPackage(scheinData, FieldKey.V0102ArtderUeberweisung, "1");    //4221
                  break;
               case UeberweisungsArt.WeiterbehandlungAbschluss:
                  NewPackage(scheinData, FieldKey.V0102ArtderUeberweisung, "2");    //4221
                  break;
               // A consultation request is coded "1" for the treatment-order recipient subgroup
               // and "3" otherwise.
               case UeberweisungsArt.Konsilanforderung:

                  if (ueberweisung.FK4239 == ScheinUntergruppe.EmpfaengerBehandlungsauftrag)
                  {
                     NewPackage(scheinData, FieldKey.V0102ArtderUeberweisung, "1");  //4221
                  }
                  else
                  {
                     NewPackage(scheinData, FieldKey.V0102ArtderUeberweisung, "3");   //4221
                  }
                  break;
            }
            // The urgency data is limited to the service-request subgroup. The 4229 text below
            // also applies to the treatment-order recipient.
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungLeistungsanforderung)
            {
               // 4225 with 4241 or 4248 takes precedence over the 4217 package, and 4241 wins over
               // 4248.
               if (!String.IsNullOrWhiteSpace(ueberweisung.FK4225) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
               {
                  // 4225 becomes the parent of whichever of 4241 and 4248 is written.
                  SubPackageData dolp = NewPackage(scheinData, FieldKey.V0102DringlichkeitLEInGOA, ueberweisung.FK4225); //4225
                  if (!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
                  {
                     NewPackage(dolp, FieldKey.V0102D_LE_Txt_Schmerz, ueberweisung.FK4241);  //4241
                  }
                  else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
                  {
                     NewPackage(dolp, FieldKey.V0102LE_ICD_Zusatz, ueberweisung.FK4248);   //4248
                  }
               }
               else if (!String.IsNullOrEmpty(ueberweisung.FK4217))
               {
                  // Without a usable 4225 block, the 4217 package is written when 4217 is set, and
                  // 4241 is nested under it with no emptiness check here.
                  NewPackage(NewPackage(scheinData, FieldKey.V0102DringlichkeitLEInGOAePaket, ueberweisung.FK4217), FieldKey.V0102D_LE_Txt_Schmerz, ueberweisung.FK4241);  //4217, 4241
               }
            }

            // The leading-symptom text is written for both subgroups, only when it is non-empty.
            if (!String.IsNullOrEmpty(ueberweisung.FK4229))
            {
               NewPackage(scheinData, FieldKey.V0102LeitsymptomatikText, ueberweisung.FK4229);  //4229
            }
         }

         // Psychotherapy data is added for any referral subgroup when FK4234 is set. It uses this
         // class's override of ParsePsychoTherapy.
         if (ueberweisung.FK4234)
         {
            ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
         }

         // This check always holds here, because a null ueberweisung has already returned.
         if (ueberweisung != null)
         {
            if (ueberweisung.FK4204)
            {
               NewPackage(scheinData, FieldKey.V0102KennzeichenIGeL, "1");   //5006
            }
         }

         return scheinData;
      }

      /// <summary>
      /// Writes the common blocks, 4115 from the creation date and the delivery date, then fields
      /// that need an AmbulanteBehandlung: the period, the accident flag, psychotherapy, the
      /// visual-contact flag 5005 and the IGeL flag 5006.
      /// </summary>
      internal override PackageData Parse0101(KVKScheinContainer container)
      {
         PackageData scheinData = new PackageData();
         ParseCommonPackages(container, scheinData);
         scheinData.Type = PackageDataType.AHFConsultation;
         NewPackage(scheinData, FieldKey.V0102V_DatumErsteL, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4115

         AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
         if (ambulanteBehandlung != null)
         {
            // Here the to-date is tested first. Both ends are still required, and the output is
            // from-date then to-date, as in the other schein methods.
            if (ambulanteBehandlung.FK4125Bis != null)
            {
               if (ambulanteBehandlung.FK4125Von != null)
               {
                  NewPackage(scheinData, FieldKey.V0102Ueberweisungsfrist, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));   //4125
               }
            }
         }

         if (ambulanteBehandlung != null)
            NewOptionalPackage(scheinData, FieldKey.V0102Unfallkennzeichen, ambulanteBehandlung.FK4126);                                       //4126
         // Written for every schein type that has a delivery date, since this check does not
         // depend on the cast.
         if (container.Patient.DayOfDelivery != null)
         {
            NewPackage(scheinData, FieldKey.V0102_IKENTBD, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4115
         }

         if (ambulanteBehandlung != null)
         {
            // The psychotherapy block is added only when FK4234 is set, and it uses the FK4235
            // approval list.
            if (ambulanteBehandlung.FK4234)
            {
               ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
            }
         }
         if (ambulanteBehandlung != null)
         {
            // 5005 is written with "1" only when FK4236 is set, and left out otherwise.
            if (ambulanteBehandlung.FK4236)
            {
               NewPackage(scheinData, FieldKey.AHSV_V_Sichtkontakt, "1");  //5005
            }
         }
         if (ambulanteBehandlung != null)
         {
            if (ambulanteBehandlung.FK4204)
            {
               NewPackage(scheinData, FieldKey.V0102KennzeichenIGeL, "1"); //5006
            }
         }
         return scheinData;
      }

      #region helpers


      /// <summary>
      /// 4228 = "1" opens the block. Each approval date gets its own child. Dates with approved
      /// services in FK4244 use ParseBewilligteLeistung, and the rest use ParseNewPTFields.
      /// </summary>
      protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
      {
         // One 4228 parent is written per call, even when the approval list is empty.
         SubPackageData psyPackage  = NewPackage(scheinData, FieldKey.AHFPsychotherabzug, "1");     //4228

         foreach (var pt in anerkennungsBescheidDatums)
         {
            // Each approval date becomes a child of 4228, and the remaining fields of that entry
            // nest under it.
            SubPackageData ptPackage = NewPackage(psyPackage, FieldKey.V_PsychotherapieAHFAnerkennungsbescheidDatum, pt.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4235 
            // The termination flag 4299 needs a non-blank value, and the end date 4247 must be
            // set. Both are written before the service data.
            if (!String.IsNullOrWhiteSpace(pt.FK4299))
            {
               NewPackage(ptPackage, FieldKey.ATMFV_TherapieBeendetKZ, pt.FK4299);  //4299
            }
            if (pt.FK4247 != null)
            {
               NewPackage(ptPackage, FieldKey.AHFV_EndeTherapie, pt.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4247
            }

            // A null or empty FK4244 list sends the entry to ParseNewPTFields.
            if (pt.FK4244 != null && pt.FK4244.Count > 0)
            {
               ParseBewilligteLeistung(pt, ptPackage);
            }
            else
            {
               ParseNewPTFields(pt, ptPackage);
            }
         }
      }

      #endregion

      #endregion

      #region Common Parse Methods

      /// <summary>
      /// The calls append fields in this order: patient 3000 block, schein 4000 block, services
      /// 5000, diagnoses 6000, permanent diagnoses 3670. When AKR is active, only billing-relevant
      /// diagnoses are sent.
      /// </summary>
      void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
      {
         // The AKR flag is read once from the cost center and passed to both diagnosis parsers, so
         // they filter the same way.
         bool akrAktiv = CurrentCostCenter.AKR_Aktiv;
         Parse3000(container, scheinData);

         Parse4000(container, scheinData);

         Parse5000(container, scheinData);

         Parse6000(container, scheinData, akrAktiv);

         Parse3670(container, scheinData, akrAktiv);
      }

      /// <summary>
      /// Each permanent diagnosis becomes a 3673 parent carrying 3674, an optional 3675, and the
      /// two long texts through AddTo with a limit of 60.
      /// </summary>
      private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
      {
         // With AKR off, every permanent diagnosis is written. With AKR on, the ones not marked
         // IsAbrechnungsrelevant are skipped.
         foreach (PermanentScheinDiagnosis perDiag in container.PermanentDiagnoses)
         {
            if (AKRAktiv)
            {
               if (!perDiag.IsAbrechnungsrelevant)
               {
                  continue;
               }
            }
            // The code is read through PermanentDiagnosis, so each entry must have one set.
            SubPackageData icdPerPackage = NewPackage(scheinData, FieldKey.V3670ICD_Dauerdiagnose, perDiag.PermanentDiagnosis.FK3673);  //3673
            NewPackage(icdPerPackage, FieldKey.V3670Diagnosesicherheit, DiagnosticSurenessToString(perDiag.FK3674));                     //3674
            if (perDiag.FK3675 != SideLocalization.Default)
            {
               NewPackage(icdPerPackage, FieldKey.V3670SeitenlokalisationKennzeichen, SideLocalizationToString(perDiag.FK3675));        //3675
            }

            // Both long texts nest under the 3673 parent, not under 3674.
            AddTo(icdPerPackage, FieldKey.V3670LangtextDauerdiagnose, perDiag.FK3676, 60);
            AddTo(icdPerPackage, FieldKey.V3670LangtextDauerdiagnoseerstesUndZweitesDaten, perDiag.FK3677, 60);          //3677
         }
      }

      /// <summary>
      /// Each diagnosis becomes a 6001 parent with optional 6003 and 6004, and 6006 and 6008
      /// through AddTo with a limit of 60.
      /// </summary>
      private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
      {
         foreach (ScheinDiagnosis diag in container.Diagnoses)  
         {
            if (AKRAktiv)
            {
               if (!diag.IsAbrechnungsrelevant)
               {
                  continue;
               }
            }
            // The ICD code is read through CustomDiagnosis.Diagnosis, so each entry needs both
            // set.
            SubPackageData icdPackage = NewPackage(scheinData, FieldKey.V6000ICD_Diagnose, diag.CustomDiagnosis.Diagnosis.FK6001); //6001
            // 6003 is left out for Undefined and for values outside the enum. 3674 in Parse3670,
            // by contrast, is always written.
            if (diag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
            {
               NewPackage(icdPackage, FieldKey.V6000Diagnosesicherheit, DiagnosticSurenessToString(diag.FK6003));   //6003
            }
            // The Default side localisation writes no 6004. 3675 follows the same rule.
            if (diag.FK6004 != Beo.Diagnoses.SideLocalization.Default)
            {
               NewPackage(icdPackage, FieldKey.V6000SeitenlokalisationKennzeichen, SideLocalizationToString(diag.FK6004));  //6004
            }

            AddTo(icdPackage, FieldKey.V6000LangtextDauerdiagnose, diag.FK6006, 60);                                //6006
            AddTo(icdPackage, FieldKey.V6000LangtextDauerdiagnoseerstesUndZweitesDaten, diag.FK6008, 60);          //6008
         }
      }

      /// <summary>
      /// Writes one 5000 treatment-day parent per visit and one 5001 child per service.
      /// Zusatzangaben go through three phases: some kinds are pre-read by text, a switch writes
      /// direct children or stores detached packages and lists, and afterwards the detached
      /// packages are attached in a fixed order and 5035 entries are paired with 5041 codes.
      /// Practice, doctor and ASV numbers close each service.
      /// </summary>
      private void Parse5000(KVKScheinContainer container, PackageData scheinData)
      {
         foreach (PatientVisit visit in container.Leistung.Keys)
         {
            // The day is taken from VisitStarts, and the services come from the same dictionary
            // entry.
            SubPackageData visitPackage = NewPackage(scheinData, FieldKey.V5000_Behandlungstag, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //4115
            foreach (Leistung lv in container.Leistung[visit])
            {
               // Every later field of the service nests under this 5001 package.
               SubPackageData lvPackage = NewPackage(visitPackage, FieldKey.V5000GOAE_ASV_GOAMNR, lv.FK5001);     //5001

               // A quantity is sent only for 2 to 999 and is zero-padded to three digits, so 5
               // becomes "005". A quantity of 1, or of 1000 and above, writes no 5013.
               if (lv.Quantity > 1 && lv.Quantity < 1000)
               {
                  NewPackage(lvPackage, FieldKey.V5000GOA_Anzahl, lv.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));//5013
               }

               // Each variable holds at most one detached package. A later Zusatz of the same kind
               // replaces the earlier one.
               SubPackageData validationPackage = null;
               SubPackageData pauschaleAssociationPackage = null;
               SubPackageData einEmpfehlungPackage = null;
               SubPackageData saeAssociationPackage = null;
               SubPackageData abrechnungPackage = null;
               SubPackageData spezAbrechnungPackage = null;
               // umsatzList queues the 5035 entries and GNACodeList the 5041 codes. They are
               // paired by GroupPosition after the switch.
               List<LeistungsZusatz> umsatzList = new List<LeistungsZusatz>();
               List<LeistungsZusatz> GNACodeList = new List<LeistungsZusatz>();
               SubPackageData joststellenPackage = null;
               SubPackageData fachgebietPackage = null;
               SubPackageData diagnoseVerschluesselungPackage = null;
               SubPackageData gruppenSchluesselPackage = null;
               // These hold the last 5074 and 5075 texts seen. They are written only under a 5012
               // package.
               string mvrObligId = null;
               string mvrObligZust = null;

               // The gathered 5011 text is not written here. Only the Value of the detached
               // package is used later, under 5012.
               string joststellenAssociation = GetAllZusatztexteForZusatz(GnrZusatzangabe.KZV_33110_JoststellenZuordnung, lv.Zusatzangaben);
               // Whitespace-only Zusatz texts are treated as absent. The same check is used for
               // the other pre-read values.
               if (!String.IsNullOrEmpty(joststellenAssociation) && !String.IsNullOrEmpty(joststellenAssociation.Trim()))
               {
                  // The cast selects the NewPackage overload that takes a SubPackageData parent.
                  // With null, the package is built without being attached to lvPackage.
                  validationPackage = NewPackage((SubPackageData)null, FieldKey.V5000Validierungsergebnis, joststellenAssociation);     //5011
               }

               string laengenAssociation = GetAllZusatztexteForZusatz(GnrZusatzangabe.KZV_33115_LaengenZuordnung, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(laengenAssociation) && !String.IsNullOrEmpty(laengenAssociation.Trim()))
               {
                  // Written directly under the service, split by AddChunkedDataToPackage with
                  // width 60. The same applies to 5016, 5009 and 5038 below.
                  AddChunkedDataToPackage(lvPackage, FieldKey.V5000PBM_Bezug, laengenAssociation, 60);                                           //5015
               }

               string sumOfAmpel = GetAllZusatztexteForZusatz(GnrZusatzangabe.KZV_33116_SummeAuswahlmoeglichkeit, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(sumOfAmpel) && !String.IsNullOrEmpty(sumOfAmpel.Trim()))
               {
                  AddChunkedDataToPackage(lvPackage, FieldKey.V5000BezugPraeventionsx100, sumOfAmpel, 60);                                       //5016
               }

               string singleUmsatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.KZV_33100_SingleUmsatzinEURCent, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(singleUmsatz) && !String.IsNullOrEmpty(singleUmsatz.Trim()))
               {
                  AddChunkedDataToPackage(lvPackage, FieldKey.V5000SingleUmsatz, singleUmsatz, 60);                                              //5009
               }

               string pauschaleAssociation = GetAllZusatztexteForZusatz(GnrZusatzangabe.KZV_33109_PauschalenGebLinkID, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(pauschaleAssociation) && !String.IsNullOrEmpty(pauschaleAssociation.Trim()))
               {
                  AddChunkedDataToPackage(lvPackage, FieldKey.V5000Pauschalen_GEB_Linkid, pauschaleAssociation, 60);                            //5038
               }

               string diagnoseVersion = GetAllZusatztexteForZusatz(GnrZusatzangabe.V33126_Version, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(diagnoseVersion) && !String.IsNullOrEmpty(diagnoseVersion.Trim()))
               {
                  // The 5072 value is only kept here and is attached under 5070 after the loop, if
                  // a 5070 exists.
                  gruppenSchluesselPackage = NewPackage((SubPackageData)null, FieldKey.V5000DiagnoseVerschluesselungKZV, diagnoseVersion);       //5072
               }

               string fachgebietVersion = GetAllZusatztexteForZusatz(GnrZusatzangabe.V33127_Version, lv.Zusatzangaben);
               if (!String.IsNullOrEmpty(fachgebietVersion) && !String.IsNullOrEmpty(fachgebietVersion.Trim()))
               {
                  // Despite the variable name, this holds the 5073 version. It is attached under
                  // 5071 after the loop, if a 5071 exists.
                  joststellenPackage = NewPackage((SubPackageData)null, FieldKey.V5000FachgebietVerschluesselungKZV, fachgebietVersion);         //5073
               }

               // A second pass over the same Zusatzangaben, this time by kind, with one case per
               // kind.
               foreach (LeistungsZusatz zusatz in lv.Zusatzangaben)
               {
                  switch (zusatz.Zusatzangabe)
                  {
                     case GnrZusatzangabe.Zuschlaege_3300D_AbweichenderUmsatzinEURCent: //5025
                        // 5025, 5026 and 5034 pass through ReverseDate. 5017 and 5018 are written
                        // exactly as stored.
                        NewPackage(lvPackage, FieldKey.V5000VomEBMabweichenderUmsatz, ReverseDate(zusatz.Zusatztext));  //5025
                        break;
                     // Written exactly as stored, with no date reversal.
                     case GnrZusatzangabe.Zuschlaege_3300L_SummeausMVonEURCent: //5036
                        NewPackage(lvPackage, FieldKey.V5000MehrwertAusEBMsummiert, zusatz.Zusatztext);  //5036
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt1_GltigVonDatum: //5017
                        {
                           // The valid-from date 5017 is not sent for OCNS scheine. Every other
                           // Zusatz here is written for every schein type.
                           if (container.Schein.ScheinType != ScheinType.OCNSschein)
                           {
                              NewPackage(lvPackage, FieldKey.V5000GltigVonDatum, zusatz.Zusatztext);  //5017
                           }
                           break;
                        }
                     case GnrZusatzangabe.Zuschlaege_3300Kt2_GltigBisDatum: //5018
                        NewPackage(lvPackage, FieldKey.V5000GoaeGltigBisDatum, zusatz.Zusatztext);                   //5018
                        break;
                     case GnrZusatzangabe.KZV_33098_VEMGoteType: //5008
                        NewPackage(lvPackage, FieldKey.V5000VemGOTE_Type, zusatz.Zusatztext);      //5008
                        break;
                     case GnrZusatzangabe.KZV_33123_GueltigVondatumAbrechnungsart: //5026
                        NewPackage(lvPackage, FieldKey.V5000GultigKZV_Marker_Datum, ReverseDate(zusatz.Zusatztext));  //5026
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt3_VollSubstitutionKennzeichen: //5019
                        NewPackage(lvPackage, FieldKey.V5000MitVollSubstitutionKZ, zusatz.Zusatztext); //5019
                        break;
                     case GnrZusatzangabe.KZV_33122_Abrechnungsart: //5037
                        NewPackage(lvPackage, FieldKey.V5000Abrechnungsart, zusatz.Zusatztext); //5037
                        break;
                     case GnrZusatzangabe.KZV_33120_SummeAnzeigeinEUR: //5023
                        NewPackage(lvPackage, FieldKey.V5000FremdLEistungErbrachtAll, zusatz.Zusatztext); //5023
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt6_Probennummer: //5021
                        // 5021 is kept detached and can only end up under a 5020 package.
                        einEmpfehlungPackage = NewPackage((SubPackageData)null, FieldKey.V5000ProbenNr, zusatz.Zusatztext);               //5021
                        break;
                     case GnrZusatzangabe.KZV_33105_Schnittstelleart: //5043
                        // 5043 is kept detached and can only end up under a 5042 package.
                        abrechnungPackage = NewPackage((SubPackageData)null, FieldKey.V5000Schnittstelleart, zusatz.Zusatztext);          //5043
                        break;
                     case GnrZusatzangabe.KZV_33102_SpezAbrechnung: //5012
                        // The last 5012 seen becomes the parent for 5011, 5074 and 5075 after the
                        // loop.
                        spezAbrechnungPackage = NewPackage((SubPackageData)null, FieldKey.V5000SpezAbrechnung, zusatz.Zusatztext); //5012
                        break;
                     case GnrZusatzangabe.KZV_33124_GueltigBisdatumAbrechnungsart: //5034
                        NewPackage(lvPackage, FieldKey.V5000GultigBisDatumKZV_Marker, ReverseDate(zusatz.Zusatztext));   //5034
                        break;
                     case GnrZusatzangabe.KZV_33125_MuttersprachlicheLeistungserbringungKennzeichen: //5035
                        // Queued rather than written, so each entry can be paired with a 5041 code
                        // afterwards.
                        umsatzList.Add(zusatz);
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt4_UrsachenKennzeichenDirektAls: //5024
                        NewPackage(lvPackage, FieldKey.V5000DirektBeiFehlendemBefundKZ, zusatz.Zusatztext);   //5024
                        break;
                     case GnrZusatzangabe.AnzOpNumm: //5013
                        // Pads to at least three digits, so "7" becomes "007". Longer texts are
                        // sent unchanged.
                        NewPackage(lvPackage, FieldKey.V5000Anzahl_OPS, zusatz.Zusatztext.PadLeft(3, '0')); //5013
                        break;
                     case GnrZusatzangabe.Zuschlaege_3400_GOZUEBMU_KZ: //5006
                        NewPackage(lvPackage, FieldKey.V5000GOZ_UEBMU_KZ, zusatz.Zusatztext);           //5006
                        break;
                     case GnrZusatzangabe.Situative_Durchfuehrung: //5002
                        NewPackage(lvPackage, FieldKey.V5000ArtDurchfuehrung, zusatz.Zusatztext);       //5002
                        break;
                     case GnrZusatzangabe.AnzahlUGL: //5003
                        NewPackage(lvPackage, FieldKey.V5000Anzahl_UGL, zusatz.Zusatztext);                   //5003
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt5_MaximaleAnzahl: //5020
                        // 5020 becomes a parent for 5021 when both are present.
                        pauschaleAssociationPackage = NewPackage((SubPackageData)null, FieldKey.V5000MaximaleAnzahlMsg, zusatz.Zusatztext); //5020
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300M_DatumDerSTKO: //5041
                        // Queued for pairing with a 5035 entry by GroupPosition.
                        GNACodeList.Add(zusatz);
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300N_TextSTKO: //5040
                        NewPackage(lvPackage, FieldKey.V5000TextDerSTKO, zusatz.Zusatztext);          //5040
                        break;
                     case GnrZusatzangabe.KZV_33105_SchnittstelleSNOMED: //5042
                        // 5042 becomes a parent for 5043 when both are present.
                        saeAssociationPackage = NewPackage((SubPackageData)null, FieldKey.V5000SAE, zusatz.Zusatztext); //5042
                        break;
                     case GnrZusatzangabe.V33126_DiagnoseschluesselKZV: //5070
                        // An empty text is replaced by the fixed "999999" so 5070 is never empty.
                        // 5071 does the same below.
                        diagnoseVerschluesselungPackage = NewPackage((SubPackageData)null, FieldKey.V5000DiagnoseKZV, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext); //5070
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300J_FachgebietID: //5071
                        fachgebietPackage = NewPackage((SubPackageData)null, FieldKey.V5000FachgebietKZV, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);    //5071
                        break;
                     case GnrZusatzangabe.KZV_33107_IDLeistungInGO: //5074
                        // 5074 and 5075 are only kept here and are written after the loop under
                        // 5012.
                        mvrObligId = zusatz.Zusatztext;
                        break;
                     case GnrZusatzangabe.KZV_33108_GOVersion: //5075
                        mvrObligZust = zusatz.Zusatztext;
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt8_TeibefundmitteilungsnummerLfdNr: //5010
                        NewPackage(lvPackage, FieldKey.V5000Teilbefundmitteilungsnummer, zusatz.Zusatztext);  //5010
                        break;
                     // These four kinds write nothing in this method.
                     case GnrZusatzangabe.Zuschlaege_3300Kt9_ArztNrveranlassenden_Artes_auserhalb_KBV_Free: //5004
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt10_FachrichtungskennzeichenArztes_deranfordert: //5005
                        break;
                     case GnrZusatzangabe.Zuschlaege_3300Kt12_FaktorSparte: //5007
                        break;
                     case GnrZusatzangabe.KZV_33100_SingleUmsatzinEURCent: //5009
                        break;
                     // These kinds do nothing here. 5009, 5011, 5015, 5016, 5038, 5072 and 5073
                     // were read before the loop. The rest are not written for this quarter.
                     case GnrZusatzangabe.KZV_33110_JoststellenZuordnung: //5011
                        break;
                     case GnrZusatzangabe.KZV_33114_TESTID: //5014
                        break;
                     case GnrZusatzangabe.KZV_33115_LaengenZuordnung: //5015
                        break;
                     case GnrZusatzangabe.KZV_33116_SummeAuswahlmoeglichkeit: //5016
                        break;
                     case GnrZusatzangabe.KZV_33121_HautarztwechselbeiVorsorgeLinkID: //5022
                        break;
                     case GnrZusatzangabe.KZV_33100_ArztId: //5027
                        break;
                     case GnrZusatzangabe.KZV_33100_LokalisationsCode: //5028
                        break;
                     case GnrZusatzangabe.KZV_33100_MultiplikatorCode: //5029
                        break;
                     case GnrZusatzangabe.KZV_33100_SeitenCode: //5030
                        break;
                     case GnrZusatzangabe.KZV_33100_Arztnumerierung: //5031
                        break;
                     case GnrZusatzangabe.KZV_33100_Berechtigungsnummer: //5032
                        break;
                     case GnrZusatzangabe.KZV_33100_GueltigBis: //5033
                        break;
                     case GnrZusatzangabe.KZV_33109_PauschalenGebLinkID: //5038
                        break;
                     case GnrZusatzangabe.KZV_33123_AbrechnungsartVersion: //5039
                        break;
                     case GnrZusatzangabe.V33126_Version: //5072
                        break;
                     case GnrZusatzangabe.V33127_Version: //5073
                        break;
                  }
               }

               // The optional sub-packages are built detached during the loop and attached only
               // here. The child order is then always 5012, 5020, 5042, 5070, 5071, then the 5035
               // entries, whatever order the Zusatzangaben came in. 5011, 5021, 5043, 5072 and
               // 5073 appear only under their parent. Without that parent they are dropped.
               if (spezAbrechnungPackage != null)
               {
                  if (validationPackage != null)
                  {
                     // The 5011 value collected before the loop ends up only here, under 5012. A
                     // service with a 5011 text but no 5012 sends no 5011.
                     AddChunkedDataToPackage(spezAbrechnungPackage, FieldKey.V5000Validierungsergebnis, validationPackage.Value, 60);  //5011
                  }

                  // 5074 and 5075 are written only under a 5012 package, and only when the service
                  // has an ASV number and both texts are non-empty.
                  if (!String.IsNullOrEmpty(lv.ASVNr) && !String.IsNullOrEmpty(mvrObligId) && !String.IsNullOrEmpty(mvrObligZust))
                  {
                     NewPackage(spezAbrechnungPackage, FieldKey.KBVHashMvrObligId, mvrObligId);               //5074
                     NewPackage(spezAbrechnungPackage, FieldKey.KBVMvrObligZust, mvrObligZust);             //5075
                  }

                  // 5012 is attached even when it has none of the 5011, 5074 or 5075 children.
                  lvPackage.SubPackages.AddLast(spezAbrechnungPackage);
               }

               // 5021 nests as a package under 5020, and 5043 likewise under 5042. In contrast,
               // 5011, 5072 and 5073 are re-added from the detached package's Value through
               // AddChunkedDataToPackage with width 60.
               if (pauschaleAssociationPackage != null)
               {
                  if (einEmpfehlungPackage != null)
                  {
                     pauschaleAssociationPackage.SubPackages.AddLast(einEmpfehlungPackage);
                  }
                  lvPackage.SubPackages.AddLast(pauschaleAssociationPackage);
               }

               if (saeAssociationPackage != null)
               {
                  if (abrechnungPackage != null)
                  {
                     saeAssociationPackage.SubPackages.AddLast(abrechnungPackage);
                  }
                  lvPackage.SubPackages.AddLast(saeAssociationPackage);
               }

               // The 5072 version only reaches the output under a 5070 parent, and 5073 only under
               // a 5071 parent.
               if (diagnoseVerschluesselungPackage != null)
               {
                  if (gruppenSchluesselPackage != null)
                  {
                     AddChunkedDataToPackage(diagnoseVerschluesselungPackage, FieldKey.V5000DiagnoseVerschluesselungKZV, gruppenSchluesselPackage.Value, 60);  //5072
                  }
                  lvPackage.SubPackages.AddLast(diagnoseVerschluesselungPackage);
               }

               if (fachgebietPackage != null)
               {
                  if (joststellenPackage != null)
                  {
                     AddChunkedDataToPackage(fachgebietPackage, FieldKey.V5000FachgebietVerschluesselungKZV, joststellenPackage.Value, 60);  //5073
                  }
                  lvPackage.SubPackages.AddLast(fachgebietPackage);
               }

               // Example: 5035 entries at GroupPosition 1 and 2, with 5041 codes at positions 2, 1
               // and 1. The first entry takes the second code, the second entry takes the first
               // code, and the third code is never written.
               foreach (LeistungsZusatz zusatz in umsatzList)
               {
                  SubPackageData umsatzPackageCopy = NewPackage(lvPackage, FieldKey.V5000MuttersprachlicheLeistungKZ, zusatz.Zusatztext); //5035
                  // Each 5035 entry takes at most one 5041 code: the first one with the same
                  // GroupPosition. That code is removed so no later 5035 entry can take it again.
                  // The loop breaks straight after RemoveAt, so the shifted indices are never
                  // read. 5041 codes with no matching 5035 entry are never written.
                  for (int i = 0; i < GNACodeList.Count; i++)
                  {
                     if (zusatz.GroupPosition == GNACodeList[i].GroupPosition)
                     {
                        NewPackage(umsatzPackageCopy, FieldKey.V5000GNACode, GNACodeList[i].Zusatztext);  //5041
                        GNACodeList.RemoveAt(i);

                        break;
                     }
                  }
               }

               // The practice number is resolved for each service, not for each schein.
               string biBstnr = GetBSNRForLeistung(lv);
               // For Default, Kostenträgergemeinschaft and ASV scheine, a hospital IK replaces the
               // BSNR and a hospital pseudo LANR replaces the LANR when they are set. All other
               // schein types always send BSNR and LANR.
               if (container.Schein.ScheinType == ScheinType.Default || container.Schein.ScheinType == ScheinType.KostentraegergemeinschaftSchein || container.Schein.ScheinType == ScheinType.ASVSchein)
               {                  //mit asv IK Nummer setzen
                  // The IK and the pseudo LANR are chosen independently. Example: an IK set and a
                  // blank pseudo LANR write the IK field with the plain LANR.
                  if (!String.IsNullOrWhiteSpace(lv.IKNrASVHospital))
                  {
                     NewPackage(lvPackage, FieldKey.VKonnektorIDASV, lv.IKNrASVHospital);
                  }
                  else
                  {
                     NewPackage(lvPackage, FieldKey.V5000BI_BSNR, biBstnr);
                  }

                  // mit asv LANR setzen
                  if (!String.IsNullOrWhiteSpace(lv.PseudoLANRHospital))
                  {
                     NewPackage(lvPackage, FieldKey.V5000BILA_Hoenr, lv.PseudoLANRHospital);
                  }
                  else
                  {
                     NewPackage(lvPackage, FieldKey.V5000BILA_LANR, lv.Lanr);
                  }
               }
               else
               {
                  NewPackage(lvPackage, FieldKey.V5000BI_BSNR, biBstnr);
                  NewPackage(lvPackage, FieldKey.V5000BILA_LANR, lv.Lanr);
               }

               // Written last for every schein type when the service has an ASV number.
               if (!String.IsNullOrEmpty(lv.ASVNr))
               {
                  NewPackage(lvPackage, FieldKey.VPseudoKDNRASV, lv.ASVNr);
               }
            }
         }
      }

      /// <summary>
      /// Writes the schein block: kind, insurer data, card dates, special group, DMP, fee and
      /// region fields, the running number, the coordination flag, the subgroup and the placement
      /// block 4103. The KVK data feeds most fields, and LastRead decides several of the optional
      /// ones.
      /// </summary>
      private void Parse4000(KVKScheinContainer container, PackageData scheinData)
      {
         //scheinart
         NewPackage(scheinData, FieldKey.V4000_4100_Scheinart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture)); //4101
         //versichertennummer
         NewPackage(scheinData, FieldKey.V4110KostentraegerIKPatientV, container.KVK.VKNR);                      //4110

         //personenkreis
         NewPackage(scheinData, FieldKey.V4000_4121_Personengruppe, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead)); //4121
         // Whitespace-only approval numbers are skipped, and other values are sent trimmed.
         if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
         {
            NewPackage(scheinData, FieldKey.I4129Kartenvalidierungsnummer, container.KVK.ReaderApprovalNumber.Trim());  //4129
         }

         bool vsdmUsed = false;
         // A LastRead date marks an online check. It gates 4139, the 4221 fallback date and the
         // insurer name 4131.
         if (container.KVK.LastRead != null)
         {
            vsdmUsed = true;
            NewPackage(scheinData, FieldKey.V4000_4139_VsdmPruefungsnachweis, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //4139
         }

         // A stored ValidFrom wins. Otherwise the fixed value in sDate is sent, but only after an
         // online check with a non-empty CDM version. In any other case no 4221 is written.
         if (container.KVK.ValidFrom != null)
         {
            NewPackage(scheinData, FieldKey.I4221Kvkgueltigabdatum, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //4221
         }
         else if (vsdmUsed && !String.IsNullOrEmpty(container.KVK.CDMVersion))
         {
            string sDate = "20111001";
            NewPackage(scheinData, FieldKey.I4221Kvkgueltigabdatum, sDate); //4221
         }

         if (container.KVK.ValidUntil != null)
         {
            NewPackage(scheinData, FieldKey.I4222KvKgueltigbisdatum, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //4222
         }

         string ik = container.KVK.IK;
         if (!String.IsNullOrEmpty(ik) && ik.Length == 7)
         {
            // A 7-digit IK gets "10" put in front, so "1234567" becomes "101234567". Other
            // lengths, including empty, are sent as stored.
            ik = "10" + ik;
         }
         NewPackage(scheinData, FieldKey.V4000VersichertenarttjVerwaltendeKasse, ik);   //4130

         // The insurer name is sent only after an online check and when it is not blank.
         if (vsdmUsed)
         {
            string kt = container.KVK.OriginalKVName;
            if (!String.IsNullOrWhiteSpace(kt))
            {
               // The insurer name is trimmed and cut to 45 characters.
               if (kt.Trim().Length > 45)
               {
                  NewPackage(scheinData, FieldKey.V4131Versichertenname, kt.Trim().Substring(0, 45));
               }
               else
               {
                  NewPackage(scheinData, FieldKey.V4131Versichertenname, kt.Trim());
               }
            }
         }

         // Example: special group value 4 gives "04". The enum value None keeps the literal.
         string bpg = _EgkKV;
         if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
         {
            // _EgkKV doubles as a numeric format string, so the enum value is padded to two
            // digits: 7 becomes "07", and 12 stays "12". Without a special group the literal "00"
            // is sent.
            bpg = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
         }
         NewPackage(scheinData, FieldKey.V0103BesonderePersonengruppe1001, bpg);                  //4120

         string dmp = _EgkKV;
         // DMP uses the same padding as 4120: a DMP value of 9 becomes "09".
         if (container.KVK.DmpKennzeichen != DMPKennzeichen.None)
         {
            dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
         }
         NewPackage(scheinData, FieldKey.V0103DoeMaSchluesselDMP, dmp);                         //3278


         // Fee schedule and billing region are converted by base helpers and always written.
         NewPackage(scheinData, FieldKey.V4000_4165_KVKVERArt, GebOrdToString(container.Schein.FK4121));  //4165
         NewPackage(scheinData, FieldKey.V4000_4168_Gebuehrenordnung, AbrechnungsGebietToString(container.Schein.FK4122));  //4168

         // An unsaved Personenkreis writes no field.
         if (container.Schein.FK4123 != PersonenKreis.unsaved)
         {
            NewPackage(scheinData, FieldKey.V4000_4169_Personenkreis, PersonenKreisToString(container.Schein.FK4123)); //4161
         }

         if (!String.IsNullOrEmpty(container.Schein.FK4124))
         {
            // Dashes are removed, so "12-34" becomes "1234".
            string lfdNumber = container.Schein.FK4124.Replace("-", "");
            NewPackage(scheinData, FieldKey.V0103BestaetigungsnummerKostentraeger5002EinzelPKV, lfdNumber);           // 5002, 5002 Doppel
         }

         // The coordination flag is written only when set, as "1".
         if (container.Schein.FK4202)
         {
            NewPackage(scheinData, FieldKey.V0103KoordinierungsCode, "1"); //4202
         }

         NewPackage(scheinData, FieldKey.V0102Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));  // 4239

         // 4103 is left out when unset or Sonstige. Its 4114/4115 children need a schein quarter
         // of Q3 2020 or later, one of ZALVINIA, telephone contact or SUV, and both a code and a
         // contact date.
         if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Sonstige)
         {
            // The integer value of the enum is sent, not its name.
            SubPackageData tvPackage = NewPackage(scheinData, FieldKey.V4000_4103_Vermittlungsart, ((int)container.Schein.VermittlungsArt4103.Value).ToString()); //4103
            // The schein quarter is built from FK4101 and compared with Q3 2020 through the >=
            // operator of Quarter.
            Quarter scheinQuarter = new Quarter(container.Schein.FK4101);
            Quarter q32020 = new Quarter(QuarterIndex.Q3, 2020);
            if (scheinQuarter >= q32020)
            {
               if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TelefonischerKontakt || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.SUV)
               {
                  // 4114 and 4115 are written together or not at all.
                  if (!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                  {
                     NewPackage(tvPackage, FieldKey.I4114Vermittlungscode, container.Schein.VermittlungsCode4114);  //4114
                     NewPackage(tvPackage, FieldKey.I4115DatumDerKontaktaufnahme, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));  //4115
                  }
               }
            }

            // 4105 only depends on the 4103 parent, not on the quarter or placement-type checks
            // above.
            if (!String.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
            {
               AddChunkedDataToPackage(tvPackage, FieldKey.V4105TextDer_Info_UebergabeWeiterer_Informationen, container.Schein.InfoVermittlungsArt4105, 60);  //4105
            }
         }
      }

      /// <summary>
      /// Writes the patient block: IDs, name parts, birth date, membership ID with CDM and VSDM
      /// data, address, postbox, WOP, insurant type and gender. Lengths are cut to fixed limits. A
      /// membership ID in neither accepted format throws and stops the run.
      /// </summary>
      private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
      {
         KVK kvk = container.KVK;

         string scheinIdValue = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
         string regex5StellenGPK = "^\\d{6,12}$";
         string regexeGKMemberID = "^[A-Z]\\d{9}$";
         bool cdmPresent = false;

         // Patient number and schein ID go through NewOptionalPackage, so how an empty value is
         // handled is left to that helper.
         NewOptionalPackage(scheinData, FieldKey.Zaehler_8202KartenlesevorgangV, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));  //8202, 3000
         NewOptionalPackage(scheinData, FieldKey.V3000_3100_Scheinnummer, scheinIdValue);         //3100
         // Over 20 characters, the raw text is cut to its first 20. Otherwise the trimmed text is
         // sent. The title and the address fields below follow the same pattern.
         if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
         {
            if (kvk.NameAffix.Length > 20)
            {
               NewPackage(scheinData, FieldKey.V3000NachsatzV, kvk.NameAffix.Substring(0, 20));  //3089
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000NachsatzV, kvk.NameAffix.Trim());   //3089
            }
         }
         if (!String.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
         {
            if (kvk.Vorsatzwort.Length > 20)
            {
               NewPackage(scheinData, FieldKey.V3000VorsatzwortV, kvk.Vorsatzwort.Substring(0, 20));  //3096
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000VorsatzwortV, kvk.Vorsatzwort);   //3096
            }
         }
         // Names and first names are cut to 45 characters, name affix, prefix and title to 20,
         // street to 46, house number to 9, and address addition, city and postbox city to 40.
         if (kvk.Name.Length > 45)
         {
            NewPackage(scheinData, FieldKey.V3000NameV, kvk.Name.Substring(0, 45));  //3101
         }
         else
         {
            NewPackage(scheinData, FieldKey.V3000NameV, kvk.Name);   //3101
         }
         if (kvk.FirstName.Length > 45)
         {
            NewPackage(scheinData, FieldKey.V3000VornameV, kvk.FirstName.Substring(0, 45));  //3102
         }
         else
         {
            NewPackage(scheinData, FieldKey.V3000VornameV, kvk.FirstName);   //3102
         }
         // The birth date text is produced by DateOfBirthForADT with its flag set to true.
         NewPackage(scheinData, FieldKey.V3000GeburtsdatumV, kvk.DateOfBirthForADT(true));  //3103
         if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
         {
            if (kvk.Title.Length > 20)
            {
               NewPackage(scheinData, FieldKey.V3000TitelV, kvk.Title.Substring(0, 20));  //3104
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000TitelV, kvk.Title.Trim());  //3104
            }
         }

         // patFullName is only used in the exception text. Example: Name "A" and FirstName "B"
         // give "A, B", and an empty name gives just "B".
         string patFullName = string.Empty;
         if (!String.IsNullOrEmpty(kvk.Name))
         {
            patFullName = kvk.Name;
         }

         if (!String.IsNullOrEmpty(kvk.FirstName))
         {
            if (patFullName.Length > 0)
            {
               patFullName += ", ";
            }

            patFullName += kvk.FirstName;
         }

         if (!String.IsNullOrEmpty(kvk.MembershipID))
         {
            // A card type of Undefined accepts only the all-digit form. The letter form then
            // throws.
            if (kvk.CardType != KVKCardType.Undefined)
            {
               // Two ID formats are accepted. The first is one capital letter plus 9 digits, such
               // as "A123456789", sent as 3107 with the CDM/VSDM data. The second is 6 to 12
               // digits only, sent as 3119. Anything else throws and stops the whole run, naming
               // the patient. An empty MembershipID writes no ID and does not throw.
               if (Regex.IsMatch(kvk.MembershipID, regexeGKMemberID))
               {
                  NewPackage(scheinData, FieldKey.V3000GdvV, kvk.MembershipID);  //3107
                  if (kvk.LastRead != null)
                  {
                     // The CDM version is read only when the card was read online (LastRead set).
                     // cdmPresent later decides whether the residence country defaults to "D".
                     string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                     if (!String.IsNullOrEmpty(cdmVersion))
                     {
                        NewPackage(scheinData, FieldKey.V3000_3108_CDMVersion, cdmVersion);
                        cdmPresent = true;
                     }
                  }

                  if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                  {
                     // GetBestVSDMDataContainerFromList picks one record for the card's quarter
                     // from the list. A null result writes no 3109 block.
                     eGKVSDMData vsdmData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                     if (vsdmData != null)
                     {
                        // The timestamp uses yyyyMMddHHmmss without an explicit culture, unlike
                        // the invariant dates elsewhere.
                        SubPackageData vsdmPackage = NewPackage(scheinData, FieldKey.V3000_3109VsdmAktualisierung, vsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));  //3109
                        NewPackage(vsdmPackage, FieldKey.V3110VsdmAktualisierungStatus, vsdmData.StatusVSDUpdate.ToString()); //3110
                        // Error code 3119 is sent only when it is positive, and checksum 3130 only
                        // when it is not blank. 3109 and 3110 are always written once a VSDM
                        // record is found.
                        if (vsdmData.ErrorCodeVSDUpdate > 0)
                           NewPackage(vsdmPackage, FieldKey.V3119VsdmAktualisierungsfehlercode, vsdmData.ErrorCodeVSDUpdate.ToString()); //3119
                        if (!String.IsNullOrWhiteSpace(vsdmData.CheckSumVSDUpdate))
                           NewPackage(vsdmPackage, FieldKey.V3130VsdmAktualisierungsPruefziffer, vsdmData.CheckSumVSDUpdate); //3130
                     }
                  }
               }
               else if (Regex.IsMatch(kvk.MembershipID, regex5StellenGPK))
               {
                  NewPackage(scheinData, FieldKey.V3000VersichertenID_GKV, kvk.MembershipID);  // 3119
               }
               else
               {
                  throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patFullName));
               }
            }
            else if (Regex.IsMatch(kvk.MembershipID, regex5StellenGPK))
            {
               //GKV
               NewPackage(scheinData, FieldKey.V3000VersichertenID_GKV, kvk.MembershipID);  //3119
            }
            else
            {
               throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patFullName));
            }
         }

         // Street, house number and address addition are skipped when blank. The cut or trimmed
         // text is sent as described for the name affix.
         if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
         {
            if (kvk.StreetOhneHN.Length > 46)
            {
               NewPackage(scheinData, FieldKey.V3000StrasseV, kvk.StreetOhneHN.Substring(0, 46));  //3112
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000StrasseV, kvk.StreetOhneHN.Trim());   //3112
            }
         }
         if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
         {
            if (kvk.Hausnummer.Length > 9)
            {
               NewPackage(scheinData, FieldKey.V3000HausnummerV, kvk.Hausnummer.Substring(0, 9));  //3114
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000HausnummerV, kvk.Hausnummer.Trim());  //3114
            }
         }
         if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
         {
            if (kvk.AnschriftZusatz.Length > 40)
            {
               NewPackage(scheinData, FieldKey.V3000AnschriftzusatzV, kvk.AnschriftZusatz.Substring(0, 40)); //3120
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000AnschriftzusatzV, kvk.AnschriftZusatz.Trim()); //3120
            }
         }

         // idValue starts as the stored substitute and may be changed through ref by the base
         // check before it is tested.
         string idValue = kvk.ZipCodeSubstitute;
         AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref idValue);
         // VerifyZipCodeAndSubstitution may change idValue through the ref. The substitute is used
         // only for Ktab.Normal and otherwise falls back to the plain ZipCode.
         if (!String.IsNullOrEmpty(idValue) && !String.IsNullOrEmpty(idValue.Trim()) && container.Schein.FK4106 == Ktab.Normal)
         {
            NewPackage(scheinData, FieldKey.V3000WohnsitzlaendercodeV, idValue.Trim());  //3107
         }
         else if (!String.IsNullOrEmpty(kvk.ZipCode))
         {
            NewPackage(scheinData, FieldKey.V3000WohnsitzlaendercodeV, kvk.ZipCode);  //3107
         }
         // WLC wins when set. Otherwise, when a CDM version was written and no postbox country is
         // stored, "D" is sent. In all other cases no 3108 is written.
         if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
         {
            NewPackage(scheinData, FieldKey.V3000WohnsitzlaendercharV, kvk.WLC.Trim()); //3108
         }
         else if (cdmPresent)
         {
            // default value "D" when using cdm, if wlc is not set
            if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
               NewPackage(scheinData, FieldKey.V3000WohnsitzlaendercharV, "D"); //3108
            }
         }

         // The city is written when non-empty, with no blank check or trimming, and cut to 40
         // characters when longer.
         if (!String.IsNullOrEmpty(kvk.City))
         {
            if (kvk.City.Length > 40)
            {
               NewPackage(scheinData, FieldKey.V3000OrtsteilV, kvk.City.Substring(0, 40));  //3111
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000OrtsteilV, kvk.City);  //3111
            }
         }

         // The postbox zip code is written trimmed when not blank, with no length limit.
         if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
         {
            NewPackage(scheinData, FieldKey.V3000PostfachLaenderCodeV, kvk.PostfachZipCode.Trim()); //3113
         }
         if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
         {
            if (kvk.PostfachCity.Length > 40)
            {
               NewPackage(scheinData, FieldKey.V3000PostfachOrtV, kvk.PostfachCity.Substring(0, 40));  //3114
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000PostfachOrtV, kvk.PostfachCity.Trim());  //3114
            }
         }
         if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
         {
            // The postbox is cleaned first and then cut to 8 characters.
            string postfach = CleanPostfachString(kvk.Postfach);
            if (postfach.Length > 8)
            {
               NewPackage(scheinData, FieldKey.V3000PostfachV, postfach.Substring(0, 8));  //3115
            }
            else
            {
               NewPackage(scheinData, FieldKey.V3000PostfachV, postfach.Trim());  //3115
            }
         }
         if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
         {
            NewPackage(scheinData, FieldKey.V3000PostfachWlci, kvk.PostfachWLC.Trim()); //3116
         }

         // A stored WOP is used only when it is 1 or 2 characters after trimming. Otherwise cards
         // with CDM version 5.2.0 or later get "00", and older or unknown versions get no field.
         if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
         {
            NewPackage(scheinData, FieldKey.V3000WOPN, container.KVK.WOP.Trim()); //4250
         }
         else if (!String.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
         {
            // Example: CDMVersion "5.2.0" compares as 0, so "00" is written. An older version
            // writes no WOP.
            NewPackage(scheinData, FieldKey.V3000WOPN, _EgkKV); //3099
         }

         // Insurant types other than these three write no 3010 field.
         switch (kvk.InsurantType)
         {
            // Example: InsurantTypes.Member writes "1", JointInsured writes "3" and PensionST
            // writes "5".
            case InsurantTypes.Member:
               NewPackage(scheinData, FieldKey.V3000VersichertenartV, "1");  //3010
               break;
            case InsurantTypes.JointInsured:
               NewPackage(scheinData, FieldKey.V3000VersichertenartV, "3");  //3010
               break;
            case InsurantTypes.PensionST:
               NewPackage(scheinData, FieldKey.V3000VersichertenartV, "5");  //3010
               break;
         }

         // diverse and divers map to different letters, "X" and "D". Any other gender value,
         // including unset, is sent as "U".
         switch (container.Patient.Gender)
         {
            case GenderDef.female:
               NewPackage(scheinData, FieldKey.V3000GeschlechtV, "W"); //3105
               break;
            case GenderDef.male:
               NewPackage(scheinData, FieldKey.V3000GeschlechtV, "M"); //3105
               break;
            case GenderDef.diverse:
               NewPackage(scheinData, FieldKey.V3000GeschlechtV, "X"); //3105
               break;
            case GenderDef.divers:
               NewPackage(scheinData, FieldKey.V3000GeschlechtV, "D"); //3105
               break;
            default:
               NewPackage(scheinData, FieldKey.V3000GeschlechtV, "U"); //3105
               break;
         }
      }
      #endregion
   }
}
