using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR;
using Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR.Dialogs;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Implementiert die Funktionalität des IHausarztPlusService-Diensts
    /// </summary>
    public partial class HausarztPlusService : ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService
    {
        #region Public Methods

        /// <summary>
        /// Check patient in OBVINOR
        /// kommend aus der Praxismanager
        /// </summary>
        /// <param name="ccId">ID der Kostenstelle des Behandlers</param>
        /// <param name="cpId">ID des angemeldeten Behandlers</param>
        /// <param name="patId">interne interne ID des Patienten auf der DB</param>
        /// <param name="patientInsuranceNumber">versicherungsnummer</param>
        /// <param name="identifyingName">name des Vertrags</param>
        /// <param name="forceCheck">Steuerung des Checks</param>
        /// <returns></returns>
        public OBVINORCheckPatient CheckOBVINORPatientParticipation(long ccId, long cpId, long patId, string patientInsuranceNumber, string identifyingName, bool forceCheck)
        {
            OBVINORCheckPatient teilnahmeStatus = null;

            #region prüfen, ob das Quartal gewechselt hat
            // The third argument is false here. If no container is returned, the method throws
            // instead of checking, because the quarter marker could be neither read nor written.
            IPropertyContainer pContainer = AppRuntime.PropertyService.GetPropertyContainer(patId, UncPathHelper.BuildDbsUncPath("/Patient/" + patId.ToString() + "/"), false);
            if (pContainer == null)
            {
                throw new ArgumentNullException("property container");
            }

            Beo.Common.Quarter now = new Beo.Common.Quarter(DateTime.Now);
            // A stored value of 0 or less means the quarter was never recorded. lastQuarter then
            // falls back to the quarter of DateTime.MinValue, which never equals the current
            // quarter, so the first call always checks.
            int lastQuarterInt = pContainer.GetInt32("LastOBVINORCheck", 0);
            Beo.Common.Quarter lastQuarter = new Beo.Common.Quarter(DateTime.MinValue);
            if (lastQuarterInt > 0)
            {
                lastQuarter = new Beo.Common.Quarter(lastQuarterInt);
            }
            // Runs the remote check at most once per calendar quarter per patient. The first call in
            // a new quarter checks and stores that quarter only if the check succeeds; later calls
            // in the same quarter reuse the stored flag, unless forceCheck is set. If saving fails,
            // the exception is swallowed, so the check is tried again on the next call.
            bool doCheckOBVINOR = now.Equals(lastQuarter) == false;
            #endregion

            // If the patient is not found, the result is null, not an empty status, and the
            // quarter marker is not saved.
            Patient patient = _PatientManagementService.GetPatientByID(patId, null);
            if (patient != null)
            {
                if (doCheckOBVINOR || forceCheck == true)
                {
                    using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
                    {
                        teilnahmeStatus = hausarztPlusService.CheckOBVINORPatientParticipation(ccId, cpId, patId, patientInsuranceNumber, identifyingName);
                        // Falls der Status vom aktuellen abweicht anpassen.
                        if (teilnahmeStatus.HasErrors == false && patient.OBVINORParticipation != teilnahmeStatus.IsInOBVINOR)
                        {
                            patient.OBVINORParticipation = teilnahmeStatus.IsInOBVINOR;
                            _PatientManagementService.UpdatePatient(patient);
                        }
                        if (teilnahmeStatus.HasErrors == false && doCheckOBVINOR)
                        {
                            try
                            {
                                // Quartal hat gewechselt, speichern
                                pContainer.SetInt32("LastOBVINORCheck", Beo.Common.Quarter.ToInt32(now));
                                AppRuntime.PropertyService.SaveProperties(pContainer);
                            }
                            catch (System.Exception)
                            {
                                // keine Ausnahme
                            }
                        }
                    }
                }
                else
                {
                    // No server call is made in this branch. The returned status carries only
                    // IsInOBVINOR, taken from the stored patient flag.
                    teilnahmeStatus = new OBVINORCheckPatient();
                    teilnahmeStatus.IsInOBVINOR = patient.OBVINORParticipation;
                }
            }
            return teilnahmeStatus;

        }

        /// <summary>
        /// Check Status einer Teilnahme an OBVINOR
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="forceCheck"></param>
        /// <returns></returns>
        public OBVINORCheckPatient CheckOBVINORTeilnahmeState(Patient patient, bool forceCheck)
        {
            OBVINORCheckPatient ret = new OBVINORCheckPatient();
            ret.IsInOBVINOR = false;
            Dorrezo.Evlerio.Client.Services.IUserManagementService uMService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

            CareProvider careProv= null;

            if (uMService.GetSelectedCostCenter().AbrechnungsArtIV)
            {
                bool vorhanden = false;
                string identifyingContractName = string.Empty;
                //1)Check Kasse in OBVINOR
                if (patient.Participations == null || patient.Participations.Count == 0)
                {
                    patient.Participations = this.GetPatientParticipationsActiveAtSpecificTime(patient.PatientID, patient.CostCenterId, DateTime.Today);
                }
                if (patient.Participations.Count > 0)
                {
                    foreach (PatientParticipation patPart in patient.Participations)
                    {
                        //Alle gültigen und noch nicht erfolgten Abrechnung werden erfaßt
                        if (patPart.ParticipationValidAt(DateTime.Today)
                            && CheckContractSoftwareFunction(patPart.IdentifyingContractName, "OBVINOR1584")
                            )
                        {
                            identifyingContractName = patPart.IdentifyingContractName;
                            vorhanden = true;
                            // The first matching participation decides which contract name is sent
                            // to the server. Any later matches are ignored.
                            break; // eine gültige Teilnahme reicht
                        }
                    }
                }

                //2)Check im ArztPlus-Register
                careProv = GetCareProviderWithOBVINORParticipation(patient);

                //3)Check im ArztPlus-Server
                if (vorhanden && (careProv != null))
                {
                    // The card data is loaded lazily and cached on the patient, because its
                    // MembershipID is needed as the insurance number.
                    if (patient.KVK == null)
                    {
                        patient.KVK = patient.GetKvk();
                    }
                  
                    ret = CheckOBVINORPatientParticipation(patient.CostCenterId, careProv.ID, patient.PatientID, patient.KVK.MembershipID, identifyingContractName, forceCheck);

                }

            }


            return ret;

        }


        /// <summary>
        /// Zertifikat-Status ermitteln
        ///     gültig oder nicht
        ///     gültig seit
        ///     gültig bis
        /// </summary>
        /// <param name="ccId">Kostenstelle, unter der gearbeitet wird</param>
        /// <param name="cpId">Behandler (als Karte)</param>
        /// <returns>Array mit Zertifikaten und Status</returns>
        public List<OBVINORCertificateInfo> GetOBVINORCertificateState(long ccId, long cpId)
        {
            List<OBVINORCertificateInfo> resultCertInfo = new List<OBVINORCertificateInfo>();
            // Each call gets its own service instance and disposes it at the end of the using
            // block. The copy into a List gives callers a mutable list instead of the raw server
            // result.
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                resultCertInfo = new List<OBVINORCertificateInfo>(hausarztPlusService.GetOBVINORCertificateState(ccId, cpId));
            }
            return resultCertInfo;
        }

        /// <summary>
        /// Zertifikatsliste aus dem Praxismanager
        /// </summary>
        /// <param name="ccId">kostenstelle</param>
        /// <param name="cpId">behandler</param>
        /// <param name="passWord">zertifikatspasswort</param>
        /// <param name="code">bereits vorhande karte, dann mit dem Strings suchen</param>
        /// <param name="oldCertificate">ein bereits vorhandenes Zertifikat, welches nur erneuert wird</param>
        /// <param name="oldPassWord">password von Alt</param>
        /// <returns></returns>
        public Beo.HausarztPlus.OBVINORCertificateInfo GetOBVINORCertificateDetails(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.GetOBVINORCertificateDetails(ccId, cpId, passWord, code, oldCertificate, oldPassWord);
            }
        }

        /// <summary>
        /// Frage das Passwort für das Zertifikat ab.
        /// 
        /// Es muß ein Behandler mit aktiver Teilnahme an OBVINOR angethen sein
        /// Es wird diese Karte freigelesen und erneut in den Cardreader gesetzt
        /// falls SK angemeldet ist, dann auch der Besitzer der Signatur 
        /// 
        /// bei SK muß also auch der Besitzer der Signatur angemeldet sein 
        /// bei ÄK reicht der Behandler
        /// 
        /// Der angemeldete Behandler und der Signaturbesitzer müssen same person sein
        /// 
        /// Rückgabe immer das Password
        ///     bei SK evt. den Signier-Behandler
        /// </summary>
        public KeyValuePair<string, Security.CareProvider> EnterSignaturePassword(Security.CareProvider cp,IWin32Window owner)
        {

            // The lambda writes into this local, so both branches return the result the same way.
            KeyValuePair<string, CareProvider> kvp = new KeyValuePair<string,CareProvider>();
            if (AppRuntime.MainWindow.InvokeRequired)
            {
                AppRuntime.MainWindow.Invoke(new Action(() =>
                {
                    using (EnterSignaturePasswordDialog lannetor = new EnterSignaturePasswordDialog(cp))
                    {
                        if (lannetor.ShowDialog(owner) == DialogResult.OK)
                        {
                            kvp = new KeyValuePair<string, CareProvider>(lannetor.PassWord, lannetor.SelectedCP);
                        }
                    }
                }));
            }
            else
            {

                using (EnterSignaturePasswordDialog lannetor = new EnterSignaturePasswordDialog(cp))
                {
                    if (lannetor.ShowDialog(owner) == DialogResult.OK)
                    {
                        kvp = new KeyValuePair<string, CareProvider>(lannetor.PassWord, lannetor.SelectedCP);
                    }
                }
            }

            return kvp;
        }

        /// <summary>
        /// eine CDA-Xml-Datei aus dem Eingang sigieren
        /// 
        /// wenn kein passendes Zertifikat zum Signieren da ist, muß eines übergeben werden
        /// 
        /// ansonsten nur das Password
        /// 
        /// </summary>
        /// <param name="ccId">Kostenstelle des Behandlers</param>
        /// <param name="patId">Patient, opt.</param>
        /// <param name="cpId">Behandler</param>
        /// <param name="certificate">Zertifikatdatei</param>
        /// <param name="password">Passwort des Zertifikats</param>
        /// <param name="document">CDA-Dokument in CDADocument gekapselt</param>
        /// <param name="testRun">Testrun, bereits versendete Dokumente können erneut übertragen werden</param>
        /// <returns></returns>
        public OBVINORDocument SignatureCDADocument(long ccId, long cpId, long patId, byte[] certificate, string password, OBVINORDocument cdaDocument, bool testRun)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.SignatureCDADocument(ccId, cpId, patId, certificate, password, cdaDocument, testRun);
            }
        }

        /// <summary>
        /// PDF für einen Brief erzeugen in Hausarzt-Plus
        /// </summary>
        /// <param name="ccId">Kostenstelle, unter der gearbeitet wird</param>
        /// <param name="cpId">Behandler (als Karte)</param>
        /// <param name="cdaDocument">CDA-Dokument in CDADocument gekapselt</param>
        /// <param name="healthInsurance">mit Sozialversicherung</param>
        /// <param name="patient">mit Kranken</param>
        /// <param name="employer">mit Arbeitgeber</param>
        /// <param name="testRun">Testrun, bereits versendete Dokumente können erneut übertragen werden</param>
        /// <returns>CDA-Dokument mit PDF</returns>
        public OBVINORDocument CreateAUPDF(long ccId, long cpId, OBVINORDocument cdaDocument, bool healthInsurance, bool patient, bool employer, bool testRun)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.CreateAUPDF(ccId, cpId, cdaDocument, healthInsurance, patient, employer, testRun);
            }
        }

        /// <summary>
        /// Signaturzertifikate des Benutzers aus der Datenbank lesen
        /// </summary>
        /// <param name="id">ID des Zertifikats, wenn 0 dann alle gültigen Zertifikate</param>
        /// <param name="partyId">ID des bearbeitenden Behandlers</param>
        /// <param name="onlyValid">nur gültige Zertifikate</param>
        /// <param name="withInfo">info-Dialoge wenn Zertifikat abgelaufen ist bzw abläuft</param>
        /// <returns></returns>
        public List<OBVINORCertificate> CertificateFromDB(long id, long partyId, bool onlyValid = false, bool withInfo = false)
        {
            List<OBVINORCertificate> ret = null;
            List<OBVINORCertificate> certs = null;

            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                certs = new List<OBVINORCertificate>(hausarztPlusService.CertificateFromDB(id, partyId));
            }
            if (onlyValid)
            {
                ret = certs.FindAll(delegate(OBVINORCertificate p)
                {
                    // Both bounds are inclusive on the date. For example, a certificate with Until
                    // = today is still valid today. From and Until are accessed through .Value, so
                    // a certificate missing either date makes this filter throw.
                    return p.Info.From.Value.Date <= DateTime.Today
                          &&
                          p.Info.Until.Value.Date >= DateTime.Today;
                });
                if (withInfo)
                {
                    if (ret != null && ret.Count == 0)
                    {
                        MessageDialog.ShowError("Es ist kein aktuell gültiges Zertifikat für den ausgewählten Behandler vorhanden." + Environment.NewLine + "Bitte erstellen Sie ein Zertifikat in der Administration");
                    }
                    else if (ret != null && ret.Count > 0)
                    {
                        // in den nächsten 3 Monaten läuft das erste Zertifikat der Liste ab
                        if (ret[0].Info.Until.Value.Date < DateTime.Today.AddMonths(3))
                        {
                            MessageDialog.ShowInformation("Das Zertifikat für den ausgewählten Behandler läuft in spätestens 3 Monaten aus." + Environment.NewLine + "Bitte erneuern Sie das Zertifikat in der Administration");
                        }
                    }
                }
            }
            else
            {
                if (certs != null && certs.Count > 0)
                {
                    ret = new List<OBVINORCertificate>(certs);
                }
            }
            return ret;
        }

        /// <summary>
        /// Singaturzertifikate des Benutzers in der Datenbank speichern
        /// </summary>
        /// <param name="certificate">Zertifikat</param>
        /// <returns>Zertifikat.cert hat ggf. die neue ID</returns>
        public OBVINORCertificate CertificateToDB(OBVINORCertificate cert)
        {
            OBVINORCertificate ret = null;

            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                ret = hausarztPlusService.CertificateToDB(cert);
            }

            return ret;
            
        }

        /// <summary>
        /// Speichern eines versendeten oder empfangenen Briefs
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public OBVINORDocument DocumentToDB(OBVINORDocument document)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.DocumentToDB(document);
            }
        }

        /// <summary>
        /// Erhalt/Versand Daten mit Suchkriterium
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public List<OBVINORDocument> DocumentFromDB(DailyListRequest req)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<OBVINORDocument>(hausarztPlusService.DocumentFromDB(req));
            }
        }

        /// <summary>
        /// Speichern eines eAU-Briefs
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public OBVINORImportedDocument ImportedDocumentToDB(OBVINORImportedDocument document)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.ImportedDocumentToDB(document);
            }
        }

        /// <summary>
        /// Erhalt/Versand Daten mit Suchkriterium
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public List<OBVINORImportedDocument> ImportedDocumentFromDB(DailyListRequest req)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<OBVINORImportedDocument>(hausarztPlusService.ImportedDocumentFromDB(req));
            }
        }

        /// <summary>
        /// eAB-Ansicht für ein Dokument öffnen
        /// </summary>
        /// <param name="doc"></param>
        public void OpenSubViewForHAEVGE(OBVINORDocument doc)
        {
            // Opens the eAB view for the document and then moves the focus to its grid, in that
            // order.
            eABController eAB = new eABController();
            eAB.OpeneABView(doc);
            eAB.SetFocusToGrid();
        }


        /// <summary>
        /// Suche der zum Versand geeigneten OBVINOR-Teilnehmer
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public List<OBVINORNetworkingSearchResult> SearchOBVINORNetworking(OBVINORNetworkingSearchRequest sr)
        {
            // This list is never used; the result comes straight from the server call.
            List<OBVINORNetworkingSearchResult> erg = new List<OBVINORNetworkingSearchResult>();
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<OBVINORNetworkingSearchResult>(hausarztPlusService.SearchOBVINORNetworking(sr));
            }
        }

        /// <summary>
        /// Suche der zum Versand an Sammelbriefempfänger geeigneten OBVINOR-Teilnehmer bzw Behandlerregister-Sammelgruppen
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public List<OBVINORNetworkingSearchResult> SearchOBVINORRecipientGroups(OBVINORNetworkingSearchRequest sr)
        {
            // This list is never used; the result comes straight from the server call.
            List<OBVINORNetworkingSearchResult> erg = new List<OBVINORNetworkingSearchResult>();
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<OBVINORNetworkingSearchResult>(hausarztPlusService.SearchOBVINORRecipientGroups(sr));
            }
        }

        /// <summary>
        /// CDA-Doc senden
        /// </summary>
        /// <param name="ccId">Kostenstelle, unter der gearbeitet wird</param>
        /// <param name="cpId">Behandler (als Karte)</param>
        /// <param name="cdaDocument">CDA-Dokument in CDADocument gekapselt</param>
        /// <param name="testRun">Testrun, bereits versendete Dokumente können erneut übertragen werden</param>
        public OBVINORDocument SendDocument(long ccId, long cpId, OBVINORDocument cdaDocument, bool testRun)
        {     
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.SendDocument(ccId, cpId, cdaDocument, testRun);
            }
        }

        /// <summary>
        /// Aktualisierung Status gesendeter Dokumente
        /// </summary>
        /// <param name="ccId">Kostenstelle, unter der gearbeitet wird</param>
        /// <param name="cpId">Behandler (als Karte)</param>
        /// <param name="testRun">Testrun, bereits versendete Dokumente können erneut übertragen werden</param>
        public void UpdateOBVINORDocumentStates(long ccId, long cpId, bool testRun)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                List<OBVINORDocument> aktualisierteDokumente = new List<OBVINORDocument>(hausarztPlusService.UpdateOBVINORDocumentStates(ccId, cpId, testRun));

                #region Info nur einmalig nach der Aktualisierung

                // Shows a single summary notice after the update, not one per letter. For example,
                // 1 updated letter gives "einen Brief" and 3 give "3 Briefe".
                if (aktualisierteDokumente.Count > 0)
                {
                    string information = "einen Brief";
                    if (aktualisierteDokumente.Count > 1)
                    {
                        information = aktualisierteDokumente.Count.ToString() + " Briefe";
                    }

                    MessageDialog.ShowInformation(string.Format(SR.OBVINOR_UpdatedDocumentStates, information));

                }
                #endregion
            }
        }

        /// <summary>
        /// Schnittstelle für Service Schnittstelle
        /// Abholung ohne Rücksicht auf zugeordnete Patienten
        /// 
        /// Rückgabe ist true, wenn da behandlerlose Briefe direkt dem abholenden Conector (Konfig.xml) übergeben werden
        /// </summary>
        /// <param name="ccId"></param>
        /// <param name="cpId"></param>
        public bool GetNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun, bool getAll)
        {
            bool ret = false;
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                List<OBVINORDocument> geholteDokumente = new List<OBVINORDocument>(hausarztPlusService.GetNewOBVINORDocuments(ccId, cpId, patientId, memberShipId, testRun, getAll));

                #region Infos und Fehlernachrichten
                if (geholteDokumente.Count > 0)
                {
                    // A single returned entry with CostCenterId 0 does not produce the success
                    // notice. More than one entry, or one entry with a cost center, is counted.
                    if (geholteDokumente.Count > 1 || geholteDokumente[0].CostCenterId > 0)
                    {
                        // auf Empfangserfolg prüfen
                        List<OBVINORDocument> geholteDokumenteErfolgreich = geholteDokumente.FindAll(delegate(OBVINORDocument p)
                        {
                            // Only entries with a positive ID count as received successfully. The
                            // return value is true only if at least one such entry exists.
                            return p.ID > 0;
                        });
                        if (geholteDokumenteErfolgreich != null && geholteDokumenteErfolgreich.Count > 0)
                        {
                            ret = true;
                            string information = "Ein Brief";
                            if (geholteDokumenteErfolgreich.Count > 1)
                            {
                                information = geholteDokumenteErfolgreich.Count.ToString() + " Briefe";
                            }
                            MessageDialog.ShowInformation(string.Format(SR.OBVINOR_GetNewDocuments, information));
                        }
                    }
                    if (getAll)
                    {
                        // es sind nur die für den Patienten gültige Dokumente zuzuordnen
                        List<OBVINORDocument> geholteDokumenteFuerPatient = geholteDokumente.FindAll(delegate(OBVINORDocument p)
                        {
                            // With getAll, a second notice counts only the successfully stored
                            // letters whose MemberShipId equals the patient's. MemberShipId is
                            // called on each entry, so an entry without one throws here.
                            return p.ID > 0 && p.MemberShipId.Equals(memberShipId);
                        });
                        if (geholteDokumenteFuerPatient.Count > 0)
                        {
                            string information = "ein Brief";
                            if (geholteDokumenteFuerPatient.Count > 1)
                            {
                                information = geholteDokumenteFuerPatient.Count.ToString() + " Briefe";
                            }
                            MessageDialog.ShowInformation(string.Format(SR.OBVINOR_GetNewDocumentsForPatient, information));
                        }
                    }
                    
                }
                
                // Infos and errors are collected over all returned entries and shown as at most
                // two dialogs, one information and one error. A line break is only inserted before
                // a message of the matching kind once that text is non-empty.
                if (geholteDokumente.Exists(delegate(OBVINORDocument p) { return p.HasErrors || p.HasInfos; }))
                {
                    string infoMessage = string.Empty;
                    string errorMessage = string.Empty;
                    foreach (OBVINORDocument info in geholteDokumente.FindAll(delegate(OBVINORDocument p) { return p.HasErrors || p.HasInfos; }))
                    {
                        if (info.HasInfos && string.IsNullOrEmpty(infoMessage) == false)
                        {
                            infoMessage = infoMessage + Environment.NewLine;
                        }
                        // The message is appended even when HasInfos is false. Entries that only
                        // have errors therefore still add their InfoMessage text to the
                        // information text, and the same holds for ErrorMessage below.
                        infoMessage = infoMessage + info.InfoMessage;
                        if (info.HasErrors && string.IsNullOrEmpty(errorMessage) == false)
                        {
                            errorMessage = errorMessage + Environment.NewLine;
                        }
                        errorMessage = errorMessage + info.ErrorMessage;
                    }
                    if (string.IsNullOrEmpty(infoMessage) == false)
                    {
                        MessageDialog.ShowInformation(infoMessage);
                    }
                    if (string.IsNullOrEmpty(errorMessage) == false)
                    {
                        MessageDialog.ShowError(errorMessage);
                    }
                }
                #endregion
            }
            return ret;
        }

        /// <summary>
        /// Prüfen auf vorhandene Briefe
        /// 
        /// </summary>
        /// <param name="ccId"></param>
        /// <param name="cpId"></param>
        /// <param name="patientId"></param>
        /// <param name="memberShipId"></param>
        /// <param name="testRun"></param>
        public bool CheckForNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun)
        {
            bool ret = false;
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
             {
                 ret = hausarztPlusService.CheckForNewOBVINORDocuments(ccId, cpId, patientId,memberShipId, testRun);
             }
            return ret;
        }

        /// <summary>
        /// Signatur prüfen
        /// 
        /// <para>Ausstellersignatur (des/der zertifizierten Absenders) in Verbindung mit devNullNotification 
        /// gibt einen Nachbrief in Art einer Versand/Zustellbestätigung an devNull zurück mit dem Status des Briefes. </para>
        /// <para>Hat der Absender kein gültiges Zertifikat für die Unterschrift des Brief CDADoc oder eines begleitenden Dokuments.</para>
        /// <para>Wenn der in der Record Target (RT) genannte Empfänger nicht angemeldet ist.</para>
        /// <para>Falls der Empfänger den Brief aufgrund fehlender Nutzungsrechte seinerseits in seinem
        ///         Namen nicht unterschreiben darf.</para>
        /// <para>Wenn der Brief fehlerhaft ist. Der Versand wird also bereits im Vorfeld abgewiesen. </para>
        /// <para>Wenn der Versand durch eine Ausleitungsdefinition am Absender verhindert wird, so wird 
        ///         ebenfalls die Versendung im Vorfeld abgelehnt.</para>
        /// <para>Falls kein Empfänger ermittelt werden kann oder ein sonstiger Fehler serverseitig auftritt.</para>
        /// </summary>
        /// <param name="ccId"></param>
        /// <param name="cpId"></param>
        /// <param name="obvinorDoc"></param>
        /// <returns></returns>
        public OBVINORCertificateInfo GetDocumentSignatureDetails(long ccId, long cpId, OBVINORDocument obvinorDoc)
        {
            OBVINORCertificateInfo ret = null;
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                ret = hausarztPlusService.GetDocumentSignatureDetails(ccId, cpId, obvinorDoc);
            }
            return ret;
        }

        /// <summary>
        /// GetPdfFromCDAXML
        /// </summary>
        public OBVINORDocument GetPdfFromCDAXML(long ccId, long cpId, OBVINORDocument cdaDocument)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.GetPdfFromCDAXML(ccId, cpId, cdaDocument);
            }
        }

        /// <summary>
        /// ValidateEinweisungsBrief
        /// </summary>
        public OBVINORDocument ValidateEinweisungsBrief(long ccId, long cpId, OBVINORDocument cdaDocument)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
            {
                return hausarztPlusService.ValidateEinweisungsBrief(ccId, cpId, cdaDocument);
            }
        }



        /// <summary>
        /// annimmt eAU im Pdf-Form aus dem DMP ein und prüft die Signatur
        /// </summary>
        /// <param name="document">eAU-Pdf als XMlDokument</param>
        /// <returns></returns>
        public OBVINORDocument ValidateeAU(long ccId, long cpId, XmlDocument document)
        {
            using (var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>())
             {
                 return hausarztPlusService.ValidateeAU(ccId,cpId, document);
             }
        }
        #endregion

    }

}
