using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.RoundRobin;

using GnrZusatzangabe = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    class ParserMethod12017 : AbstractParserMethod
    {
        public ParserMethod12017(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region ADT

        #region Parse /ADT.9

        internal override PackageData ParseAdt9()
        {
            return new PackageData{Type = PackageDataType.ADT9};
        }
        #endregion

        #region Parse /ADT.0

        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.ADT0;


            NewPackage(package, FieldKey.Nachrichtnummer, adt0Info.KbvNumber);

            NewPackage(package, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR(true));
           
            NewPackage(package, FieldKey.VersionSatzbeschreibung, adt0Info.FK9212);

            NewPackage(package, FieldKey.IKKostentraeger, adt0Info.Fk0102);

            NewPackage(package, FieldKey.NameSoftwareverantwortlicher, adt0Info.Fk0121);

            NewPackage(package, FieldKey.Nachname, adt0Info.Fk0122);

            NewPackage(package, FieldKey.Vorname, adt0Info.Fk0123);

            NewPackage(package, FieldKey.Strasse, adt0Info.Fk0124);

            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.Telefon, adt0Info.Fk0125);
            }

            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.EmailSoftwareverantwortlicher, adt0Info.Fk0111);
            }

            NewPackage(package, FieldKey.Postleitzahl, adt0Info.Fk0126);

            NewPackage(package, FieldKey.Ort, adt0Info.Fk0127);

            NewPackage(package, FieldKey.BankZahlung, adt0Info.Fk0128);

            NewPackage(package, FieldKey.BankName, adt0Info.Fk0129);

            NewPackage(package, FieldKey.BankKontonummer, adt0Info.Fk0130);

            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.BankBankleitzahl, adt0Info.Fk0131);
            }

            NewPackage(package, FieldKey.KBVStichtag, adt0Info.Fk0103);



            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.IKKostentraegerAnnahmestelle, adt0Info.Fk0132);
            }

            NewPackage(package, FieldKey.Erstellungstag, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            NewPackage(package, FieldKey.AbrechnungenQuartal, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(package, FieldKey.DMPProduktNameSoftwareZertifizierung, adt0Info.FK9250);
            NewOptionalPackage(package, FieldKey.VersionDMPProduktSoftwarezertifizierung, adt0Info.FK9251);

            return package;
        }
        #endregion

        #region Parse /CON.0
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {

            PackageData package = new PackageData{Type = PackageDataType.CON0};

            NewPackage(package, FieldKey.Nachrichtenerstelldatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.KodierungZielsystem, destEncodingSign);
            NewPackage(package, FieldKey.EnthalteneDateien, containedPackages);

            return package;
        }
        #endregion

        #region Parse /CON.9

        internal override PackageData ParseCon9()
        {
            return new PackageData{Type = PackageDataType.CON9};
        }
        #endregion

        internal override PackageData ParsePrax()
        {
            return null;
        }

        #endregion

        #region /BESA.0

        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData package = new PackageData{Type = PackageDataType.BESA};

            ParseBSNRs0201(package, scheine, null);

            return package;
        }
        #endregion

        #region /RVSA.0

        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            Dictionary<string, Dictionary<string, long>> BSNRtoLANRLookup = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData package = null;
            if (BSNRtoLANRLookup.Count > 0)
            {
                // Query DB and check for RR-Materials
                using (DbContext dbc = new DbContext())
                {
                    long[] versionVergleich = {0};

                    List<RVCertificate> currentRVCertificates = 
                            new RoundRobinData(dbc).GetRVCertificates(0, "", versionVergleich, DateTime.MinValue);

                    // Alle gefundenen GOPs in Liste fuellen.
                    List<string> GOPsRRMaterials = new List<string>();
                    foreach (RVCertificate rvc in currentRVCertificates)
                    {
                        if (!GOPsRRMaterials.Contains(rvc.GOP))
                        {
                            GOPsRRMaterials.Add(rvc.GOP);
                        }
                    }

                    bool matchFound = false;
                    foreach (KVKScheinContainer kvkContainer in scheine)
                    {
                        foreach (List<Leistung> leistungen in kvkContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                // Wenn einer der GoP in der Liste wiedergefunden wird, muss der Block mit eingebunden werden.
                                if (GOPsRRMaterials.Contains(leistung.FK5001))
                                {
                                    matchFound = true;
                                    break;
                                }
                            }

                            if (matchFound)
                            {
                                break;
                            }
                        }

                        if (matchFound)
                        {
                            break;
                        }
                    }

                    // GOP wurde gefunden: Block darstellen.
                    if (matchFound)
                    {
                        package = new PackageData();
                        package.Type = PackageDataType.RVSA;

                        foreach (KeyValuePair<string, Dictionary<string, long>> BSNRLaNrPair in BSNRtoLANRLookup)
                        {
                            CostCenter costCenter = FindCostCenterByBSNR(BSNRLaNrPair.Key);
                            if (costCenter != null)
                            {
                                // Alles nur bei einer gefundenen BSNR ausgeben.
                                SubPackageData BSNRPackage = NewPackage(package, FieldKey.BSNR, BSNRLaNrPair.Key);

                                // RR-Eigenschaften lesen
                                IPropertyContainer rrPropContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(
                                    costCenter.ID,
                                    UncPathHelper.BuildDbsUncPath("/RoundRobin/"),
                                    true);

                                bool rrParticipation = rrPropContainer.GetBoolean("RV_Participation", false);
                                long rrUnitUse = rrPropContainer.GetInt64("RV_UnitUse", 0);
                                
                                // Materialien lesen
                                string[] RvMaterials = rrPropContainer.GetString("RV_Materials", String.Empty).Split('|');

                                if (rrParticipation)
                                {
                                    SubPackageData routerPackage = NewPackage(
                                        BSNRPackage,
                                        FieldKey.RouterTeilnahme,
                                        "1");

                                    long[] costCenterVersionVergleich = {0};

                                    List<RVCertificate> costCenterRVCertificates = 
                                        new RoundRobinData(dbc).GetRVCertificates(costCenter.ID, "", costCenterVersionVergleich, DateTime.MinValue);

                                    if (costCenterRVCertificates != null && costCenterRVCertificates.Count > 0)
                                    {
                                        if (rrUnitUse == 0)
                                        {
                                            // keine Angabe über Einheitennutzung.
                                            NewPackage(
                                                routerPackage,
                                                FieldKey.Routereinheitennutzung,
                                                rrUnitUse.ToString());
                                        }
                                        else
                                        {
                                            // Erst alle Geräte angeben.
                                            SubPackageData usePackage = NewPackage(
                                                routerPackage,
                                                FieldKey.Routereinheitennutzung,
                                                rrUnitUse.ToString());
                                            for (int i = 0; i < costCenterRVCertificates.Count; i++)
                                            {
                                                if (costCenterRVCertificates[i].Typ == 2)
                                                {
                                                    if (costCenterRVCertificates[i].MaterialID <= RvMaterials.Length && RvMaterials[costCenterRVCertificates[i].MaterialID-1] == "1")
                                                    {
                                                        NewPackage(
                                                            NewPackage(
                                                                usePackage,
                                                                FieldKey.Hardwaretyp,
                                                                costCenterRVCertificates[i].Unittyp), FieldKey.RouterHersteller,
                                                                costCenterRVCertificates[i].Manufacturer);
                                                    }
                                                }
                                            }
                                        }

                                        for (int i = 0; i < costCenterRVCertificates.Count; i++)
                                        {
                                            long materialComp = 0;
                                            if (costCenterRVCertificates[i].MaterialID <= RvMaterials.Length && RvMaterials[costCenterRVCertificates[i].MaterialID-1] == "1")
                                            {
                                                if (rrUnitUse == 0 && 
                                                    costCenterRVCertificates[i].Typ == 2)
                                                {
                                                    materialComp = 0;
                                                }
                                                else
                                                {
                                                    materialComp = costCenterRVCertificates[i].Typ;
                                                }
                                            }

                                            NewPackage(
                                                NewPackage(
                                                    routerPackage,
                                                    FieldKey.Materialschluessel,
                                                    costCenterRVCertificates[i].AnalytID), FieldKey.Materialschluesseltyp,
                                                    materialComp.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    // keine Teilnahme.
                                    NewPackage(
                                        BSNRPackage,
                                        FieldKey.RouterTeilnahme,
                                        "0");
                                }
                            }
                            else
                            {
                                // keine Rechte auf gefundene BSNR.
                                throw new Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff " +
                                                                                   "auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            return package;
        }
        #endregion
        
        #region ugly black magic paring functions
        // DO NOT EDIT WITHOUT A DEBUGGER!!!!!!!
        #region Parse /4.01.04
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.s0104;

            NotfallSchein ns = container.Schein as NotfallSchein;

            if (ns != null)
            {
                if (ns.FK4125Von.HasValue &&
                    ns.FK4125Bis.HasValue)
                {
                    NewPackage(package, FieldKey.Gueltigkeitszeitraum, ns.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ns.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

         
            if (ns != null)
            {
                NewOptionalPackage(package, FieldKey.VermerkZurBesondererVersorgungWeitereVereinbarung, ns.FK4126);
                NewPackage(package, FieldKey.AnspruchOalegeninstitutionAlegebegleitperson, ns.FK4243);
            }
            
            return package;
        }

        #endregion

        #region Parse /4.01.03
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.s0103;

            BelegaerztlicheBehandlung bb = container.Schein as BelegaerztlicheBehandlung;

           NewPackage(package, FieldKey.BehandlungsbegindantenGeburtstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (bb != null)
                NewOptionalPackage(package, FieldKey.VermerkZurBesondererVersorgungWeitereVereinbarung, bb.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (bb == null)
            {
                return package;
            }

            if (bb.FK4239 == ScheinUntergruppe.MutterMitKind)
            {
                AddTo(package, FieldKey.Diagnoseverschluesselung, bb.FK4205, 60);
                AddTo(package, FieldKey.Diagnoseverschluesseltext, bb.FK4207, 60);
                AddTo(package, FieldKey.FreierText, bb.FK4208, 60);
                NewPackage(NewPackage(package, FieldKey.EinrichtungsIK, bb.FK4218), FieldKey.BetriebsstaettennummerEinrichtungsIK, bb.FK4242);
            }
            else
            {
                // Das IK darf nur fuer einen Krankenhaus-Aufenthalt-Schein bzw. fuer Durchgangsarzt-Schein angegeben werden.
                if (!String.IsNullOrEmpty(bb.FK4218))
                {
                    NewPackage(NewPackage(package, FieldKey.EinrichtungsIK, bb.FK4218), FieldKey.BetriebsstaettennummerEinrichtungsIK, bb.FK4242);
                }
            }

            foreach (FK4233 details in bb.FK4233)
            {
                NewPackage(package, FieldKey.GeburtsausfallGruppenVon,
                           details.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + details.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (null != bb && bb.FK4204)
            {
                NewPackage(package, FieldKey.DatumÜbermittlungUnfalldaten, "1");
            }
            
            return package;
        }
        #endregion

        #region Parse /4.01.02
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.s0102;

            NewPackage(package, FieldKey.BehandlungsbegindantenGeburtstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;
            if (null != ueberweisung)
            {
                if (ueberweisung.FK4125Von.HasValue && 
                    ueberweisung.FK4125Bis.HasValue)
                {
                    NewPackage(package, FieldKey.Gueltigkeitszeitraum, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(package, FieldKey.VermerkZurBesondererVersorgungWeitereVereinbarung, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberweisung == null)
            {
                return package;
            }

            if (ueberweisung.FK4239 == ScheinUntergruppe.FreierArztbedarf)
            {
                AddTo(package, FieldKey.Diagnoseverschluesselung, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(package, FieldKey.Diagnoseverschluesseltext, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(package, FieldKey.FreierText, ueberweisung.FK4208, 60);
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.WeitereBehandlung)
            {
                AddTo(package, FieldKey.Diagnoseverschluesselung, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(package, FieldKey.Diagnoseverschluesseltext, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(package, FieldKey.FreierText, ueberweisung.FK4208, 60);
            }
            else
            {
                if (ueberweisung.FK4205 != null)
                    AddTo(package, FieldKey.Diagnoseverschluesselung, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(package, FieldKey.Diagnoseverschluesseltext, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(package, FieldKey.FreierText, ueberweisung.FK4208, 60);
            }

            if (!string.IsNullOrWhiteSpace(ueberweisung.FK4226) &&
                (!String.IsNullOrWhiteSpace(ueberweisung.FK4242) || !String.IsNullOrWhiteSpace(ueberweisung.FK4249)))
            {
                SubPackageData uebernahmeinstitutionsPackage = NewPackage(package, FieldKey.Uebernahmeinstitution, ueberweisung.FK4226);

                if (!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
                {
                    NewPackage(
                        uebernahmeinstitutionsPackage, FieldKey.BetriebsstaettennummerEinrichtungsIK, ueberweisung.FK4242);
                    
                }
                else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
                {
                    NewPackage(
                        uebernahmeinstitutionsPackage, FieldKey.UebenahmeBSR, ueberweisung.FK4249);
                }
            }
            else if (!String.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.EinrichtungsIK, ueberweisung.FK4218), FieldKey.BetriebsstaettennummerEinrichtungsIK, ueberweisung.FK4242);
            }
            else
            {
                // IK des einweisenden Krankenhauses/Krankenhaus-Abteilung,
                // wo die Patientin / der Patient im laufenden Behandlungsfall 
                // behandelt wird.(Das IK, wenn im Praxis-Status das IK eingetragen ist,
                // eintragen und bei Folgescheinen als fortgeführter Tatbestand ebenfalls
                // eintragen!)
                NewPackage(package, FieldKey.EinweisendesKrankenhausIK, ueberweisung.FK4219);
            }


            if (!String.IsNullOrEmpty(ueberweisung.FK4220))
            {
                // Die Kennung ist die lfd. Nummer des Eingangs-Zuweisungsformulars beim KH.
                // Die Kennung kann bei Folgescheinen eingetragen werden.
                NewPackage(package, FieldKey.KennungEingangszuweisung, ueberweisung.FK4220);
            }

            if (ueberweisung.FK4239 == ScheinUntergruppe.WeitereBehandlung ||
                ueberweisung.FK4239 == ScheinUntergruppe.Hausarzt)
            {
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.Auftrag:
                        NewPackage(package, FieldKey.UeberweisungsArt, "4");
                        break;
                    case UeberweisungsArt.AungemeldeteNotfallbehandlung:
                        NewPackage(package, FieldKey.UeberweisungsArt, "1");
                        break;
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(package, FieldKey.UeberweisungsArt, "2");
                        break;
                    case UeberweisungsArt.Ueberweisung:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.Hausarzt)
                        {
                            NewPackage(package, FieldKey.UeberweisungsArt, "1");
                        }
                        else
                        {
                            NewPackage(package, FieldKey.UeberweisungsArt, "3");
                        }
                        break;
                }

                if (ueberweisung.FK4239 == ScheinUntergruppe.WeitereBehandlung)
                {
                    if (!string.IsNullOrWhiteSpace(ueberweisung.FK4225) &&
                        (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
                    {
                        SubPackageData überweisungsPackage = NewPackage(package, FieldKey.BehandelteDurchBestimmteInstitution, ueberweisung.FK4225);

                        if (!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
                        {
                            NewPackage(
                                überweisungsPackage, FieldKey.ÜbermittelteBetriebsstaettennummerEinrichtungsIK, ueberweisung.FK4241);
                        }
                        else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
                        {
                            NewPackage(
                                überweisungsPackage, FieldKey.ÜbermittelteBSR, ueberweisung.FK4248);
                        }
                    }
                    else
                    {
                        // Das IK darf nur fuer einen Krankenhaus-Aufenthalt-Schein bzw. fuer Durchgangsarzt-Schein angegeben werden.
                        if (!String.IsNullOrEmpty(ueberweisung.FK4217))
                        {
                            NewPackage(NewPackage(package, FieldKey.BehandelteDurchDieEinrichtung, ueberweisung.FK4217), FieldKey.ÜbermittelteBetriebsstaettennummerEinrichtungsIK, ueberweisung.FK4241);

                        }
                    }
                }

                if (!String.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(package, FieldKey.MitgebeneProzeduren, ueberweisung.FK4229);
                }
            }

            if (null != ueberweisung && ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, package);
            }

            if (null != ueberweisung && ueberweisung.FK4204)
            {
                NewPackage(package, FieldKey.DatumÜbermittlungUnfalldaten, "1");
            }

            return package;
        }
        #endregion

        #region Parse /4.01.01
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.s0101;

            NewPackage(package, FieldKey.BehandlungsbegindantenGeburtstag, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;
            if (null != ab)
            {
                if (ab.FK4125Bis.HasValue &&
                    ab.FK4125Von.HasValue)
                {
                    NewPackage(package, FieldKey.Gueltigkeitszeitraum, 
                        ab.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ab.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (null != ab)
                NewOptionalPackage(package, FieldKey.VermerkZurBesondererVersorgungWeitereVereinbarung, ab.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Scheinuntergruppe - Neubehandlung/Erstbehandlung, Psychotherapie gemäß § 81 EBM 2008
            if (null != ab && ab.FK4234)
            {
                ParsePsychoTherapy(ab.FK4235, package);
            }

            // Scheinuntergruppe - Zustimmung zum Zahnersatz
            if (null != ab && ab.FK4236)
            {
                NewPackage(package, FieldKey.ZustimmungZumZahnersatz, "1");
            }

            if (null != ab && ab.FK4204)
            {
                NewPackage(package, FieldKey.DatumÜbermittlungUnfalldaten, "1");
            }

            return package;
        }
        #endregion

        #region Datenblock 3.01.03 (Behandlungsdaten DAnverfahren) overridden
        
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherapiePackage = NewPackage(scheinData, FieldKey.PsychotherapiegemäßEbm2008, "1");

            foreach (FK4235 gueltigkeit in anerkennungsBescheidDatums)
            {
                SubPackageData gueltigkeitsPackage = NewPackage(psychotherapiePackage, FieldKey.BeantragungPsychotherapiegemäßEbm2008, gueltigkeit.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (gueltigkeit.FK4247.HasValue)
                {
                    NewPackage(gueltigkeitsPackage, FieldKey.BescheidPsychotherapiegemäßEbm2008, gueltigkeit.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(gueltigkeit, gueltigkeitsPackage);
            }
        }
        #endregion

        #region Parse /3.01.06
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

                // Patientendaten
            Parse3000(container, scheinData);

                // Schein
            Parse4000(container, scheinData);

                // Leistungen
            Parse5000(container, scheinData);

                // Diagnosen
            Parse6000(container, scheinData, AKRAktiv);

                // Dauerdiagnosen
            Parse3670(container, scheinData, AKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis psd in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || psd.IsAbrechnungsrelevant)
                {
                    SubPackageData diaPackage = NewPackage(scheinData, FieldKey.DauerdiagnoseICDCode, psd.PermanentDiagnosis.FK3673);

                    NewPackage(diaPackage, FieldKey.SicherheitderDiagnose, AbstractParserMethod.DiagnosticSurenessToString(psd.FK3674));

                    if (psd.FK3675 != SideLocalization.Notset)
                    {
                        NewPackage(diaPackage, FieldKey.DauerdiagnoseSeitenlokalisation, AbstractParserMethod.SideLocalizationToString(psd.FK3675));
                    }

                    AddTo(diaPackage, FieldKey.Diagnosetext, psd.FK3676, 60);
                    AddTo(diaPackage, FieldKey.DauerdiagnoseAusnahmetatbestand, psd.FK3677, 60);
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis sd in container.Diagnoses)
            {
                if (!AKRAktiv || sd.IsAbrechnungsrelevant)
                {
                    SubPackageData diaPackage = NewPackage(scheinData, FieldKey.Behandlungsdatensatz, sd.CustomDiagnosis.Diagnosis.FK6001);

                    if (sd.FK6003 != DiagnosticSureness.Notset && Enum.IsDefined(typeof(DiagnosticSureness), sd.FK6003))
                    {
                        NewPackage(diaPackage, FieldKey.Sicherheitsangabe, AbstractParserMethod.DiagnosticSurenessToString(sd.FK6003));
                    }

                    if (sd.FK6004 != SideLocalization.Notset)
                    {
                        NewPackage(diaPackage, FieldKey.Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(sd.FK6004));
                    }

                    AddTo(diaPackage, FieldKey.Diagnosentext, sd.FK6006, 60);
                    AddTo(diaPackage, FieldKey.Befunderhebungsdatum, sd.FK6008, 60);
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // alle Leistungen
            foreach (PatientVisit patVisit in container.Leistung.Keys)
            {
                // die Daten für diesen Patientenkontakt.
                SubPackageData leistungDatenPackage =
                    NewPackage(
                        scheinData, FieldKey.LeistungsDatum,
                        patVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                // durchlaufen der Leistungen für diesem Patientenkontakt
                foreach (Leistung leist in container.Leistung[patVisit])
                {
                    // Leistung als solche
                    SubPackageData leistungPackage =
                        NewPackage(
                            leistungDatenPackage, FieldKey.Leistungsziffer, leist.FK5001);

                    if (leist.Quantity > 1 && leist.Quantity < 1000)
                    {
                        NewPackage(leistungPackage, FieldKey.Zehnerfeld, leist.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    SubPackageData originalLeistungPackage = null, lateralitaetPackage = null;
                    SubPackageData vertragskennzeichnungPackage = null, dmpPackage = null;
                    SubPackageData originalGopPackage = null, analogberechnungPackage = null;

                    List<LeistungsZusatz> groupListChilds = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> groupListPartents = new List<LeistungsZusatz>();

                    SubPackageData preisangabePackage = null, kzvPositionsIdPackage = null;
                    SubPackageData begruendungPackage = null, anbieterreferenzPackage = null;

                    // Sonderfall, Block: Analogberechnung
                    string zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Analogberechnung, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        analogberechnungPackage = NewPackage((SubPackageData)null, FieldKey.Analogberechnung, zusatzTextTemp);
                    }

                    // Block 5015: Bemerkung
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Bemerkung, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        AddChunkedDataToPackage(leistungPackage, FieldKey.Bemerkung, zusatzTextTemp, 60);
                    }

                    // Block 5016: Leistungslegende
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Leistungslegende, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        AddChunkedDataToPackage(leistungPackage, FieldKey.Leistungslegende, zusatzTextTemp, 60);
                    }

                    // Block 5009: Labor nach Massgabe
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.LaborNachMassgabe, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        AddChunkedDataToPackage(leistungPackage, FieldKey.LabormedizinischeMassnahme, zusatzTextTemp, 60);
                    }

                    // Block 5038: medizinische Begründung
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.MedizinischeBegründung, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        AddChunkedDataToPackage(leistungPackage, FieldKey.MedizinischeBegründung, zusatzTextTemp, 60);
                    }

                    // Block 5072: Leistungsposition - KzVPositions__ID
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.KzVPositionsID, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        kzvPositionsIdPackage = NewPackage((SubPackageData)null, FieldKey.KzvPositionsID, zusatzTextTemp);
                    }

                    // Block 5073: Leistungsposition - Anbieterreferenz
                    zusatzTextTemp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Anbieterreferenz, leist.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatzTextTemp) &&
                        !String.IsNullOrEmpty(zusatzTextTemp.Trim()))
                    {
                        anbieterreferenzPackage = NewPackage((SubPackageData)null, FieldKey.Anbieterreferenz, zusatzTextTemp);
                    }

                    foreach (LeistungsZusatz zusatz in leist.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Ausnahmen:
                                NewPackage(leistungPackage, FieldKey.PflichtfeldnamLeistungszusatz, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.ErgänzendeLaborleistungen:
                                NewPackage(leistungPackage, FieldKey.ErgaenzendeLaborleistung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GebührenOrdnungsposition:
                                if (container.Schein.ScheinType != ScheinType.BelegärztlicheBehandlung) // bei 0103 darf nicht verschickt werden!
                                    NewPackage(leistungPackage, FieldKey.Gebuehrenordnungsposition, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Häufigkeit:
                                NewPackage(leistungPackage, FieldKey.Haeufigkeit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ICDZusatz:
                                NewPackage(leistungPackage, FieldKey.ICDZusatz, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Implantat:
                                NewPackage(leistungPackage, FieldKey.Implantat, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Hilfsmitteldaten:
                                NewPackage(leistungPackage, FieldKey.Hilfsmitteldaten, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KategorieArtDerAnwendung:
                                NewPackage(leistungPackage, FieldKey.KategorieArtDerAnwendung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NotfallzuschlagDringend:
                                NewPackage(leistungPackage, FieldKey.NotfallzuschlagDringend, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Lateralität:
                                lateralitaetPackage = NewPackage((SubPackageData)null, FieldKey.Lateralitaet, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungimRahmenDesDMP:
                                dmpPackage = NewPackage((SubPackageData)null, FieldKey.LeistungImRahmenDesDmp, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OriginalGebührenOrdnungsposition:
                                originalGopPackage = NewPackage((SubPackageData)null, FieldKey.OriginalGebuehrenordnungsposition, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Implantatposition:
                                NewPackage(leistungPackage, FieldKey.Implantatposition, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Leistungspositionsnummer:
                                groupListChilds.Add(zusatz);
                                break;
                            case GnrZusatzangabe.MengeGerätearten:
                                NewPackage(leistungPackage, FieldKey.MengeGeraetetypen, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengeMaterial:
                                NewPackage(leistungPackage, FieldKey.MengeMaterial, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Auftragsnummer:
                                NewPackage(leistungPackage, FieldKey.Auftragsnummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anbietertyp:
                                NewPackage(leistungPackage, FieldKey.Anbietertyp, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OriginalLeistungImRahmenDerLegende:
                                originalLeistungPackage = NewPackage((SubPackageData)null, FieldKey.OriginalLeistungLegende, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungspositionsnummerGruppenmerkmal:
                                groupListPartents.Add(zusatz);
                                break;
                            case GnrZusatzangabe.ZusatzinformationArt:
                                NewPackage(leistungPackage, FieldKey.ZusatzinformationArt, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RezeptAnlage17TeilIII032017VertragskennzeichnunganderePartner:
                                vertragskennzeichnungPackage = NewPackage((SubPackageData)null, FieldKey.VertragskennzeichnungPartner, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RezeptAnlage17TeilIII032017Preisangabe:
                                preisangabePackage = NewPackage((SubPackageData)null, FieldKey.PreisangabePos4870, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegründungzurAbweichungvonderPreisobergrenze:
                                begruendungPackage = NewPackage((SubPackageData)null, FieldKey.BegruendungAbweichungPreisobergrenze, String.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                        }
                    }

                    if (null != originalGopPackage)
                    {
                        if (null != analogberechnungPackage)
                        {
                            AddChunkedDataToPackage(originalGopPackage, FieldKey.Analogberechnung, analogberechnungPackage.Value, 60);
                        }
                        leistungPackage.SubPackages.AddLast(originalGopPackage);
                    }
                    if (null != originalLeistungPackage)
                    {
                        if (null != lateralitaetPackage)
                        {
                            originalLeistungPackage.SubPackages.AddLast(lateralitaetPackage);
                        }
                        leistungPackage.SubPackages.AddLast(originalLeistungPackage);
                    }
                    if (null != vertragskennzeichnungPackage)
                    {
                        if (null != dmpPackage)
                        {
                            vertragskennzeichnungPackage.SubPackages.AddLast(dmpPackage);
                        }
                        leistungPackage.SubPackages.AddLast(vertragskennzeichnungPackage);
                    }
                    if (null != preisangabePackage)
                    {
                        if (null != kzvPositionsIdPackage)
                        {
                            AddChunkedDataToPackage(preisangabePackage, FieldKey.KzvPositionsID, kzvPositionsIdPackage.Value, 60);
                        }
                        leistungPackage.SubPackages.AddLast(preisangabePackage);
                    }
                    if (null != begruendungPackage)
                    {
                        if (null != anbieterreferenzPackage)
                        {
                            AddChunkedDataToPackage(begruendungPackage, FieldKey.Anbieterreferenz, anbieterreferenzPackage.Value, 60);
                        }
                        leistungPackage.SubPackages.AddLast(begruendungPackage);
                    }


                    foreach (LeistungsZusatz zusatzAlpha in groupListChilds)
                    {
                        SubPackageData subV = NewPackage(leistungPackage, FieldKey.Leistungspositionsnummer, zusatzAlpha.Zusatztext);
                        for (int i = 0; i < groupListPartents.Count; i++)
                        {
                            if (zusatzAlpha.GroupPosition == groupListPartents[i].GroupPosition)
                            {
                                NewPackage(subV, FieldKey.LeistungspositionsnummerGruppenmerkmal, groupListPartents[i].Zusatztext);
                                groupListPartents.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    string lastBSNR = GetBSNRForLeistung(leist);

                    NewPackage(leistungPackage, FieldKey.BetriebsstättenNummerVonEinrichtung, lastBSNR);

                    if ((ScheinType.Ambulant == container.Schein.ScheinType) ||
                        (ScheinType.Ueberweisung == container.Schein.ScheinType) ||
                        (ScheinType.Notfall == container.Schein.ScheinType))
                    {
                        if (!String.IsNullOrWhiteSpace(leist.PseudoLANRHospital))
                        {
                            NewPackage(leistungPackage, FieldKey.PseudoLANRKH, leist.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungPackage, FieldKey.LfdNrDerAerztInDerBsnr, leist.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungPackage, FieldKey.LfdNrDerAerztInDerBsnr, leist.Lanr);
                    }
                    
                    if (!string.IsNullOrEmpty(leist.ASVNr))
                    {
                        NewPackage(leistungPackage, FieldKey.ZustaendigeASVBSNR, leist.ASVNr);
                    }
                }
            }
        }

        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool ReadDateSetInKVKActions = false;

           NewPackage(scheinData, FieldKey.Betriebsstaettennummer, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.Krankenversichertennummer, container.KVK.VKNR);

            NewPackage(scheinData, FieldKey.Personengruppe, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.ZusaetzlicheVersichertendarten, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead.HasValue)
            {
                ReadDateSetInKVKActions = true;
                NewPackage(scheinData, FieldKey.VersichertenkarteDatumWannVonWem, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.Versicherungsschutz, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (ReadDateSetInKVKActions && !String.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string called_contains_avaibleTechVersStart = "20111001";
                NewPackage(scheinData, FieldKey.Versicherungsschutz,
                          called_contains_avaibleTechVersStart);
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.VersichertenkarteGueltigbis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            string kk = container.KVK.IK;
            if (!String.IsNullOrEmpty(kk) && kk.Length == 7)
            {
                kk = "10" + kk;
        }

            NewPackage(scheinData, FieldKey.IKKostentraegersKennung, kk);

            if (ReadDateSetInKVKActions)
            {
                string called_contains_strVAddMe = container.KVK.OriginalKVName;

                if (!String.IsNullOrWhiteSpace(called_contains_strVAddMe))
                {
                    if (called_contains_strVAddMe.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.Kostentraegername,
                                  called_contains_strVAddMe.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.Kostentraegername,
                                  called_contains_strVAddMe.Trim());
                    }
                }
            }

            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Default)
            {
                NewPackage(scheinData, FieldKey.BesonderePersonengruppeKennzeichen, ((int)container.KVK.BesPersonengruppe).ToString());
        }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Default)
            {
                NewPackage(scheinData, FieldKey.DmpKennzeichnung, ((int)container.KVK.DmpKennzeichen).ToString());
        }

            NewPackage(scheinData, FieldKey.Gebuehrenordnung, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.AbrechnungsgebietKZV, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.Default)
            {
                NewPackage(scheinData, FieldKey.PersonenkreisBeteiligungspflichtiger, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
        }

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                string fk4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.Scheintyp, fk4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.UnfallKenntlichmachung, "1");
            }

            NewPackage(scheinData, FieldKey.Scheinuntergruppe, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));
        }
        

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            string ScheinIndex = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            string IfxPattern = @"^\d{6,12}$";
            string CdmPattern = @"^[A-Z]\d{9}$";
            bool HauptwohnsitzValid = false;

            NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewOptionalPackage(scheinData, FieldKey.Belegnummer, ScheinIndex);

            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.VorsatzUNamenszusatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VorsatzUNamenszusatz, kvk.NameAffix.Trim());
                }
            }


            if (!String.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 23) // Spezialfall 23 Zeichen
                {
                    NewPackage(scheinData, FieldKey.VorsatzUNamenszusatzAnschriftenfeld, kvk.Vorsatzwort.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VorsatzUNamenszusatzAnschriftenfeld, kvk.Vorsatzwort);
                }
            }


            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Name, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Name, kvk.Name);
            }


            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.VornameOderPraxisangabe, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.VornameOderPraxisangabe, kvk.FirstName);
            }

            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Titel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
                }
            }

            string fullPatientName = string.Empty;
            if (!String.IsNullOrEmpty(kvk.Name))
                fullPatientName = kvk.Name;
            if (!String.IsNullOrEmpty(kvk.FirstName))
            {
                if (fullPatientName.Length > 0)
                    fullPatientName += ", ";
                fullPatientName += kvk.FirstName;
            }


            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, IfxPattern))
                {
                    NewPackage(scheinData, FieldKey.Versichertennummer, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                if (kvk.CardType != KVKCardType.Default)
                {
                    if (Regex.IsMatch(kvk.MembershipID, CdmPattern))
                    {
                        NewPackage(scheinData, FieldKey.Registriernummer, kvk.MembershipID);
                        int insurantType = (int)kvk.CardType - 1;

                        if (kvk.LastRead.HasValue)
                        {
                            if (container.Schein.FK4239 != ScheinUntergruppe.FreierArztbedarf &&
                                container.Schein.FK4239 != ScheinUntergruppe.WeitereBehandlung &&
                                container.Schein.FK4239 != ScheinUntergruppe.Hausarzt)
                            {
                                string cdmVer = FixCDMVersion(kvk.CDMVersion, false);

                                if (!String.IsNullOrEmpty(cdmVer))
                                {
                                    NewPackage(scheinData, FieldKey.VersichertenkarteCdmVersion, cdmVer);
                                    HauptwohnsitzValid = true;
                                }
                            }

                            if (String.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.FreierArztbedarf &&
                                    container.Schein.FK4239 != ScheinUntergruppe.WeitereBehandlung &&
                                    container.Schein.FK4239 != ScheinUntergruppe.Hausarzt)
                                {
                                    if (insurantType <= 0)
                                    {
                                        insurantType = 1;
                                    }

                                    if (insurantType > 2)
                                    {
                                        insurantType = 2;
                                    }

                                    NewPackage(scheinData, FieldKey.VersichertenartNach2009, insurantType.ToString());
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.VersichertenartNach2009, insurantType.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.VersichertenartNach2009, "0");
                            }
                        }
                        else
                            NewPackage(scheinData, FieldKey.VersichertenartNach2009, "0");
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient,
                                                          kvk.MembershipID, fullPatientName));
                    }

                    if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, IfxPattern))
                    {
                        NewPackage(scheinData, FieldKey.Versichertennummer, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, IfxPattern))
                    {
                        NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient,
                                                          kvk.MembershipID, fullPatientName));
                    }
                }
            }

            // Hauptwohnsitz
            if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.StrassenschluesselOAnschriftenfeld, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.StrassenschluesselOAnschriftenfeld, kvk.StreetOhneHN.Trim());
                }
            }


            if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.HausnummerOAnschriftenfeld, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.HausnummerOAnschriftenfeld, kvk.Hausnummer.Trim());
                }
            }


            if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Trim());
                }
            }

            string zipSubstitute = kvk.ZipCodeSubstitute;

            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipSubstitute);

            if (!String.IsNullOrEmpty(zipSubstitute) &&
                !String.IsNullOrEmpty(zipSubstitute.Trim()) &&
                container.Schein.FK4106 == Ktab.Notset)
            {
                NewPackage(scheinData, FieldKey.PostleitzahlDerWohnanschrift, zipSubstitute.Trim());
            }
            else if (!String.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlDerWohnanschrift, kvk.ZipCode);
            }

            if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Laenderkennzeichen, kvk.WLC.Trim());
            }
            else if (HauptwohnsitzValid)
            {
                if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Laenderkennzeichen, "D");
                }
            }


            if (!String.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Ortsangabe, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Ortsangabe, kvk.City);
                }
            }


            // Postfachanschrift
            if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlDerPostfachanschrift, kvk.PostfachZipCode.Trim());
            }


            if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.OrtsangabeDerPostfachanschrift, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.OrtsangabeDerPostfachanschrift, kvk.PostfachCity.Trim());
                }
            }


            if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                string toBeExportedPostfach = CleanPostfachString(kvk.Postfach);

                if (toBeExportedPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, toBeExportedPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, toBeExportedPostfach.Trim());
                }
            }


            if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.LaenderkennzeichenDerPostfachanschrift, kvk.PostfachWLC.Trim());
            }


            if (!String.IsNullOrEmpty(container.KVK.WOP) && 
                !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && 
                container.KVK.WOP.Trim().Length <= 2) // Safe
            {
                # region cdm - woop block

                NewPackage(scheinData, FieldKey.WegeOrtPersonenkreis, container.KVK.WOP.Trim());

                #endregion
            }
            else if (!String.IsNullOrEmpty(container.KVK.CDMVersion) && 
                      CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                #region crazy_cdm_blub

                NewPackage(scheinData, FieldKey.WegeOrtPersonenkreis, ParserMethod12017._EgkKV);

                #endregion
            }

            switch (kvk.InsurantType)
            {
                case InsurantTypes.NormalInsurant:
                    NewPackage(scheinData, FieldKey.Informationsart, "1");
                    break;
                case InsurantTypes.FamiliyInsurance:
                    NewPackage(scheinData, FieldKey.Informationsart, "3");
                    break;
                case InsurantTypes.SponsorSubscriber:
                    NewPackage(scheinData, FieldKey.Informationsart, "5");
                    break;
            }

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


        #endregion



        #endregion
        #region CDM Version Vorbereitung

        private const string _EgkFlag = "1";
        private const string _EgkKV = "00";
        #endregion
    }
}
